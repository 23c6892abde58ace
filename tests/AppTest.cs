using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AndroidHost;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages;
using BridaVan.ValsaNex.Client.Views.Phone;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using ValsaNexServer;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValsaNex.Tests
{
    /// <summary>
    /// Each test starts the server stand-in and the app afresh, the app in its own data folder.
    /// </summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataFolder = Directory.CreateTempSubdirectory("valsanex-test").FullName;
        protected readonly RunningServer Server = StandInServer.Start();
        protected Host Host;

        /// <summary>The status bar's colours as the host stand-in reports them: Theme.StatusBarRGB and DarkStatusBarRGB.</summary>
        protected const string NormalStatusBar = "255,136,14,79";
        protected const string DarkStatusBar = "255,33,13,24";

        protected AppTest()
        {
            CrossInAppBilling.Reset();
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = true;
        }

        /// <summary>
        /// Starts the app as a new device would; who signs in on a provider's page is user.
        /// </summary>
        protected Host StartApp(string user = null, string dataFolder = null)
        {
            Host?.Stop();
            SignIn.UserName = user;
            Host = Host.Start(dataFolder ?? DataFolder, Server.Url);
            return Host;
        }

        /// <summary>
        /// From the start, signs up with a provider and pays for the subscription: ends on the calendar.
        /// </summary>
        protected CalendarPage SignUpAndSubscribe(string user, string provider = "Facebook")
        {
            StartApp(user);
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "SignupButton");
            Tap(Host.WaitForPage<SignUpPage>(), provider + "LoginButton");
            var subscriptionPage = Host.WaitForPage<SubscriptionPage>();
            Subscribe(subscriptionPage);
            return Host.WaitForPage<CalendarPage>();
        }

        protected void Subscribe(SubscriptionPage page)
        {
            CrossInAppBilling.SetPurchase(new InAppBillingPurchase { Id = "GPA.1", ProductId = "valsanex.monthly", PurchaseToken = "token-" + Guid.NewGuid(), State = PurchaseState.Purchased });
            Host.WaitFor(() => page.FindByName<Label>("PriceTextBox").Text != null && !page.IsBusy, "the subscription form");
            Tap(page, "SignUpForm");
        }

        protected void Tap(Element page, string name) => Tap(page.FindByName<View>(name));

        protected void Tap(View view) => Host.Run(() =>
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                tap.SendTapped(view);
        });

        protected void Click(Element page, string name) => Click(page.FindByName<Button>(name));

        protected void Click(Button button) => Host.Run(() => ((IButtonController)button).SendClicked());

        /// <summary>
        /// Opens the menu from the page's header and picks an entry.
        /// </summary>
        protected void OpenMenu(Page page, string entry)
        {
            var header = page.FindByName<HeaderView>("HeaderView");
            Tap(header, "HeaderButton");
            var menu = page.FindByName<NavigationView>("NavigationView");
            Host.WaitFor(() => menu.IsVisible, "the menu");
            Click(menu.FindByName<Grid>(entry).Children.OfType<Button>().Single());
        }

        /// <summary>
        /// Sets the phone's language to English (UK), which writes dates day first, until the test
        /// ends. Amounts keep two decimals, as a phone's English (UK) has them.
        /// </summary>
        protected static void UseDayFirstDates()
        {
            var culture = (CultureInfo)CultureInfo.GetCultureInfo("en-GB").Clone();
            culture.NumberFormat.NumberDecimalDigits = 2;
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }

        /// <summary>
        /// Taps the header's sync when the server has nothing new: after the sync and the icon's
        /// last 800 ms turn, the icon stands still.
        /// </summary>
        protected void SyncingNothingNewStopsTheSpinner(Page page)
        {
            var header = page.FindByName<HeaderView>("HeaderView");
            Tap(header, "HeaderSyncButton");
            Thread.Sleep(2000);
            var icon = header.FindByName<View>("SyncIcon");
            for (var i = 0; i < 10; i++, Thread.Sleep(100))
                Assert.Equal(0, Host.Run(() => icon.Rotation));
        }

        /// <summary>The network goes down or comes back; Android says so on the main thread.</summary>
        protected void SetConnected(bool connected) => Host.Run(() => Plugin.Connectivity.CrossConnectivity.Current.IsConnected = connected);

        protected void WaitForAlert(string message) =>
            Host.WaitFor(() => Host.Alerts.Any(a => a.Message == message), "alert " + message);

        /// <summary>
        /// Every test fails on what would have crashed the app on a phone, such as a view changed
        /// off the main thread.
        /// </summary>
        public virtual void Dispose()
        {
            var crashes = Host?.Run(() => Host.Crashes.Select(c => c.Message).ToList());
            CultureInfo.DefaultThreadCurrentCulture = null;
            Host?.Stop();
            Server.Dispose();
            Assert.Empty(crashes ?? new List<string>());
        }
    }
}
