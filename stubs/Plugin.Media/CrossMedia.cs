// Stand-in for the Xam.Plugin.Media package (Plugin.Media): only the members this app calls.
using System;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    /// <summary>
    /// The phone's camera and photo library. Taking or picking a photo hands back the file named
    /// in NextPhotoPath beforehand; null there means the user cancelled.
    /// </summary>
    public class MediaImplementation
    {
        /// <summary>The photo the user will take or pick next; null: the user cancels.</summary>
        public string NextPhotoPath { get; set; }

        public bool IsCameraAvailable { get; set; } = true;

        public bool IsTakePhotoSupported => true;

        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(NextPhoto());

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            if (!IsCameraAvailable)
                throw new NotSupportedException("No camera available.");
            return Task.FromResult(NextPhoto());
        }

        MediaFile NextPhoto() => NextPhotoPath == null ? null : new MediaFile(NextPhotoPath);
    }
}
