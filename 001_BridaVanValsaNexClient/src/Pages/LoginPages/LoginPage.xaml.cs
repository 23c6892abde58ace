/*
 * Signs the user in through one of three social providers and, on success, opens the subscription
 * page. The constructor sets up the header, footer and tap handlers. It then creates an
 * authentication service, logs out any existing session and subscribes to the service's completed
 * and canceled events. Each provider tap checks connectivity, sets IsBusy and opens that
 * provider's presenter. The completion handler validates the login through the controller and
 * sends every UI change back to the main thread.
 */
using System;
using BridaVan.ValsaNex.Client.Authentication;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BridaVan.ValsaNex.Client.Controllers;
using Plugin.Connectivity;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages;

namespace BridaVan.ValsaNex.Client.Pages.LoginPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginPage : ContentPage
	{
        private readonly AuthenticationService _authenticationService;
        private readonly LoginController _controller;

        public Theme Theme
        {
            get
            {
                return Theme.Instance;
            }
        }
        public FontSize FontSize
        {
            get
            {
                return FontSize.Instance;
            }
        }
        public SVG SVG
        {
            get
            {
                return SVG.Instance;
            }
        }

        /// <summary>
        /// Hides the base property so that each set also raises a change notification named
        /// "IsBusy", which bindings against this page pick up.
        /// </summary>
        new public bool IsBusy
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

        public LoginPage ()
		{
			InitializeComponent ();
            NavigationPage.SetHasNavigationBar(this, false);

            HeaderView.Init(true);
            HeaderView.HideMenuIcon();
            HeaderView.HideSyncIcons();

            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                this.Navigation.PopAsync();
            };

            FooterView.UseLightText();

            // The page is its own binding context, so the XAML binds directly to Theme, FontSize,
            // SVG and IsBusy declared above.
            BindingContext = this;

            _controller = new LoginController();

            _authenticationService = new AuthenticationService();
            // LogOut runs before the handlers are attached, so opening this page always starts
            // without a signed-in user.
            _authenticationService.LogOut();

            _authenticationService.OnAuthenticationCompleted += AuthenticationService_OnAuthenticationCompleted;
            // A cancel only clears the busy state and shows no alert.
            _authenticationService.OnAuthenticationCanceled += (sender, e) => {
                IsBusy = false;
            };
            // The tap commands pass null sender and args; the handlers never read them.
            FacebookLoginButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => FacebookLoginButton_Tapped(null,null)),
            });
            InstagramLoginButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => InstagramLoginButton_Tapped(null, null)),
            });
            LinkedInLoginButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => LinkedInLoginButton_Tapped(null, null)),
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The status bar color is changed only on Android, through a platform implementation
            // resolved by DependencyService.
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.DarkStatusBarRGB);
            }
        }

        void LinkedInLoginButton_Tapped(object sender, EventArgs e)
        {
            // With no connection an alert is shown and the method returns before setting IsBusy,
            // so no presenter opens.
            if (!CrossConnectivity.Current.IsConnected)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }
            IsBusy = true;
            _authenticationService.ShowLinkedInLoginPresenter();
        }

        void InstagramLoginButton_Tapped(object sender, EventArgs e)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }
            IsBusy = true;
            _authenticationService.ShowInstagramLoginPresenter();
        }

        void FacebookLoginButton_Tapped(object sender, EventArgs e)
        {
            if (!CrossConnectivity.Current.IsConnected)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }
            IsBusy = true;
            _authenticationService.ShowFacebookLoginPresenter();
        }

        /// <summary>
        /// Every UI update here goes through BeginInvokeOnMainThread, so this handler can be raised
        /// from a thread other than the UI thread.
        /// </summary>
        void AuthenticationService_OnAuthenticationCompleted(object sender, EventArgs e)
        {
            try
            {
                // If the user is still unauthenticated when the service reports completion, the
                // page only clears IsBusy and stays where it is.
                if (!_authenticationService.User.IsAuthenticated())
                {
                    Device.BeginInvokeOnMainThread(() => {
                        IsBusy = false;
                    });
                    return;
                }
                // ValidateLogin runs before navigation. If it throws, a catch block below clears
                // IsBusy and shows an alert instead of pushing SubscriptionPage.
                _controller.ValidateLogin();
                Device.BeginInvokeOnMainThread(() => {
                    IsBusy = false;
                    this.Navigation.PushAsync(new SubscriptionPage());
                });
            }
            catch (ModalException ex)
            {
                // For ModalException the exception's own message is shown.
                // UnauthorizedAccessException gets a fixed "Login failed" text, and any other
                // exception gets the internal-server-error message.
                Device.BeginInvokeOnMainThread(() => {
                    IsBusy = false;
                    this.DisplayAlert(Settings.AppName, ex.Message, "Ok");
                });
            }
            catch (UnauthorizedAccessException)
            {
                Device.BeginInvokeOnMainThread(() => {
                    IsBusy = false;
                    DisplayAlert(Settings.AppName, "Login failed", "Ok");
                });
            }
            catch (Exception)
            {
                Device.BeginInvokeOnMainThread(() => {
                    IsBusy = false;
                    DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
                });
            }
        }
    }
}
