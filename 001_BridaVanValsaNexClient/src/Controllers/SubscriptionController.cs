using System;
using System.Threading.Tasks;

using Plugin.InAppBilling.Abstractions;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages.Server;
using BridaVan.ValsaNex.Client.Repositories;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SubscriptionController : ControllerBase
    {
        public SubscriptionForm GetSubscriptionForm()
        {
            var user = GetUser();
            var subscriptionForm = new SubscriptionServer(user.Credentials).Get();
            new SubscriptionRepository().Save(user.Credentials.Login, subscriptionForm);
            return subscriptionForm;
        }

        public Task<InAppBillingProduct> GetInAppBillingProductFor(SubscriptionForm subscriptionForm)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public Task OnSubscribe(SubscriptionForm subscriptionForm)
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
