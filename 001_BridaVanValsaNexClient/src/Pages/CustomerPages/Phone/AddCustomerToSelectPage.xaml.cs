/*
 * Hosts a customer-creation view during customer selection on phones: a created customer is handed
 * to the SelectCustomerPage given to the constructor, and then this page pops itself. The header's
 * back button pops on the main thread, an unauthorized-access event pushes the login page,
 * navigation requests from the view push the requested page, and alerts from the view show with
 * the app name as title.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
	public partial class AddCustomerToSelectPage : ContentPage
	{
		/// <summary>
		/// Receives each newly created customer; set once in the constructor.
		/// </summary>
		public SelectCustomerPage _selectCustomerPage;

		public Theme Theme
		{
			get
			{
				return Theme.Instance;
			}
		}

		public AddCustomerToSelectPage (SelectCustomerPage selectCustomerPage)
		{
			InitializeComponent ();
			_selectCustomerPage = selectCustomerPage;

			NavigationPage.SetHasNavigationBar(this, false);

			NavigationView.Init(Navigation);
			HeaderView.Init(showBackButton: true);
			HeaderView.HideSyncIcons();

			// Binding to the page itself lets the XAML reach the Theme property.
			BindingContext = this;

			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderBackButton_Tapped += (sender, e) =>
			{
				Device.BeginInvokeOnMainThread(() => { Navigation.PopAsync(true); });
			};

			AddCustomerView.OnCustomerCreated += AddCustomerView_OnCustomerCreated;
			AddCustomerView.OnUnauthorizedAccessExceptionOccurred += AddCustomerView_OnUnauthorizedAccessExceptionOccurred;
			AddCustomerView.OnNavigateToPage += AddCustomerView_OnNavigateToPage;
			AddCustomerView.OnDisplayAlert += (sender, message) => { DisplayAlert(Settings.AppName, message, "Ok"); };
		}

		private async void AddCustomerView_OnCustomerCreated(object sender, Customer customer)
		{
			// The picker hands the customer to its opener and leaves the stack, so popping this
			// page returns to the opener.
			_selectCustomerPage.OnCustomerAdded(customer);
			await Navigation.PopAsync(true);
		}

		private async void AddCustomerView_OnUnauthorizedAccessExceptionOccurred(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new Pages.LoginPages.LoginOrSignUpPage());
		}

		private void AddCustomerView_OnNavigateToPage(object sender, Page page)
		{
			var displayAnimation = false;
			// The push is animated only on Android; other platforms push without animation, and
			// the call is not awaited.
			if (Device.RuntimePlatform == Device.Android)
			{
				displayAnimation = true;
			}
			Navigation.PushAsync(page, displayAnimation);
		} 
	}
}
