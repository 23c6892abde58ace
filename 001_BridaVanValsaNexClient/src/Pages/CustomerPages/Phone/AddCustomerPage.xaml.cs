/*
 * Hosts the phone customer-creation view and turns its events into navigation. A created customer
 * opens that customer's page and drops this page from the stack, and an unauthorized-access event
 * pushes the login or sign-up page. The view's alert messages and page requests are also handled
 * here, after the constructor sets up the header and navigation views.
 */
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Views.Phone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCustomerPage : ContentPage
    {
        public Theme Theme => Theme.Instance;

        public AddCustomerPage()
        {
            InitializeComponent();

            // The built-in bar is hidden, so HeaderView's back and menu buttons are the only
            // navigation controls.
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationView.Init(Navigation);
            HeaderView.Init(true);
            HeaderView.HideSyncIcons();

            // Binding to itself lets the XAML bind to the Theme property.
            BindingContext = this;

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                // The pop is queued on the UI thread, whichever thread raised the tap.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Navigation.PopAsync();
                });
            };

            AddCustomerView.OnCustomerCreated += AddCustomerView_OnCustomerCreated;
            AddCustomerView.OnUnauthorizedAccessExceptionOccurred += AddCustomerView_OnUnauthorizedAccessExceptionOccurred;
            AddCustomerView.OnNavigateToPage += AddCustomerView_OnNavigateToPage;
            AddCustomerView.OnDisplayAlert += (sender, message) =>
            {
                DisplayAlert(Settings.AppName, message, "Ok");
            };
        }

        async void AddCustomerView_OnCustomerCreated(object sender, Customer customer)
        {
            await Navigation.PushAsync(new CustomerPage(customer));
            // Removing this page after the push means Back from the customer page returns past the
            // finished form.
            Navigation.RemovePage(this);
        }

        async void AddCustomerView_OnUnauthorizedAccessExceptionOccurred(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new LoginOrSignUpPage());
        }

        void AddCustomerView_OnNavigateToPage(object sender, Page page)
        {
            bool displayAnimation = false;

            // Only Android animates the push; every other platform pushes without animation.
            if (Device.RuntimePlatform.Equals(Device.Android))
            {
                displayAnimation = true;
            }

            Navigation.PushAsync(page, displayAnimation);
        }
    }
}
