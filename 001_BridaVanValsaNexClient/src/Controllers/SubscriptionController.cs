/*
 * Runs the subscription purchase. It fetches the subscription form and caches it per login, looks
 * up the store product for the current platform, buys it through the in-app billing plugin, and
 * sends the receipt to the server for confirmation. Each billing call connects first and
 * disconnects in a finally block, so the store connection is closed even when a call throws. The
 * product id and the kind of receipt depend on whether the app runs on iOS.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

using BridaVan.ValsaNex.Client.Enums;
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
            // The form is cached under the login string before it is returned.
            new SubscriptionRepository().Save(user.Credentials.Login, subscriptionForm);
            return subscriptionForm;
        }

        /// <summary>
        /// Null when the store has no listing for the form's product or can't be reached.
        /// </summary>
        public async Task<InAppBillingProduct> GetInAppBillingProductFor(SubscriptionForm subscriptionForm)
        {
            try
            {
                // A failed connection returns null at once, and the finally block still
                // disconnects.
                if (!await CrossInAppBilling.Current.ConnectAsync())
                    return null;
                var products = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.Subscription, GetProductId(subscriptionForm));
                // Only the first matching product is used; a null or empty answer gives null.
                return products?.FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        public async Task OnSubscribe(SubscriptionForm subscriptionForm)
        {
            var user = GetUser();
            if (subscriptionForm == null)
            {
                throw new ModalException("Please wait for the subscription to load.");
            }

            InAppBillingPurchase purchase;
            try
            {
                // Exceptions here are not caught, so store errors reach the caller once the
                // finally block has disconnected.
                await CrossInAppBilling.Current.ConnectAsync();
                // The account GUID is passed as the purchase payload.
                purchase = await CrossInAppBilling.Current.PurchaseAsync(GetProductId(subscriptionForm), ItemType.Subscription, subscriptionForm.AccountGUID.ToString());
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
            if (purchase == null)
            {
                throw new ModalException("The purchase did not go through. Please try again.");
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the receipt comes from the platform's IInAppBillingReceipt service, while
                // other platforms send the purchase token.
                subscriptionForm.Receipt = DependencyService.Get<IInAppBillingReceipt>().Get();
                subscriptionForm.SubscriptionProcessorType = SubscriptionProcessorType.IOS;
            }
            else
            {
                subscriptionForm.Receipt = purchase.PurchaseToken;
                subscriptionForm.SubscriptionProcessorType = SubscriptionProcessorType.Google;
            }
            // The form is marked Submitted with a UTC time before posting, and the server's answer
            // supersedes it.
            subscriptionForm.Status = SubscriptionFormStatus.Submitted;
            subscriptionForm.StatusDate = DateTime.UtcNow;

            var result = await new SubscriptionServer(user.Credentials).PostAsync(subscriptionForm);
            // The server's result is cached even when its status is rejected, so the stored form
            // matches the server before the error is raised.
            new SubscriptionRepository().Save(user.Credentials.Login, result);
            // Submitted counts as success as well as Active, so a form the server has not yet
            // activated passes.
            if (result.Status != SubscriptionFormStatus.Active && result.Status != SubscriptionFormStatus.Submitted)
            {
                throw new ModalException("Your subscription could not be confirmed. Please try again.");
            }
        }

        static string GetProductId(SubscriptionForm subscriptionForm)
        {
            // Android and any other non-iOS platform use AndroidProductId.
            return Device.RuntimePlatform == Device.iOS ? subscriptionForm.IOSProductId : subscriptionForm.AndroidProductId;
        }
    }
}
