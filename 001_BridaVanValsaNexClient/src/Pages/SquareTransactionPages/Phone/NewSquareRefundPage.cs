namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone {
    public partial class NewSquareRefundPage : global::Xamarin.Forms.ContentPage {

        /// <summary>
        /// Loads the page's XAML and then binds each named element to its field, so it must run
        /// before any of those fields is read. FindByName matches the x:Name text exactly; a
        /// renamed or removed element leaves its field null.
        /// </summary>
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(NewSquareRefundPage));
            HeaderView = global::Xamarin.Forms.NameScopeExtensions.FindByName<BridaVan.ValsaNex.Client.Views.Phone.HeaderView>(this, "HeaderView");
            LocationGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "LocationGrid");
            CustomerButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "CustomerButton");
            RefundableGrid = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "RefundableGrid");
            AmountTextBox = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Entry>(this, "AmountTextBox");
            ReasonTextBox = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Editor>(this, "ReasonTextBox");
            SubmitRefundButton = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>(this, "SubmitRefundButton");
            ActivityIndicator = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ActivityIndicator>(this, "ActivityIndicator");
            NavigationView = global::Xamarin.Forms.NameScopeExtensions.FindByName<BridaVan.ValsaNex.Client.Views.Phone.NavigationView>(this, "NavigationView");
        }

        /// <summary>
        /// async void, so an exception thrown by PushAsync cannot be awaited by the caller. Does
        /// nothing when no customer is linked to the transaction.
        /// </summary>
        private async void OpenCustomerPage() {
            BridaVan.ValsaNex.Client.Models.Customer customer = ViewModel.GetCustomer();
            if (customer != null) {
                // Pushed onto the current navigation stack with animation.
                await Navigation.PushAsync(new BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone.CustomerPage(customer), true);
            }
        }
    }
}
