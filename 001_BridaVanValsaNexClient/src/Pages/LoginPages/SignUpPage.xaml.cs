/*
 * Runs a sign-up screen with Facebook, Instagram and LinkedIn login buttons, each of which checks
 * connectivity before opening the matching AuthenticationService presenter. It also marks the page
 * busy while the presenter is open. The constructor sets up the header, footer and bindings. It
 * logs out any existing session before subscribing to the completion and cancel events. Completion
 * clears the busy flag and pushes the subscription page on the main thread, while cancel only
 * clears the flag.
 */
using System;
using BridaVan.ValsaNex.Client.Authentication;
using Plugin.Connectivity;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.LoginPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUpPage : ContentPage
    {
        readonly AuthenticationService _authenticationService;

        /// <summary>
        /// Theme, FontSize and SVG expose shared instances so the XAML can bind to them through
        /// BindingContext = this.
        /// </summary>
        public Theme Theme { get { return Theme.Instance; } }
        public FontSize FontSize { get { return FontSize.Instance; } }
        public SVG SVG { get { return SVG.Instance; } }
        /// <summary>
        /// The setter raises PropertyChanged for IsBusy after setting the base value, so bindings
        /// on this page see each change.
        /// </summary>
        public bool IsBusy
        {
            get { return base.IsBusy; }
            set { base.IsBusy = value; OnPropertyChanged("IsBusy"); }
        }
        public SignUpPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            HeaderView.Init(true);
            HeaderView.HideMenuIcon();
            HeaderView.HideSyncIcons();
            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                Navigation.PopAsync(true);
            };

            FooterView.UseLightText();

            BindingContext = this;

            _authenticationService = new AuthenticationService();
            // The service is logged out before the events are subscribed, so the page starts from
            // a logged-out state.
            _authenticationService.LogOut();
            _authenticationService.OnAuthenticationCompleted += AuthenticationService_OnAuthenticationCompleted;
            // Cancel only clears the busy flag, and the user stays on this page to pick another
            // provider.
            _authenticationService.OnAuthenticationCanceled += (sender, e) =>
            {
                IsBusy = false;
            };

            var facebookTap = new TapGestureRecognizer();
            facebookTap.Tapped += FacebookLoginButton_Tapped;
            FacebookLoginButton.GestureRecognizers.Add(facebookTap);

            var instagramTap = new TapGestureRecognizer();
            instagramTap.Tapped += InstagramLoginButton_Tapped;
            InstagramLoginButton.GestureRecognizers.Add(instagramTap);

            var linkedInTap = new TapGestureRecognizer();
            linkedInTap.Tapped += LinkedInLoginButton_Tapped;
            LinkedInLoginButton.GestureRecognizers.Add(linkedInTap);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The status bar colour is set only on Android. It is set on every appearance, so it
            // is reapplied when the user comes back to this page.
            if (Device.RuntimePlatform == Device.Android)
                DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.DarkStatusBarRGB);
        }
        void LinkedInLoginButton_Tapped(object sender, EventArgs e)
        {
            // Without a connection the alert is shown and IsBusy is left unchanged, so no
            // presenter opens. The Instagram and Facebook handlers follow the same pattern.
            if (CrossConnectivity.Current.IsConnected == false)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }

            IsBusy = true;
            _authenticationService.ShowLinkedInLoginPresenter();
        }

        void InstagramLoginButton_Tapped(object sender, EventArgs e)
        {
            if (CrossConnectivity.Current.IsConnected == false)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }

            IsBusy = true;
            _authenticationService.ShowInstagramLoginPresenter();
        }

        void FacebookLoginButton_Tapped(object sender, EventArgs e)
        {
            if (CrossConnectivity.Current.IsConnected == false)
            {
                DisplayAlert(Settings.AppName, Settings.NoInternetMessage, "Ok");
                return;
            }

            IsBusy = true;
            _authenticationService.ShowFacebookLoginPresenter();
        }

        void AuthenticationService_OnAuthenticationCompleted(object sender, EventArgs e)
        {
            // The busy reset and the navigation are marshalled to the main thread, since this
            // handler runs wherever the service raises the event.
            Device.BeginInvokeOnMainThread(() =>
            {
                IsBusy = false;
                // The subscription page is pushed rather than replacing this one, so going back
                // from it returns here.
                Navigation.PushAsync(new Pages.SubscriptionPages.SubscriptionPage());
            });
        }
    }
}
