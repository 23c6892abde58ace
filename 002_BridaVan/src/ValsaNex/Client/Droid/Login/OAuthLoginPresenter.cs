using Android.App;
using Xamarin.Auth;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Droid.Login
{
    /// <summary>
    /// Shows a provider's sign-in page in Xamarin.Auth's own activity, over the app. The
    /// authenticator's Completed event reports the result; the activity closes itself.
    /// </summary>
    public class OAuthLoginPresenter
    {
        public void Login(Authenticator authenticator)
        {
            var activity = (Activity)Forms.Context;
            activity.StartActivity(authenticator.GetUI(activity));
        }
    }
}
