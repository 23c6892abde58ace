/*
 * Hosts the Square checkout for one appointment on a phone-sized page that has its own header and
 * navigation view in place of the system navigation bar. The constructor wires the header and
 * checkout view events and binds the page to itself. Each time the page appears, the checkout view
 * reloads with the stored appointment.
 */
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Views.Phone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckoutAppointmentPage : ContentPage
    {
        #region Public Properties

        /// <summary>
        /// Hides the base property so that each change also raises OnPropertyChanged under this
        /// name for bindings on this page.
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

		/// <summary>
		/// Returns the shared instance so XAML bindings on this page can reach theme, icon and font
		/// values.
		/// </summary>
		public Theme Theme { get => Theme.Instance; }

        public SVG SVG { get => SVG.Instance; }

        public FontSize FontSize { get => FontSize.Instance; }

        #endregion

        #region Private Readonly Fields

        private readonly Appointment _appointment;

        #endregion

        #region Constructor Methods

        public CheckoutAppointmentPage(Appointment appointment) : base()
        {
            InitializeComponent();
            SetNavigation();
            SetHeaderView();
            _appointment = appointment;
            SetCheckoutEvents();
            // Binding to the page itself lets XAML resolve IsBusy, Theme, SVG and FontSize.
            BindingContext = this;
        }

        #endregion

        #region Views Life Cycle Methods

        protected override void OnAppearing()
        {
			base.OnAppearing();
            // Runs on every appearance, so returning from a pushed page reloads the checkout.
            SquareCheckoutView.OnAppearing(_appointment);
        }

        #endregion

        #region Private Methods

        private void SetHeaderView()
        {
            HeaderView.Init(true);
            HeaderView.HideSyncIcons();
            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderBackButton_Tapped += (sender, e) => Navigation.PopAsync(true);
        }

        private void SetNavigation()
        {
			NavigationPage.SetHasNavigationBar(this, false);
			NavigationView.Init(Navigation);
        }

        private void SetCheckoutEvents()
        {
			SquareCheckoutView.OnDisplayAlert += (sender, e) => { DisplayAlert(Settings.AppName, e, "Ok"); }; 
			SquareCheckoutView.OnUnauthorizedAccess += (sender, e) => { Navigation.PushAsync(new LoginOrSignUpPage(), true); };
			// A Square authorization failure shows the Square login view inside this page instead
			// of pushing the app login page.
			SquareCheckoutView.OnUnauthorizedSquareAccess += (sender, e) => { SquareLoginView.IsVisible = true; };
			// After a Square login, the checkout reloads with the same appointment, as OnAppearing
			// does.
			SquareLoginView.OnSquareLoginCompleted += (sender, e) => { SquareCheckoutView.OnAppearing(_appointment); };
			SquareCheckoutView.OnNavigateTo += (sender, page) => Navigation.PushAsync(page, true);
        }

		#endregion
	}
}
