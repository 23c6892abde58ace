using System;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.SubscriptionPages
{
	public partial class SubscriptionPage : ContentPage
	{
		#region Fields

		/// <summary>
		/// Created in the constructor before GetSubscriptionForm runs, which needs it.
		/// </summary>
		private SubscriptionController _controller;
		/// <summary>
		/// Null until the background load finishes; a tap before then passes null to OnSubscribe.
		/// </summary>
		private SubscriptionForm _subscriptionForm;

		#endregion

		#region Properties

		public Theme Theme
		{
			get { return Theme.Instance; }
		}

		public FontSize FontSize
		{
			get { return FontSize.Instance; }
		}

		public SVG SVG
		{
			get { return SVG.Instance; }
		}

		/// <summary>
		/// Hides the base IsBusy to raise a change notification by name, which the overlay Grid and
		/// ActivityIndicator bind to.
		/// </summary>
		public new bool IsBusy
		{
			get
			{
				return base.IsBusy;
			}

			set
			{
				base.IsBusy = value;
				OnPropertyChanged("IsBusy");
			}
		}

		#endregion

		#region Constructors

		public SubscriptionPage()
		{
			InitializeComponent();

			// Remove the big black navigation bar.
			NavigationPage.SetHasNavigationBar(this, false);

			// Setup Headerview.
			HeaderView.Init(false);
			HeaderView.HideMenuIcon();
			HeaderView.HideSyncIcons();

			// Setup Footerview.
			FooterView.UseLightText();

			// The page binds to itself, so the XAML reaches the Theme, FontSize, SVG and IsBusy
			// properties declared here.
			BindingContext = this;

			// Setup IOS Compliance button.
			IOSComplianceDoneButton.Clicked += IOSComplianceDoneButton_Clicked;

			// Setup the tap gesture recognizer.
			var signUpFormTap = new TapGestureRecognizer();
			signUpFormTap.Tapped += SignUpForm_Tapped;
			SignUpForm.GestureRecognizers.Add(signUpFormTap);

			// Setup the tap gesture recognizer.
			PrivacyPolicyLink.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => Device.OpenUri(new Uri(Settings.PrivacyUrl)))
			});

			// Setup the tap gesture recognizer.
			TermsAndConditionsLink.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => Device.OpenUri(new Uri(Settings.TermsConditionsUrl)))
			});

			// Setup object.
			_controller = new SubscriptionController();

			// Get subscription form.
			GetSubscriptionForm();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Async void: an exception thrown here is not caught by the try in GetSubscriptionForm,
		/// since that try has already finished by the time this runs.
		/// </summary>
		private async void GetProductInfo(SubscriptionForm subscriptionInfo)
		{
			//get product info from server
			var product = await _controller.GetInAppBillingProductFor (subscriptionInfo);
			//if in app billing is not enabled from store
			if (product == null){
				// A null product means the store gave no listing, so the server's Price is shown
				// as US dollars and the fallback product name is used.
				var localizedPrice = Currency.USD.ToDisplay(_subscriptionForm.Price);

				PriceTextBox.Text = localizedPrice;
				IOSCompliancePriceTextBox.Text = $"{localizedPrice} per month"; // if you change this text make sure the WindowsSubscriptionView have the same data 
				TitleTextBox.Text = Settings.SubscriptionProductNameFallBack;
			} else {
				//use value from store
				PriceTextBox.Text = product.LocalizedPrice;
				IOSCompliancePriceTextBox.Text = $"{product.LocalizedPrice} per month"; //if you change this text make sure the WindowsSubscriptionView have the same data 
				TitleTextBox.Text = product.Name; // if you change this text make sure the WindowsSubscriptionView have the same data
			}
		}

		/// <summary>
		/// Loads the form on a background task; every UI change inside it, IsBusy included, is
		/// marshalled with BeginInvokeOnMainThread.
		/// </summary>
		private void GetSubscriptionForm()
		{
			// Use a true background thread to get the data. (Not async/await)
			Task.Factory.StartNew(() =>
			{
				// Update ui.
				Device.BeginInvokeOnMainThread(() => IsBusy = true);
				try
				{
					// Get the form.
					_subscriptionForm = _controller.GetSubscriptionForm();

					// Update UI.
					Device.BeginInvokeOnMainThread(() =>
					{
						// Display the product price and title.
						GetProductInfo(_subscriptionForm);
					});

					// User already have active subcription navigate user to calendar page.
					if (_subscriptionForm.Status == SubscriptionFormStatus.Active)
					{
						// An active subscriber skips the purchase flow entirely; the page stays on
						// the stack beneath the calendar.
						Device.BeginInvokeOnMainThread(() =>
						{
							App.NormalStatusBar();
							// Navigate to the calendar page.
							Navigation.PushAsync(new CalendarPage(false));

						});
					}
	
					// Active status passes this check too, so the welcome-back text is also set on
					// a page already being left for the calendar.
					if (_subscriptionForm.Status != SubscriptionFormStatus.NotSubscribed)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							SubscribeLabel.Text = "Welcome Back!";
							SubscribeLabel.FontAttributes = FontAttributes.Bold;
							FreeTrialGrid.IsVisible = false;
						});
					}
				}
				catch (UnauthorizedAccessException)
				{
					// An unauthorized response leaves the page without an alert; any other failure
					// shows the server error first.
					Device.BeginInvokeOnMainThread(() =>
					{
						Navigation.PopAsync(true);
					});
				}
				catch (Exception)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
						Navigation.PopAsync(true);
					});
				}
				finally
				{
					// Update UI.
					Device.BeginInvokeOnMainThread(() => IsBusy = false);
				}
			});
		}

		/// <summary>
		/// Watch for tap event on
		/// SignUpForm.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		private void SignUpForm_Tapped(object sender, EventArgs e)
		{
			// iOS must show the renewal terms and legal links before purchase, so a tap there only
			// reveals the compliance panel, and its Subscribe button starts the purchase.
			if (Device.RuntimePlatform == Device.iOS)
			{
				IOSComplianceGrid.IsVisible = true;
			}
			else
			{
				OnSubscribe();
			}
		}

		private void IOSComplianceDoneButton_Clicked(object sender, EventArgs e){
			OnSubscribe();		
		}

		/// <summary>
		/// Subscribe the user and
		/// open the calendar.
		/// </summary>
		private async void OnSubscribe()
		{
			try
			{
				IsBusy = true;
				await _controller.OnSubscribe(_subscriptionForm);

				Device.BeginInvokeOnMainThread(() =>
				{
					App.NormalStatusBar();
					// Navigate to the calendar page.
					Navigation.PushAsync(new CalendarPage(false));
				});
			}
			catch (UnauthorizedAccessException)
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					Navigation.PopAsync(true);
				});
			}
			catch (ModalException ex)
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					DisplayAlert(Settings.AppName, ex.Message, "Ok");
				});
			}
			catch(Exception ex)
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					DisplayServerException(ex);
				});
			}
			finally
			{
				// Runs after the awaited purchase call whether it succeeded or threw, so the
				// overlay never stays up after a failure.
				this.IsBusy = false;
			}
		}

		#endregion

		#region Error Handling

		private void DisplayServerException(Exception ex)
		{
			// Display server error.
			DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
		}

		#endregion

	}
}
