/*
 * Shows a refund form for one Square tender on phones and submits it. The constructor loads the
 * tender's refunds, location and customer through one controller and hands them to a view model,
 * which the XAML reaches through the page itself. Submitting builds the refund from the view
 * model, sends it on a background task and broadcasts it. It then returns to the main thread to
 * clear the busy flag and either close the page or report the failure.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.ViewModels;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Pages.LoginPages;

namespace BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone
{
	public partial class NewSquareRefundPage : ContentPage
	{
		private readonly SquareTransactionController _controller;
		private readonly SquareTender _squareTender;

		public Theme Theme {
			get { return Theme.Instance; }
		}

		public SVG SVG {
			get { return SVG.Instance; }
		}

		public FontSize FontSize {
			get { return FontSize.Instance; }
		}

		private NewSquareRefundViewModel _viewModel;
		public NewSquareRefundViewModel ViewModel {
			get { return _viewModel; }
			set { _viewModel = value; OnPropertyChanged ("ViewModel"); }
		}

		/// <summary>
		/// Hides the base IsBusy so that setting it also raises a change notification for "IsBusy".
		/// </summary>
		public new bool IsBusy { get {return base.IsBusy; } set { base.IsBusy = value; OnPropertyChanged ("IsBusy"); } }

		public NewSquareRefundPage (SquareTender squareTender)
		{
			InitializeComponent ();

			NavigationPage.SetHasNavigationBar (this, false);
			NavigationView.Init (Navigation);

			HeaderView.Init (true);
			HeaderView.HideSyncIcons ();
			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderBackButton_Tapped += (sender, e) => {Navigation.PopAsync (true);};


			_squareTender = squareTender;

			_controller = new SquareTransactionController ();
			var refunds = _controller.GetRefunds (squareTender);
			var location = _controller.GetLocation (squareTender);
			var customer = _controller.GetCustomer (squareTender);

			ViewModel = new NewSquareRefundViewModel(squareTender, refunds);
			ViewModel.SetLocation (location);
			ViewModel.SetCustomer (customer);

			// Binding to the page rather than the view model lets the XAML reach Theme, SVG,
			// FontSize and IsBusy as well as ViewModel.
			BindingContext = this;

			var tapGestureRecognizer = new TapGestureRecognizer ();
			tapGestureRecognizer.Tapped += CustomerButton_Tapped; 
			CustomerButton.GestureRecognizers.Add (tapGestureRecognizer);

			SubmitRefundButton.Clicked += SubmitRefundButton_Clicked;

			if (Device.RuntimePlatform == Device.iOS)
				AmountTextBox.HeightRequest = Settings.iOSTextBoxHeight;
		}

		private async void CustomerButton_Tapped(object sender, EventArgs e)
		{
			OpenCustomerPage();
		}

		/// <summary>
		/// Does nothing when ViewModel.GetCustomer returns null, so a tap never opens an empty
		/// customer page.
		/// </summary>
		private async void OpenCustomerPage() {
			BridaVan.ValsaNex.Client.Models.Customer customer = ViewModel.GetCustomer();
			if (customer != null) {
				await Navigation.PushAsync(new BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone.CustomerPage(customer), true);
			}
		}

		private void SubmitRefundButton_Clicked(object sender, EventArgs e)
		{
			IsBusy = true;

			// The refund call runs off the UI thread, so each outcome posts back with
			// BeginInvokeOnMainThread before touching IsBusy, alerts or navigation.
			Task.Factory.StartNew (() => {
				try {
					var squareIssueRefund = ViewModel.GetIssueRefund();

					_controller.IssueRefund(squareIssueRefund);

					new MessageDispatch().OnSquareRefundCreated(squareIssueRefund);

					Device.BeginInvokeOnMainThread(() => {
						IsBusy = false;
						Navigation.PopAsync(true);
					});
				}
				catch (ModalException ex) {	
					Device.BeginInvokeOnMainThread(() => {
						IsBusy = false;
						DisplayAlert(Settings.AppName, ex.Message, "Ok");
					});
				}
				catch (UnauthorizedAccessException) {
					// An unauthorized response sends the user to the login page instead of showing
					// an alert.
					Device.BeginInvokeOnMainThread(() => {
						IsBusy = false;
						Navigation.PushAsync(new LoginOrSignUpPage(), true);
					});
				}
				catch (Exception) {
					Device.BeginInvokeOnMainThread(() => {
						IsBusy = false;
						DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
					});
				}
				finally {
					// Runs on success and on every caught failure, so each submission is tracked
					// once.
					Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("IssueRefundView SubmitRefundButton_Clicked", null);
				}
			});
		}
	}
}
