using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels;
using BridaVan.ValsaNex.Client.Pages.ImageCropPages;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.Azure.Mobile.Analytics;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Messaging;
using BridaVan.ValsaNex.Client.Messaging;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CustomerPage : ContentPage, ICropParentPage
	{
		readonly CustomerController _controller;

		CustomerViewModel _viewModel;
		bool _didAppear;

		public Theme Theme
		{
			get { return Theme.Instance; }
		}

		public SVG SVG
		{
			get { return SVG.Instance; }
		}

		public FontSize FontSize
		{
			get { return FontSize.Instance; }
		}

		public CustomerViewModel ViewModel
		{
			get { return _viewModel; }
			set
			{
				_viewModel = value;
				OnPropertyChanged("ViewModel");
			}
		}

		/// <summary>
		/// Hides Page.IsBusy so this page raises its own change notification for the bindings on
		/// "IsBusy".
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

		public CustomerPage(Customer customer)
		{
			InitializeComponent();

			_controller = new CustomerController();
			ViewModel = new CustomerViewModel(customer);

			NavigationPage.SetHasNavigationBar(this, false);

			NavigationView.Init(Navigation);

			HeaderView.Init(true);
			// The page is its own binding context, so XAML binds to ViewModel, Theme, SVG and
			// FontSize through it.
			BindingContext = this;

			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderActionButton_Tapped += HeaderView_EditButton_Tapped;
			HeaderView.HeaderSyncButton_Tapped += (sender, e) =>
			{
				OnLoad();
			};

			HeaderView.ShowEditButton();
			HeaderView.HeaderBackButton_Tapped += (sender, e) =>
			{
				Navigation.PopAsync(true);
			};

			CheckoutButton.GestureRecognizers.Add(new TapGestureRecognizer {
				Command = new Command(() => CheckoutButton_Tapped(this, new EventArgs()))
			});

			SalesHistoryButton.GestureRecognizers.Add(new TapGestureRecognizer {
				Command = new Command(() => SalesHistoryButton_Tapped(this, new EventArgs()))
			});

			ImageButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => CustomerImageButton_Tapped(this, new EventArgs()))
			});

			AppointmentsButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => AppointmentsButton_Tapped(this, new EventArgs()))
			});

			CallButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => CallButton_Tapped(this, new EventArgs()))
			});

			TextMessageButton.GestureRecognizers.Add(new TapGestureRecognizer
			{
				Command = new Command(() => TextMessageButton_Tapped(this, new EventArgs()))
			});

			MessagingCenter.Subscribe<MessageDispatch, Customer>(this, MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);
		}

		/// <summary>
		/// Fires for every customer update in the app, so updates for other customers are ignored.
		/// An inactive customer closes this page without animation. An active one reloads from the
		/// controller.
		/// </summary>
		void MessageDispatch_CustomerUpdated(MessageDispatch sender, Customer customer)
		{
			if (customer.GUID != ViewModel.CustomerGUID)
				return;

			if (customer.IsActive)
			{
				OnLoad();
				return;
			}

			// MessagingCenter may deliver on a background thread, so navigation is posted to the
			// main thread. The page removes itself, as the editor that sent the update may still
			// be on top and pops itself.
			Device.BeginInvokeOnMainThread(() =>
			{
				Navigation.RemovePage(this);
			});
		}

		void SalesHistoryButton_Tapped(object sender, EventArgs e)
		{
			Navigation.PushAsync(new CustomerSalesHistoryPage(_viewModel.GetCustomer()), true);
			Analytics.TrackEvent("Customer Sales history button clicked");
		}

		void CheckoutButton_Tapped(object sender, EventArgs e)
		{
			Navigation.PushAsync(new CheckoutCustomerPage(ViewModel.GetCustomer()), true);
			Analytics.TrackEvent("Customer, Checkout button clicked");
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// OnAppearing also fires when returning from pushed or modal pages. The flag limits
			// the initial load to the first appearance. Later refreshes come from the sync button
			// or the update message.
			if (_didAppear)
				return;
			_didAppear = true;

			OnLoad();
		}

		/// <summary>
		/// A page taken off the stack stops listening, so it no longer reloads or removes itself.
		/// </summary>
		protected override void OnParentSet()
		{
			base.OnParentSet();
			if (Parent == null)
				MessagingCenter.Unsubscribe<MessageDispatch, Customer>(this, MessageDispatch.CustomerUpdatedMsgKey);
		}

		/// <summary>
		/// Reloads the customer off the UI thread and replaces the whole view model, which raises a
		/// ViewModel change for the bindings. If the customer is missing or inactive, the page pops
		/// instead.
		/// </summary>
		public void OnLoad()
		{
			Task.Factory.StartNew(() =>
			{
				var customer = _controller.GetCustomer(ViewModel.CustomerGUID);
				Device.BeginInvokeOnMainThread(() =>
				{
					if (customer == null || !customer.IsActive)
					{
						Navigation.PopAsync(true);
						return;
					}
					ViewModel = new CustomerViewModel(customer);
				});
			});
		}

		async void HeaderView_EditButton_Tapped(object sender, EventArgs e)
		{
			// The edit page binds two-way, so it gets its own copy of the stored customer: an edit
			// left with Back changes nothing here.
			var customer = _controller.GetCustomer(ViewModel.CustomerGUID);

			await Navigation.PushAsync(new EditCustomerPage(customer), true);
		}

		void AppointmentsButton_Tapped(object sender, EventArgs e)
		{
			Navigation.PushAsync(new AppointmentsPage(_viewModel.GetCustomer()), true);
			Analytics.TrackEvent("Customer, appointments button clicked");
		}

		/// <summary>
		/// The action sheet includes Cancel, and a dismissed sheet returns null; both pick nothing.
		/// Any other answer than Camera falls through to the library picker.
		/// </summary>
		async void CustomerImageButton_Tapped(object sender, EventArgs e)
		{
			// The upload happens after the crop page, so connectivity is checked here before the
			// user picks anything.
			if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
			{
				await DisplayAlert(Settings.AppName, "Can't change picture right now. Please check your internet connection.", "Ok");
				return;
			}
			var response = await DisplayActionSheet("Get Photo from", "Cancel", null, "Library", "Camera");
			if (response == null || String.Equals(response, "Cancel", StringComparison.OrdinalIgnoreCase))
				return;

			var useCamera = String.Equals(response, "Camera", StringComparison.OrdinalIgnoreCase);
			try
			{
				IsBusy = true;

				var file = await GetPicture(useCamera);
				// A null file means the user backed out of the camera or picker, no camera is
				// available, or the library is unsupported.
				if (file == null)
					return;

				// The picked photo is copied into a byte array so the crop page gets its own copy
				// of the image data.
				MemoryStream ms = new MemoryStream();
				await file.GetStream().CopyToAsync(ms);
				byte[] imageBytes = ms.ToArray();
				ms.Dispose();
				await Navigation.PushModalAsync(new ImageCropPage(imageBytes, this), true);
			}
			catch (ModalException ex)
			{
				await DisplayAlert(Settings.AppName, ex.Message, "Ok");
			}
			catch (UnauthorizedAccessException)
			{
				await Navigation.PushAsync(new LoginOrSignUpPage(), true);
			}
			catch (ServerException)
			{ }
			catch (Exception)
			{
				await DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
			}
			finally
			{
				IsBusy = false;
			}
		}

		/// <summary>
		/// Returns null when the camera is requested but unavailable or when the user cancels, and
		/// callers stop on null.
		/// </summary>
		async Task<MediaFile> GetPicture(bool useCamera = false)
		{
			// The media plugin must be initialized before its capability flags or capture methods
			// are used.
			await CrossMedia.Current.Initialize();

			// Both options request the plugin's Small size to keep the upload payload down.
			var pictureOptions = new PickMediaOptions
			{
				PhotoSize = PhotoSize.Small
			};
			// Each capture is saved under the same directory and file name.
			var cameraOptions = new StoreCameraMediaOptions
			{
				PhotoSize = PhotoSize.Small,
				Directory = "Sample",
				Name = "test.jpg"
			};

			if (useCamera)
			{
				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					await DisplayAlert("No Camera", ":( No camera available.", "OK");
					return null;
				}
				return await CrossMedia.Current.TakePhotoAsync(cameraOptions);
			}

			if (!CrossMedia.Current.IsPickPhotoSupported)
			{
				await DisplayAlert(
					"Photo library not supported",
					"but don't let this bother you, I know how to find you.",
					"Ok"
				);
				return null;
			}

			return await CrossMedia.Current.PickPhotoAsync(pictureOptions);
		}

		/// <summary>
		/// Called by the crop page with the cropped image bytes. The upload runs on a worker task
		/// so the UI thread is not blocked. Errors are marshalled back to the main thread before
		/// any alert or navigation. Connectivity is checked again because time may have passed on
		/// the crop page.
		/// </summary>
		public void OnImageCropped(byte[] imageBytes)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
				{
					DisplayAlert(Settings.AppName, "Can't change picture right now. Please check your internet connection.", "Ok");
					return;
				}
				// IsBusy stays set until the upload returns or throws.
				IsBusy = true;
				Task.Factory.StartNew(() =>
				{
					try
					{
						_controller.SetPhoto(
							ViewModel.CustomerGUID,
							imageBytes,
							OnImageUploadedToAzure
						);
						// Returning here skips the catch blocks. The finally block still clears
						// IsBusy, even though OnImageUploadedToAzure may not have run yet.
						return;
					}
					catch (ModalException ex)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							DisplayAlert(Settings.AppName, ex.Message, "Ok");
						});
					}
					catch (UnauthorizedAccessException)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							Navigation.PushAsync(new LoginOrSignUpPage(), true);
						});
					}
					catch (ServerException)
					{
						return;
					}
					catch (Exception)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
						});
					}
					finally
					{
						Device.BeginInvokeOnMainThread(() => IsBusy = false);
					}
				});
			});
		}

		/// <summary>
		/// Upload-complete callback passed to SetPhoto. Re-fetches the customer on a worker thread,
		/// rebuilds the view model and broadcasts the update so other pages refresh. IsBusy is
		/// cleared in finally whether the fetch succeeds or fails.
		/// </summary>
		void OnImageUploadedToAzure()
		{
			Task.Factory.StartNew(() =>
			{
				try
				{
					var customer = _controller.CustomerUpdatedPicture(ViewModel.CustomerGUID);
					Device.BeginInvokeOnMainThread(() =>
					{
						ViewModel = new CustomerViewModel(customer);
						var dispatch = new MessageDispatch();
						dispatch.OnCustomerUpdated(customer);
					});
					return;
				}
				catch (ModalException ex)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						DisplayAlert(Settings.AppName, ex.Message, "Ok");
					});
				}
				catch (UnauthorizedAccessException)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						Navigation.PushAsync(new LoginOrSignUpPage(), true);
					});
				}
				catch (ServerException)
				{
					return;
				}
				catch (Exception)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
					});
				}
				finally
				{
					Device.BeginInvokeOnMainThread(() => IsBusy = false);
				}
			});
		}

		void TextMessageButton_Tapped(object sender, EventArgs e)
		{
			var customer = ViewModel.GetCustomer();
			// Nothing happens with no customer or a blank phone. The SMS is sent to the
			// digits-only form of the number.
			if (customer == null ||
			    String.IsNullOrWhiteSpace(customer.Phone))
				return;

			var messenger = CrossMessaging.Current.SmsMessenger;
			if (!messenger.CanSendSms)
				return;

			try
			{
				messenger.SendSms(customer.GetPhoneNumberDigits(), null);
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				// The event is tracked in finally, so it is logged even when SendSms throws.
				Analytics.TrackEvent("Customer text button clicked");
			}
		}

		void CallButton_Tapped(object sender, EventArgs e)
		{
			var customer = ViewModel.GetCustomer();
			if (customer == null ||
			    String.IsNullOrWhiteSpace(customer.Phone))
				return;

			var phoneDialer = CrossMessaging.Current.PhoneDialer;
			if (!phoneDialer.CanMakePhoneCall)
				return;

			try
			{
				phoneDialer.MakePhoneCall(customer.GetPhoneNumberDigits(), customer.GetFullName());
			}
			catch (Exception)
			{
				return;
			}
			finally
			{
				// The event is tracked in finally, so it is logged even when MakePhoneCall throws.
				Analytics.TrackEvent("Customer phone button clicked");
			}
		}
	}
}
