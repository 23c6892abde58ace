/*
 * Displays and saves an account through an AccountController. The page is its own binding context,
 * so the XAML binds to Account, IsBusy, Theme and FontSize. On each appearance a background task
 * syncs with the server, reads the account and hands it back to the main thread, and saving
 * follows the same background-then-main-thread path. A ModalException shows its message in an
 * alert, an UnauthorizedAccessException pushes the login page, and IsBusy is cleared in each of
 * those branches.
 */
using System;
using Xamarin.Forms;
using Microsoft.Azure.Mobile.Analytics;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Views.Phone;

namespace BridaVan.ValsaNex.Client.Pages.AccountPages.Phone
{
    public partial class AccountPage : ContentPage
    {
        #region Fields

        Account _account;

        readonly AccountController _controller;

        #endregion

        #region Properties

        public Account Account
        {
            get { return _account; }
            set
            {
                _account = value;
                // Raising the change notification refreshes every binding that reads from Account.
                OnPropertyChanged("Account");
            }
        }

        /// <summary>
        /// Hides Page.IsBusy so that each set also raises a change notification for "IsBusy"
        /// through this page.
        /// </summary>
        public new bool IsBusy
        {
            get { return base.IsBusy; }
            set 
            { 
                base.IsBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public Theme Theme { get { return Theme.Instance; }}

        public FontSize FontSize { get { return FontSize.Instance; }}

        #endregion

        #region Constructor

        public AccountPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            NavigationView.Init(Navigation);
            HeaderView.Init(true);
            HeaderView.HideSyncIcons();

            // Bindings resolve against this page's own properties rather than against a separate
            // view model.
            BindingContext = this;

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderBackButton_Tapped += (sender, e) => 
            {
                // PopAsync is marshalled to the main thread, which is where navigation changes
                // belong.
                Device.BeginInvokeOnMainThread(() => Navigation.PopAsync(true));
            };

            SaveButton.Clicked += SaveButton_Clicked;

            _controller = new AccountController();

            //add event gesture recognizer to button
            var tgr = new TapGestureRecognizer();
            tgr.Tapped += ManageSubscriptionButton_Clicked;

            ManageSubscriptionButton.GestureRecognizers.Add(tgr);

            tgr = new TapGestureRecognizer();
            // Tapping the dismiss area unfocuses all four entries, which closes the on-screen
            // keyboard.
            tgr.Tapped += (sender, e) => 
                {
                    BusinessNameTextBox.Unfocus();
                    PhoneNumberTextBox.Unfocus();
                    EmailTextBox.Unfocus();
                    SecretTextBox.Unfocus();
                };

            DismissKeyboardButton.GestureRecognizers.Add(tgr);

            PhoneNumberTextBox.TextChanged += PhoneNumberTextBox_TextChanged;

            // On iOS the four entries get a fixed height from Settings.
            if (Device.RuntimePlatform == Device.iOS)
            {
                BusinessNameTextBox.HeightRequest = Settings.iOSTextBoxHeight;
                PhoneNumberTextBox.HeightRequest = Settings.iOSTextBoxHeight;
                EmailTextBox.HeightRequest = Settings.iOSTextBoxHeight;
                SecretTextBox.HeightRequest = Settings.iOSTextBoxHeight;
            }
        }

        #endregion

        #region Method Overrides

        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsBusy = true;
            // The server sync and the account read run off the UI thread, and only the assignment
            // back to Account happens on the main thread.
            System.Threading.Tasks.Task.Factory.StartNew (() =>
            {
                SyncWithServer();

                var account = _controller.GetAccount();

                Device.BeginInvokeOnMainThread(() => 
                {
                    Account = account;
                    // If the sync failed with a handled exception, IsBusy was already cleared
                    // there, and the account read still runs.
                    IsBusy = false;
                });

            });

            Analytics.TrackEvent("Account OnAppearing");
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Called from the background task in OnAppearing. Any exception other than the two handled
        /// ones is swallowed, so loading continues with whatever the controller returns.
        /// </summary>
        void SyncWithServer()
        {
            try
            {
                _controller.SyncAccountWithServer();
            }
            catch (ModalException ex)
            {
                Device.BeginInvokeOnMainThread(() => 
                    {
                        IsBusy = false;
                        DisplayAlert(Settings.AppName, ex.Message, "Ok");
                    });
            }
            catch (UnauthorizedAccessException)
            {
                Device.BeginInvokeOnMainThread(() => 
                    {
                        IsBusy = false;
                        Navigation.PushAsync(new LoginPages.LoginOrSignUpPage());
                    });
            }
            catch (Exception)
            {
            }
        }

        void PhoneNumberTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Setting Text below raises TextChanged again, and this check returns when the text
            // did not actually change.
            if (e.OldTextValue == e.NewTextValue)
                return;

            var phoneNumber = PhoneNumber.CreateByRegion();

            // Each edit replaces the entry's text with the formatted form of the new value.
            PhoneNumberTextBox.Text = phoneNumber.Format(e.NewTextValue);
        }

        void SaveButton_Clicked (object sender, EventArgs e)
        {
            IsBusy = true;
            // The save runs on a background task, and each outcome returns to the main thread to
            // clear IsBusy and give feedback.
            System.Threading.Tasks.Task.Factory.StartNew (() =>
            {
                try
                {
                    // Saves the bound Account object, which holds whatever the bound fields last
                    // wrote into it.
                    _controller.Save(Account);
                    Device.BeginInvokeOnMainThread(() => 
                        {
                            IsBusy = false;
                            DisplayAlert(Settings.AppName, "Account saved", "Ok");
                        });

                }
                catch (ModalException ex)
                {
                    Device.BeginInvokeOnMainThread(() => 
                        {
                            IsBusy = false;
                            DisplayAlert(Settings.AppName, ex.Message, "Ok");
                        });
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                        {
                            IsBusy = false;
                            Navigation.PushAsync(new LoginPages.LoginOrSignUpPage());
                        });
                }
                catch (Exception)
                {
                    // Any other failure shows the generic Settings.InternalServerError message
                    // instead of the exception's text.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        IsBusy = false;
                        DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
                    });
                }
                finally
                {
                    // The event is tracked once per click, whether the save succeeded or failed.
                    Analytics.TrackEvent("Account SaveButton_Clicked");
                }
            });
        }

        void ManageSubscriptionButton_Clicked (object sender, EventArgs e)
        {
            // Resolves the platform-specific subscription service through DependencyService and
            // asks it to show itself.
            DependencyService.Get<IManageSubscriptionService>().Show();

            Analytics.TrackEvent("Account ManageSubscriptionButton Clicked");
        }

        #endregion
    }
}
