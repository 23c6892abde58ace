using System;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Droid;
using BridaVan.ValsaNex.Client.Pages.AccountPages.Phone;

[assembly: Dependency(typeof(ManageSubscriptionService))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Google Play keeps the subscription, so it is managed on Play's subscriptions page.
    /// </summary>
    public class ManageSubscriptionService : IManageSubscriptionService
    {
        public void Show()
        {
            Device.OpenUri(new Uri("https://play.google.com/store/account/subscriptions"));
        }
    }
}
