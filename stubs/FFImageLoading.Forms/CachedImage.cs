// Stand-in for the Xamarin.FFImageLoading.Forms package (FFImageLoading.Forms): only the members this app calls.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>A plain Image; caching and downsampling are left to the (absent) renderer.</summary>
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }
    }
}
