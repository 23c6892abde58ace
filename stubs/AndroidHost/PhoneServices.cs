// Stand-ins for the phone's own services that the app reaches through DependencyService.
using System;
using BridaVan.ValsaNex.Client;

namespace AndroidHost
{
    public class StatusBarChanger : IStatusBarChanger
    {
        /// <summary>The colour the status bar has now, as "Alpha,Red,Green,Blue".</summary>
        public static string Color { get; internal set; }

        public void ChangeColor(RGBColor rgbColor)
        {
            Color = $"{rgbColor.Alpha},{rgbColor.Red},{rgbColor.Green},{rgbColor.Blue}";
        }
    }

    public class AppCloser : ICloseAndroidApp
    {
        /// <summary>Whether the app was closed since the last start.</summary>
        public static bool Closed { get; internal set; }

        public void CloseAndroidApp()
        {
            Closed = true;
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
