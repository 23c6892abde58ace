/*
 * Landing page that offers a choice between logging in and signing up, pushing the matching page
 * onto the navigation stack when a button is tapped. The constructor builds the XAML, hides the
 * navigation bar and the header's back, menu and sync icons, and binds the page to itself so the
 * XAML can reach the SVG, Theme and FontSize singletons. On Android, appearing recolors the status
 * bar and the back button closes the app through platform services.
 */
using System;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.LoginPages
{
	public partial class LoginOrSignUpPage : ContentPage
	{
        public SVG SVG { get { return SVG.Instance; } }
        public Theme Theme { get { return Theme.Instance; } }
        public FontSize FontSize { get; } = FontSize.Instance;

		public LoginOrSignUpPage()
		{
			InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            HeaderView.Init(showBackButton: false);
            HeaderView.HideMenuIcon();
            HeaderView.HideSyncIcons();
            FooterView.UseLightText();

            BindingContext = this;

            // adding interactive components
            TapGestureRecognizer loginTap = new TapGestureRecognizer();
            loginTap.Tapped += LoginButton_Tapped;
            LoginButton.GestureRecognizers.Add(loginTap);

            // adding interactive components
            TapGestureRecognizer signUpTap = new TapGestureRecognizer();
            signUpTap.Tapped += SignUpButton_Tapped;
            SignupButton.GestureRecognizers.Add(signUpTap);
		}

		private void LoginButton_Tapped(object sender, EventArgs e)
		{
			// PushAsync is not awaited, so the handler returns before navigation finishes.
			Navigation.PushAsync(new LoginPage());
		}

		private void SignUpButton_Tapped(object sender, EventArgs e)
		{
			Navigation.PushAsync(new SignUpPage());
		}

        // this allows the Android status bar to change color
        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IStatusBarChanger>()
                    .ChangeColor(Theme.DarkStatusBarRGB);
            }
        }

        // the below is to kill the Android app when the user hits back button
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();

            var returnValue = false;

            if (Device.RuntimePlatform == Device.Android)
            {
                // Returning true marks the back press as handled; elsewhere false leaves default
                // handling in place.
                returnValue = true;
                DependencyService.Get<ICloseAndroidApp>().CloseAndroidApp();
            }

            return returnValue;
        }
    }
}
