/*
 * Tests the shared menu, the header button that opens and closes it, the menu's entries and links,
 * and the Android back key, all driven through helpers inherited from AppTest. Most tests start
 * from the calendar reached by SignUpAndSubscribe, while the back-key test also checks the first
 * page. Because the menu fades, the tests wait on a condition with Host.WaitFor before asserting,
 * and they read view properties through Host.Run.
 */
using System;
using System.Linq;
using AndroidHost;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Pages.AccountPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Views.Phone;
using Plugin.Messaging;
using Plugin.Share;
using Xamarin.Forms;
using Xunit;

namespace ValsaNex.Tests
{
    /// <summary>
    /// The menu, the header and the Android back key, which every page shares.
    /// </summary>
    public class ShellTests : AppTest
    {
        [Fact]
        public void TheMenuFadesInOverThePageWithADarkStatusBarAndItsCloseButtonFadesItOut()
        {
            var calendar = SignUpAndSubscribe("mia");
            var menu = calendar.FindByName<NavigationView>("NavigationView");
            // The page's own header button opens the menu, while the close below uses the
            // HeaderView found inside the menu itself.
            Tap(calendar.FindByName<HeaderView>("HeaderView"), "HeaderButton");
            // Opacity must also reach 1, because the menu can be visible while its fade-in is
            // still running.
            Host.WaitFor(() => menu.IsVisible && menu.Opacity == 1, "the menu to fade in");
            Assert.Equal(DarkStatusBar, StatusBarChanger.Color);

            Tap(menu.FindByName<HeaderView>("HeaderView"), "HeaderButton");
            Host.WaitFor(() => !menu.IsVisible, "the menu to fade out");
            Assert.Equal(0, Host.Run(() => menu.Opacity));
            Assert.Equal(NormalStatusBar, StatusBarChanger.Color);
            // Closing the menu leaves the same calendar instance on top, so no navigation took
            // place.
            Assert.Same(calendar, Host.CurrentPage);
        }

        [Fact]
        public void EachMenuEntryOpensItsPageAndClosesTheMenu()
        {
            Page page = SignUpAndSubscribe("mia");
            // Entries run in order, so each one is opened from the page the previous entry
            // reached, ending back on a calendar.
            foreach (var (entry, type) in new[] { ("CustomersButton", typeof(CustomersPage)), ("SalesButton", typeof(SalesHistoryPage)), ("AccountButton", typeof(AccountPage)), ("CalendarButton", typeof(CalendarPage)) })
            {
                // The menu is taken from the current page before navigating, because afterwards
                // Host.CurrentPage is the new page.
                var from = page;
                var menu = from.FindByName<NavigationView>("NavigationView");
                OpenMenu(from, entry);
                Host.WaitFor(() => !menu.IsVisible, "the menu to close");
                page = Host.CurrentPage;
                Assert.IsType(type, page);
                // Each entry must push a different page instance from the one it was opened on.
                Assert.NotSame(from, page);
            }
            Assert.Equal(NormalStatusBar, StatusBarChanger.Color);
        }

        [Fact]
        public void FeedbackPrivacyAndShareReachThePhonesMailBrowserAndShareSheet()
        {
            var calendar = SignUpAndSubscribe("mia");
            OpenMenu(calendar, "FeedbackButton");
            // The last recorded message must carry the support address, a subject with the app
            // name and platform, and an empty body.
            Assert.Equal($"Email: to {Settings.SupportEmail}, subject \"Feedback {Settings.AppName} on Android\", message \"\"", CrossMessaging.Sent.Last());

            OpenMenu(calendar, "PrivacyButton");
            // Exactly one URI, the privacy URL, has been opened at this point, so the feedback
            // entry opened none.
            Assert.Equal(new[] { new Uri(Settings.PrivacyUrl) }, Host.Run(() => Host.UrisOpened.ToArray()));

            OpenMenu(calendar, "ShareButton");
            var shared = CrossShare.Shared.Last();
            Assert.Equal((Settings.ShareWebsiteMessage, Settings.Website), (shared.Text, shared.Url));
        }

        [Fact]
        public void AndroidBackOnTheFirstPageAndOnTheCalendarClosesTheApp()
        {
            // On the first page the back press reports itself handled and sets AppCloser.Closed,
            // yet the page stays current.
            var first = StartApp().WaitForPage<LoginOrSignUpPage>();
            Assert.True(Host.Run(() => Host.App.MainPage.SendBackButtonPressed()));
            Assert.True(AppCloser.Closed);
            Assert.Same(first, Host.CurrentPage);

            var calendar = SignUpAndSubscribe("mia");
            // Closed reads false after sign-up, so the later true comes from the calendar's back
            // press alone.
            Assert.False(AppCloser.Closed);
            Assert.True(Host.Run(() => Host.App.MainPage.SendBackButtonPressed()));
            Assert.True(AppCloser.Closed);
            Assert.Same(calendar, Host.CurrentPage);
        }
    }
}
