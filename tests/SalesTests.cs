/*
 * Exercises the sales history, checkout and Square refund pages. SignUpAndConnectSquare brings
 * each user to a connected sales history, Charge creates payments directly in the server state,
 * and a tap on the header's sync button usually brings them down as rows. Rows are compared as
 * amount, status and customer strings in list order, so each WaitForRows call also checks
 * ordering. Refund tests open a sale from a row and reach the refund form either straight away or,
 * for a sale with several tenders, through the tender picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SquareTransactionPages.Phone;
using BridaVan.ValsaNex.Client.ViewModels;
using BridaVan.ValsaNex.Client.Views.Phone;
using ValsaNexServer;
using Xamarin.Forms;
using Xunit;

namespace ValsaNex.Tests
{
    public class SalesTests : AppTest
    {
        [Fact]
        public void ACheckoutThroughPointOfSaleComesDownWithTheNextSyncAsAWalkIn()
        {
            var history = SignUpAndConnectSquare("ann");
            Tap(Header(history), "HeaderActionButton");
            // The checkout leaves the sales history without the new sale until a sync.
            CheckOut(Host.WaitForPage<CheckoutPage>(), "$25.00");
            Host.WaitForPage<SalesHistoryPage>();
            Assert.Empty(Rows(history));

            Tap(Header(history), "HeaderSyncButton");

            // With no customer id the charge is listed as a walk-in.
            WaitForRows(history, "$25.00 Captured [Walk-in Customer]");
        }

        /// <summary>
        /// As on the calendar: the last sale came down on 12 May, 12/05 day first and 5 December
        /// month first, and one changed on 1 June still comes down.
        /// </summary>
        [Fact]
        public void APhoneThatWritesTheDayFirstGetsEveryLaterSale()
        {
            var history = SignUpAndConnectSquare("ann");
            UseDayFirstDates();
            // Amounts are in cents: 1000 is listed as $10.00.
            var first = Charge("ann", 1000);
            Server.State.Read(s => first.Modified = new DateTime(2026, 5, 12, 10, 0, 0));
            Tap(Header(history), "HeaderSyncButton");
            WaitForRows(history, "$10.00 Captured [Walk-in Customer]");

            var second = Charge("ann", 2000);
            Server.State.Read(s => second.Modified = new DateTime(2026, 6, 1, 10, 0, 0));
            Tap(Header(history), "HeaderSyncButton");

            // Both sales are listed, newest first, so the later sync did not skip the second sale.
            WaitForRows(history, "$20.00 Captured [Walk-in Customer]", "$10.00 Captured [Walk-in Customer]");
            SyncingNothingNewStopsTheSpinner(history);
            // The same check on the page of the top row, the newer $20.00 sale.
            SyncingNothingNewStopsTheSpinner(OpenSale(history, 0));
        }

        [Fact]
        public void TheChosenDateRangeSetsWhichSalesAreListedAndATapOutsideDiscardsAChoice()
        {
            var history = SignUpAndConnectSquare("bea");
            Charge("bea", 4000);
            var old = Charge("bea", 1500);
            // Moves the $15.00 sale two months back, so the first sync lists only the $40.00 sale.
            Server.State.Read(s => old.display_date = old.display_date.AddMonths(-2));
            Tap(Header(history), "HeaderSyncButton");
            WaitForRows(history, "$40.00 Captured [Walk-in Customer]");

            Tap(history, "DateRangeButton");
            var picker = history.FindByName<DateRangePickerView>("DateRangePickerView");
            Host.WaitFor(() => picker.IsVisible, "the date range picker");
            // From three months back to the day before one month back: the $15.00 sale, two months
            // old, falls inside and today's $40.00 sale does not.
            var (from, to) = (DateTime.Today.AddMonths(-3), DateTime.Today.AddMonths(-1).AddDays(-1));
            Host.Run(() => { picker.FindByName<DatePicker>("FromDatePicker").Date = from; picker.FindByName<DatePicker>("ToDatePicker").Date = to; });
            Tap(picker, "SaveDateRangeButton");

            WaitForRows(history, "$15.00 Captured [Walk-in Customer]");
            // The button label shows the chosen range in the current culture's short date format.
            Assert.Equal($"{from:d} - {to:d}", Host.Run(() => history.FindByName<Label>("DateRangeButtonLabel").Text));

            Tap(history, "DateRangeButton");
            Host.WaitFor(() => picker.IsVisible, "the date range picker");
            // A new from date is picked but never saved.
            Host.Run(() => picker.FindByName<DatePicker>("FromDatePicker").Date = DateTime.Today);
            Tap(picker, "DateRangeViewBackground");
            Host.WaitFor(() => !picker.IsVisible, "the picker to close");
            // Tapping the background closes the picker and keeps the saved range.
            Assert.Equal((from, to), Host.Run(() => (picker.SelectedFromDate, picker.SelectedToDate)));
            // Closing the picker restores the normal status bar colour.
            Assert.Equal(NormalStatusBar, AndroidHost.StatusBarChanger.Color);
            WaitForRows(history, "$15.00 Captured [Walk-in Customer]");
        }

        [Fact]
        public void ACustomersSalesHistoryListsOnlyTheirPayments()
        {
            var history = SignUpAndConnectSquare("cat");
            // The first customer's Square id matches the first charge's customer id; the second
            // customer has none.
            AddCustomer("Cleo", "C-CLEO");
            AddCustomer("Dora", null);
            var cleo = Charge("cat", 3000, "C-CLEO");
            var walkIn = Charge("cat", 1200);
            // In whole seconds, as the sync sends its dates, so the next sync brings nothing new.
            Server.State.Read(s => cleo.Modified = walkIn.Modified = DateTime.Today);

            // From a customer's page, the sales history button lists only that customer's sales.
            Tap(OpenCustomer(history, "Cleo"), "SalesHistoryButton");
            var cleos = Host.WaitForPage<CustomerSalesHistoryPage>();
            WaitForRows(cleos, "$30.00 Captured Cleo Lee");
            SyncingNothingNewStopsTheSpinner(cleos);

            // Dora has no Square id: the walk-in sale is not hers, here or in the sales history.
            Tap(OpenCustomer(cleos, "Dora"), "SalesHistoryButton");
            Assert.Empty(Rows(Host.WaitForPage<CustomerSalesHistoryPage>()));
            OpenMenu(Host.CurrentPage, "SalesButton");
            // The full history still lists both sales, with the customer's name on the matched
            // one.
            WaitForRows(Host.WaitForPage<SalesHistoryPage>(), "$12.00 Captured [Walk-in Customer]", "$30.00 Captured Cleo Lee");
        }

        [Fact]
        public void ASaleOpensWithItsSummaryAndPayments()
        {
            var history = SignUpAndConnectSquare("dan");
            AddCustomer("Cleo", "C-CLEO");
            // Checking out from a customer's page ties the sale to that customer.
            Tap(OpenCustomer(history, "Cleo"), "CheckoutButton");
            CheckOut(Host.WaitForPage<CheckoutCustomerPage>(), "$50.00");
            Tap(Host.WaitForPage<CustomerPage>(), "SalesHistoryButton");
            var cleos = Host.WaitForPage<CustomerSalesHistoryPage>();
            WaitForRows(cleos, "$50.00 Captured Cleo Lee");

            var page = OpenSale(cleos, 0);

            var tender = Server.State.Read(s => s.Tenders.Single());
            // The sale date is the tender's display date in the full date and short time format,
            // and with nothing refunded the balance equals the payments.
            Assert.Equal(("Cleo Lee", tender.display_date.ToString("f"), "Main St", "$50.00", "$0.00", "$50.00"),
                Host.Run(() => (page.CustomerName, page.TransactionDate, page.LocationName, page.TotalPayments, page.TotalRefunds, page.TotalBalance)));
            Tap(page, "PaymentsButton");
            // The payments tab shows its grid and hides the summary.
            Host.WaitFor(() => page.FindByName<Grid>("PaymentsSection").IsVisible && !page.FindByName<ScrollView>("SummarySection").IsVisible, "the payments tab");
            var payment = Host.Run(() => page.FindByName<ListView>("PaymentListView").ItemsSource.Cast<SquareTenderCellViewModel>().Single());
            Assert.Equal(("$50.00", "1111"), (payment.PaymentAmount, payment.CardLastFour));

            // The customer button goes back to that customer's page.
            Tap(page, "CustomerButton");
            Assert.Equal("Cleo Lee", Host.WaitForPage<CustomerPage>().ViewModel.Name);
        }

        [Fact]
        public void APartialRefundIsPostedStoredAndShownOnTheSaleAndInTheHistory()
        {
            // The sale was taken on another device: its location was never synced to this one.
            var history = SignUpAndConnectSquare("eve");
            var tender = Charge("eve", 5000);
            Tap(Header(history), "HeaderSyncButton");
            WaitForRows(history, "$50.00 Captured [Walk-in Customer]");
            var page = OpenSale(history, 0);

            Click(page, "IssueRefundButton");
            var form = Host.WaitForPage<NewSquareRefundPage>();
            // The whole $50.00 charge is refundable.
            Assert.Equal("$50.00", Host.Run(() => form.ViewModel.RefundableAmount));
            Host.Run(() => { form.FindByName<Entry>("AmountTextBox").Text = "$20.00"; form.FindByName<Editor>("ReasonTextBox").Text = "Colour redo"; });
            Click(form, "SubmitRefundButton");

            Host.WaitForPage<SquareTransactionPage>();
            var refund = Server.State.Read(s => s.Refunds.Single());
            // The refund is stored against the tender in cents: $20.00 becomes 2000.
            Assert.Equal((tender.SquareId, 2000, "Colour redo"), (refund.tender_id, refund.amount_money, refund.reason));
            // The open sale's totals update: $50.00 paid less $20.00 refunded leaves $30.00.
            Host.WaitFor(() => page.TotalRefunds == "$20.00" && page.TotalBalance == "$30.00", "the refund in the totals");
            Tap(page, "RefundsButton");
            var shown = Host.Run(() => page.FindByName<ListView>("RefundListView").ItemsSource.Cast<SquareRefundCellViewModel>().Single());
            Assert.Equal(("$20.00", "APPROVED", "Colour redo"), (shown.RefundAmount, shown.Status, shown.Reason));

            Tap(Header(page), "BackButton");
            Host.WaitForPage<SalesHistoryPage>();
            Tap(Header(history), "HeaderSyncButton");
            // After a sync the refund is listed as its own row above the sale.
            WaitForRows(history, "$20.00 APPROVED [Walk-in Customer]", "$50.00 Captured [Walk-in Customer]");
        }

        [Fact]
        public void ASaleWithSeveralTendersIsRefundedThroughTheTenderPicker()
        {
            var (picker, second) = OpenTenderPicker("fay");

            // Both tenders of the sale are offered, sorted as strings.
            Assert.Equal(new[] { "$20.00", "$30.00" }, Host.Run(() => Refundables(picker).ToList()));
            // Selecting the $20.00 tender opens the refund form for it.
            Host.Run(() => picker.FindByName<ListView>("RefundableListView").SelectedItem = picker.SquareRefundableCellViewModels.Single(x => x.RefundableAmount == "$20.00"));
            var form = Host.WaitForPage<NewSquareRefundPage>();
            Host.Run(() => form.FindByName<Entry>("AmountTextBox").Text = "$5.00");
            Click(form, "SubmitRefundButton");

            Host.WaitForPage<SquareRefundablesPage>();
            // $20.00 less the $5.00 refund leaves $15.00 on that tender.
            Host.WaitFor(() => Refundables(picker).SequenceEqual(new[] { "$15.00", "$30.00" }), "the refundable amounts less the refund");
            // The refund went to the second tender, the $20.00 one.
            Assert.Equal(second.SquareId, Server.State.Read(s => s.Refunds.Single().tender_id));
        }

        [Fact]
        public void AfterBackFromTheRefundFormTheSameTenderOpensItAgain()
        {
            var (picker, _) = OpenTenderPicker("hal");

            // Two passes: setting SelectedItem to the value it already holds raises no change in
            // Xamarin.Forms, so the second pass opens the form only if the picker cleared its
            // selection.
            for (var i = 0; i < 2; i++)
            {
                Host.Run(() => picker.FindByName<ListView>("RefundableListView").SelectedItem = picker.SquareRefundableCellViewModels.Single(x => x.RefundableAmount == "$20.00"));
                Tap(Header(Host.WaitForPage<NewSquareRefundPage>()), "BackButton");
                Assert.Same(picker, Host.WaitForPage<SquareRefundablesPage>());
            }
        }

        [Fact]
        public void ARefusedRefundShowsWhyAndPostsNothing()
        {
            var history = SignUpAndConnectSquare("gus");
            Charge("gus", 5000);
            Tap(Header(history), "HeaderSyncButton");
            WaitForRows(history, "$50.00 Captured [Walk-in Customer]");
            Click(OpenSale(history, 0), "IssueRefundButton");
            var form = Host.WaitForPage<NewSquareRefundPage>();

            // No digits, three decimals, and a cent over the $50.00 refundable; the last gets the
            // internal server error message.
            foreach (var (amount, message) in new[] { ("$", "Please enter an amount"), ("$1.234", "Invalid amount"), ("$50.01", Settings.InternalServerError) })
            {
                Host.Run(() => form.FindByName<Entry>("AmountTextBox").Text = amount);
                Click(form, "SubmitRefundButton");
                WaitForAlert(message);
            }

            Assert.IsType<NewSquareRefundPage>(Host.CurrentPage);
            // None of the three attempts posted a refund.
            Assert.Empty(Server.State.Read(s => s.Refunds.ToList()));
        }

        /// <summary>
        /// Signs up and gives the merchant of the same name a location, then connects Square through
        /// the banner of the checkout page that the sales history's "+" opens; ends on the sales history.
        /// </summary>
        SalesHistoryPage SignUpAndConnectSquare(string user)
        {
            var calendar = SignUpAndSubscribe(user);
            // The location is added before connecting, so the checkout's wait for its location
            // name can succeed.
            Server.State.AddLocation(user, new SquareLocation { name = "Main St" });
            OpenMenu(calendar, "SalesButton");
            var history = Host.WaitForPage<SalesHistoryPage>();
            Tap(Header(history), "HeaderActionButton");
            var checkout = Host.WaitForPage<CheckoutPage>();
            var banner = checkout.FindByName<SquareLoginView>("SquareLoginView");
            Tap(banner, "SquareLoginButton");
            // The banner hides once Square is connected.
            Host.WaitFor(() => !banner.IsVisible, "Square connected");
            // Leaves the checkout without charging.
            Tap(Header(checkout), "BackButton");
            return Host.WaitForPage<SalesHistoryPage>();
        }

        /// <summary>
        /// A sale paid with two tenders, $30.00 and then $20.00: its refund opens the tender picker.
        /// </summary>
        (SquareRefundablesPage, SquareTender) OpenTenderPicker(string user)
        {
            var history = SignUpAndConnectSquare(user);
            // Amounts in cents: $30.00, then $20.00.
            var first = Charge(user, 3000);
            var second = Charge(user, 2000);
            // Giving the second tender the first one's transaction id joins both into one sale,
            // which is why its refund goes through the picker.
            Server.State.Read(s => second.transaction_id = first.transaction_id);
            Tap(Header(history), "HeaderSyncButton");
            WaitForRows(history, "$20.00 Captured [Walk-in Customer]", "$30.00 Captured [Walk-in Customer]");
            // Row 1 is the $30.00 tender's row; both rows belong to the same sale.
            Click(OpenSale(history, 1), "IssueRefundButton");
            // The second tender, the $20.00 one, is returned so tests can check which tender a
            // refund went to.
            return (Host.WaitForPage<SquareRefundablesPage>(), second);
        }

        /// <summary>
        /// Charges the amount on a checkout page through the Point of Sale stand-in, which ends the checkout.
        /// </summary>
        void CheckOut(Page checkout, string amount)
        {
            var view = checkout.FindByName<SquareCheckoutView>("SquareCheckoutView");
            // Waits until the view has loaded its location before entering the amount.
            Host.WaitFor(() => view.ViewModel?.LocationName == "Main St", "the location");
            Host.Run(() => view.FindByName<Entry>("AmountTextBox").Text = amount);
            Click(view, "CheckoutButton");
            // The checkout is over once its page has left the navigation stack.
            Host.WaitFor(() => !checkout.Navigation.NavigationStack.Contains(checkout), "the end of the checkout");
        }

        /// <summary>A card payment taken by the merchant's Point of Sale app at its location.</summary>
        SquareTender Charge(string merchant, int amount, string customerId = null) => Server.State.Charge(new SquareCharge
        {
            merchant_id = ServerState.ProviderUserId(AuthTokenProvider.Square, merchant),
            location_id = Server.State.Read(s => s.Locations.Single().SquareId),
            amount = amount,
            currency_code = "USD",
            customer_id = customerId,
        });

        void AddCustomer(string firstName, string squareId) => Server.State.Read(s =>
        {
            // Every customer added here has the last name Lee, which is why the rows show full
            // names ending in Lee; the lambda returns s only because Read needs a result.
            s.Customers.Add(new Customer { GUID = Guid.NewGuid(), AccountGUID = s.Accounts.Single().GUID, FirstName = firstName, LastName = "Lee", IsActive = true, Modified = DateTime.UtcNow, SquareId = squareId });
            return s;
        });

        /// <summary>Menu "Customers", then the customer once synced: ends on the customer's page.</summary>
        CustomerPage OpenCustomer(Page page, string firstName)
        {
            OpenMenu(page, "CustomersButton");
            var list = Host.WaitForPage<CustomersPage>().FindByName<CustomersView>("CustomersView");
            // The == true treats a list whose cells are still null as not found yet.
            Host.WaitFor(() => list.CustomerCellViewModels?.Any(c => c.Customer.FirstName == firstName) == true, firstName);
            // First picks the earliest match if two customers share the first name.
            Host.Run(() => list.FindByName<ListView>("CustomerListView").SelectedItem = list.CustomerCellViewModels.First(c => c.Customer.FirstName == firstName));
            return Host.WaitForPage<CustomerPage>();
        }

        SquareTransactionPage OpenSale(Page history, int row)
        {
            // The row is an index into the rows as they stand; an index out of range throws.
            Host.Run(() => history.FindByName<ListView>("TransactionListView").SelectedItem = Cells(history)[row]);
            return Host.WaitForPage<SquareTransactionPage>();
        }

        HeaderView Header(Page page) => page.FindByName<HeaderView>("HeaderView");

        static List<TransactionCellViewModel> Cells(Page history) =>
            ((IEnumerable<TransactionCellViewModel>)history.FindByName<ListView>("TransactionListView").ItemsSource ?? new TransactionCellViewModel[0]).ToList();

        /// <summary>The sales history rows as the user reads them: amount, status, customer (on the main thread).</summary>
        static IEnumerable<string> RowTexts(Page history) => Cells(history).Select(c => $"{c.Amount} {c.Status} {c.CustomerName}");

        /// <summary>
        /// Wraps RowTexts in Host.Run so the cells are read on the main thread.
        /// </summary>
        List<string> Rows(Page history) => Host.Run(() => RowTexts(history).ToList());

        void WaitForRows(Page history, params string[] rows) =>
            Host.WaitFor(() => RowTexts(history).SequenceEqual(rows), "rows " + string.Join(", ", rows));

        static IEnumerable<string> Refundables(SquareRefundablesPage picker) =>
            picker.SquareRefundableCellViewModels.Select(x => x.RefundableAmount).OrderBy(x => x);
    }
}
