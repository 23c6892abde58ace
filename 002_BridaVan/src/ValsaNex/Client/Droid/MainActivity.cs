/*
 * Boots the Android side of the Xamarin.Forms app. OnCreate sets the tab and toolbar layouts,
 * initializes Forms and the plugins, and registers the activity as the ICloseAndroidApp service.
 * It then loads App, tints the status bar from Theme and routes Xamarin.Auth logins to the local
 * presenter. Activity results are split by request code: Square charge responses go to the Square
 * service, and all others go to base handling and in-app billing. Permission results go to the
 * permissions plugin, and orientation changes go to the orientation plugin.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Plugin.InAppBilling;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Xamarin.Auth.Presenters;
using Com.Squareup.Sdk.Pos;
using Plugin.Permissions;
using Xamarin.Auth;
using SVG.Forms.Plugin.Droid;
using DeviceOrientation.Forms.Plugin.Droid;
using FFImageLoading.Forms.Platform;
using Plugin.CurrentActivity;
using BridaVan.ValsaNex.Client.Droid.Login;
using Android.Graphics;

namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Because orientation and screen size changes are declared here, rotating does not recreate
    /// the activity; Android calls OnConfigurationChanged instead.
    /// </summary>
    [Activity(Label = "ValsaNex", Icon = "@drawable/icon", Theme = "@style/MyTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MainActivity : FormsAppCompatActivity, ICloseAndroidApp
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Both layouts must be assigned before base.OnCreate, which inflates them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            // Forms has to be initialized before the renderer inits and LoadApplication below.
            global::Xamarin.Forms.Forms.Init(this, bundle);
            // Billing, permissions, photos and sharing find the activity through this.
            CrossCurrentActivity.Current.Init(this, bundle);

            Microsoft.Azure.Mobile.MobileCenter.Start("YOUR-MOBILE-CENTER-APP-SECRET", typeof(Microsoft.Azure.Mobile.Analytics.Analytics), typeof(Microsoft.Azure.Mobile.Crashes.Crashes));
            SvgImageRenderer.Init();
            CachedImageRenderer.Init(true);
            DeviceOrientationImplementation.Init();
            // Registered before LoadApplication, so shared code that resolves ICloseAndroidApp
            // gets this activity.
            DependencyService.RegisterSingleton<ICloseAndroidApp>(this);
            LoadApplication(new App());

            Theme theme = new Theme();
            this.Window.SetStatusBarColor(Android.Graphics.Color.Argb(theme.StatusBarRGB.Alpha, theme.StatusBarRGB.Red, theme.StatusBarRGB.Green, theme.StatusBarRGB.Blue));

            // Replaces Xamarin.Auth's platform hook, so every Authenticator is presented by this
            // app's own Login.OAuthLoginPresenter.
            Xamarin.Auth.Presenters.OAuthLoginPresenter.PlatformLogin = (Authenticator authenticator) =>
            {
                new Login.OAuthLoginPresenter().Login(authenticator);
            };
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == SquarePointOfSaleService.ChargeRequestCode)
            {
                // this line of code processes any responses from the transaction activity
                // if you don't call this, the program will not recognize the transaction response
                SquarePointOfSaleService.OnActivityResult(this, requestCode, resultCode, data);
            }
            else
            {
                // Any result other than a Square charge falls through to the Forms base and in-app
                // billing.
                base.OnActivityResult(requestCode, resultCode, data);
                InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            DeviceOrientationImplementation.NotifyOrientationChange(newConfig);
        }

        public void CloseAndroidApp()
        {
            // Kills the app's own process at once; no further lifecycle callbacks run.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }
    }
}
