/*
 * Holds the menu's entry titles as compile-time constants, which C# copies into every assembly
 * that uses them, so changing one means rebuilding those callers.
 */
namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// The menu's entry titles.
    /// </summary>
    public static class Words
    {
        public const string CALENDAR = "Calendar";
        public const string CUSTOMERS = "Customers";
        public const string SALES = "Sales";
        public const string MY_ACCOUNT = "My Account";
        public const string SIGN_OUT = "Sign out";
        public const string FEEDBACK = "Feedback";
        public const string PRIVACY_POLICY = "Privacy Policy";
        public const string SHARE = "Share";
    }
}
