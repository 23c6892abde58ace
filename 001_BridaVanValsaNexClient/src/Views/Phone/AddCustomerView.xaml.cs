/*
 * Lets the user enter a new customer, either by typing or by importing a phone contact, and saves
 * it. The view is its own binding context, so the XAML fields edit the Customer property directly.
 * Text handlers keep the save button's state in step with the first name and reformat the phone
 * number as it is typed. Saving runs on a background task: the controller creates the record, an
 * optional contact photo is uploaded under the customer's GUID, and an update message is sent. The
 * host page reacts through the events for alerts, navigation, unauthorized access and a finished
 * save.
 */
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCustomerView : ContentView
    {
        #region Private Members
        private Customer _customer;
        private bool _isBusy;
        private readonly CustomerController _controller;
        private Color _firstNameTextBoxBackgroundColor;
        /// <summary>
        /// Photo bytes from an imported contact; null means no image. It decides both HasImage and
        /// whether an upload happens on save.
        /// </summary>
        private byte[] _imageData;
        #endregion

        #region Events
        /// <summary>
        /// Raised on the main thread, only after creation, the optional upload and the update
        /// message have all succeeded.
        /// </summary>
        public event EventHandler<Customer> OnCustomerCreated;
        public event EventHandler OnUnauthorizedAccessExceptionOccurred;
        public event EventHandler<string> OnDisplayAlert;
        public event EventHandler<Page> OnNavigateToPage;
        #endregion

        #region Public Properties
        public Customer Customer
        {
            get { return _customer; }
            set
            {
                _customer = value;
                OnPropertyChanged("Customer");
            }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }
        public Theme Theme
        {
            get { return Theme.Instance; }
        }
        public FontSize FontSize
        {
            get { return FontSize.Instance; }
        }

        #endregion

        #region Public Constructors
        public AddCustomerView()
        {
            InitializeComponent();

            // Set before BindingContext so bindings to Customer fields start against a non-null
            // object.
            Customer = new Customer();
            BindingContext = this;
            SaveButton.Clicked += SaveButton_Clicked;

            var dismissKeyboardTapGesture = new TapGestureRecognizer();
            dismissKeyboardTapGesture.Tapped += (sender, e) =>
            {
                FirstNameTextBox.Unfocus();
                LastNameTextBox.Unfocus();
                PhoneNumberTextBox.Unfocus();
                EmailTextBox.Unfocus();
                NotesTextBox.Unfocus();
            };
            DismissKeyboardButton.GestureRecognizers.Add(dismissKeyboardTapGesture);

            var addressBookButtonTappedGesture = new TapGestureRecognizer();
            addressBookButtonTappedGesture.Tapped += AddressBookButton_Tapped;
            AddressBookButton.GestureRecognizers.Add(addressBookButtonTappedGesture);

            _controller = new CustomerController();

            FirstNameTextBox.TextChanged += FirstNameTextBox_TextChanged;
            // Captured once at construction so the text box's original colour can be restored
            // after a blank name turns it red.
            _firstNameTextBoxBackgroundColor = FirstNameTextBox.BackgroundColor;

            PhoneNumberTextBox.TextChanged += PhoneNumberTextBox_TextChanged;


            if (Device.RuntimePlatform == Device.Android)
            {
                FormStackLayout.Padding = new Thickness(10, 0, 10, 0);
            }
            else
            {
                FormStackLayout.Padding = new Thickness(10, 6, 10, 0);
                // On iOS only, four entry boxes get a fixed height; NotesTextBox keeps its
                // default.
                var heightRequested = Settings.iOSTextBoxHeight;

                FirstNameTextBox.HeightRequest = heightRequested;
                LastNameTextBox.HeightRequest = heightRequested;
                PhoneNumberTextBox.HeightRequest = heightRequested;
                EmailTextBox.HeightRequest = heightRequested;
            }
        }
        #endregion

        #region Private Methods

        private void FirstNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A blank or whitespace-only name disables save and dims it to half opacity. The
            // handler runs only on changes, so the starting state of the button comes from the
            // XAML.
            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                SaveButton.IsEnabled = false;
                SaveButton.Opacity = 0.5;
                FirstNameTextBox.BackgroundColor = Color.DarkRed;
            }
            else
            {
                SaveButton.Opacity = 1;
                SaveButton.IsEnabled = true;
                FirstNameTextBox.BackgroundColor = _firstNameTextBoxBackgroundColor;
            }
        }
        private void PhoneNumberTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Setting Text below raises TextChanged again; this returns early when the value did
            // not actually change.
            if (e.OldTextValue == e.NewTextValue) return;

            var phoneNumber = PhoneNumber.CreateByRegion();
            PhoneNumberTextBox.Text = phoneNumber.Format(e.NewTextValue);
        }
        private void SaveButton_Clicked(object sender, EventArgs e)
        {
            // Checks the bound model value, so a contact import that fills the form without a
            // first name is still rejected.
            if (string.IsNullOrWhiteSpace(Customer.FirstName))
            {
                OnDisplayAlert?.Invoke(this, "First name is required");
                return;
            }

            IsBusy = true;
            // The call is not awaited, so the click handler returns at once. Results reach the UI
            // only through BeginInvokeOnMainThread.
            Task.Factory.StartNew(async () =>
            {
                try
                {
                    if (_imageData != null)
                    {
                        // Set before Create so the stored record already shows that an image
                        // belongs to it.
                        Customer.HasImage = true;
                    }

                    _controller.Create(Customer);

                    if (_imageData != null)
                    {
                        // The upload runs after Create and uses Customer.GUID as the image's key,
                        // so the record is created before its image is uploaded.
                        await DependencyService.Get<IAzureStorageService>()
                            .UploadImage(new MemoryStream(_imageData), Customer.GUID);

                    }

                    new MessageDispatch().OnCustomerUpdated(_customer);

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        OnCustomerCreated?.Invoke(this, _customer);
                    });
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        OnUnauthorizedAccessExceptionOccurred?.Invoke(this, EventArgs.Empty);
                    });
                }
                catch (ServerException)
                {
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        OnDisplayAlert?.Invoke(this, Settings.UnexpectedError);
                    });
                }
                finally
                {
                    // Runs on every path, including a ServerException, which raises no event, so
                    // the busy indicator is always cleared.
                    Device.BeginInvokeOnMainThread(() => IsBusy = false);
                }
            });
        }

        public void OnDeviceContactSelected(Customer customer, byte[] imageData)
        {
            // Replaces the whole Customer, which drops anything typed before the import. It runs
            // on the main thread because the setter raises PropertyChanged for the bindings.
            Device.BeginInvokeOnMainThread(() =>
            {
                Customer = customer;
                _imageData = imageData;
            });

            Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("Customer imported from address book");

        }

        private void AddressBookButton_Tapped(object sender, EventArgs e)
        {
            // Cleared before each pick, so a photo from an earlier import is not uploaded with a
            // customer entered some other way.
            _imageData = null;
            // The contacts page receives this view so it can call OnDeviceContactSelected with the
            // chosen contact.
            var phoneContactsPage = new PhoneContactsPage(this);
            OnNavigateToPage?.Invoke(this, phoneContactsPage);
            Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("Address book button clicked");
        }

        #endregion
    }
}
