/*
 * Holds fixed app configuration as static members: display strings, external service identifiers,
 * redirect addresses, storage and API endpoints, country codes and a few numbers. Most are
 * get-only properties that return a literal on each read. Four settable properties and the public
 * static fields can be reassigned at runtime, and every later read sees the new value. Nothing
 * here is read from storage or validated.
 */
using BridaVan.ValsaNex.Client.Models;


namespace BridaVan.ValsaNex.Client
{
    /// <summary>
    /// Declared as an instance class, but every member is static, so it is used through the type
    /// name, as App and PhoneNumber do.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Used as the title of the error alert shown by App.SquareResult.
        /// </summary>
        public static string AppName
        {
            get
            {
                return "ValsaNex";
            }
        }

        public static string Website
        {
            get
            {
                return "http://stylistbook.example";
            }
        }

        public static string SupportEmail
        {
            get
            {
                return "support@stylistbook.example";
            }
        }

        public static string ShareWebsiteMessage
        {
            get
            {
                return "Check out this business app for beauty stylists";
            }
        }

        public static string SubscriptionProductNameFallBack
        {
            get
            {
                return "Beauty Stylist Business Subscription";
            }
        }

        public static string SquareAuthServiceId
        {
            get
            {
                return "ValsaNexSquareAuthId";
            }
        }

        /// <summary>
        /// Each identifier and redirect address here returns a fixed literal, so changing one means
        /// rebuilding, unlike the settable properties further down.
        /// </summary>
        public static string FacebookAuthServiceId
        {
            get
            {
                return "<FACEBOOK_APP_ID>";
            }
        }

        public static string LinkedInServiceId
        {
            get
            {
                return "<LINKEDIN_CLIENT_ID>";
            }
        }

        public static string LinkedInSecret
        {
            get
            {
                return "<LINKEDIN_CLIENT_SECRET>";
            }
        }

        public static string InstagramAuthServiceId
        {
            get
            {
                return "<INSTAGRAM_CLIENT_ID>";
            }
        }

        /// <summary>
        /// Only a file name; where the database file is placed is decided elsewhere.
        /// </summary>
        public static string DBName
        {
            get
            {
                return "ValsaNexSQLite.db3";
            }
        }

        /// <summary>
        /// The message strings are returned verbatim for display and take no format arguments.
        /// </summary>
        public static string NoInternetMessage
        {
            get
            {
                return "Please check your internet connection";
            }
        }

        public static string InternalServerError
        {
            get
            {
                return "There was a problem with our server. Please try again.";
            }
        }

        public static string UnexpectedError
        {
            get
            {
                return "Unexpected error occured. Please try again.";
            }
        }

        /// <summary>
        /// SquarePointOfSaleClientId and SquareOAuthClientId return the same literal, but as
        /// separate properties either can change without the other.
        /// </summary>
        public static string SquarePointOfSaleClientId
        {
            get
            {
                return "<SQUARE_CLIENT_ID>";
            }
        }

        public static string SquareOAuthClientId
        {
            get
            {
                return "<SQUARE_CLIENT_ID>";
            }
        }

        /// <summary>
        /// Settable with a default; the account key is part of this one connection string, so
        /// replacing the string replaces the key as well.
        /// </summary>
        public static string AzureStorageConnectionString { get; set; } = "DefaultEndpointsProtocol=https;AccountName=stylistbookstorage;AccountKey=<AZURE_STORAGE_ACCOUNT_KEY>;EndpointSuffix=core.windows.net";

        

        /// <summary>
        /// PhoneNumber.CreateByRegion compares only the AU and GB values against
        /// RegionInfo.CurrentRegion.Name; every other region, US and CA included, gets USA
        /// formatting. These are mutable fields, so reassigning one changes that match.
        /// </summary>
        public static string USA_Country_Code = "US";
        public static string Canada_Country_Code = "CA";
        public static string Australia_Country_Code = "AU";
        public static string UK_Country_Code = "GB";
        public static int MinimumNumberOfRecordsReturned = 25;
        /// <summary>
        /// Copied into CrossInAppBilling.Current.InTestingMode once, in the App constructor; in the
        /// code here, assigning the field after that does not reach the billing plugin.
        /// </summary>
        public static bool InTestingMode = true;

        /// <summary>
        /// The Square, Facebook and Instagram redirects return the same address; only LinkedIn's
        /// differs, by an added path.
        /// </summary>
        public static string SquareRedirectUrl
        {
            get {
                return "https://api.stylistbook.example";
            }
            
        }

        public static string FacebookRedirectUrl
        {
            get
            {
                return "https://api.stylistbook.example";
            }
        }

        public static string LinkedInRedirectUrl
        {
            get
            {
                return "https://api.stylistbook.example/signin-linkedin";
            }
        }

        public static string InstagramRedirectUrl
        {
            get
            {
                return "https://api.stylistbook.example";
            }
        }

        public static string PrivacyUrl
        {
            get
            {
                return "http://stylistbook.example/PrivacyPolicy";
            }
        }

        public static string TermsConditionsUrl
        {
            get
            {
                return "http://stylistbook.example/Terms";
            }
        }

        /// <summary>
        /// Fixed at 32; despite the name, nothing here checks the platform.
        /// </summary>
        public static int iOSTextBoxHeight
        {
            get
            {
                return 32;
            }
        }

        /// <summary>
        /// APIUrl, LinkedInProfileUrl and the storage properties have setters with defaults, so
        /// code may replace them at runtime.
        /// </summary>
        public static string APIUrl { get; set; } = "https://api.stylistbook.example/api";

        public static string LinkedInProfileUrl { get; set; } = "https://api.linkedin.com/v1/people/~:(id)?format=json";

        /// <summary>
        /// This container name is also the last path segment of AzureBlobImageBaseUrl, so the two
        /// must be changed together.
        /// </summary>
        public static string AzureStorageContainerName
        {
            get
            {
                return "live";
            }
        }

        /// <summary>
        /// Ends with a slash, so a blob name can be appended directly to form an image address.
        /// </summary>
        public static string AzureBlobImageBaseUrl { get; set; } = "https://storage.stylistbook.example/live/";
    }
}
