using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Media;
using Plugin.Media.Abstractions;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    public partial class NavigationView : ContentView
    {
        private INavigation _navigation;

        public Theme Theme { get; set; }
        public SVG SVG { get; set; }

        public NavigationView()
        {
            InitializeComponent();
            Theme = new Theme();
            SVG = new SVG();

            this.IsVisible = false;
            this.Opacity = 0;
            BindingContext = this;

            HeaderView.IsForNavigation();
            FooterView.UseLightText();

            HeaderView.HeaderButton_Tapped += HeaderView_HeaderButton_Tapped;
            var tap = new TapGestureRecognizer();
            tap.Tapped += CalendarButton_Tapped;
            CalendarButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += CustomersButton_Tapped;
            CustomersButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += SalesHistoryButton_Tapped;
            SalesButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += SignoutButton_Tapped;
            SignoutButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += AccountButton_Tapped;
            AccountButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += FeedbackButton_Tapped;
            FeedbackButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += PrivacyButton_Tapped;
            PrivacyButton.GestureRecognizers.Add(tap);
            tap = new TapGestureRecognizer();
            tap.Tapped += ShareButton_Tapped;
            ShareButton.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// Each navigation handler closes the panel first, so it is already hidden and the status
        /// bar is back to normal when the modal page opens.
        /// </summary>
        private async void SalesHistoryButton_Tapped(object sender, EventArgs e)
        {
            CloseNavigationView();

            await _navigation.PushModalAsync(new SalesPage());
        }

        private async void CustomersButton_Tapped(object sender, EventArgs e)
        {
            CloseNavigationView();

            // Show the appropriate view
            await _navigation.PushModalAsync(new CustomerListPage());
        }

        private async void CalendarButton_Tapped(object sender, EventArgs e)
        {
            CloseNavigationView();

            await _navigation.PushModalAsync(new CalendarPage());
        }

        private async void AccountButton_Tapped(object sender, EventArgs e)
        {
            CloseNavigationView();

            await _navigation.PushModalAsync(new ProfilePage());
        }

        /// <summary>
        /// Signs out by wiping stored settings, but first reads the saved business name and
        /// password and writes them back after the wipe, so the login page can still offer them.
        /// </summary>
        private async void SignoutButton_Tapped(object sender, EventArgs e)
        {
            CloseNavigationView();

            string user = Settings.GetStorage(Settings.UserBusinessName);
            string pass = Settings.GetStorage(Settings.UserBusinessPassword);
            // Every stored value except the two just read is lost here; any other setting that
            // must survive sign-out has to be saved and restored the same way.
            Settings.ClearAllStorage();
            Settings.SaveStorage(Settings.UserBusinessName, user);
            Settings.SaveStorage(Settings.UserBusinessPassword, pass);

            ClearNotifications();

            // Replacing MainPage drops the whole navigation stack, so no modal page opened from
            // this panel stays reachable after sign-out.
            App.Current.MainPage = new NavigationPage(new LoginSignupPage());
        }

        /// <summary>
        /// Must be called before any button is tapped; every push goes through _navigation, and
        /// until then it is null.
        /// </summary>
        public void Init(INavigation navigation)
        {
            _navigation = navigation;
        }

        public async void ShowNavigationView(object sender, EventArgs e)
        {
            App.LightStatusBar();
            await _navigation.PushModalAsync(new NavigationPage(new NavigationPage()));
        }

        private void HeaderView_HeaderButton_Tapped(object sender, EventArgs e)
        {
            this.CloseNavigationView();
        }

        /// <summary>
        /// Hides the panel without removing it. IsVisible and Opacity are set together because the
        /// constructor starts from the same pair of values.
        /// </summary>
        private void CloseNavigationView()
        {
            App.NormalStatusBar();
            this.IsVisible = false;
            this.Opacity = 0;
        }

        /// <summary>
        /// When the device cannot send email, nothing happens and the user gets no message.
        /// </summary>
        private void FeedbackButton_Tapped(object sender, EventArgs e)
        {
            var task = Plugin.Messaging.CrossMessaging.Current.EmailMessenger;
            if (task.CanSendEmail)
            {
                // The subject names the app and the runtime platform, so feedback can be sorted by
                // platform.
                task.SendEmail(Settings.SupportEmail, string.Format("Feedback {0} on {1}", Settings.AppName, Device.RuntimePlatform), null);
            }
        }

        private void PrivacyButton_Tapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri(Settings.PrivacyUrl));
        }

        /// <summary>
        /// Returns quietly when no share service exists or it cannot share content.
        /// </summary>
        private async void ShareButton_Tapped(object sender, EventArgs e)
        {
            var task = Plugin.Share.CrossShare.Current;
            if (task == null || !task.CanShareContent)
                return;

            await task.Share(subject: null, message: Settings.FormattedStr(name: "share"), title: null);
        }
    }
}
