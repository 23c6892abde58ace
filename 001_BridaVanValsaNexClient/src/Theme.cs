using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// Theme colours as #RRGGBB strings. The RGBColor properties below repeat some of them as
    /// numbers and must be kept in step: StatusBarRGB 136,14,79 is ColorTwo #880E4F,
    /// DarkStatusBarRGB 33,13,24 is ColorSix #210D18, and ColorOneRGB 30,136,229 is ColorOne
    /// #1E88E5. ColorOne to ColorSeven are not virtual; only White, Black and the RGB values can be
    /// overridden.
    /// </summary>
    public class Theme
    {
        static Theme _theme;

        public string ColorOne
        {
            get
            {
                return "#1E88E5";
            }
        }

        public string ColorTwo
        {
            get
            {
                return "#880E4F";
            }
        }

        public string ColorThree
        {
            get
            {
                return "#C51162";
            }
        }

        public string ColorFour
        {
            get
            {
                return "#FBF8F9";
            }
        }

        public string ColorFive
        {
            get
            {
                //outline
                return "#CCC4C7";
            }
        }

        public string ColorSix
        {
            get
            {
                return "#210D18";
            }
        }

        public string ColorSeven
        {
            get
            {
                //separator
                return "#CCCCCC";
            }
        }

        public virtual string White
        {
            get
            {
                return "#FFFFFF";
            }
        }

        public virtual string Black
        {
            get
            {
                return "#000000";
            }
        }

        /// <summary>
        /// Alpha 255 is fully opaque. The RGB part equals ColorTwo.
        /// </summary>
        public virtual RGBColor StatusBarRGB
        {
            get
            {
                return new RGBColor(255, 136, 14, 79);
            }
        }

        /// <summary>
        /// The RGB part equals ColorSix.
        /// </summary>
        public virtual RGBColor DarkStatusBarRGB
        {
            get
            {
                return new RGBColor(255, 33, 13, 24);
            }
        }

        public virtual RGBColor ColorOneRGB
        {
            get
            {
                return new RGBColor(255, 30, 136, 229);
            }
        }

        public static Theme Instance
        {
            get
            {
                if (_theme == null)
                {
                    _theme = new Theme();
                }

                return _theme;
            }
        }
    }

    /// <summary>
    /// Components are in Alpha, Red, Green, Blue order, each expected in 0-255. The constructor
    /// does not check the range.
    /// </summary>
    public class RGBColor
    {
        public int Alpha { get; set; }

        public int Red { get; set; }

        public int Green { get; set; }

        public int Blue { get; set; }

        public RGBColor (int alpha, int red, int green, int blue)
        {
            this.Alpha = alpha;
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
        }
    }

}
