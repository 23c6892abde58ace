/*
 * Drives the phone app's customer screens end to end against the server state that the tests seed
 * and read through Server.State. Each test signs up a user, reaches pages by tapping named
 * controls, and waits for the page it expects before acting on it. Most reads and writes of page
 * state go through Host.Run, while Host.WaitFor holds the test until a condition on the UI or the
 * server is true. The private helpers at the end build on each other: OpenCustomer needs a list
 * from OpenCustomers, Names and Shown read that list's cells, and OnServer must run after sign-up
 * because it attaches customers to the single account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using AndroidHost;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels;
using BridaVan.ValsaNex.Client.Pages.ImageCropPages;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.SalesHistoryPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages;
using BridaVan.ValsaNex.Client.Views.Phone;
using Plugin.Media;
using Plugin.Messaging;
using Xamarin.Forms;
using Xunit;
using AppCustomer = BridaVan.ValsaNex.Client.Models.Customer;
using ServerCustomer = ValsaNexServer.Customer;

namespace ValsaNex.Tests
{
    public class CustomerTests : AppTest
    {
        [Fact]
        public void TheListShowsActiveCustomersByFirstNameAndSearchesNamePhoneAndEmail()
        {
            // SignUpAndSubscribe ends on the calendar page, whose menu is where OpenCustomers
            // starts.
            var calendar = SignUpAndSubscribe("ann");
            OnServer("Cara", phone: "(555) 123 - 4567");
            OnServer("Ann", "Lee");
            OnServer("Bea", email: "bea@example.com");
            // This customer is marked inactive after being stored, so the list below must leave it
            // out while the other three are shown.
            OnServer("Dot").IsActive = false;
            var page = OpenCustomers(calendar);

            // The list is ordered by first name, not full name: Ann Lee, Bea and Cara, with the
            // inactive customer missing.
            Host.WaitFor(() => Names(page).SequenceEqual(new[] { "Ann Lee", "Bea", "Cara" }), "the active customers by first name");
            // An upper-case query matches the last name Lee, so the search ignores case.
            Search(page, "LEE");
            Assert.Equal(new[] { "Ann Lee" }, Shown(page));
            // Bare digits match the stored phone (555) 123 - 4567, so the search compares numbers
            // without their spaces, brackets and dash.
            Search(page, "5551234");
            Assert.Equal(new[] { "Cara" }, Shown(page));
            Search(page, "bea@");
            Assert.Equal(new[] { "Bea" }, Shown(page));
            // An empty query brings back all three active customers.
            Search(page, "");
            Assert.Equal(3, Shown(page).Count);

            Assert.Equal("Bea", Model(OpenCustomer(page, "Bea")).Name);
        }

        [Fact]
        public void AddingRefusesABlankFirstNameThenSavesAndOpensTheNewCustomer()
        {
            var list = OpenCustomers(SignUpAndSubscribe("ann"));
            // On the list, the header's action button opens the add form.
            Tap(list.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var add = Host.WaitForPage<AddCustomerPage>();

            // Saving the empty form must raise the required-name alert and leave the add page
            // open.
            Click(Form(add), "SaveButton");
            WaitForAlert("First name is required");
            // Ten bare digits go into the phone field; the customer page later shows them
            // formatted as (555) 987 - 6543.
            Fill(Form(add), "Gia", "Ray", "5559876543");
            Click(Form(add), "SaveButton");

            var page = Host.WaitForPage<CustomerPage>();
            Assert.Equal("Gia Ray", Model(page).Name);
            Assert.Equal("(555) 987 - 6543", Model(page).PhoneNumber);
            // Single also proves that the refused first save stored nothing: exactly one customer
            // exists on the server.
            var saved = Server.State.Read(s => s.Customers.Single());
            Assert.Equal(("Gia", "Ray", true), (saved.FirstName, saved.LastName, saved.IsActive));
            // Back returns to the list that was open before, and that same list must refresh to
            // include the new row.
            Tap(page.FindByName<HeaderView>("HeaderView"), "BackButton");
            Host.WaitForPage<CustomersPage>();
            Host.WaitFor(() => Names(list).Contains("Gia Ray"), "the new customer in the list");
        }

        [Fact]
        public void ACustomerAddedWhilePickingIsHandedBackToTheNewAppointment()
        {
            var calendar = SignUpAndSubscribe("ann");
            // From the calendar, the header action opens a new appointment, its customer button
            // opens the picker, and the picker's header action opens the add form used for
            // picking.
            Tap(calendar.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var appointment = Host.WaitForPage<NewAppointmentPage>();
            Tap(appointment, "CustomerButton");
            Tap(Host.WaitForPage<SelectCustomerPage>().FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var add = Host.WaitForPage<AddCustomerToSelectPage>();

            Fill(Form(add), "Ida");
            Click(Form(add), "SaveButton");

            // Saving returns to the very appointment page that was open, not a fresh one.
            Assert.Same(appointment, Host.WaitForPage<NewAppointmentPage>());
            Assert.Equal("Ida", Host.Run(() => appointment.ViewModel.CustomerName));
            // The picker and its add form are both gone from the navigation stack, so Back from
            // the appointment cannot land on them.
            Assert.DoesNotContain(Host.Run(() => appointment.Navigation.NavigationStack.ToList()), p => p is SelectCustomerPage || p is AddCustomerToSelectPage);
        }

        [Fact]
        public void ImportingAContactFillsTheFormAndSavingStoresItsPhoto()
        {
            var list = OpenCustomers(SignUpAndSubscribe("ann"));
            Tap(list.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var form = Form(Host.WaitForPage<AddCustomerPage>());
            // The contact picker's next result and photo are set before the tap; the address book
            // button takes them from these static fields.
            ContactPicker.NextContact = new AppCustomer { FirstName = "Jo", LastName = "Kim", Phone = "5551112222", Email = "jo@example.com" };
            ContactPicker.NextContactPhoto = new byte[] { 1, 2, 3, 4 };

            Tap(form, "AddressBookButton");

            // The fields fill only after the tap, so the test waits for the first name before
            // asserting.
            Host.WaitFor(() => form.FindByName<Entry>("FirstNameTextBox").Text == "Jo", "the contact in the form");
            // Importing a contact stays on the add page rather than saving at once.
            Assert.IsType<AddCustomerPage>(Host.CurrentPage);
            Assert.Equal("jo@example.com", Host.Run(() => form.FindByName<Entry>("EmailTextBox").Text));
            Click(form, "SaveButton");
            var page = Host.WaitForPage<CustomerPage>();
            var saved = Server.State.Read(s => s.Customers.Single());
            // The imported photo bytes are stored as the blob named by the new customer's GUID,
            // and the page's image address contains that GUID.
            Assert.True(saved.HasImage);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, Blob(saved.GUID));
            Assert.Contains(saved.GUID.ToString(), Model(page).ImageUrl);
        }

        [Fact]
        public void TheCustomerPageShowsTheCustomerAndOpensCheckoutSalesAndAppointments()
        {
            var calendar = SignUpAndSubscribe("ann");
            // Seeded with no phone, so the page shows the placeholder text and Call and Text must
            // send nothing.
            OnServer("Lou", notes: "Likes tea");
            var page = OpenCustomer(OpenCustomers(calendar), "Lou");

            Assert.Equal(("Lou", "Number not on file", "Likes tea"), (Model(page).Name, Model(page).PhoneNumber, Model(page).Notes));
            // Messages sent before the taps are counted first, so only new ones are compared.
            var sent = CrossMessaging.Sent.Count;
            Tap(page, "CallButton");
            Tap(page, "TextMessageButton");
            Assert.Equal(sent, CrossMessaging.Sent.Count);
            Assert.IsType<CustomerPage>(Host.CurrentPage);

            // Each button must open its page; OpensAndComesBack pops it and waits for the customer
            // page before the next button is tried.
            OpensAndComesBack<CheckoutCustomerPage>(page, "CheckoutButton");
            OpensAndComesBack<CustomerSalesHistoryPage>(page, "SalesHistoryButton");
            OpensAndComesBack<AppointmentsPage>(page, "AppointmentsButton");
        }

        [Fact]
        public void CallAndTextGoToTheCustomersNumber()
        {
            var calendar = SignUpAndSubscribe("ann");
            OnServer("Mia", "Fox", phone: "(555) 222 - 3333");
            var page = OpenCustomer(OpenCustomers(calendar), "Mia Fox");
            // Only messages sent from here on are compared, by skipping this many.
            var sent = CrossMessaging.Sent.Count;

            Tap(page, "CallButton");
            Tap(page, "TextMessageButton");

            // The dialer and SMS get the bare digits 5552223333 from the stored (555) 222 - 3333,
            // and the SMS is sent with an empty body.
            Assert.Equal(new[] { "Dialer: call 5552223333 (Mia Fox)", "SMS: to 5552223333, message \"\"" }, CrossMessaging.Sent.Skip(sent));
        }

        [Fact]
        public void AnEditLeftWithBackChangesNeitherThePageNorTheNextEdit()
        {
            var calendar = SignUpAndSubscribe("ann");
            OnServer("Mia", "Fox", phone: "(555) 222 - 3333");
            var page = OpenCustomer(OpenCustomers(calendar), "Mia Fox");
            var edit = OpenEdit(page);
            // Both changes are typed into the edit form but never saved.
            Host.Run(() => { edit.FindByName<Entry>("LastNameTextBox").Text = "Gray"; edit.FindByName<Entry>("PhoneNumberTextBox").Text = "5550009999"; });

            Tap(edit.FindByName<HeaderView>("HeaderView"), "BackButton");

            // Back returns to the same customer page instance.
            Assert.Same(page, Host.WaitForPage<CustomerPage>());
            var sent = CrossMessaging.Sent.Count;
            Tap(page, "CallButton");
            // The dialer still gets the old digits, not 5550009999, so the abandoned edit did not
            // reach the page.
            Assert.Equal(new[] { "Dialer: call 5552223333 (Mia Fox)" }, CrossMessaging.Sent.Skip(sent));
            edit = OpenEdit(page);
            // A fresh edit form starts from the stored customer, not from the abandoned entries.
            Assert.Equal(("Fox", "(555) 222 - 3333"), Host.Run(() => (edit.FindByName<Entry>("LastNameTextBox").Text, edit.FindByName<Entry>("PhoneNumberTextBox").Text)));
        }

        /// <summary>
        /// The list's row changes on the main thread, as its view would on a phone, and a page that
        /// was closed before stays as it was.
        /// </summary>
        [Fact]
        public void EditingSavesTheCustomerAndRefreshesItsPageAndTheList()
        {
            var calendar = SignUpAndSubscribe("ann");
            var guid = OnServer("Nia").GUID;
            var list = OpenCustomers(calendar);
            // This page is opened and closed before the edit; its model must keep the old name
            // afterwards.
            var closed = OpenCustomer(list, "Nia");
            // Pops without animation directly instead of using the header's Back button.
            Host.Run(() => closed.Navigation.PopAsync(false));
            Host.WaitForPage<CustomersPage>();
            var rowChangedOffTheMainThread = false;
            // Hooks the one list cell; the |= keeps the flag true once any PropertyChanged arrives
            // while Device.IsInvokeRequired is true, that is, off the main thread.
            Host.Run(() => Cells(list).Single()).PropertyChanged += (s, e) => rowChangedOffTheMainThread |= Device.IsInvokeRequired;
            var page = OpenCustomer(list, "Nia");
            var edit = OpenEdit(page);

            // Notes live in an Editor rather than an Entry, so the lookup type differs from the
            // name fields.
            Host.Run(() => { edit.FindByName<Entry>("LastNameTextBox").Text = "Orr"; edit.FindByName<Editor>("NotesTextBox").Text = "Short bob"; });
            Click(edit, "SaveButton");

            Assert.Same(page, Host.WaitForPage<CustomerPage>());
            Host.WaitFor(() => page.ViewModel.Name == "Nia Orr" && page.ViewModel.Notes == "Short bob", "the edited customer");
            var saved = Server.State.Read(s => s.Customers.Single(c => c.GUID == guid));
            Assert.Equal(("Orr", "Short bob"), (saved.LastName, saved.Notes));
            // The list row shows the new full name without the list being reopened.
            Assert.Equal(new[] { "Nia Orr" }, Shown(list));
            Assert.False(rowChangedOffTheMainThread);
            Assert.Equal("Nia", Model(closed).Name);
        }

        [Fact]
        public void DeletingMakesTheCustomerInactiveAndClosesItsPages()
        {
            var calendar = SignUpAndSubscribe("ann");
            var guid = OnServer("Ola").GUID;
            OnServer("Pia");
            var list = OpenCustomers(calendar);
            var edit = OpenEdit(OpenCustomer(list, "Ola"));
            // Only the confirmation with exactly this message is answered with true; any other
            // alert gets false.
            Host.AnswerAlert = a => a.Message == "Are you sure you want to delete this customer?";

            // On the edit page the header action deletes the customer.
            Tap(edit.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");

            // Both the edit and customer pages close, landing on the same list instance that was
            // open.
            Assert.Same(list, Host.WaitForPage<CustomersPage>());
            Host.WaitFor(() => Names(list).SequenceEqual(new[] { "Pia" }), "the list without the customer");
            // The customer stays on the server, only inactive, so Single still finds it.
            Assert.False(Server.State.Read(s => s.Customers.Single(c => c.GUID == guid).IsActive));
        }

        [Fact]
        public void APhotoFromTheLibraryIsStoredUnderTheCustomersGuidAndChangesItsPicture()
        {
            var calendar = SignUpAndSubscribe("ann");
            // Seeded with an image so the page already has an address to compare the new one
            // against.
            var customer = OnServer("Rae", hasImage: true);
            var page = OpenCustomer(OpenCustomers(calendar), "Rae");
            var oldUrl = Model(page).ImageUrl;
            var photo = Path.Combine(DataFolder, "photo.jpg");
            File.WriteAllBytes(photo, new byte[] { 9, 8, 7 });
            // The media plugin returns this file for the next pick.
            CrossMedia.Current.NextPhotoPath = photo;
            // Alerts with buttons are the source chooser and get Library; plain alerts get null.
            Host.AnswerAlert = a => a.Buttons != null ? "Library" : null;

            Tap(page, "ImageButton");
            var crop = Host.WaitForPage<ImageCropPage>();
            // The crop page's Use button is found by its text among all descendants on the main
            // thread; Single fails unless exactly one matches.
            Click(Host.Run(() => crop.Descendants().OfType<Button>().Single(b => b.Text == "Use")));

            // The address must change even though it still holds the same GUID.
            Host.WaitFor(() => page.ViewModel.ImageUrl != oldUrl, "the new picture address");
            Assert.Equal(new byte[] { 9, 8, 7 }, Blob(customer.GUID));
            Assert.Contains(customer.GUID.ToString(), Model(page).ImageUrl);
            // The server update can land after the picture changes, so the test waits for the
            // Modified time to pass the seeded one.
            Host.WaitFor(() => Server.State.Read(s => s.Customers.Single().Modified) > customer.Modified, "the customer's update on the server");
            Assert.True(Server.State.Read(s => s.Customers.Single().HasImage));
        }

        [Fact]
        public void NoPhotoIsTakenOfflineOrWithoutACamera()
        {
            var calendar = SignUpAndSubscribe("ann");
            OnServer("Sal");
            var page = OpenCustomer(OpenCustomers(calendar), "Sal");
            // Every source chooser is answered with Camera, so a tap that gets past the connection
            // check reaches the camera check.
            Host.AnswerAlert = a => a.Buttons != null ? "Camera" : null;

            // Offline first, then online without a camera, so each refusal is met on its own.
            SetConnected(false);
            Tap(page, "ImageButton");
            WaitForAlert("Can't change picture right now. Please check your internet connection.");
            SetConnected(true);
            CrossMedia.Current.IsCameraAvailable = false;
            Tap(page, "ImageButton");
            WaitForAlert(":( No camera available.");
            CrossMedia.Current.IsCameraAvailable = true;

            // Across both taps only one alert with buttons appeared, so one of the two refusals
            // comes before the source chooser.
            Assert.Equal(1, Host.Alerts.Count(a => a.Buttons != null));
            // Neither refusal may leave the page busy.
            Host.WaitFor(() => !page.IsBusy, "the page not busy");
            Assert.IsType<CustomerPage>(Host.CurrentPage);
            Assert.False(Server.State.Read(s => s.Customers.Single().HasImage));
        }

        [Fact]
        public void ASecondDeviceGetsTheCustomerAndItsChangesThroughSync()
        {
            var list = OpenCustomers(SignUpAndSubscribe("ann"));
            Tap(list.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var add = Host.WaitForPage<AddCustomerPage>();
            Fill(Form(add), "Sue");
            Click(Form(add), "SaveButton");
            Host.WaitForPage<CustomerPage>();

            // A fresh temp folder gives the second app its own local data, so its list can only be
            // filled from the server.
            var second = Directory.CreateTempSubdirectory("valsanex-test").FullName;
            StartApp("ann", second);
            // The second app logs in to the existing account instead of signing up.
            Tap(Host.WaitForPage<LoginOrSignUpPage>(), "LoginButton");
            Tap(Host.WaitForPage<LoginPage>(), "FacebookLoginButton");
            list = OpenCustomers(Host.WaitForPage<CalendarPage>());
            Host.WaitFor(() => Names(list).SequenceEqual(new[] { "Sue" }), "the customer on the second device");

            // Back to the first app's data to make the edit there.
            StartApp("ann");
            var edit = OpenEdit(OpenCustomer(OpenCustomers(Host.WaitForPage<CalendarPage>()), "Sue"));
            Host.Run(() => edit.FindByName<Entry>("LastNameTextBox").Text = "Tan");
            Click(edit, "SaveButton");
            Host.WaitFor(() => Server.State.Read(s => s.Customers.Single().LastName) == "Tan", "the change on the server");

            // The second app, reopened with its own folder, must now show the edited last name.
            StartApp("ann", second);
            list = OpenCustomers(Host.WaitForPage<CalendarPage>());
            Host.WaitFor(() => Names(list).SequenceEqual(new[] { "Sue Tan" }), "the change on the second device");
        }

        /// <summary>
        /// Work done offline waits in the queue: the add and a later edit of the same customer
        /// reach the server as one customer once the list syncs online.
        /// </summary>
        [Fact]
        public void CustomersAddedAndEditedOfflineReachTheServerOnTheNextSync()
        {
            var list = OpenCustomers(SignUpAndSubscribe("ann"));
            SetConnected(false);
            Tap(list.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            var add = Host.WaitForPage<AddCustomerPage>();
            Fill(Form(add), "Uma");
            Click(Form(add), "SaveButton");
            // The edit is made on the customer page that the offline save opened.
            var edit = OpenEdit(Host.WaitForPage<CustomerPage>());
            Host.Run(() => edit.FindByName<Entry>("LastNameTextBox").Text = "Vo");
            Click(edit, "SaveButton");
            Host.WaitForPage<CustomerPage>();
            // Nothing reached the server while offline.
            Assert.Empty(Server.State.Read(s => s.Customers.ToList()));

            SetConnected(true);
            // Opening the list once online is what leads to the sync in this test.
            OpenCustomers(Host.CurrentPage);

            // A count of one means the offline add and the later edit arrived as one customer, not
            // two.
            Host.WaitFor(() => Server.State.Read(s => s.Customers.Count == 1 && s.Customers[0].LastName == "Vo"), "the customer on the server");
        }

        /// <summary>
        /// Seeds an active customer straight into the server state, stamped with the current UTC
        /// time, and returns it so the test can change it further. Read is used here to write: the
        /// lambda attaches the customer to the single account, and Single throws unless exactly one
        /// account exists, so this runs only after sign-up.
        /// </summary>
        ServerCustomer OnServer(string first, string last = "", string phone = null, string email = null, string notes = null, bool hasImage = false)
        {
            var customer = new ServerCustomer { GUID = Guid.NewGuid(), FirstName = first, LastName = last, Phone = phone, Email = email, Notes = notes, HasImage = hasImage, IsActive = true, Modified = DateTime.UtcNow };
            Server.State.Read(s =>
            {
                customer.AccountGUID = s.Accounts.Single().GUID;
                s.Customers.Add(customer);
                return customer;
            });
            return customer;
        }

        CustomersPage OpenCustomers(Page from)
        {
            // Goes through the menu of whatever page is given, then returns the list once it is
            // current.
            OpenMenu(from, "CustomersButton");
            return Host.WaitForPage<CustomersPage>();
        }

        CustomerPage OpenCustomer(CustomersPage list, string name)
        {
            // Waits for the name to appear before selecting, selects the row by setting
            // SelectedItem on the main thread, then waits until the opened page's model carries
            // that name; Single throws if two rows share the name.
            Host.WaitFor(() => Names(list).Contains(name), name + " in the list");
            var listView = list.FindByName<CustomersView>("CustomersView").FindByName<ListView>("CustomerListView");
            Host.Run(() => listView.SelectedItem = Cells(list).Single(c => c.Name == name));
            var page = Host.WaitForPage<CustomerPage>();
            Host.WaitFor(() => page.ViewModel.Name == name, "the customer's page");
            return page;
        }

        EditCustomerPage OpenEdit(CustomerPage page)
        {
            // On a customer page the header action opens the edit form.
            Tap(page.FindByName<HeaderView>("HeaderView"), "HeaderActionButton");
            return Host.WaitForPage<EditCustomerPage>();
        }

        void OpensAndComesBack<T>(CustomerPage page, string button) where T : Page
        {
            // Pops with PopAsync(false) rather than Back, and waits for the customer page before
            // returning, so the next button is tapped on it.
            Tap(page, button);
            Host.WaitForPage<T>();
            Host.Run(() => page.Navigation.PopAsync(false));
            Host.WaitForPage<CustomerPage>();
        }

        /// <summary>
        /// Reads the page's view model on the main thread each time it is called.
        /// </summary>
        CustomerViewModel Model(CustomerPage page) => Host.Run(() => page.ViewModel);

        /// <summary>
        /// The add form is a view inside both add pages; the lookup by name does not switch
        /// threads.
        /// </summary>
        static AddCustomerView Form(Page page) => page.FindByName<AddCustomerView>("AddCustomerView");

        /// <summary>
        /// The null defaults clear the last name and phone fields instead of leaving earlier text.
        /// </summary>
        void Fill(AddCustomerView form, string first, string last = null, string phone = null) => Host.Run(() =>
        {
            form.FindByName<Entry>("FirstNameTextBox").Text = first;
            form.FindByName<Entry>("LastNameTextBox").Text = last;
            form.FindByName<Entry>("PhoneNumberTextBox").Text = phone;
        });

        /// <summary>
        /// Sets the search bar text on the main thread; the filtered cells are then read through
        /// Shown.
        /// </summary>
        void Search(CustomersPage page, string text) =>
            Host.Run(() => page.FindByName<CustomersView>("CustomersView").FindByName<SearchBar>("SearchBar").Text = text);

        /// <summary>
        /// Casts the list's ItemsSource; while it is still null an empty array is used, so Names
        /// gives an empty list instead of throwing while a WaitFor is waiting.
        /// </summary>
        static IEnumerable<CustomerCellViewModel> Cells(CustomersPage page) =>
            (IEnumerable<CustomerCellViewModel>)page.FindByName<CustomersView>("CustomersView").FindByName<ListView>("CustomerListView").ItemsSource
            ?? new CustomerCellViewModel[0];

        /// <summary>
        /// Does no thread switch itself; Shown wraps it in Host.Run.
        /// </summary>
        static List<string> Names(CustomersPage page) => Cells(page).Select(c => c.Name).ToList();

        List<string> Shown(CustomersPage page) => Host.Run(() => Names(page));

        static byte[] Blob(Guid guid)
        {
            // Downloads the bytes stored under the guid over HTTP; .Result blocks until the
            // download ends, and a failed request surfaces as an exception that fails the test.
            using var client = new HttpClient();
            return client.GetByteArrayAsync("http://127.0.0.1:10000/devstoreaccount1/live/" + guid).Result;
        }
    }
}
