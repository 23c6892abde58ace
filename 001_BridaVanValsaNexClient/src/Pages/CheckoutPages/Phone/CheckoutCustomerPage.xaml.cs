/*
 * Phone checkout page for one customer, built around a checkout view and a Square login view. The
 * constructor sets up the header, navigation and the checkout view's event handlers. The checkout
 * view loads for the customer each time the page appears, and loads again after a Square login
 * finishes.
 */
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckoutCustomerPage : ContentPage
	{
		private readonly Customer _customer;

		public Theme Theme => Theme.Instance;

		public SVG SVG => Client.SVG.Instance;

		public FontSize FontSize => Client.FontSize.Instance;

		/// <summary>
		/// Hides the base IsBusy so that setting it also raises a change notification that bindings
		/// can observe.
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

		public CheckoutCustomerPage(Customer customer)
		{
			InitializeComponent();
			
			SetNavigation();
			SetHeaderView();
			_customer = customer;
			SetCheckoutEvents();

			// The page is its own binding context, so the XAML binds to Theme, SVG, FontSize and
			// IsBusy here.
			BindingContext = this;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			SquareCheckoutView.OnAppearing(_customer);
		}

		private void SetHeaderView()
		{
			HeaderView.Init(true);
			HeaderView.HideSyncIcons();
			HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
			HeaderView.HeaderBackButton_Tapped += (sender, e) =>
			{
				Navigation.PopAsync(true);
			};
		}

		private void SetNavigation()
		{
			NavigationPage.SetHasNavigationBar(this, false);

			NavigationView.Init(Navigation);
		}

		private void SetCheckoutEvents()
		{
			SquareCheckoutView.OnDisplayAlert += (sender, e) =>
			{
				DisplayAlert(Settings.AppName, e, "Ok");
			};

			SquareCheckoutView.OnUnauthorizedAccess += (sender, e) =>
			{
				Navigation.PushAsync(new LoginOrSignUpPage(), true);
			};

			SquareCheckoutView.OnUnauthorizedSquareAccess += (sender, e) =>
			{
				// A Square authorization failure shows the login overlay in place, not a new page;
				// its completion handler below reloads the checkout.
				SquareLoginView.IsVisible = true;
			};

			SquareLoginView.OnSquareLoginCompleted += (sender, e) =>
			{
				SquareCheckoutView.OnAppearing(_customer);
			};

			SquareCheckoutView.OnNavigateTo += (sender, page) =>
			{
				Navigation.PushAsync(page, true);
			};
		}
	}
}
