/*
 * Supplies named font sizes fixed per platform, created once on first access to Instance. On
 * Android each size equals its name. On other platforms each size is two larger, except
 * TwentyFour, which becomes 22. The private constructor leaves Instance as the only way to get the
 * values.
 */
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client
{
    public class FontSize
    {
        static FontSize _instance;

        public int Nine { get; private set; }

        public int Ten { get; private set; }

        public int Eleven { get; private set; }

        public int Twelve { get; private set; }

        public int Thirteen { get; private set; }

        public int Fourteen { get; private set; }

        public int Fifteen { get; private set; }

        public int Sixteen { get; private set; }

        public int Seventeen { get; private set; }

        public int Eighteen { get; private set; }

        public int TwentyFour { get; private set; }

        /// <summary>
        /// Reads Device.RuntimePlatform once, and the values never change afterwards. Example:
        /// Fourteen is 14 on Android and 16 everywhere else.
        /// </summary>
        private FontSize()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                Nine = 9;
                Ten = 10;
                Eleven = 11;
                Twelve = 12;
                Thirteen = 13;
                Fourteen = 14;
                Fifteen = 15;
                Sixteen = 16;
                Seventeen = 17;
                Eighteen = 18;

                TwentyFour = 24;
            }
            else
            {
                Nine = 11;
                Ten = 12;
                Eleven = 13;
                Twelve = 14;
                Thirteen = 15;
                Fourteen = 16;
                Fifteen = 17;
                Sixteen = 18;
                Seventeen = 19;
                Eighteen = 20;

                // This is the one size that drops below its name off Android (22, not 26), while
                // the rest rise by two.
                TwentyFour = 22;
            }
        }

        /// <summary>
        /// Lazily created; the first read fixes the sizes for the rest of the process.
        /// </summary>
        public static FontSize Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FontSize();
                }

                return _instance;
            }
        }
    }
}
