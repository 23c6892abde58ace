/*
 * A sign-in panel that is shown only while the user lacks an authenticated session with Square
 * credentials. Tapping it either hides it, if sign-in already holds, or opens the Square login
 * presenter. When the service reports completion, visibility is recomputed and
 * OnSquareLoginCompleted is raised.
 */
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Authentication;
using System;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    public partial class SquareLoginView : ContentView
	{
        AuthenticationService _authService;

        /// <summary>
        /// Raised after each completed Square sign-in, so the hosting page can set up its checkout.
        /// </summary>
        public event EventHandler OnSquareLoginCompleted;

        public SVG SVG { get { return BridaVan.ValsaNex.Client.SVG.Instance; } }
        public Theme Theme { get { return BridaVan.ValsaNex.Client.Theme.Instance; } }

        public SquareLoginView()
        {
            InitializeComponent();

            _authService = new AuthenticationService();
            // Subscribed before the tap handler is wired, so completions from the presenter reach
            // this view.
            _authService.OnAuthenticationCompleted += _authService_OnAuthenticationCompleted;

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += SquareLoginButton_Tapped;
            SquareLoginButton.GestureRecognizers.Add(tapGestureRecognizer);

            // Starts hidden when the user is already signed in.
            IsVisible = !IsUserLoggedIn();

            // Binding to itself lets the XAML reach the SVG and Theme properties.
            BindingContext = this;
        }

        void SquareLoginButton_Tapped(object sender, EventArgs e)
        {
            if (IsUserLoggedIn())
            {
                IsVisible = false;
            }
            else
            {
                _authService.ShowSquareLoginPresenter();
            }
        }

        void _authService_OnAuthenticationCompleted(object sender, EventArgs e)
        {
            IsVisible = !IsUserLoggedIn();
            // Raised on every completion, whatever its outcome, so subscribers must check sign-in
            // state themselves.
            OnSquareLoginCompleted?.Invoke(this, EventArgs.Empty);
        }

        private bool IsUserLoggedIn()
        {        
            // Both checks must pass: an authenticated user without Square credentials still counts
            // as not signed in.
            if (!_authService.User.IsAuthenticated())
            {
                return false;
            }
            if (_authService.User.Credentials.Square == null)
            {
                return false;
            }
            return true;
        }
    }
}
