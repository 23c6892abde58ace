/*
 * Holds the fixed colours the menu is drawn with, each built once from a hex string or RGBA values
 * and shared as a read-only static.
 */
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// The menu's colours.
    /// </summary>
    public static class AztecStyle
    {
        public static readonly Color LightYellow = Color.FromHex("#FFF59D");
        public static readonly Color LightPink = Color.FromHex("#F8BBD0");
        public static readonly Color LightGreen = Color.FromHex("#C5E1A5");
        public static readonly Color LightOrange = Color.FromHex("#FFCC80");
        public static readonly Color LightBlue = Color.FromHex("#90CAF9");
        public static readonly Color White = Color.White;
        /// <summary>
        /// The alpha of 0 makes this white fully see-through.
        /// </summary>
        public static readonly Color TransparentWhite = Color.FromRgba(255, 255, 255, 0);
        public static readonly Color SectionColor = Color.FromHex("#FBF8F9");
    }
}
