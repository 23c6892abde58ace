/*
 * Covers sign-up with a subscription purchase, sign-in and sign-out, the account form and
 * subscription expiry by driving the login pages and checking the server's account record. Each
 * test in this class uses its own user name, and those that need a paid user start with
 * SignUpAndSubscribe. Store products and network state are set before the taps that use them.
 */
using System;
using System.Linq;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Pages.AccountPages.Phone;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace ValsaNex.Tests
{
    public class LoginTests : AppTest
    {
        [Fact]
        public void SignUpShowsTheFormsPriceAndSubscribesWithAPurchase()
        {
            StartApp("ann");
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "SignupButton");
            // Social login on the sign-up page leads to the subscription offer, not the calendar.
            Tap(Host.WaitForPage<SignUpPage>(), "FacebookLoginButton");
            var page = Host.WaitForPage<SubscriptionPage>();
            // The price label fills after the page opens, so it is waited for.
            Host.WaitFor(() => page.FindByName<Label>("PriceTextBox").Text == "$9.99", "the form's price");
            // No store product is set in this test, so the title is the fallback name from
            // Settings.
            Assert.Equal(Settings.SubscriptionProductNameFallBack, Host.Run(() => page.FindByName<Label>("TitleTextBox").Text));

            Subscribe(page);

            Host.WaitForPage<CalendarPage>();
            var account = Server.State.Read(s => s.Accounts.Single());
            // The login provider and subscription status are compared as their int values.
            Assert.Equal(2, (int)account.LoginProvider);
            Assert.Equal(1, (int)account.SubscriptionForm.Status);
        }

        [Fact]
        public void AnUnpaidPurchaseShowsTheErrorAndStaysWithTheStoresProduct()
        {
            // Set before the app starts, so the store's name and localized price replace the
            // defaults on the page.
            CrossInAppBilling.SetProduct(new InAppBillingProduct { ProductId = "valsanex.monthly", Name = "Stylist Monthly", LocalizedPrice = "€9,49" });
            StartApp("bea");
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "SignupButton");
            Tap(Host.WaitForPage<SignUpPage>(), "InstagramLoginButton");
            var page = Host.WaitForPage<SubscriptionPage>();
            // The test also waits for the page to stop being busy, so the tap below comes after
            // the product has loaded.
            Host.WaitFor(() => page.FindByName<Label>("TitleTextBox").Text == "Stylist Monthly" && !page.IsBusy, "the store's product");
            Assert.Equal("€9,49", Host.Run(() => page.FindByName<Label>("PriceTextBox").Text));

            // Tapping the form starts the purchase, which ends unpaid here.
            Tap(page, "SignUpForm");

            WaitForAlert("The purchase did not go through. Please try again.");
            Assert.IsType<SubscriptionPage>(Host.CurrentPage);
            // The status stays 0 on the server after the failed purchase.
            Assert.Equal(0, Server.State.Read(s => (int)s.Accounts.Single().SubscriptionForm.Status));
        }

        [Fact]
        public void SignOutThenSignInGoesStraightToTheCalendar()
        {
            var calendar = SignUpAndSubscribe("cat", "LinkedIn");
            OpenMenu(calendar, "SignoutButton");
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "LoginButton");
            // Signing out cleared the stored LinkedIn credentials.
            Assert.Empty(Xamarin.Auth.AccountStore.Create().FindAccountsForService(Settings.LinkedInServiceId));

            Tap(Host.WaitForPage<LoginPage>(), "LinkedInLoginButton");

            Host.WaitForPage<CalendarPage>();
            // [^3..] takes the last three pages shown, in order; fewer than three entries would
            // throw.
            Assert.Equal(new[] { nameof(LoginPage), nameof(SubscriptionPage), nameof(CalendarPage) }, Host.PagesShown.ToArray()[^3..]);
        }

        [Fact]
        public void SignInWithoutAnAccountFails()
        {
            // This user never signed up, so the login has no account to find.
            StartApp("dan");
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "LoginButton");
            Tap(Host.WaitForPage<LoginPage>(), "FacebookLoginButton");
            WaitForAlert("Login failed");
            Assert.IsType<LoginPage>(Host.CurrentPage);
        }

        [Fact]
        public void SignInWithNoNetworkAsksToCheckTheConnection()
        {
            StartApp("eve");
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "LoginButton");
            var page = Host.WaitForPage<LoginPage>();
            // The network goes off only after the page opens, so the login tap is what meets the
            // offline check.
            SetConnected(false);
            Tap(page, "InstagramLoginButton");
            WaitForAlert(Settings.NoInternetMessage);
        }

        [Fact]
        public void TheAccountIsShownAndSaved()
        {
            var calendar = SignUpAndSubscribe("fay");
            // The server value is changed before the page opens, so the form's value can only come
            // from the server.
            Server.State.Read(s => s.Accounts.Single().BusinessName = "Fay's Salon");
            OpenMenu(calendar, "AccountButton");
            var page = Host.WaitForPage<AccountPage>();
            var businessName = page.FindByName<Entry>("BusinessNameTextBox");
            Host.WaitFor(() => businessName.Text == "Fay's Salon", "the account from the server");

            // Both fields are changed on the main thread before saving.
            Host.Run(() => { page.FindByName<Entry>("EmailTextBox").Text = "fay@example.com"; businessName.Text = "Fay & Co"; });
            Click(page, "SaveButton");

            WaitForAlert("Account saved");
            var account = Server.State.Read(s => s.Accounts.Single());
            Assert.Equal("Fay & Co", account.BusinessName);
            Assert.Equal("fay@example.com", account.Email);
        }

        [Fact]
        public void AnExpiredSubscriptionBringsTheLoginPage()
        {
            var calendar = SignUpAndSubscribe("gus");
            // Expiry is set one day in the past; the sync tap must then send the user back to the
            // login-or-sign-up page.
            Server.State.Read(s => s.Accounts.Single().SubscriptionForm.ExpiredDate = DateTime.UtcNow.AddDays(-1));
            Tap(calendar.FindByName<BridaVan.ValsaNex.Client.Views.Phone.HeaderView>("HeaderView"), "HeaderSyncButton");
            Host.WaitForPage<LoginOrSignUpPage>();
        }
    }
}
