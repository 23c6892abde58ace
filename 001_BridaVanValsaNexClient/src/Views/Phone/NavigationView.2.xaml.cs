using System;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.InventoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SalesPages.Phone;
using BridaVan.ValsaNex.Client.Objects;
using BridaVan.ValsaNex.Client.Pages.AccountPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Authentication;
using Plugin.Messaging;
using Plugin.Share;
using Plugin.Share.Abstractions;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
	public partial class NavigationView : ContentView
	{

        async void Handle_Clicked(object sender, EventArgs e)
        {
            // The menu closes only after the page push finishes, so it stays on screen during the
            // transition.
            await _navigation.PushAsync(new CalendarPage(true), true);
            CloseNavigationView();
        }

        async void Handle_Clicked1(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new CustomersPage(), true);
            CloseNavigationView();
        }

        async void Handle_Clicked2(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new SalesHistoryPage(), true);
            CloseNavigationView();
        }

        async void Handle_Clicked3(object sender, EventArgs e)
        {
            await _navigation.PushAsync(new AccountPage(), true);
            CloseNavigationView();
        }

        async void Handle_Clicked4(object sender, EventArgs e)
        {
            var authenticationService = new AuthenticationService();
            authenticationService.LogOut();
            var loginPage = new LoginOrSignUpPage();
            await _navigation.PushAsync(loginPage, true);
            // Hidden at once without the fade; Opacity is reset to 0 so the next
            // ShowNavigationView fades in from fully transparent.
            this.IsVisible = false;
            this.Opacity = 0;
        }

        async void Handle_Clicked5(object sender, EventArgs e)
        {
            var connectivityService = new Services.ConnectivityService();
			var deviceId = DeviceExtended.Id;
			StringBuilder bodyMessage = new StringBuilder();
			bodyMessage.AppendLine("Your message here...");
			bodyMessage.AppendLine();
			// Appends device ID, server reachability and app version so support can identify the
			// sender's setup.
			bodyMessage.Append($"Device ID: {deviceId}, Server Connection: {connectivityService.ServerIsOnline()}, App Version: {Settings.AppVersion}.");

            var emailMessenger = CrossMessaging.Current.EmailMessenger;
            // When no e-mail account is available, the tap does nothing and shows no message.
            if (emailMessenger.CanSendEmail)
            {
				emailMessenger.SendEmail(Constants.SUPPORT_EMAIL, Settings.AppName + " App Feedback", bodyMessage.ToString());
            }
        }

        async void Handle_Clicked6(object sender, EventArgs e)
        {
            // The policy link is looked up per language, so each resource culture needs an
            // absolute URL, or the Uri constructor throws.
            var localizedMessage = Words.ResourceManager.GetString("URL_TO_PRIVACY_POLICY", Settings.Language);
			var emailMessenger = CrossMessaging.Current.EmailMessenger;
			if (emailMessenger.CanSendEmail)
			{
				await Device.OpenUriAsync(new Uri(localizedMessage));
			}
			else
			{
				await DependencyService.Get<IMessage>().LongAlert("Email is not available (on this device).");
			}
        }

        async void Handle_Clicked7(object sender, EventArgs e)
        {
	        // On platforms without share support, the tap does nothing.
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

        public async void ShowNavigationView()
		{
			// Must be made visible before fading in, or the animation runs on a hidden view.
			IsVisible = true;
			App.DarkStatusBar();
			await this.FadeTo(1.00, 200, Easing.CubicIn);
		}

		public async void CloseNavigationView()
		{
			App.NormalStatusBar();
			await this.FadeTo(0.0, 200, Easing.CubicOut);
			// Hidden only after the fade completes; hiding first would skip the visible fade-out.
			IsVisible = false;
		}
	}
}
