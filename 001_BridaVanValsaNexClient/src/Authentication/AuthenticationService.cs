/*
 * Signs the user in through OAuth2 with Square and with one of Facebook, LinkedIn or Instagram,
 * keeping each resulting account in the Xamarin.Auth account store under that provider's service
 * id. Each Show…LoginPresenter method opens a login screen, and its completion handler saves the
 * account and raises OnAuthenticationCompleted or OnAuthenticationCanceled. For the social
 * providers, the handler first asks the provider for the user's id and stores it on the account.
 * The User property reads the store again on every access and has the repository look up the user
 * for whatever credentials exist. LogOut deletes the accounts of all four services.
 */
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using System;
using System.Linq;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Xamarin.Auth;
using Xamarin.Auth.Presenters;

namespace BridaVan.ValsaNex.Client.Authentication
{
    public class AuthenticationService
    {
        private readonly AuthenticationRepository _repository;

        /// <summary>
        /// Computed on every read, so each access queries the account store and repository again
        /// and returns a new User object.
        /// </summary>
        public User User => GetUser();
        private User _user = new User();

        public event EventHandler<EventArgs> OnAuthenticationCompleted;
        public event EventHandler<EventArgs> OnAuthenticationCanceled;

        public AuthenticationService()
        {
            _repository = new AuthenticationRepository();
        }

        public AuthenticationService(AuthenticationRepository repository)
        {
            _repository = repository;
        }

        private User GetUser()
        {
            // With no stored accounts the result is an empty User whose Credentials is null. If
            // the repository finds nothing for existing credentials, the empty User still carries
            // those credentials.
            var user = new User();
            var credentials = GetCredentials();
            if (credentials != null)
            {
                user = _repository.Get(credentials);
                if (user == null)
                    user = new User();
            }
            user.Credentials = credentials;
            return user;
        }

        private Credentials GetCredentials()
        {
            var squareCredentials = GetSquareCredentials();
            var loginCredentials = GetLoginCredentials();

            // Null only when neither kind of account is stored; otherwise either part may be null,
            // e.g. a Square login alone gives Login = null.
            return squareCredentials == null && loginCredentials == null ?  
                null : 
                new Credentials{Square = squareCredentials, Login = loginCredentials};
        }

        /// <summary>
        /// Providers are checked in a fixed order (Facebook, then LinkedIn, then Instagram), so if
        /// several are stored Facebook wins and only one login is returned.
        /// </summary>
        private LoginCredentials GetLoginCredentials()
        {
            var facebookAccount = AccountStore.Create().FindAccountsForService(Settings.FacebookAuthServiceId).FirstOrDefault();
            if (facebookAccount != null)
            {
                var auth = new AuthToken(AuthTokenProvider.Facebook, facebookAccount);
                return new LoginCredentials
                {
                    UserId = auth.id,
                    AuthToken = auth.access_token,
                    AuthTokenProvider = AuthTokenProvider.Facebook
                };
            }
            var linkedInAccount = AccountStore.Create().FindAccountsForService(Settings.LinkedInServiceId).FirstOrDefault();
            if (linkedInAccount != null)
            {
                var auth = new AuthToken(AuthTokenProvider.LinkedIn, linkedInAccount);
                return new LoginCredentials
                {
                    UserId = auth.id,
                    AuthToken = auth.access_token,
                    AuthTokenProvider = AuthTokenProvider.LinkedIn
                };
            }
            var instagramAccount = AccountStore.Create().FindAccountsForService(Settings.InstagramAuthServiceId).FirstOrDefault();
            if (instagramAccount != null)
            {
                var auth = new AuthToken(AuthTokenProvider.Instagram, instagramAccount);
                return new LoginCredentials
                {
                    UserId = auth.id,
                    AuthToken = auth.access_token,
                    AuthTokenProvider = AuthTokenProvider.Instagram
                };
            }
            return null;
        }

        private SquareCredentials GetSquareCredentials()
        {
            // Only the first stored Square account is used; its token id becomes the MerchantId.
            var account = AccountStore.Create().FindAccountsForService(Settings.SquareAuthServiceId).FirstOrDefault();
            if (account == null)
                return null;
            var auth = new AuthToken(AuthTokenProvider.Square, account);
            return new SquareCredentials{MerchantId = auth.id, AuthToken = auth.access_token};
        }

        public void ShowSquareLoginPresenter()
        {
            // Requests Square read and write scopes for payments and customers, plus read access
            // to the merchant profile and settlements; no client secret or token URL is given
            // here.
            var authenticator = new OAuth2Authenticator(Settings.SquareOAuthClientId, 
                "MERCHANT_PROFILE_READ PAYMENTS_READ PAYMENTS_WRITE CUSTOMERS_READ CUSTOMERS_WRITE SETTLEMENTS_READ", 
                new Uri("https://connect.squareup.com/oauth2/authorize"), new Uri(Settings.SquareRedirectUrl));
            authenticator.Completed += SquareAuthOnCompleted;
            // The presenter shows the platform login UI; Completed fires once the user finishes or
            // backs out, and the handler then picks the event to raise.
            new OAuthLoginPresenter().Login(authenticator);
        }

