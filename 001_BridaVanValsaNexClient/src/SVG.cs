/*
 * Serves embedded-resource names for the app's SVG icons and the assembly that holds them. Each
 * property joins the shared basePath with a fixed file name on every read, so a name is a plain
 * string and nothing is loaded here. SvgAssembly returns the assembly compiled with App, and the
 * names resolve only against that assembly's manifest resources. One shared object is handed out
 * through Instance, but the class keeps no state, so any instance gives identical results.
 */
using System.Reflection;

namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// Embedded-resource names for the SVG icons, built from basePath plus a file name. Manifest
    /// resource lookups are case-sensitive, so each file name must match the resource's spelling
    /// exactly. Several do not follow the property name's form (for example circle_blue.svg,
    /// valsanex.svg, linkedIn.svg).
    /// </summary>
    public class SVG
    {
        

        /// <summary>
        /// Ends with a dot, so each file name is appended with no separator; any change here alters
        /// every icon name at once.
        /// </summary>
        const string basePath = "BridaVan.ValsaNex.Client.Icons.";
        /// <summary>
        /// Stays null until the first Instance read creates it, then lives for the rest of the
        /// process.
        /// </summary>
        static SVG _instance;

        /// <summary>
        /// Resolves to BridaVan.ValsaNex.Client.Icons.accountColorFour.svg; every other property
        /// follows the same concatenation.
        /// </summary>
        public string AccountColorFour
        {
            get
            {
                return basePath + "accountColorFour.svg";
            }
        }

        /// <summary>
        /// Each colour variant of an icon is a separate resource name; no property takes a colour
        /// as a parameter.
        /// </summary>
        public string AddColorFour
        {
            get
            {
                return basePath + "addColorFour.svg";
            }
        }

        /// <summary>
        /// ArrowLeft exists only as a ColorFour file, while ArrowRight below comes in ColorOne to
        /// ColorFour.
        /// </summary>
        public string ArrowLeftColorFour
        {
            get
            {
                return basePath + "arrowLeftColorFour.svg";
            }
        }

        /// <summary>
        /// The four ArrowRight names differ only in their suffix; ArrowRightColorThree, for
        /// example, yields the name ending in arrowRightColorThree.svg.
        /// </summary>
        public string ArrowRightColorOne
        {
            get
            {
                return basePath + "arrowRightColorOne.svg";
            }
        }

        public string ArrowRightColorTwo
        {
            get
            {
                return basePath + "arrowRightColorTwo.svg";
            }
        }

        public string ArrowRightColorThree
        {
            get
            {
                return basePath + "arrowRightColorThree.svg";
            }
        }

        public string ArrowRightColorFour
        {
            get
            {
                return basePath + "arrowRightColorFour.svg";
            }
        }

        /// <summary>
        /// The button* files are separate resources from the plain instagram, facebook and linkedIn
        /// icons further down; both sets exist side by side.
        /// </summary>
        public string ButtonLogin
        {
            get
            {
                return basePath + "buttonLogin.svg";
            }
        }

        public string ButtonSignUp
        {
            get
            {
                return basePath + "buttonSignUp.svg";
            }
        }

        public string ButtonInstagram
        {
            get
            {
                return basePath + "buttonInstagram.svg";
            }
        }

        public string ButtonFacebook
        {
            get
            {
                return basePath + "buttonFacebook.svg";
            }
        }

        public string ButtonLinkedIn
        {
            get
            {
                return basePath + "buttonLinkedIn.svg";
            }
        }

        /// <summary>
        /// Entirely lower case (instagram.svg), unlike buttonInstagram.svg above.
        /// </summary>
        public string Instagram
        {
            get
            {
                return basePath + "instagram.svg";
            }
        }


        /// <summary>
        /// The calendar comes in circled, stroked and plain forms, and the form is part of the file
        /// name, as in calendarCircledColorTwo.svg against calendarStrokedColorTwo.svg.
        /// </summary>
        public string CalendarCircledColorTwo
        {
            get
            {
                return basePath + "calendarCircledColorTwo.svg";
            }
        }

        public string CalendarStrokedColorTwo
        {
            get
            {
                return basePath + "calendarStrokedColorTwo.svg";
            }
        }

        public string CalendarStrokedColorSix
        {
            get
            {
                return basePath + "calendarStrokedColorSix.svg";
            }
        }

        /// <summary>
        /// The plain calendar forms have no shape word at all, just the colour suffix, for example
        /// calendarColorFour.svg.
        /// </summary>
        public string CalendarColorFour
        {
            get
            {
                return basePath + "calendarColorFour.svg";
            }
        }

        public string CalendarColorSix
        {
            get
            {
                return basePath + "calendarColorSix.svg";
            }
        }

        public string CalendarColorTwo
        {
            get
            {
                return basePath + "calendarColorTwo.svg";
            }
        }

        /// <summary>
        /// Cash comes in ColorTwo and ColorSix only; the cash-register icon below is a different
        /// file with the circled form.
        /// </summary>
        public string CashColorTwo
        {
            get
            {
                return basePath + "cashColorTwo.svg";
            }
        }

        public string CashColorSix
        {
            get
            {
                return basePath + "cashColorSix.svg";
            }
        }

        public string CashRegisterCircledColorTwo
        {
            get
            {
                return basePath + "cashRegisterCircledColorTwo.svg";
            }
        }

        /// <summary>
        /// Named by a literal colour rather than a ColorN suffix, like the four circle_ files that
        /// follow.
        /// </summary>
        public string CheckmarkGreen
        {
            get
            {
                return basePath + "checkmarkGreen.svg";
            }
        }

        /// <summary>
        /// Resolves to the name ending in circle_blue.svg; the green, purple and red variants use
        /// the same underscore form.
        /// </summary>
        public string CircleBlue {
            get
            {
                return basePath + "circle_blue.svg";
            }
        }

        public string CircleGreen {
            get
            {
                return basePath + "circle_green.svg";
            }
        }

        public string CirclePurple {
            get
            {
                return basePath + "circle_purple.svg";
            }
        }

        public string CircleRed {
            get
            {
                return basePath + "circle_red.svg";
            }
        }

        /// <summary>
        /// Mixes both styles, an underscore after circle and then camel case, giving
        /// circle_strokedColorTwo.svg; the Three and Six variants match.
        /// </summary>
        public string CircleStrokedColorTwo
        {
            get
            {
                return basePath + "circle_strokedColorTwo.svg";
            }
        }

        public string CircleStrokedColorThree
        {
            get
            {
                return basePath + "circle_strokedColorThree.svg";
            }
        }

        public string CircleStrokedColorSix
        {
            get
            {
                return basePath + "circle_strokedColorSix.svg";
            }
        }

        /// <summary>
        /// Clock exists in ColorTwo and ColorSix, the same pair offered for cash, credit card and
        /// location.
        /// </summary>
        public string ClockColorTwo
        {
            get
            {
                return basePath + "clockColorTwo.svg";
            }
        }

        public string ClockColorSix
        {
            get
            {
                return basePath + "clockColorSix.svg";
            }
        }

        /// <summary>
        /// Close exists only as a ColorFour file.
        /// </summary>
        public string CloseColorFour
        {
            get
            {
                return basePath + "closeColorFour.svg";
            }
        }

        /// <summary>
        /// Customers comes in ColorThree and ColorFour only.
        /// </summary>
        public string CustomersColorThree
        {
            get
            {
                return basePath + "customersColorThree.svg";
            }
        }

        public string CustomersColorFour
        {
            get
            {
                return basePath + "customersColorFour.svg";
            }
        }

        /// <summary>
        /// Resolves to the name ending in creditCardColorTwo.svg; the ColorSix variant follows.
        /// </summary>
        public string CreditCardColorTwo
        {
            get
            {
                return basePath + "creditCardColorTwo.svg";
            }
        }

        public string CreditCardColorSix
        {
            get
            {
                return basePath + "creditCardColorSix.svg";
            }
        }

        /// <summary>
        /// Edit, eye, feedback, lock, navigation, share and trash each have a single ColorFour
        /// file.
        /// </summary>
        public string EditColorFour
        {
            get
            {
                return basePath + "editColorFour.svg";
            }
        }

        public string EyeColorFour
        {
            get
            {
                return basePath + "eyeColorFour.svg";
            }
        }

        /// <summary>
        /// Resolves to facebook.svg, a separate resource from buttonFacebook.svg.
        /// </summary>
        public string Facebook
        {
            get
            {
                return basePath + "facebook.svg";
            }
        }

        public string FeedbackColorFour
        {
            get
            {
                return basePath + "feedbackColorFour.svg";
            }
        }

        /// <summary>
        /// Female comes in four variants, ColorFour, ColorThree, ColorTwo and ColorSix, each its
        /// own resource.
        /// </summary>
        public string FemaleColorFour
        {
            get
            {
                return basePath + "femaleColorFour.svg";
            }
        }

        public string FemaleColorThree
        {
            get
            {
                return basePath + "femaleColorThree.svg";
            }
        }

        public string FemaleColorTwo
        {
            get
            {
                return basePath + "femaleColorTwo.svg";
            }
        }

        public string FemaleColorSix
        {
            get
            {
                return basePath + "femaleColorSix.svg";
            }
        }

        public string ValsaNex
        {
            get
            {
                return basePath + "valsanex.svg";
            }
        }


        public string LinkedIn
        {
            get
            {
                return basePath + "linkedIn.svg";
            }
        }

        /// <summary>
        /// Location has a circled ColorTwo form plus plain ColorTwo and ColorSix forms.
        /// </summary>
        public string LocationCircledColorTwo
        {
            get
            {
                return basePath + "locationCircledColorTwo.svg";
            }
        }

        public string LocationColorTwo
        {
            get
            {
                return basePath + "locationColorTwo.svg";
            }
        }

        public string LocationColorSix
        {
            get
            {
                return basePath + "locationColorSix.svg";
            }
        }

        public string LockColorFour
        {
            get
            {
                return basePath + "lockColorFour.svg";
            }
        }

        /// <summary>
        /// Message and phone exist only in the circled ColorTwo form.
        /// </summary>
        public string MessageCircledColorTwo
        {
            get
            {
                return basePath + "messageCircledColorTwo.svg";
            }
        }

        /// <summary>
        /// Money has three differently named families: moneyBag, moneyCircled and plain money, each
        /// with its own colours.
        /// </summary>
        public string MoneyBagColorTwo
        {
            get
            {
                return basePath + "moneyBagColorTwo.svg";
            }
        }

        public string MoneyCircledColorTwo
        {
            get
            {
                return basePath + "moneyCircledColorTwo.svg";
            }
        }

        public string MoneyColorFour
        {
            get
            {
                return basePath + "moneyColorFour.svg";
            }
        }

        public string MoneyColorThree
        {
            get
            {
                return basePath + "moneyColorThree.svg";
            }
        }

        public string NavigationColorFour
        {
            get
            {
                return basePath + "navigationColorFour.svg";
            }
        }

        public string PhoneCircledColorTwo
        {
            get
            {
                return basePath + "phoneCircledColorTwo.svg";
            }
        }

        /// <summary>
        /// PictureCropper is the only icon offered in five colours: ColorOne, ColorTwo, ColorThree,
        /// ColorFour and ColorSix, with no ColorFive.
        /// </summary>
        public string PictureCropperColorFour
        {
            get
            {
                return basePath + "pictureCropperColorFour.svg";
            }
        }

        public string PictureCropperColorThree
        {
            get
            {
                return basePath + "pictureCropperColorThree.svg";
            }
        }

        public string PictureCropperColorTwo
        {
            get
            {
                return basePath + "pictureCropperColorTwo.svg";
            }
        }

        public string PictureCropperColorSix
        {
            get
            {
                return basePath + "pictureCropperColorSix.svg";
            }
        }

        public string PictureCropperColorOne
        {
            get
            {
                return basePath + "pictureCropperColorOne.svg";
            }
        }

        public string ShareColorFour
        {
            get
            {
                return basePath + "shareColorFour.svg";
            }
        }

        /// <summary>
        /// Resolves to the name ending in square.svg, all lower case and with no colour suffix.
        /// </summary>
        public string Square
        {
            get
            {
                return basePath + "square.svg";
            }
        }

        /// <summary>
        /// The sync icon has three separate files: sync, syncAlert and syncNoInternet, all
        /// ColorFour.
        /// </summary>
        public string SyncAlertColorFour
        {
            get
            {
                return basePath + "syncAlertColorFour.svg";
            }
        }

        public string SyncColorFour
        {
            get
            {
                return basePath + "syncColorFour.svg";
            }
        }

        public string SyncNoInternetColorFour
        {
            get
            {
                return basePath + "syncNoInternetColorFour.svg";
            }
        }
        
        public string TrashColorFour
        {
            get
            {
                return basePath + "trashColorFour.svg";
            }
        }


        /// <summary>
        /// typeof(App) pins the lookup to the assembly compiled with App, so the icons must be
        /// embedded in that same assembly for these names to resolve.
        /// </summary>
        public Assembly SvgAssembly
        {
            get
            {
                return typeof(App).GetTypeInfo().Assembly;
            }
        }

        /// <summary>
        /// Lazily creates the shared object. The class also has an implicit public constructor, and
        /// since no state is kept, any instance returns the same names.
        /// </summary>
        public static SVG Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SVG();
                }

                return _instance;
            }
        }
    }
}
