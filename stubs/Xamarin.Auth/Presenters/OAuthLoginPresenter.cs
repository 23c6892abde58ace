// Stand-in for the Xamarin.Auth package (Xamarin.Auth.Presenters): only the members this app calls.
using System;

namespace Xamarin.Auth.Presenters
{
    /// <summary>Shows a sign-in through the platform's presenter, which the host sets in PlatformLogin.</summary>
    public class OAuthLoginPresenter
    {
        public static Action<Authenticator> PlatformLogin;

        public void Login(Authenticator authenticator)
        {
            if (PlatformLogin == null)
                throw new InvalidOperationException("No platform sign-in is set (OAuthLoginPresenter.PlatformLogin).");
            PlatformLogin(authenticator);
        }
    }
}
