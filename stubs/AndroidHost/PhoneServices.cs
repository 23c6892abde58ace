// Stand-ins for the phone's own services that the app reaches through DependencyService.
using System;
using BridaVan.ValsaNex.Client;

namespace AndroidHost
{
    public class StatusBarChanger : IStatusBarChanger
    {
        public void ChangeColor(RGBColor rgbColor)
        {
        }
    }

    public class AppCloser : ICloseAndroidApp
    {
        public void CloseAndroidApp()
        {
            Console.WriteLine("App closed");
        }
    }

    public class ManageSubscriptionService : BridaVan.ValsaNex.Client.Pages.AccountPages.Phone.IManageSubscriptionService
    {
        public void Show()
        {
            Console.WriteLine("Open: Google Play subscriptions");
        }
    }
}
