/*
 * Checks the Square checkout flows: walk-in sales from the sales history, checkouts started from
 * an appointment or a customer page, and what happens offline, on bad input or when Point of Sale
 * reports an error. Each test signs up, puts Square locations and customers on the test server,
 * connects Square through the banner on the checkout page, waits for the location to load, and
 * then enters an amount and a note and taps checkout. The tender that the server records is
 * compared with the amount in minor units, the location's and the customer's Square ids and the
 * note. Page changes and alerts are awaited, because the app reaches them after its calls return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidHost;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SquareLocationPages.Phone;
using BridaVan.ValsaNex.Client.Views.Phone;
using Syncfusion.SfSchedule.XForms;
using ValsaNexServer;
using Xamarin.Forms;
using Xunit;

namespace ValsaNex.Tests
{
    public class CheckoutTests : AppTest
    {
        [Fact]
        public void ConnectingSquareOnTheCheckoutPageLetsAWalkInSaleGoThrough()
        {
            SignUpAndSubscribe("ann");
            var location = AddLocation("ann", "Main St");
            var page = OpenWalkInCheckout();

            // The checkout opens with the Square banner showing; connecting hides it and reveals
            // the checkout view.
            var view = ConnectSquare(page);

            // The first location added, Main St, is the one loaded with no pick.
            WaitForLocation(view, "Main St");
            Checkout(view, "12.50", "cut and colour");
            Host.WaitForPage<SalesHistoryPage>();
            var tender = Server.State.Read(s => s.Tenders.Single());
            // "12.50" arrives as 1250, in cents; a walk-in sale has no customer, so customer_id is
            // null.
            Assert.Equal((1250, location.SquareId, null, "cut and colour"), (tender.amount_money, tender.location_id, tender.customer_id, tender.note));
        }

        [Fact]
        public void PickingAnotherLocationAndACustomerChargesThem()
        {
            SignUpAndSubscribe("bea");
            AddLocation("bea", "Main St");
            var dock = AddLocation("bea", "Dock Rd");
            var customer = AddCustomer("Cleo", "Park");
            var view = ConnectSquare(OpenWalkInCheckout());
            WaitForLocation(view, "Main St");

            Tap(view, "LocationButton");
            var locations = Host.WaitForPage<SelectSquareLocationPage>();
            // Both locations must load before one can be picked from the list.
            Host.WaitFor(() => locations.LocationCellViewModels.Count == 2, "both locations");
            // Picking Dock Rd returns to the checkout, which then charges that location.
            Host.Run(() => locations.FindByName<ListView>("LocationListView").SelectedItem = locations.LocationCellViewModels.Single(l => l.Name == "Dock Rd"));
            Host.WaitForPage<CheckoutPage>();
            WaitForLocation(view, "Dock Rd");

            Tap(view, "SelectCustomerButton");
            SelectCustomer(Host.WaitForPage<SelectCustomerPage>(), customer);
            Host.WaitForPage<CheckoutPage>();
            Host.WaitFor(() => view.ViewModel.CustomerName == "Cleo Park", "the customer");
            Checkout(view, "40", null);

            Host.WaitForPage<SalesHistoryPage>();
            var tender = Server.State.Read(s => s.Tenders.Single());
            // "40" becomes 4000; the customer's Square id, given by AddCustomer, goes along as
            // customer_id.
            Assert.Equal((4000, dock.SquareId, customer.SquareId), (tender.amount_money, tender.location_id, tender.customer_id));
        }

        [Fact]
        public void AnAppointmentIsCheckedOutFromTheCalendar()
        {
            var calendar = SignUpAndSubscribe("cat");
            var location = AddLocation("cat", "Main St");
            var customer = AddCustomer("Dora", "Lee");
            // The start of the next whole hour today: at 14:20, DateTime.Now.Hour is 14, so the
            // start is 15:00. At 23:20 it falls at midnight tomorrow, which is why the tap below
            // uses start.Date.
            var start = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            Server.State.Read(s =>
            {
                s.Appointments.Add(new Appointment { GUID = Guid.NewGuid(), AccountGUID = customer.AccountGUID, CustomerGUID = customer.GUID, StartDate = start, EndDate = start.AddHours(1), Notes = "balayage", Color = AppointmentColor.Blue, IsActive = true, Modified = DateTime.UtcNow });
                // Read needs a value returned; the 0 is not used.
                return 0;
            });
            Tap(calendar.FindByName<HeaderView>("HeaderView"), "HeaderSyncButton");
            Host.WaitFor(() => calendar.ScheduleAppointments?.Count == 1, "the appointment on the calendar");
            // Picks "Checkout" only on a sheet that offers it; any other alert gets null.
            Host.AnswerAlert = a => a.Buttons?.Contains("Checkout") == true ? "Checkout" : null;
            Host.Run(() => calendar.FindByName<SfSchedule>("Scheduler").TapMonthInlineAppointment(start.Date, calendar.ScheduleAppointments.Single()));

            var view = ConnectSquare(Host.WaitForPage<CheckoutAppointmentPage>());

            WaitForLocation(view, "Main St");
            // The checkout shows the appointment's customer and its notes, not the note typed for
            // the sale.
            Assert.Equal(("Dora Lee", "balayage"), Host.Run(() => (view.ViewModel.CustomerName, view.ViewModel.AppointmentNotes)));
            Checkout(view, "85.00", "toner");
            // Checking out an appointment returns to the calendar; a walk-in sale ends on the
            // sales history instead.
            Host.WaitForPage<CalendarPage>();
            var tender = Server.State.Read(s => s.Tenders.Single());
            Assert.Equal((8500, location.SquareId, customer.SquareId, "toner"), (tender.amount_money, tender.location_id, tender.customer_id, tender.note));
        }

        [Fact]
        public void ACustomerIsCheckedOutFromTheirPage()
        {
            var calendar = SignUpAndSubscribe("dan");
            var location = AddLocation("dan", "Main St");
            var customer = AddCustomer("Ella", "Moss");
            OpenMenu(calendar, "CustomersButton");
            SelectCustomer(Host.WaitForPage<CustomersPage>(), customer);
            Tap(Host.WaitForPage<CustomerPage>(), "CheckoutButton");

            var view = ConnectSquare(Host.WaitForPage<CheckoutCustomerPage>());

            WaitForLocation(view, "Main St");
            Assert.Equal("Ella Moss", Host.Run(() => view.ViewModel.CustomerName));
            // The dollar sign is accepted in the amount: "$20" becomes 2000.
            Checkout(view, "$20", null);
            Host.WaitForPage<CustomerPage>();
            var tender = Server.State.Read(s => s.Tenders.Single());
            Assert.Equal((2000, location.SquareId, customer.SquareId), (tender.amount_money, tender.location_id, tender.customer_id));
        }

        [Fact]
        public void APoundSterlingLocationIsChargedInPounds()
        {
            SignUpAndSubscribe("hal");
            // A London location in pounds; "£30" below becomes 3000 and the tender carries GBP.
            var location = Server.State.AddLocation("hal", new SquareLocation { name = "High St", timezone = "Europe/London", currency = Currency.GBP });
            var view = ConnectSquare(OpenWalkInCheckout());
            WaitForLocation(view, "High St");

            Checkout(view, "£30", null);

            Host.WaitForPage<SalesHistoryPage>();
            var tender = Server.State.Read(s => s.Tenders.Single());
            Assert.Equal((3000, Currency.GBP, location.SquareId), (tender.amount_money, tender.amount_currency, tender.location_id));
        }

        [Fact]
        public void ACheckoutOpenedOfflineWarnsThatThereIsNoInternet()
        {
            SignUpAndSubscribe("ivy");
            // Offline before the checkout opens; nothing after this brings the connection back.
            SetConnected(false);

            OpenWalkInCheckout();

            WaitForAlert(Settings.NoInternetMessage);
            // The warning comes exactly once, not once for each load the page starts.
            Assert.Single(Host.Run(() => Host.Alerts.ToList()), a => a.Message == Settings.NoInternetMessage);
        }

        [Fact]
        public void AnEmptyAmountOrAnErrorFromPointOfSaleIsShownAndThePageStays()
        {
            SignUpAndSubscribe("eve");
            AddLocation("eve", "Main St");
            var page = OpenWalkInCheckout();
            var view = ConnectSquare(page);
            WaitForLocation(view, "Main St");

            // A bare "$" counts as no amount.
            Checkout(view, "$", null);
            WaitForAlert("Please enter an amount");

            // Makes the next Point of Sale call fail with this code, which the app shows as
            // "Transaction Canceled".
            PointOfSale.NextErrorCode = "TRANSACTION_CANCELED";
            Checkout(view, "15", null);
            WaitForAlert("Transaction Canceled");

            // After both failures the same checkout page is open and the server has recorded no
            // tender.
            Assert.Same(page, Host.CurrentPage);
            Assert.Empty(Server.State.Read(s => s.Tenders.ToList()));
        }

        /// <summary>
        /// Open checkouts hear of customer changes: one still waiting for Square has nothing to
        /// change, and one showing the customer shows the new name.
        /// </summary>
        [Fact]
        public void ACustomerAddedOrEditedWhileCheckoutsAreOpenIsSavedAndShownThere()
        {
            SignUpAndSubscribe("eli");
            AddLocation("eli", "Main St");
            // The walk-in checkout is still waiting for Square when the menu leads off to the
            // customers.
            OpenMenu(OpenWalkInCheckout(), "CustomersButton");
            Tap(Host.WaitForPage<CustomersPage>().FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var form = Host.WaitForPage<AddCustomerPage>().FindByName<AddCustomerView>("AddCustomerView");
            Host.Run(() => form.FindByName<Entry>("FirstNameTextBox").Text = "Zoe");
            // Saving the new customer opens that customer's page, from which a second checkout,
            // this one connected, is started.
            Click(form, "SaveButton");
            Tap(Host.WaitForPage<CustomerPage>(), "CheckoutButton");
            var view = ConnectSquare(Host.WaitForPage<CheckoutCustomerPage>());
            WaitForLocation(view, "Main St");

            // The connected checkout opens its customer's page; the edit made from there must
            // reach it.
            Tap(view, "CustomerButton");
            Tap(Host.WaitForPage<CustomerPage>().FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var edit = Host.WaitForPage<EditCustomerPage>();
            Host.Run(() => edit.FindByName<Entry>("LastNameTextBox").Text = "Quinn");
            Click(edit, "SaveButton");

            Host.WaitFor(() => view.ViewModel.CustomerName == "Zoe Quinn", "the new name on the checkout");
            // The walk-in checkout, with no Square connection, must take the change without
            // raising the app's unexpected-error alert.
            Assert.DoesNotContain(Host.Alerts, a => a.Message == Settings.UnexpectedError);
        }

        [Fact]
        public void WithNoLocationTheCheckoutAsksForOneInsteadOfCrashing()
        {
            SignUpAndSubscribe("fay");
            // No location was added for this merchant, so the location sync finds none.
            var view = ConnectSquare(OpenWalkInCheckout());
            // IsBusy drops when the location sync ends; checking out earlier would race it.
            Host.WaitFor(() => !view.IsBusy, "the location sync");

            Checkout(view, "10", null);

            WaitForAlert("Location is required");
            Assert.Empty(Host.Run(() => Host.Crashes.ToList()));
        }

        [Fact]
        public void ASquareTokenTheServerRefusesBringsBackTheSquareBannerOnTheCustomerCheckout()
        {
            var calendar = SignUpAndSubscribe("gil");
            var customer = AddCustomer("Hana", "Ito");
            OpenMenu(calendar, "CustomersButton");
            SelectCustomer(Host.WaitForPage<CustomersPage>(), customer);
            var customerPage = Host.WaitForPage<CustomerPage>();
            Tap(customerPage, "CheckoutButton");
            var view = ConnectSquare(Host.WaitForPage<CheckoutCustomerPage>());
            Host.WaitFor(() => !view.IsBusy, "the location sync");
            // Leaves through the header's back button, back to the customer page.
            Tap(Host.CurrentPage.FindByName<HeaderView>("HeaderView"), "BackButton");
            Host.WaitForPage<CustomerPage>();
            // Drops every Square token on the server, so the app's stored connection is refused on
            // the next checkout.
            Server.State.Read(s => s.Tokens.RemoveAll(t => t.Provider == AuthTokenProvider.Square));

            Tap(customerPage, "CheckoutButton");

            var page = Host.WaitForPage<CheckoutCustomerPage>();
            // The refused token brings the banner back, and the page stays open, not left.
            Host.WaitFor(() => page.FindByName<SquareLoginView>("SquareLoginView").IsVisible, "the Square banner");
            Assert.Same(page, Host.CurrentPage);
        }

        CheckoutPage OpenWalkInCheckout()
        {
            // Works from whatever page is current, as long as it has the menu in its header.
            OpenMenu(Host.CurrentPage, "SalesButton");
            Tap(Host.WaitForPage<SalesHistoryPage>().FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            return Host.WaitForPage<CheckoutPage>();
        }

        /// <summary>
        /// Taps "Continue with Square" on a checkout page; Square's sign-in is the same user name.
        /// </summary>
        SquareCheckoutView ConnectSquare(Page page)
        {
            // Each checkout page holds the banner and, once connected, the checkout view.
            var banner = page.FindByName<SquareLoginView>("SquareLoginView");
            // The banner must be up before the tap; it is read on the main thread.
            Assert.True(Host.Run(() => banner.IsVisible));
            Tap(banner, "SquareLoginButton");
            // The banner hides only once the sign-in succeeds, so the view returned is connected.
            Host.WaitFor(() => !banner.IsVisible, "the Square banner to hide");
            return page.FindByName<SquareCheckoutView>("SquareCheckoutView");
        }

        /// <summary>
        /// ViewModel may still be null right after connecting, so the ?. makes an unset model read
        /// as not yet matching.
        /// </summary>
        void WaitForLocation(SquareCheckoutView view, string name) =>
            Host.WaitFor(() => view.ViewModel?.LocationName == name, "location " + name);

        void Checkout(SquareCheckoutView view, string amount, string note)
        {
            Host.Run(() =>
            {
                view.FindByName<Entry>("AmountTextBox").Text = amount;
                // The view holds exactly one Editor, the note; a null note leaves it empty.
                Descendants(view).OfType<Editor>().Single().Text = note;
            });
            Click(view, "CheckoutButton");
        }

        void SelectCustomer(Page page, Customer customer)
        {
            var customers = page.FindByName<CustomersView>("CustomersView");
            // Matches by GUID, not by name, and polls until the list has loaded and holds that
            // customer.
            Host.WaitFor(() => customers.CustomerCellViewModels?.Any(c => c.GUID == customer.GUID) == true, "the customer in the list");
            Host.Run(() => customers.FindByName<ListView>("CustomerListView").SelectedItem = customers.CustomerCellViewModels.Single(c => c.GUID == customer.GUID));
        }

        /// <summary>
        /// Walks the logical tree depth first: each child comes before its own descendants.
        /// </summary>
        static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>
        /// The merchant is the user name, the same one Square signs in with, so the location
        /// belongs to that user's Square account.
        /// </summary>
        SquareLocation AddLocation(string merchant, string name) =>
            Server.State.AddLocation(merchant, new SquareLocation { name = name, timezone = "America/New_York", currency = Currency.USD });

        /// <summary>
        /// A customer on the server, with the Square id it got when saved with Square connected.
        /// </summary>
        Customer AddCustomer(string firstName, string lastName) => Server.State.Read(s =>
        {
            // The "C-" id is what the tests expect as customer_id on a tender charged to this
            // customer.
            var customer = new Customer { GUID = Guid.NewGuid(), AccountGUID = s.Accounts.Single().GUID, FirstName = firstName, LastName = lastName, IsActive = true, Modified = DateTime.UtcNow, SquareId = ServerState.NewId("C-") };
            s.Customers.Add(customer);
            return customer;
        });
    }
}
