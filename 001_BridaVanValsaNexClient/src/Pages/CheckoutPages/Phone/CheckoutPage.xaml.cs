/*
 * Hosts a phone checkout screen with a header, a slide-out navigation view and a Square checkout
 * view, and sends the checkout view's events to alerts, page pushes or a Square login view. The
 * page is its own binding context for the theme, icon, font-size and busy values. Both appearing
 * and a finished Square login call the checkout view's OnAppearing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BridaVan.ValsaNex.Client.Pages.LoginPages;

namespace BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class CheckoutPage : ContentPage
  {
    public Theme Theme => Theme.Instance;
    public SVG   SVG   => SVG.Instance;
    public FontSize FontSize => FontSize.Instance;

    /// <summary>
    /// Hides the base property so that setting it raises a change under the name "IsBusy".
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

    public CheckoutPage()
    {
      InitializeComponent();
      SetNavigation();
      SetHeaderView();
      SetCheckoutEvents();
      // The binding context is set last, after every handler is attached.
      BindingContext = this;
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      SquareCheckoutView.OnAppearing();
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
      // The system bar is hidden, so the header's back button pops the page instead.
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

      // A missing Square authorization shows the login view in place rather than pushing a page.
      SquareCheckoutView.OnUnauthorizedSquareAccess += (sender, e) =>
      {
        SquareLoginView.IsVisible = true;
      };
      SquareLoginView.OnSquareLoginCompleted += (sender, e) =>
      {
        SquareCheckoutView.OnAppearing();
      };
      SquareCheckoutView.OnNavigateTo += (sender, page) =>
      {
        Navigation.PushAsync(page);
      };
    }
  }
}
