// Stand-in for the Xam.Plugin.Media package (Plugin.Media.Abstractions): only the members this app calls.
using System.IO;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A photo file on the phone.</summary>
    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }
}