        private void SquareAuthOnCompleted(object sender, AuthenticatorCompletedEventArgs e)
        { 
            if (e.IsAuthenticated)
            {
                // Saving comes first so that GetSquareCredentials can find the new account when it
                // reads the store.
                AccountStore.Create().Save(e.Account, Settings.SquareAuthServiceId);
                if (User.Credentials.Square == null)
                    User.Credentials.Square = GetSquareCredentials();
                OnAuthenticationCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAuthenticationCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ShowFacebookLoginPresenter()
        {
            var authenticator = new OAuth2Authenticator(Settings.FacebookAuthServiceId, 
                "public_profile", new Uri("https://m.facebook.com/dialog/oauth/"), new Uri(Settings.FacebookRedirectUrl));
            authenticator.Completed += FacebookAuthOnCompleted;
            new OAuthLoginPresenter().Login(authenticator);
        }

        private async void FacebookAuthOnCompleted(object sender, AuthenticatorCompletedEventArgs e)
        {
            if (e.IsAuthenticated)
            {
                // Asks the Graph API only for the id field; OAuth2Request signs the call with the
                // token of the account just received.
                var request = new OAuth2Request("GET", new Uri("https://graph.facebook.com/me?fields=id"), null, e.Account);
                var response = await request.GetResponseAsync();
                // Removes any quote characters from the id's string form.
                var id = JObject.Parse(response.GetResponseText())["id"].ToString().Replace("\"", "");
                // Added before Save so the id is stored together with the account.
                e.Account.Properties.Add("id", id);
                AccountStore.Create().Save(e.Account, Settings.FacebookAuthServiceId);
                OnAuthenticationCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAuthenticationCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ShowLinkedInLoginPresenter()
        {
            // Unlike the other providers, this one passes the client secret and a token endpoint,
            // so the authorization code is exchanged for an access token.
            var authenticator = new OAuth2Authenticator(Settings.LinkedInServiceId, 
                Settings.LinkedInSecret, 
                "r_basicprofile",
                new Uri("https://www.linkedin.com/oauth/v2/authorization"), 
                new Uri(Settings.LinkedInRedirectUrl), 
                new Uri("https://www.linkedin.com/oauth/v2/accessToken"));
            authenticator.Completed += LinkedInAuthOnCompleted;
            new OAuthLoginPresenter().Login(authenticator);
        }

        private async void LinkedInAuthOnCompleted(object sender, AuthenticatorCompletedEventArgs e)
        {
            if (e.IsAuthenticated)
            {
                // The token is sent by hand as a Bearer header, not through OAuth2Request.
                var accessToken = e.Account.Properties["access_token"];

                var client = new System.Net.Http.HttpClient();
                client.DefaultRequestHeaders.Add("Authorization", string.Format("Bearer {0}", accessToken));

                var response = await client.GetAsync(Settings.LinkedInProfileUrl);

                // On a failed status this throws from an async void handler, so neither event is
                // raised and the account is not saved.
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Authentication failed");

                var responseString = await response.Content.ReadAsStringAsync();

                var json = JObject.Parse(responseString);

                var id =  json["id"].ToString();

                e.Account.Properties.Add("id", id);


                AccountStore.Create().Save(e.Account, Settings.LinkedInServiceId);

                OnAuthenticationCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAuthenticationCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ShowInstagramLoginPresenter()
        {
            var authenticator = new OAuth2Authenticator(Settings.InstagramAuthServiceId,
              "public_content", new Uri("https://api.instagram.com/oauth/authorize/"), new Uri(Settings.InstagramRedirectUrl));
            authenticator.Completed += InstagramAuthOnCompleted;
            new OAuthLoginPresenter().Login(authenticator);
        }

        private async void InstagramAuthOnCompleted(object sender, AuthenticatorCompletedEventArgs e)
        {
            if (e.IsAuthenticated)
            {
                var request = new OAuth2Request("GET", new Uri("https://api.instagram.com/v1/users/self/"),
                  null, e.Account);
                var response = await request.GetResponseAsync();

                // Instagram returns the user inside a "data" object, so the id is read from
                // data.id.
                var id = (string)JObject.Parse(response.GetResponseText())["data"]["id"];
                e.Account.Properties.Add("id", id);
                AccountStore.Create().Save(e.Account, Settings.InstagramAuthServiceId);

                OnAuthenticationCompleted?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAuthenticationCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        public void LogOut()
        {
            // ToList copies the matches first so the deletes do not run while the store's results
            // are being enumerated.
            foreach (var account in AccountStore.Create().FindAccountsForService(Settings.SquareAuthServiceId).ToList()) 
                AccountStore.Create().Delete(account, Settings.SquareAuthServiceId);

            foreach(var account in AccountStore.Create().FindAccountsForService(Settings.FacebookAuthServiceId).ToList())
                AccountStore.Create().Delete(account, Settings.FacebookAuthServiceId);

            foreach(var account in AccountStore.Create().FindAccountsForService(Settings.InstagramAuthServiceId).ToList()) 
                AccountStore.Create().Delete(account, Settings.InstagramAuthServiceId);

            foreach(var account in AccountStore.Create().FindAccountsForService(Settings.LinkedInServiceId).ToList())
                AccountStore.Create().Delete(account, Settings.LinkedInServiceId);
        }
    }
}
