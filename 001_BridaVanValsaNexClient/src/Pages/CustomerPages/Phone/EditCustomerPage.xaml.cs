/*
 * A phone-sized page edits one Customer bound to its input fields, then saves, soft-deletes or
 * restores it through CustomerController. The constructor wires up the header, navigation and
 * input events. The Save button marks the customer active and the header delete button marks it
 * inactive, and both then call Save. Save checks the first name and runs the update on a
 * background task. On success it sends the change through MessageDispatch and pops the page, while
 * an unauthorized error opens the login page instead.
 */
using System;
using System.Threading.Tasks;

using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Models;

using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Pages.LoginPages;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
	public partial class EditCustomerPage : ContentPage
	{
		/// <summary>
		/// Created at the end of the constructor and used only inside Save's background task.
		/// </summary>
		CustomerController _controller;
		Customer _customer;

		/// <summary>
		/// Keeps the entry's starting color so it can be put back once the red empty-name highlight
		/// is cleared.
		/// </summary>
		Color _firstNameTextBoxBackgroundColor;

		public Theme Theme => Theme.Instance;

		public FontSize FontSize => FontSize.Instance;

		public Customer Customer 
		{
			get { return _customer; }
			set
			{
				_customer = value;
				OnPropertyChanged(nameof(Customer));
			}
		}

		/// <summary>
		/// Hides the base property; the setter forwards the value and raises a change notification
		/// for bindings.
		/// </summary>
		public new bool IsBusy
		{
			get { return base.IsBusy; }
			set
			{
				base.IsBusy = value;
				OnPropertyChanged(nameof(IsBusy));
			}
		}

		public EditCustomerPage (Customer customer)
		{
			InitializeComponent ();

			NavigationPage.SetHasNavigationBar(this, false);

			NavigationView.Init(Navigation);

			HeaderView.Init(true);

			HeaderView.HideSyncIcons();

			_customer = customer;

			// An inactive customer gets no delete button, and the save button becomes a restore
			// action, because saving always sets IsActive back to true.
			if(customer.IsActive)
			{
				HeaderView.ShowDeleteButton();
			}
			else
			{
				SaveButton.Text = "Restore Customer";
			}

			Customer = customer;

			BindingContext = this;

			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;

			HeaderView.HeaderBackButton_Tapped += (object sender, EventArgs e) => 
			{ 
				Navigation.PopAsync (true);
			};

			HeaderView.HeaderActionButton_Tapped += HeaderView_DeleteButton_Tapped;

			SaveButton.Clicked += SaveButton_Clicked;

			// Dismiss KeyboardButton

			var tapGestureRecognizer = new TapGestureRecognizer();

			tapGestureRecognizer.Tapped += ( sender, e ) => 
			{
				// Dismiss Keyboard
				FirstNameTextBox.Unfocus ();
				LastNameTextBox.Unfocus ();
				PhoneNumberTextBox.Unfocus ();
				EmailTextBox.Unfocus ();

				NotesTextBox.Unfocus ();
			};

			DismissKeyboardButton.GestureRecognizers.Add (tapGestureRecognizer);

			_controller = new CustomerController ();

			FirstNameTextBox.TextChanged += FirstNameTextBox_TextChanged;
			// Captured at construction, before any input can turn the field red.
			_firstNameTextBoxBackgroundColor = FirstNameTextBox.BackgroundColor;

			PhoneNumberTextBox.TextChanged += PhoneNumberTextBox_TextChanged;
		}

		private void PhoneNumberTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Assigning the formatted text below raises TextChanged again, and this check ends
			// that loop once formatting leaves the value unchanged.
			if(e.OldTextValue == e.NewTextValue)
				return;

			PhoneNumber phone = PhoneNumber.CreateByRegion ();

			PhoneNumberTextBox.Text = phone.Format(e.NewTextValue);
		}

		void FirstNameTextBox_TextChanged (object sender, TextChangedEventArgs e)
		{
			// Null, empty or whitespace-only text disables and dims the save button and paints the
			// field dark red; any other text restores both.
			if(string.IsNullOrWhiteSpace(e.NewTextValue))
			{
				SaveButton.IsEnabled = false;
				SaveButton.Opacity = .5;
				FirstNameTextBox.BackgroundColor = Color.DarkRed;
			}else{
				SaveButton.Opacity = 1;
				SaveButton.IsEnabled = true;
				FirstNameTextBox.BackgroundColor = _firstNameTextBoxBackgroundColor;
			}
		}

		async void HeaderView_DeleteButton_Tapped(object sender, EventArgs e)
		{
			if(await DisplayAlert(Settings.AppName, "Are you sure you want to delete this customer?", "Yes", "Cancel"))
			{
				// Deleting only clears the flag and saves the customer like any other edit.
				_customer.IsActive = false;
				Save ();
			}
		}

		void SaveButton_Clicked(object sender, EventArgs e)
		{
			_customer.IsActive = true;
			Save ();
		}

		void Save() 
		{
			// Checked again here because the delete path does not go through the disabled save
			// button.
			if(string.IsNullOrWhiteSpace(Customer.FirstName))
			{
				DisplayAlert (Settings.AppName, "First name is required", "Ok");
				return;
			}

			// The update runs off the UI thread, so navigation, alerts and IsBusy are sent back to
			// the main thread. IsBusy drives the overlay that covers the page while this runs.
			Task.Factory.StartNew(() => 
			{
				try 
				{
					Device.BeginInvokeOnMainThread(() => IsBusy = true);

					_controller.Update(_customer);

					Device.BeginInvokeOnMainThread(() => IsBusy = false);

					var dispatch = new MessageDispatch();

					dispatch.OnCustomerUpdated(_customer);

					Device.BeginInvokeOnMainThread(() => 
					{
						Navigation.PopAsync (true);
					});
				}catch(UnauthorizedAccessException)
				{
					Device.BeginInvokeOnMainThread(() => 
					{
						Navigation.PushAsync(new LoginOrSignUpPage(), true);
					});
				}catch(ServerException)
				{
					// A server error ends silently with no alert, and the finally block still
					// clears IsBusy.
					return;
				}catch(Exception)
				{
					Device.BeginInvokeOnMainThread(() => 
					{
						DisplayAlert (Settings.AppName,
						              Settings.UnexpectedError,
						              "Ok");
					});
				}finally{
					Device.BeginInvokeOnMainThread(() => IsBusy = false);
				}
			});
		}
	}
}
