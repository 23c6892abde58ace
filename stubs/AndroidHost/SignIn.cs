// Stand-in for the phone's sign-in page (MainActivity's OAuthLoginPresenter): instead of a web
// page, it asks the provider stand-in in ValsaNexServer for a token for the named user.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Auth;
using Xamarin.Forms;

namespace AndroidHost
{
    public static class SignIn
    {
        /// <summary>
        /// The provider stand-in's address.
        /// </summary>
        public static string ServerUrl { get; set; }

        /// <summary>
        /// Who signs in on the provider's page; null closes the page as a cancel.
        /// </summary>
        public static string UserName { get; set; }

        public static void Login(Authenticator authenticator)
        {
            var oauth = (OAuth2Authenticator)authenticator;
            Task.Run(async () =>
            {
                Account account = null;
                if (UserName != null)
                {
                    var provider = Provider(oauth.AuthorizeUrl);
                    using var client = new HttpClient();
                    var reply = await client.PostAsync($"{ServerUrl}/providers/token?provider={provider}&user={Uri.EscapeDataString(UserName)}", null);
                    var token = JObject.Parse(await reply.Content.ReadAsStringAsync());
                    account = new Account();
                    account.Properties["access_token"] = (string)token["access_token"];
                    if (provider == "square")
                        account.Properties["merchant_id"] = (string)token["merchant_id"];
                }
                Console.WriteLine("Sign-in: " + oauth.AuthorizeUrl.Host + (account == null ? " cancelled" : " as " + UserName));
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (account == null)
                        authenticator.OnCancelled();
                    else
                        authenticator.OnSucceeded(account);
                });
            });
        }

        static string Provider(Uri authorizeUrl)
        {
            if (authorizeUrl.Host.Contains("facebook"))
                return "facebook";
            if (authorizeUrl.Host.Contains("instagram"))
                return "instagram";
            if (authorizeUrl.Host.Contains("linkedin"))
                return "linkedin";
            return "square";
        }
    }
}
