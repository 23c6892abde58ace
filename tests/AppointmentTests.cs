/*
 * Drives the phone app through its calendar, appointment and customer pages and checks both what
 * they show and what the test server holds afterwards. Each test signs up a fresh user, then
 * places customers and appointments straight into the server's state, as another device would have
 * uploaded them, and syncs to bring them down. Helpers compose the steps: AddCustomer needs the
 * single account that SignUpAndSubscribe creates, and WaitShown, Rows and PickCustomer poll the
 * UI, because loads and syncs finish later than the tap that starts them. Reads of views happen
 * inside Host.Run, on the main thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.ViewModels;
using BridaVan.ValsaNex.Client.Views.Phone;
using Syncfusion.SfSchedule.XForms;
using Xamarin.Forms;
using Xunit;
using S = ValsaNexServer;

namespace ValsaNex.Tests
{
    public class AppointmentTests : AppTest
    {
        /// <summary>
        /// Worked out once when the class is first used, so every test in the class shares the same
        /// midnight as a base; AddHours(10) gives 10:00 on that day.
        /// </summary>
        static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);

        [Fact]
        public void TheCalendarShowsTheAccountsActiveAppointmentsUnderTheCustomersName()
        {
            // Returns the calendar page, which stays the same object across later syncs, so it can
            // be passed to the helpers below.
            var calendar = SignUpAndSubscribe("amy");
            var ada = AddCustomer("Ada", "Lovelace");
            AddAppointment(ada, Tomorrow.AddHours(10));
            // Inactive, so the calendar must leave it out; the Single check below shows that only
            // the 10:00 one came down.
            AddAppointment(ada, Tomorrow.AddHours(14), isActive: false);
            Sync(calendar);

            var shown = WaitShown(calendar, "Ada Lovelace");
            Assert.Equal(Tomorrow.AddHours(10), shown.StartTime);
            // AddAppointment makes each appointment an hour long, so 10:00 starts it and 11:00
            // ends it.
            Assert.Equal(Tomorrow.AddHours(11), shown.EndTime);
            Assert.Single(Host.Run(() => Shown(calendar)));
        }

        /// <summary>
        /// The last change came down on 12 May, which English (UK) writes 12/05, and month first
        /// that is 5 December: a change made on 1 June still comes down.
        /// </summary>
        [Fact]
        public void APhoneThatWritesTheDayFirstGetsEveryLaterChange()
        {
            var calendar = SignUpAndSubscribe("ann");
            UseDayFirstDates();
            var ada = AddCustomer("Ada", "Lamb");
            var first = AddAppointment(ada, Tomorrow.AddHours(10));
            // The assignment's value is what the lambda returns to Read; it pins both the
            // customer's and the appointment's change time to 12 May, so the phone's last-change
            // mark is that date.
            Server.State.Read(s => ada.Modified = first.Modified = new DateTime(2026, 5, 12, 10, 0, 0));
            Sync(calendar);
            WaitShown(calendar, "Ada Lamb");

            var bo = AddCustomer("Bo", "Chan");
            var second = AddAppointment(bo, Tomorrow.AddHours(12));
            // A later date that a month-first reading of 12/05 would put before the mark; Bo Chan
            // appearing proves the later change still came down.
            Server.State.Read(s => bo.Modified = second.Modified = new DateTime(2026, 6, 1, 10, 0, 0));
            Sync(calendar);

            WaitShown(calendar, "Bo Chan");
            // A final sync with nothing new must still leave the spinner still.
            SyncingNothingNewStopsTheSpinner(calendar);
        }

        [Fact]
        public void AnAppointmentOnTheCalendarOpensForViewingOrCheckout()
        {
            var calendar = SignUpAndSubscribe("ben");
            AddAppointment(AddCustomer("Ada", "Lovelace"), Tomorrow.AddHours(10));
            Sync(calendar);
            var shown = WaitShown(calendar, "Ada Lovelace");

            // Answers the action sheet that a tap on an appointment raises; the sheet's title is
            // the customer's name, as checked below.
            Host.AnswerAlert = a => "View Appointment";
            Host.Run(() => Scheduler(calendar).TapMonthInlineAppointment(Tomorrow, shown));
            var page = Host.WaitForPage<AppointmentPage>();
            Assert.Equal("Ada Lovelace", Host.Alerts.Last().Title);
            Assert.Equal("Ada Lovelace", Host.Run(() => page.ViewModel.CustomerName));
            Host.Run(() => Host.App.MainPage.SendBackButtonPressed());

            Host.WaitForPage<CalendarPage>();
            Host.AnswerAlert = a => "Checkout";
            // The second opening goes through TapCell after DayButton, not through the month's
            // inline list.
            Tap(calendar, "DayButton");
            Host.Run(() => Scheduler(calendar).TapCell(shown.StartTime, shown));
            // Answered with "Checkout", the same kind of tap opens the checkout page by its type
            // name.
            Host.WaitFor(() => Host.PagesShown.Last() == nameof(CheckoutAppointmentPage), "the checkout page");
        }

        [Fact]
        public void ANewAppointmentIsSavedUploadedShownAndReachesASecondDevice()
        {
            var calendar = SignUpAndSubscribe("cal");
            var ada = AddCustomer("Ada", "Lovelace");
            Tap(calendar.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var page = Host.WaitForPage<NewAppointmentPage>();
            Tap(page, "CustomerButton");
            PickCustomer(Host.WaitForPage<SelectCustomerPage>(), "Ada Lovelace");
            Host.WaitForPage<NewAppointmentPage>();
            Host.Run(() =>
            {
                page.FindByName<DatePicker>("DatePicker").Date = Tomorrow;
                page.FindByName<TimePicker>("StartTimePicker").Time = new TimeSpan(9, 30, 0);
                page.FindByName<TimePicker>("EndTimePicker").Time = new TimeSpan(10, 15, 0);
                Notes(page).Text = "Cut and colour";
            });
            Tap(page, "ColorGreenButton");
            Assert.Equal("Ada Lovelace", Host.Run(() => page.ViewModel.CustomerName));

            Click(page, "SaveButton");

            Host.WaitForPage<CalendarPage>();
            // Single holds because this test added no appointment on the server; the one there is
            // the one the phone uploaded.
            var sent = Server.State.Read(s => s.Appointments.Single());
            // The pickers set 09:30 and 10:15, that is Tomorrow plus 9.5 and 10.25 hours; green
            // and active come from the color button and the save.
            Assert.Equal((ada.GUID, Tomorrow.AddHours(9.5), Tomorrow.AddHours(10.25), "Cut and colour", S.AppointmentColor.Green, true),
                (sent.CustomerGUID, sent.StartDate, sent.EndDate, sent.Notes, sent.Color, sent.IsActive));
            Assert.Equal(Tomorrow.AddHours(9.5), WaitShown(calendar, "Ada Lovelace").StartTime);

            // A second device: a new, empty data folder, but the same user, who logs in instead of
            // signing up and must get the appointment from the server.
            StartApp("cal", Directory.CreateTempSubdirectory("valsanex-test").FullName);
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "LoginButton");
            Tap(Host.WaitForPage<LoginPage>(), "FacebookLoginButton");
            Assert.Equal(Tomorrow.AddHours(9.5), WaitShown(Host.WaitForPage<CalendarPage>(), "Ada Lovelace").StartTime);
        }

        [Fact]
        public void ALongPressStartsAnAppointmentOnThatDayThatIsNotSavedWithoutACustomer()
        {
            var calendar = SignUpAndSubscribe("dot");
            // A long press on tomorrow's cell opens a new appointment whose start lies on that
            // date.
            Host.Run(() => Scheduler(calendar).LongPressCell(Tomorrow));
            var page = Host.WaitForPage<NewAppointmentPage>();
            Assert.Equal(Tomorrow, Host.Run(() => page.ViewModel.GetAppointment().StartDate.Date));

            Click(page, "SaveButton");

            WaitForAlert("Please select a customer");
            // With no customer the save stops at the alert: the page stays and nothing is
            // uploaded.
            Assert.IsType<NewAppointmentPage>(Host.CurrentPage);
            Assert.Empty(Server.State.Read(s => s.Appointments.ToList()));
        }

        [Fact]
        public void AnAppointmentIsEdited()
        {
            var calendar = SignUpAndSubscribe("eli");
            var appointment = AddAppointment(AddCustomer("Ada", "Lovelace"), Tomorrow.AddHours(10));
            var grace = AddCustomer("Grace", "Hopper");
            Sync(calendar);
            var shown = WaitShown(calendar, "Ada Lovelace");
            Host.AnswerAlert = a => "View Appointment";
            Host.Run(() => Scheduler(calendar).TapMonthInlineAppointment(Tomorrow, shown));
            var page = Host.WaitForPage<AppointmentPage>();

            // Only the end time, notes, color and customer change; the start stays at 10:00.
            Host.Run(() => { page.FindByName<TimePicker>("EndTimePicker").Time = new TimeSpan(12, 0, 0); Notes(page).Text = "Perm"; });
            Tap(page, "ColorPurpleButton");
            Tap(page, "CustomerButton");
            PickCustomer(Host.WaitForPage<SelectCustomerPage>(), "Grace Hopper");
            Host.WaitForPage<AppointmentPage>();
            // The picked customer reaches the page's view model after it returns, so saving before
            // this wait could send the old customer.
            Host.WaitFor(() => page.ViewModel.CustomerName == "Grace Hopper", "the new customer");
            Click(page, "SaveButton");

            Host.WaitForPage<CalendarPage>();
            // Looked up by the GUID it was created with, so the edit is checked on that same
            // appointment.
            var sent = Server.State.Read(s => s.Appointments.Single(x => x.GUID == appointment.GUID));
            Assert.Equal((grace.GUID, Tomorrow.AddHours(12), "Perm", S.AppointmentColor.Purple), (sent.CustomerGUID, sent.EndDate, sent.Notes, sent.Color));
            Assert.Equal(Tomorrow.AddHours(12), WaitShown(calendar, "Grace Hopper").EndTime);
        }

        [Fact]
        public void ACustomersFutureAndPastAppointmentsAreListedAndOneIsAddedThere()
        {
            var calendar = SignUpAndSubscribe("fox");
            var ada = AddCustomer("Ada", "Lovelace");
            AddAppointment(ada, Tomorrow.AddHours(10), "Next");
            // Three days back and yesterday, both in the past; listed newest first they read
            // "Last", then "Before".
            AddAppointment(ada, DateTime.Today.AddDays(-3).AddHours(10), "Before");
            AddAppointment(ada, DateTime.Today.AddDays(-1).AddHours(10), "Last");
            // Grace's appointment belongs to another customer and must not show in Ada's lists.
            AddAppointment(AddCustomer("Grace", "Hopper"), Tomorrow.AddHours(12));
            var page = OpenAppointments(calendar, "Ada Lovelace");
            Host.WaitFor(() => Rows(page).SequenceEqual(new[] { "Next" }), "the future appointment");

            Tap(page, "PastButton");
            Host.WaitFor(() => Rows(page).SequenceEqual(new[] { "Last", "Before" }), "the past appointments, newest first");

            Tap(page, "FutureButton");
            // A new appointment started from a customer's list comes with that customer already
            // chosen, as the next check shows.
            Tap(page.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var newPage = Host.WaitForPage<NewAppointmentPage>();
            Assert.Equal("Ada Lovelace", Host.Run(() => newPage.ViewModel.CustomerName));
            Host.Run(() => Notes(newPage).Text = "Later");
            Click(newPage, "SaveButton");
            Host.WaitForPage<AppointmentsPage>();
            // The list refreshes on return and shows the new appointment above tomorrow's.
            Host.WaitFor(() => Rows(page).SequenceEqual(new[] { "Later", "Next" }), "the new appointment in the list");
            Assert.Equal(ada.GUID, Server.State.Read(s => s.Appointments.Single(x => x.Notes == "Later").CustomerGUID));
        }

        [Fact]
        public void ADeletedAppointmentLeavesTheListTheCalendarAndTheServer()
        {
            var calendar = SignUpAndSubscribe("gil");
            var appointment = AddAppointment(AddCustomer("Ada", "Lovelace"), Tomorrow.AddHours(10));
            Sync(calendar);
            WaitShown(calendar, "Ada Lovelace");
            var page = OpenAppointments(calendar, "Ada Lovelace");
            var list = page.FindByName<ListView>("AppointmentListView");
            Host.WaitFor(() => Rows(page).Count() == 1, "the appointment");
            // Selecting the single row opens that appointment's page.
            Host.Run(() => list.SelectedItem = ((IEnumerable<AppointmentCellViewModel>)list.ItemsSource).Single());
            var appointmentPage = Host.WaitForPage<AppointmentPage>();

            // The first confirmation is not accepted, so the page stays; answering true to the
            // second deletes.
            Tap(appointmentPage.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            WaitForAlert("Are you sure you want to delete this appointment?");
            Assert.IsType<AppointmentPage>(Host.CurrentPage);
            Host.AnswerAlert = a => true;
            Tap(appointmentPage.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");

            Host.WaitForPage<AppointmentsPage>();
            Host.WaitFor(() => !Rows(page).Any(), "the list to empty");
            Assert.Empty(Host.Run(() => Shown(calendar)));
            // The server still holds the appointment, marked inactive, rather than having it
            // removed.
            Assert.False(Server.State.Read(s => s.Appointments.Single(x => x.GUID == appointment.GUID).IsActive));
        }

        [Fact]
        public void AnAppointmentSavedOfflineGoesUpWithTheNextSync()
        {
            var calendar = SignUpAndSubscribe("hal");
            AddCustomer("Ada", "Lovelace");
            Tap(calendar.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var page = Host.WaitForPage<NewAppointmentPage>();
            Tap(page, "CustomerButton");
            PickCustomer(Host.WaitForPage<SelectCustomerPage>(), "Ada Lovelace");
            Host.WaitForPage<NewAppointmentPage>();
            // Offline from here: the save below is kept on the phone and shown, but the server
            // stays empty.
            SetOnline(false);
            Click(page, "SaveButton");
            Host.WaitForPage<CalendarPage>();
            WaitShown(calendar, "Ada Lovelace");
            Assert.Empty(Server.State.Read(s => s.Appointments.ToList()));

            SetOnline(true);
            // Back online, a sync uploads what was saved offline.
            Sync(calendar);

            Host.WaitFor(() => Server.State.Read(s => s.Appointments.Count) == 1, "the upload");
        }

        /// <summary>Offline, the phone says so and nothing reaches the server.</summary>
        void SetOnline(bool online)
        {
            SetConnected(online);
            // Offline, the app's API calls go to an address the test server does not serve.
            Settings.APIUrl = online ? Server.ApiUrl : "http://127.0.0.1:9/api";
        }

        /// <summary>
        /// Needs exactly one account on the server, so it is called after signing up; Single throws
        /// otherwise.
        /// </summary>
        S.Customer AddCustomer(string firstName, string lastName) => Server.State.Read(s =>
        {
            var customer = new S.Customer { GUID = Guid.NewGuid(), AccountGUID = s.Accounts.Single().GUID, FirstName = firstName, LastName = lastName, IsActive = true, Modified = DateTime.UtcNow };
            s.Customers.Add(customer);
            return customer;
        });

        /// <summary>An hour-long red appointment, as another device would have uploaded it.</summary>
        S.Appointment AddAppointment(S.Customer customer, DateTime start, string notes = null, bool isActive = true) => Server.State.Read(s =>
        {
            // Takes its account from the customer, so the appointment belongs to the same account.
            var appointment = new S.Appointment { GUID = Guid.NewGuid(), AccountGUID = customer.AccountGUID, CustomerGUID = customer.GUID, StartDate = start, EndDate = start.AddHours(1), Notes = notes, Color = S.AppointmentColor.Red, IsActive = isActive, Modified = DateTime.UtcNow };
            s.Appointments.Add(appointment);
            return appointment;
        });

        /// <summary>
        /// A sync is a tap on the header's sync button; it does not wait for the sync to finish.
        /// </summary>
        void Sync(Page page) => Tap(page.FindByName<HeaderView>("HeaderView"), "HeaderSyncButton");

        static SfSchedule Scheduler(CalendarPage calendar) => calendar.FindByName<SfSchedule>("Scheduler");

        /// <summary>What the calendar shows; read on the main thread.</summary>
        static ScheduleAppointment[] Shown(CalendarPage calendar) =>
            ((IEnumerable<ScheduleAppointment>)Scheduler(calendar).DataSource ?? new ScheduleAppointment[0]).ToArray();

        /// <summary>
        /// Polls until a matching subject appears, then reads it on the main thread; Single throws
        /// if two appointments carry the same name.
        /// </summary>
        ScheduleAppointment WaitShown(CalendarPage calendar, string subject)
        {
            Host.WaitFor(() => Shown(calendar).Any(x => x.Subject == subject), subject + " on the calendar");
            return Host.Run(() => Shown(calendar).Single(x => x.Subject == subject));
        }

        /// <summary>
        /// Expects exactly one Editor on the page, the notes box.
        /// </summary>
        static Editor Notes(Page page) => page.Descendants().OfType<Editor>().Single();

        /// <summary>Picks a customer in the list of a page holding a CustomersView, once the list shows it.</summary>
        void PickCustomer(Page page, string name)
        {
            // The list is nested: the page's CustomersView holds the CustomerListView.
            var list = page.FindByName<CustomersView>("CustomersView").FindByName<ListView>("CustomerListView");
            CustomerCellViewModel cell = null;
            // ItemsSource is null or empty until the customers load; the found cell is captured
            // here and selected only once it exists.
            Host.WaitFor(() => (cell = (list.ItemsSource as IEnumerable<CustomerCellViewModel>)?.FirstOrDefault(c => c.Name == name)) != null, name + " in the list");
            Host.Run(() => list.SelectedItem = cell);
        }

        /// <summary>Menu, Customers, the customer, then the appointments button.</summary>
        AppointmentsPage OpenAppointments(CalendarPage calendar, string customerName)
        {
            OpenMenu(calendar, "CustomersButton");
            PickCustomer(Host.WaitForPage<CustomersPage>(), customerName);
            Tap(Host.WaitForPage<CustomerPage>(), "AppointmentsButton");
            return Host.WaitForPage<AppointmentsPage>();
        }

        /// <summary>The notes of the rows the list shows, top to bottom; read on the main thread.</summary>
        static IEnumerable<string> Rows(AppointmentsPage page) => page.AppointmentCellViewModels?.Select(x => x.Notes) ?? new string[0];
    }
}
