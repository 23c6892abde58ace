/*
 * A full-screen navigation menu overlay that starts hidden and fades in and out over the current
 * page. Init must supply an INavigation before any menu button is tapped, because each page button
 * pushes its page onto that stack and then fades the menu out. The header button only closes the
 * menu, while sign-out logs out, pushes the login page and hides the overlay without fading. The
 * feedback, privacy and share buttons hand off to email, the browser and the platform share sheet.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AccountPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Authentication;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    public partial class NavigationView : ContentView
    {
        /// <summary>
        /// Set only by Init, and every page and sign-out button uses it, so tapping one before Init
        /// throws a NullReferenceException.
        /// </summary>
        private INavigation _navigation;

        public Theme Theme { get; set; }
        public SVG SVG { get; set; }

        public NavigationView()
        {
            InitializeComponent();
            Theme = new Theme();
            SVG = new SVG();

            // Starting hidden and fully transparent lets ShowNavigationView's fade from 0 to 1 be
            // seen.
            this.IsVisible = false;
            this.Opacity = 0;
            // Binding to itself lets the XAML read Theme and SVG.
            BindingContext = this;

            HeaderView.IsForNavigation();
            FooterView.UseLightText();

            HeaderView.HeaderButton_Tapped += HeaderView_HeaderButton_Tapped;
        }

        async void CalendarButton_Clicked(object sender, EventArgs e)
        {
            // The push is awaited first, so the new page already sits under the overlay while it
            // fades away.
            await _navigation.PushAsync(new CalendarPage(true), true);
            CloseNavigationView();
        }

        async void CustomersButton_Clicked(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new CustomersPage(), true);
            CloseNavigationView();
        }

        async void SalesButton_Clicked(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new SalesHistoryPage(), true);
            CloseNavigationView();
        }

        async void AccountButton_Clicked(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new AccountPage(), true);
            CloseNavigationView();
        }

        async void SignoutButton_Clicked(object sender, EventArgs e)
        {
            new AuthenticationService().LogOut();
            await _navigation.PushAsync(new LoginOrSignUpPage(), true);
            // This hides the overlay at once instead of calling CloseNavigationView, so the status
            // bar is not reset here.
            this.IsVisible = false;
            this.Opacity = 0;
        }

        void FeedbackButton_Clicked(object sender, EventArgs e)
        {
            var emailMessenger = Plugin.Messaging.CrossMessaging.Current.EmailMessenger;
            // When email is unavailable, the tap does nothing and shows no message.
            if (emailMessenger.CanSendEmail)
            {
                emailMessenger.SendEmail(Settings.SupportEmail, string.Format("Feedback {0} on {1}", Settings.AppName, Device.RuntimePlatform), null);
            }
        }

        void PrivacyButton_Clicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri(Settings.PrivacyUrl));
        }

        async void ShareButton_Clicked(object sender, EventArgs e)
        {
	        if (CrossShare.IsSupported)
	        {
		        await CrossShare.Current.Share(new ShareMessage
		        {
			        Title = Settings.AppName + " App",
			        Text = Settings.ShareWebsiteMessage,
			        Url = Settings.Website
		        });
	        }
        }

        public void Init(INavigation navigation)
        {
            _navigation = navigation;
        }

        public async void ShowNavigationView(object sender, EventArgs e)
        {
			// The view must be visible before the fade starts, or the animation would not show.
			IsVisible = true;
			App.DarkStatusBar();
			await this.FadeTo(1.00, 200, Easing.CubicIn);
        }

        private void HeaderView_HeaderButton_Tapped(object sender, EventArgs e)
        {
            this.CloseNavigationView();
        }

		public async void CloseNavigationView()
		{
			App.NormalStatusBar();
			await this.FadeTo(0.0, 200, Easing.CubicOut);
			// Visibility is cleared only after the fade ends, so the menu stays on screen until it
			// is fully transparent.
			IsVisible = false;
		}
    }
}
