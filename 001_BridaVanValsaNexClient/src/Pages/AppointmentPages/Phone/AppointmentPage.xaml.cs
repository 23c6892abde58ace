/*
 * Shows one stored appointment for editing in the phone layout. The constructor loads it through
 * AppointmentController, wraps it in an AppointmentViewModel, binds the page to itself and wires
 * the header, pickers, customer and colour taps. Edits go into the view model, and
 * SaveButton_Clicked hands the appointment to the controller on a background task, broadcasts the
 * update and pops the page. Sync and save both run off the UI thread and post their UI updates
 * back through Device.BeginInvokeOnMainThread. The customer can change when one is picked on
 * SelectCustomerPage, or when a customer-updated message arrives for the linked customer.
 */
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.ViewModels;
using BridaVan.ValsaNex.Client.Pages.CustomerPages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppointmentPage : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and used to load, sync and save the appointment.
        /// </summary>
        readonly AppointmentController _controller;
        /// <summary>
        /// Holds the appointment being edited; it is replaced wholesale after a sync or a customer
        /// pick rather than updated in place.
        /// </summary>
        AppointmentViewModel _viewModel;
        public AppointmentViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                this._viewModel = value;
                // Raising the change is what makes the bindings under ViewModel refresh; assigning
                // _viewModel directly would leave the view showing the old instance.
                OnPropertyChanged("ViewModel");
            }
        }
        /// <summary>
        /// Theme, SVG and FontSize expose shared singletons as page properties so the XAML, whose
        /// binding context is this page, can bind to them.
        /// </summary>
        public Theme Theme
        {
            get
            {
                return Theme.Instance;
            }
        }
        public SVG SVG
        {
            get
            {
                return SVG.Instance;
            }
        }
        public FontSize FontSize
        {
            get
            {
                return FontSize.Instance;
            }
        }
        /// <summary>
        /// Hides Page.IsBusy so that every set raises a change named "IsBusy" that page bindings
        /// can see; the save handler toggles it.
        /// </summary>
        public new bool IsBusy
        {
            get
            {
                return base.IsBusy;
            }
            set
            {
                base.IsBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }
        public AppointmentPage(Guid appointmentGUID)
        {
            // This must run first, because every named control used below, such as HeaderView,
            // DatePicker and the buttons, is created by it.
            this.InitializeComponent();
            _controller = new AppointmentController();
            var appointment = _controller.GetAppointment(appointmentGUID);
            this.ViewModel = new AppointmentViewModel(appointment);
            // The built-in navigation bar is hidden; HeaderView supplies the back, menu, sync and
            // delete buttons instead.
            NavigationPage.SetHasNavigationBar(this, false);
            NavigationView.Init(this.Navigation);
            HeaderView.HeaderSyncButton_Tapped += (sender, e) =>
            {
                SyncWithServer();
            };
            HeaderView.Init(true);
            HeaderView.ShowDeleteButton();

            // Binding to the page rather than to the view model is why ViewModel, Theme, SVG,
            // FontSize and IsBusy are public properties.
            this.BindingContext = this;
            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderBackButton_Tapped += (sender, e) =>
            {
                Navigation.PopAsync(true);
            };
            // On this page the header's action button is the delete button shown just above.
            HeaderView.HeaderActionButton_Tapped += HeaderView_DeleteButton_Tapped;
            SaveButton.Clicked += SaveButton_Clicked;
            // Plain tap recognizers make these views act as buttons; each one forwards to a
            // handler below.
            var dateTap = new TapGestureRecognizer();
            dateTap.Tapped += DateButton_Tapped;
            DateButton.GestureRecognizers.Add(dateTap);
            var startTap = new TapGestureRecognizer();
            startTap.Tapped += StartTimeButton_Tapped;
            StartTimeButton.GestureRecognizers.Add(startTap);
            var endTap = new TapGestureRecognizer();
            endTap.Tapped += EndTimeButton_Tapped;
            EndTimeButton.GestureRecognizers.Add(endTap);
            var customerTap = new TapGestureRecognizer();
            customerTap.Tapped += CustomerButton_Tapped;
            CustomerButton.GestureRecognizers.Add(customerTap);
            var customerImageTap = new TapGestureRecognizer();
            // Tapping the customer image opens the linked customer's page, while CustomerButton
            // opens the list to choose a different customer.
            customerImageTap.Tapped += (sender, e) => OnCustomerTapped();
            CustomerImageButton.GestureRecognizers.Add(customerImageTap);
            var redTap = new TapGestureRecognizer();
            redTap.Tapped += RedColorButton_Tapped;
            ColorRedButton.GestureRecognizers.Add(redTap);
            var blueTap = new TapGestureRecognizer();
            blueTap.Tapped += BlueColorButton_Tapped;
            ColorBlueButton.GestureRecognizers.Add(blueTap);
            var greenTap = new TapGestureRecognizer();
            greenTap.Tapped += GreenColorButton_Tapped;
            ColorGreenButton.GestureRecognizers.Add(greenTap);
            var purpleTap = new TapGestureRecognizer();
            purpleTap.Tapped += PurpleColorButton_Tapped;
            ColorPurpleButton.GestureRecognizers.Add(purpleTap);
            // Only the date picker is wired here; the start and end time pickers get no handler in
            // this file.
            DatePicker.DateSelected += DatePicker_DateSelected;
            // Lets edits made elsewhere, for example on the customer page opened from
            // OnCustomerTapped, show up on this page.
            MessagingCenter.Subscribe<MessageDispatch, Customer>(this, MessageDispatch.CustomerUpdatedMsgKey, MessageDispatch_CustomerUpdated);
        }
        void MessageDispatch_CustomerUpdated(MessageDispatch messageDispatch, Customer customer)
        {
            // This is posted to the main thread because the view model update drives bindings. A
            // message about customer B leaves an appointment for customer A unchanged.
            Device.BeginInvokeOnMainThread(() =>
            {
                var appointment = _viewModel.GetAppointment();
                if (appointment == null)
                {
                    return;
                }
                if (appointment.CustomerGUID != customer.GUID)
                {
                    return;
                }
                _viewModel.UpdateCustomer(customer);
            });
        }
        void HeaderView_DeleteButton_Tapped(object sender, EventArgs e)
        {
            DoDeleteAppointment();
        }
        /// <summary>
        /// This is async void so it can await the confirmation dialog while being called from a
        /// plain event handler.
        /// </summary>
        async void DoDeleteAppointment()
        {
            // Deletion happens only when the user confirms with "Yes". Cancel returns before any
            // change.
            if (!await DisplayAlert(Settings.AppName, "Are you sure you want to delete this appointment?", "Yes", "Cancel")) return;

            ViewModel.InactivateAppointment();

            // Deletion is a soft delete: the appointment is only marked inactive, and this reuses
            // the save handler to persist it, so nothing is stored until that runs. The save
            // handler pops the page once it succeeds.
            SaveButton_Clicked(this, EventArgs.Empty);
        }

        /// <summary>
        /// The animation starts first, and each path inside the task stops it on the main thread:
        /// success, a false result, or any exception.
        /// </summary>
        public void SyncWithServer()
        {
            HeaderView.StartSyncingAnimation();
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (_controller.SyncWithServer())
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // After a successful sync, the appointment is reloaded by its GUID and
                            // the view model is rebuilt, so any unsaved edits on the page are
                            // discarded.
                            var appointment = _controller.GetAppointment(ViewModel.GetAppointment().GUID);
                            ViewModel = new AppointmentViewModel(appointment);
                            HeaderView.StopSyncingAnimation();
                        });
                    }
                    else
                    {
                        // A false result reloads nothing; only the animation is stopped.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            HeaderView.StopSyncingAnimation();
                        });
                    }

                }
                catch (ModalException ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        // A ModalException carries a message that is shown to the user as it is.
                        DisplayAlert(Settings.AppName, ex.Message, "Ok");
                    });
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        // An unauthorized sync sends the user to sign in again.
                        Navigation.PushAsync(new LoginOrSignUpPage());
                    });
                }
                catch (Exception)
                {
                    // Any other failure is dropped silently once the animation stops.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                    });
                }
            });
        }
        void EndTimeButton_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Focusing the picker is what opens its selection dialog; the tapped view only
                // forwards the tap.
                EndTimePicker.Focus();
            });
        }

        void StartTimeButton_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                StartTimePicker.Focus();
            });
        }

        void DateButton_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // The picker is seeded with the appointment's current start date so the dialog
                // opens on that date, not on the last one picked.
                DatePicker.Date = ViewModel.GetAppointment().StartDate;
                DatePicker.Focus();
            });

        }
        /// <summary>
        /// This is async void because it awaits navigation from an event handler. The catch handles
        /// an UnauthorizedAccessException raised while creating or pushing the page.
        /// </summary>
        async void CustomerButton_Tapped(object sender, EventArgs e)
        {
            try
            {
                var page = new SelectCustomerPage();
                page.SelectedCustomer += (s, customer) => OnCustomerSelected(customer);
                // No sync here: its reload of the stored appointment would drop the unsaved edits
                // and the customer picked.
                await Navigation.PushAsync(page);
            }
            catch (UnauthorizedAccessException)
            {
                await Navigation.PushAsync(new LoginOrSignUpPage());
            }
        }

        private void SaveButton_Clicked(object sender, EventArgs e)
        {
            // IsBusy is set before the task starts and is cleared on success and in every catch,
            // each time on the main thread.
            this.IsBusy = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var appointment = ViewModel.GetAppointment();
                    // If Update throws, the broadcast and the pop below are skipped, so the page
                    // stays open with the edits intact.
                    _controller.Update(appointment);
                    var messageDispatch = new MessageDispatch();
                    // This broadcasts the saved appointment so other pages can refresh. It runs
                    // only after Update returns without throwing.
                    messageDispatch.OnAppointmentUpdated(appointment);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.IsBusy = false;
                        Navigation.PopAsync(true);
                    });

                }
                catch (ModalException ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.IsBusy = false;
                        DisplayAlert(Settings.AppName, ex.Message, "Ok");
                    });
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.IsBusy = false;
                        Navigation.PushAsync(new LoginOrSignUpPage(), true);
                    });
                }
                catch (ServerException)
                {
                    // A ServerException only clears the busy state and shows no alert. Because
                    // catch order matters, the general Exception catch below handles only what the
                    // earlier ones miss.
                    Device.BeginInvokeOnMainThread(() => this.IsBusy = false);
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.IsBusy = false;
                        DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
                    });
                }
            });
        }
        public void OnCustomerSelected(Customer customer)
        {
            // The customer is set on the appointment object taken from the view model. A new view
            // model is then built around it, so the bindings pick up the change.
            var appointment = ViewModel.GetAppointment();
            appointment.SetCustomer(customer);
            ViewModel = new AppointmentViewModel(appointment);
        }
        async void OnCustomerTapped()
        {
            var customer = ViewModel.GetAppointment().Customer;
            // An appointment without a linked customer has no customer page to open.
            if (customer == null) return;

            await Navigation.PushAsync(new CustomerPages.Phone.CustomerPage(customer));
        }

        void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // Only the date is passed to the view model here.
            ViewModel.SetDate(e.NewDate);
        }
        /// <summary>
        /// Each colour tap forwards to its matching view model method, which records the choice on
        /// the appointment being edited.
        /// </summary>
        void RedColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnRedColorSelected();
        }
        void BlueColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnBlueColorSelected();
        }
        void GreenColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnGreenColorSelected();
        }
        void PurpleColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnPurpleColorSelected();
        }
    }
}
