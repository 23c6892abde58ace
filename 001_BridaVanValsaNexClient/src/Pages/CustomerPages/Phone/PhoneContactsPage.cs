/*
 * Shows a page without a navigation bar that hands a chosen device contact and its image bytes to
 * the view that opened it, then pops itself off the navigation stack; cancelling only pops.
 */
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Views.Phone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
    public class PhoneContactsPage : ContentPage
    {
        private readonly AddCustomerView _addCustomerView;

        public PhoneContactsPage(AddCustomerView addCustomerView)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            _addCustomerView = addCustomerView;
        }

        public void OnContactSelected(Customer customer, byte[] imageBytes)
        {
            // With no view, a selection only closes the page and the contact is dropped.
            if(_addCustomerView != null)
            {
                _addCustomerView.OnDeviceContactSelected(customer, imageBytes);
            }
            // The pop is queued on the UI thread and animated.
            Device.BeginInvokeOnMainThread(() => Navigation.PopAsync(true));
        }

        public void OnCancel()
        {
            Device.BeginInvokeOnMainThread(() => { Navigation.PopAsync(true); });
        }
    }
}
