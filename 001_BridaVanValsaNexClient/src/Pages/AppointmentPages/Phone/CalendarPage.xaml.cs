/*
 * Shows the signed-in user's appointments on a phone calendar with month, week and day views, and
 * lets the user open, check out or create appointments from it. Each time the page appears, OnLoad
 * reads the appointments and the allowed date range from AppointmentController and binds them to
 * the scheduler through ScheduleAppointments. It then starts a background sync that reloads the
 * list on the main thread if the sync succeeds. Taps, long presses and the header's add button
 * share _selectedDate, which decides the date that a new appointment starts with. Messages about
 * saved appointments remove inactive ones from the bound collection, and an
 * UnauthorizedAccessException from the controller sends the user to the sign-in page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Views.Phone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using Syncfusion.SfSchedule.XForms;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
    public partial class CalendarPage : ContentPage
    {
        /// <summary>
        /// Created once per page and used for loading appointments, the display date limits,
        /// syncing, and fetching the appointment handed to the checkout page.
        /// </summary>
        readonly AppointmentController _controller;

        /// <summary>
        /// Backing field for ScheduleAppointments; the message handler removes items from it
        /// directly and then raises the change itself.
        /// </summary>
        ScheduleAppointmentCollection _scheduleAppointments;

        public Theme Theme => Theme.Instance;
        public FontSize FontSize => FontSize.Instance;
        /// <summary>
        /// The setter raises a change on every assignment, even of the same instance, so the XAML
        /// bindings re-read the collection after each load.
        /// </summary>
        public ScheduleAppointmentCollection ScheduleAppointments
        {
            get
            {
                return _scheduleAppointments;
            }
            set
            {
                _scheduleAppointments = value;
                OnPropertyChanged(nameof(ScheduleAppointments));
            }
        }
        /// <summary>
        /// Hides the inherited IsBusy: it forwards to the base value and raises a change
        /// notification under the same name.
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
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        /// <summary>
        /// Becomes true after the first OnLoad, so only the first appearance scrolls the scheduler
        /// to today and later appearances keep the user's place.
        /// </summary>
        bool _didAppear;
        /// <summary>
        /// Starting date for a new appointment; it begins as the page's creation time and is
        /// replaced by cell taps, inline appointment taps and long presses.
        /// </summary>
        DateTime _selectedDate = DateTime.Now;
        public CalendarPage (bool canGoBack)
        {
            InitializeComponent();

            _controller = new AppointmentController();

            NavigationPage.SetHasNavigationBar (this, false);

            HeaderView.Init(canGoBack);
            HeaderView.ShowAddButton();
            Scheduler.ScheduleView = ScheduleView.MonthView;

            // The page is its own binding source, so XAML bindings to Theme, FontSize and
            // ScheduleAppointments resolve against these properties.
            BindingContext = this;

            NavigationView.Init(Navigation);

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderActionButton_Tapped += HeaderView_HeaderActionButton_Tapped;
            HeaderView.HeaderSyncButton_Tapped += (sender, e) => {
                SyncWithServer();

            };
            HeaderView.HeaderBackButton_Tapped += (sender, e) => {
                Navigation.PopAsync(true);
            };

            var monthViewButtonTapGestureRecognizer = new TapGestureRecognizer();
            monthViewButtonTapGestureRecognizer.Tapped +=
                MonthViewButtonTapGestureOnTapped;
            MonthButton.GestureRecognizers.Add(monthViewButtonTapGestureRecognizer);

            var weekViewButtonTapGestureRecognizer = new TapGestureRecognizer();
            weekViewButtonTapGestureRecognizer.Tapped +=
                WeekViewButtonTapGestureOnTapped;
            WeekButton.GestureRecognizers.Add(weekViewButtonTapGestureRecognizer);

            var dayViewButtonTapGestureRecognizer = new TapGestureRecognizer();
            dayViewButtonTapGestureRecognizer.Tapped +=
                DayViewButtonTapGestureOnTapped;
            DayButton.GestureRecognizers.Add(dayViewButtonTapGestureRecognizer);

            Scheduler.CellTapped += Scheduler_ScheduleCellTapped;
            Scheduler.MonthInlineAppointmentTapped += ScheduleMonthAppointmentTapped;
            Scheduler.OnMonthInlineLoadedEvent += Scheduler_OnMonthInlineLoadedEvent;
            Scheduler.CellLongPressed += Scheduler_CellLongPressed;

            // Created and updated messages both go to MessageDispatch_AppointmentSaved, so each
            // save is handled the same way.
            MessagingCenter.Subscribe<MessageDispatch,Appointment>(this, MessageDispatch.AppointmentUpdatedMsgKey, MessageDispatch_AppointmentUpdated);
            MessagingCenter.Subscribe<MessageDispatch,Appointment>(this, MessageDispatch.AppointmentCreatedMsgKey, MessageDispatch_AppointmentCreated);

        }
        void MessageDispatch_AppointmentCreated (MessageDispatch sender, Appointment appointment)
        {
            MessageDispatch_AppointmentSaved(appointment);
        }
        void MessageDispatch_AppointmentUpdated (MessageDispatch sender, Appointment appointment)
        {
            MessageDispatch_AppointmentSaved(appointment);
        }
        /// <summary>
        /// Only inactive appointments change the calendar here: the matching item is found by GUID
        /// and removed. Active ones are left alone until the next GetAppointments. The work is
        /// posted to the main thread because the collection is bound to the UI. Any exception is
        /// ignored, including the one raised when no collection has been loaded yet.
        /// </summary>
        void MessageDispatch_AppointmentSaved(Appointment appointment)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                try{
                    if(!appointment.IsActive)
                    {
                        var foundSchedule = _scheduleAppointments.Find(appointment.GUID);
                        if(foundSchedule!=null)
                        {
                            _scheduleAppointments.Remove(foundSchedule);
                            // Raised again after the removal so bindings on ScheduleAppointments
                            // re-read the collection.
                            OnPropertyChanged(nameof(ScheduleAppointments));
                        }
                    }
                }
                catch(Exception)
                {
                    
                }
            });
        }
        /// <summary>
        /// Runs on every appearance, including each return from a pushed page, so the calendar
        /// reloads and resyncs each time.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            OnLoad();
        }

        /// <summary>
        /// Opens the new-appointment page at the last selected date, or at the page's creation time
        /// if nothing has been selected yet.
        /// </summary>
        void HeaderView_HeaderActionButton_Tapped (object sender, EventArgs e)
        {
            Navigation.PushAsync(new NewAppointmentPage(_selectedDate));
            Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("Calendar + button clicked");
        }
            

        /// <summary>
        /// Month cells carry only a date, so month view keeps the current clock time: a long press
        /// on 12 March at 14:37 gives 12 March 14:37:00. Week and day views take the hour and
        /// minute of the pressed slot. Seconds are always zero.
        /// </summary>
        void Scheduler_CellLongPressed(object sender, CellTappedEventArgs e)
        {
            int year = e.Datetime.Year;
            int month = e.Datetime.Month;
            int day = e.Datetime.Day;
            int hour = DateTime.Now.Hour;
            int minute = DateTime.Now.Minute;
            if (Scheduler.ScheduleView != ScheduleView.MonthView)
            {
                hour = e.Datetime.Hour;
                minute = e.Datetime.Minute;
            }

            _selectedDate = new DateTime(year, month, day, hour, minute, 0);
            Navigation.PushAsync(new NewAppointmentPage(_selectedDate));
            Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent("Calendar + long press");

        }

        /// <summary>
        /// In month view a tap only records the date, because inline appointments arrive through
        /// ScheduleMonthAppointmentTapped. In other views a tap on an empty slot yields a null
        /// appointment, which OnAppointmentSelected ignores.
        /// </summary>
        async void Scheduler_ScheduleCellTapped(object sender, CellTappedEventArgs e)
        {
            _selectedDate = e.Datetime;
            if (Scheduler.ScheduleView != ScheduleView.MonthView)
            {
                ScheduleAppointment cellTappedScheduleAppointment = e.Appointment as ScheduleAppointment;
                await OnAppointmentSelected(cellTappedScheduleAppointment);
            }

        }

        async void ScheduleMonthAppointmentTapped(object sender, MonthInlineAppointmentTappedEventArgs args)
        {
            _selectedDate = args.selectedDate;
            ScheduleAppointment monthInlineTappedScheduleAppointment = args.Appointment as ScheduleAppointment;
            await OnAppointmentSelected(monthInlineTappedScheduleAppointment);

        }

        /// <summary>
        /// Null input does nothing. Checkout passes the controller's Appointment for the GUID to
        /// the checkout page, while viewing passes only the GUID to AppointmentPage. An
        /// UnauthorizedAccessException opens the sign-in page, and any other exception reaches the
        /// async void caller.
        /// </summary>
        async Task OnAppointmentSelected(ScheduleAppointment scheduleAppointment)
        {
            try{

                if (scheduleAppointment != null)
                {

                    string action = await DisplayActionSheet(scheduleAppointment.Subject, "Cancel", null, "Checkout", "View Appointment");
                    // A dismissed sheet (null) or "Cancel" does nothing; "Checkout" checks out, and
                    // any other result opens the appointment details.
                    if (action != null && action != "Cancel")
                    {
                        //Get the selected Appointment from the schedule appointment.
                        Guid selectedAppointmentGUID = scheduleAppointment.GetAppointmentGUID();


                        if (action == "Checkout")
                        {
                            
                            BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone.CheckoutAppointmentPage checkoutAppointmentPage = new BridaVan.ValsaNex.Client.Pages.CheckoutPages.Phone.CheckoutAppointmentPage(_controller.GetAppointment(selectedAppointmentGUID));
                            await Navigation.PushAsync(checkoutAppointmentPage);

                        }
                        else
                        {
                            AppointmentPage appointmentPage = new AppointmentPage(selectedAppointmentGUID);
                            await Navigation.PushAsync(appointmentPage);

                        }

                    }



                }
            }
            catch(UnauthorizedAccessException)
            {
                await Navigation.PushAsync(new BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage());
            }

        }

        /// <summary>
        /// The highlight is updated before the scheduler switches, and any exception thrown by the
        /// switch is ignored, which the week and month handlers don't do.
        /// </summary>
        void DayViewButtonTapGestureOnTapped(object sender, EventArgs eventArgs)
        {
            try{
                ScheduleView scheduleView = ScheduleView.DayView;
                ScheduleView_Changed(scheduleView);
                Scheduler.ScheduleView = scheduleView;
            }
                
            catch (Exception)
            {
            }
        }

        void WeekViewButtonTapGestureOnTapped(object sender, EventArgs e)
        {
            ScheduleView scheduleView = ScheduleView.WeekView;
            ScheduleView_Changed(scheduleView);
            Scheduler.ScheduleView = scheduleView;
        }

        void MonthViewButtonTapGestureOnTapped(object sender, EventArgs e)
        {
            ScheduleView scheduleView = ScheduleView.MonthView;
            ScheduleView_Changed(scheduleView);
            Scheduler.ScheduleView = scheduleView;
        }


        /// <summary>
        /// All three highlighters are hidden first, so exactly one shows for month, week or day and
        /// none for any other view value.
        /// </summary>
        void ScheduleView_Changed(ScheduleView scheduleView)
        {
            MonthLabelHighlighter.IsVisible = false;
            WeekLabelHighlighter.IsVisible = false;

            DayLabelHighlighter.IsVisible = false;

            switch (scheduleView)
            {
                case ScheduleView.MonthView:
                    MonthLabelHighlighter.IsVisible = true;
                    break;
                case ScheduleView.WeekView:
                    WeekLabelHighlighter.IsVisible = true; break;
                case ScheduleView.DayView:
                    DayLabelHighlighter.IsVisible = true; break;
            }
        }

        public void OnLoad()
        {
            // Local appointments show at once, and the sync refreshes them again if it succeeds.
            // When nobody is signed in, GetAppointments has pushed the sign-in page and there is
            // nothing to sync.
            GetAppointments();
            if (Navigation.NavigationStack.LastOrDefault() == this)
                SyncWithServer();

            if(!_didAppear)
            {
                // Sets the month shown on the first load to the current date.
                Scheduler.MoveToDate = DateTime.Now;
            
            }
            _didAppear = true;
        }

        /// <summary>
        /// Fetches the display bounds and the full appointment collection from the controller. The
        /// collection is replaced through the property setter so bindings refresh. When nobody is
        /// signed in, the sign-in page is pushed without awaiting it, and the scheduler keeps what
        /// it had.
        /// </summary>
        void GetAppointments()
        {

            try{
                Scheduler.MinDisplayDate = _controller.MinDateRestriction();
                Scheduler.MaxDisplayDate = _controller.MaxDateRestriction();
                ScheduleAppointments = _controller.GetScheduleAppointments();
            }
            catch(UnauthorizedAccessException)
            {
                Navigation.PushAsync(new BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage());
            }
        }

                    
        /// <summary>
        /// The animation starts on the calling thread, and the controller sync runs on a background
        /// task. Every outcome stops the animation through BeginInvokeOnMainThread, because UI
        /// calls can't run on that task. True reloads appointments, false just stops. A
        /// ModalException shows its message in an alert, an UnauthorizedAccessException opens
        /// sign-in, and any other exception is silently dropped.
        /// </summary>
        void SyncWithServer()
        {
            HeaderView.StartSyncingAnimation();     
            Task.Factory.StartNew(() => {
                try
                {
                    //Attempt to sync with server
                    if (_controller.SyncWithServer())
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            GetAppointments();
                            HeaderView.StopSyncingAnimation();
                        });
                    }
                    else
                    {
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                    }

                }
                catch (ModalException exc)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        DisplayAlert(Settings.AppName, exc.Message, "Ok");
                    });

                }catch(UnauthorizedAccessException)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        Navigation.PushAsync(new BridaVan.ValsaNex.Client.Pages.LoginPages.LoginOrSignUpPage());
                    });

                }
                catch (Exception)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }

            });

        }

        /// <summary>
        /// Runs whenever the month inline view loads and styles it with the theme's colours, which
        /// are stored as hex strings.
        /// </summary>
        void Scheduler_OnMonthInlineLoadedEvent(object sender, MonthInlineLoadedEventArgs args)
        {
            MonthInlineViewStyle monthInlineViewStyle = new MonthInlineViewStyle();
            monthInlineViewStyle.BackgroundColor = Color.FromHex(Theme.ColorTwo);
            monthInlineViewStyle.TextColor = Color.FromHex(Theme.ColorFour);
            monthInlineViewStyle.TimeTextColor = Color.FromHex(Theme.ColorFive);
            args.monthInlineViewStyle = monthInlineViewStyle;
        }
        /// <summary>
        /// On Android the back button closes the app through the platform service and returns true,
        /// so the page isn't popped. Other platforms return false, which keeps the default
        /// behaviour. The base handler is always called first.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed ();
            bool handled = false;

            if (Device.RuntimePlatform == Device.Android)
            {
                handled = true;
                DependencyService.Get<ICloseAndroidApp>().CloseAndroidApp();
            }

            return handled;
        }
    }
}
