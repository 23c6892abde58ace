/*
 * Phone page for creating a new appointment. The parameterless constructor wires up the header,
 * navigation and tap handlers, and each public overload then asks the controller for a starting
 * appointment and wraps it in a view model. Date and time buttons open pickers, color buttons
 * forward to the view model, and the customer button pushes a selection page whose pick rebuilds
 * the view model. Save calls the controller on a background task and returns to the UI thread to
 * pop the page or report the failure.
 */
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.ViewModels;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewAppointmentPage : ContentPage
    {
        /// <summary>
        /// Created in the parameterless constructor and used both to build the initial appointment
        /// and to save it.
        /// </summary>
        private readonly AppointmentController _controller;
        /// <summary>
        /// Stays null if only the parameterless constructor runs; the tap, date and save handlers
        /// dereference ViewModel without checks, so they expect an overload to have set it.
        /// </summary>
        private AppointmentViewModel _viewModel;

        /// <summary>
        /// Theme, SVG and FontSize return shared instances so that XAML bound to this page can
        /// reach them.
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
        /// The setter raises a change by name, so bindings re-read everything when the whole view
        /// model is swapped, as OnSelectedCustomer does.
        /// </summary>
        public AppointmentViewModel ViewModel
        {
            get
            {
                return this._viewModel;
            }
            set
            {
                this._viewModel = value;
                this.OnPropertyChanged("ViewModel");
            }
        }

        /// <summary>
        /// Hides the base property so that each write also raises "IsBusy" on this page, refreshing
        /// bindings that target it.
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
                this.OnPropertyChanged("IsBusy");
            }
        }

        public NewAppointmentPage()
        {
            InitializeComponent();
            _controller = new AppointmentController();

            NavigationPage.SetHasNavigationBar(this, false);
            NavigationView.Init(Navigation);
            HeaderView.Init(true);
            HeaderView.HideSyncIcons();

            // The page is its own binding context, which is why ViewModel, IsBusy and the styling
            // properties are declared here.
            BindingContext = this;

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            // The back button pops this page with animation and does not save anything.
            HeaderView.HeaderBackButton_Tapped += async (object sender, EventArgs e) => await Navigation.PopAsync(true);

            SaveButton.Clicked += SaveButton_Clicked;

            // Each tappable view gets its own recognizer; a single one added to several views
            // would share its Tapped handler.
            var dateTapGestureRecognizer = new TapGestureRecognizer();
            dateTapGestureRecognizer.Tapped += DateButton_Tapped;
            DateButton.GestureRecognizers.Add(dateTapGestureRecognizer);

            var startTimeTapGestureRecognizer = new TapGestureRecognizer();
            startTimeTapGestureRecognizer.Tapped += StartTimeButton_Tapped;
            StartTimeButton.GestureRecognizers.Add(startTimeTapGestureRecognizer);

            var endTimeTapGestureRecognizer = new TapGestureRecognizer();
            endTimeTapGestureRecognizer.Tapped += EndTimeButton_Tapped;
            EndTimeButton.GestureRecognizers.Add(endTimeTapGestureRecognizer);

            var customerTapGestureRecognizer = new TapGestureRecognizer();
            customerTapGestureRecognizer.Tapped += CustomerButton_Tapped;
            CustomerButton.GestureRecognizers.Add(customerTapGestureRecognizer);

            var colorRedGestureRecognizer = new TapGestureRecognizer();
            colorRedGestureRecognizer.Tapped += RedColorButton_Tapped;
            ColorRedButton.GestureRecognizers.Add(colorRedGestureRecognizer);

            var colorBlueGestureRecognizer = new TapGestureRecognizer();
            colorBlueGestureRecognizer.Tapped += BlueColorButton_Tapped;
            ColorBlueButton.GestureRecognizers.Add(colorBlueGestureRecognizer);

            var colorGreenGestureRecognizer = new TapGestureRecognizer();
            colorGreenGestureRecognizer.Tapped += GreenColorButton_Tapped;
            ColorGreenButton.GestureRecognizers.Add(colorGreenGestureRecognizer);

            var colorPurpleGestureRecognizer = new TapGestureRecognizer();
            colorPurpleGestureRecognizer.Tapped += PurpleColorButton_Tapped;
            ColorPurpleButton.GestureRecognizers.Add(colorPurpleGestureRecognizer);

            // Writes each picked date back into the view model.
            DatePicker.DateSelected += DatePicker_DateSelected;
        }

        /// <summary>
        /// The chained this() runs first, so _controller exists before InitAppointmentForCustomer
        /// is called.
        /// </summary>
        public NewAppointmentPage(Customer customer) : this()
        {
            Appointment appointment = _controller.InitAppointmentForCustomer(customer);
            ViewModel = new AppointmentViewModel(appointment);
        }

        public NewAppointmentPage(DateTime appointmentDate) : this()
        {
            // The controller builds the appointment from the given date; the page only wraps the
            // result.
            Appointment appointment = _controller.InitAppointment(appointmentDate);
            ViewModel = new AppointmentViewModel(appointment);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void EndTimeButton_Tapped(object sender, EventArgs e)
        {
            // Focus is queued on the main thread rather than called inline from the tap.
            Device.BeginInvokeOnMainThread(() =>
            {
                EndTimePicker.Focus();
            });
        }

        private void StartTimeButton_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                StartTimePicker.Focus();
            });
        }

        private void DateButton_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Seeds the picker with the appointment's current start date so it opens there
                // rather than on its last value.
                DatePicker.Date = ViewModel.GetAppointment().StartDate;
                DatePicker.Focus();
            });
        }

        private async void CustomerButton_Tapped(object sender, EventArgs e)
        {
            SelectCustomerPage selectCustomerPage = new SelectCustomerPage();
            // Subscribed before the push so a pick on the next page reaches this one; each tap
            // adds a new handler to a new page.
            selectCustomerPage.SelectedCustomer += OnSelectedCustomer;

            await Navigation.PushAsync(selectCustomerPage);
        }

        /// <summary>
        /// Raised by SelectCustomerPage; the existing appointment keeps its other fields, and the
        /// fresh view model sent through the setter makes bindings show the new customer.
        /// </summary>
        private void OnSelectedCustomer(object sender, Customer customer)
        {
            Appointment appointment = this.ViewModel.GetAppointment();
            appointment.SetCustomer(customer);
            this.ViewModel = new AppointmentViewModel(appointment);
        }

        private void SaveButton_Clicked(object sender, EventArgs e)
        {
            // Set on the UI thread before the work starts; every exit path below clears it again
            // on the main thread.
            IsBusy = true;
            // The controller call runs off the UI thread, so all page and navigation changes
            // inside are marshalled back through BeginInvokeOnMainThread.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Appointment appointment = ViewModel.GetAppointment();
                    _controller.Create(appointment);
                    MessageDispatch dispatch = new MessageDispatch();
                    // Only reached if Create returns without throwing, so other listeners hear of
                    // the appointment only after it has been created.
                    dispatch.OnAppointmentCreated(appointment);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsBusy = false;
                        await Navigation.PopAsync(true);
                    });
                }
                catch (ModalException ex)
                {
                    // A ModalException's own message is shown to the user as is.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsBusy = false;
                        await DisplayAlert(Settings.AppName, ex.Message, "Ok");
                    });
                }
                catch (UnauthorizedAccessException)
                {
                    // Sends the user to the login page instead of showing an alert; the new
                    // appointment page stays on the stack beneath it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsBusy = false;
                        await Navigation.PushAsync(new LoginPages.LoginOrSignUpPage(), true);
                    });
                }
                catch (ServerException)
                {
                    // Only the busy state is cleared here; no alert is shown for a
                    // ServerException.
                    Device.BeginInvokeOnMainThread(() => IsBusy = false);
                }
                catch (Exception)
                {
                    // Any other exception gets the generic unexpected-error text rather than its
                    // own message.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        IsBusy = false;
                        await DisplayAlert(Settings.AppName, Settings.UnexpectedError, "Ok");
                    });
                }
            });
        }

        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // The view model decides how the picked date is applied to the appointment.
            ViewModel.SetDate(e.NewDate);
        }

        private void RedColorButton_Tapped(object sender, EventArgs e)
        {
            // Each color button calls its own view model method; the page keeps no color state
            // itself.
            ViewModel.OnRedColorSelected();
        }

        private void BlueColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnBlueColorSelected();
        }

        private void GreenColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnGreenColorSelected();
        }

        private void PurpleColorButton_Tapped(object sender, EventArgs e)
        {
            ViewModel.OnPurpleColorSelected();
        }
    }
}
