/*
 * Shows one customer's appointments as a list that switches between future and past ones.
 * GetAppointments rebuilds the bound list from the controller for the current tab, and the tab
 * taps, the messaging handlers and a finished server sync all funnel into it. SyncWithServer runs
 * the controller's sync on a background task and returns every outcome to the main thread,
 * reloading only after a successful sync. The constructor wires the header buttons, tabs, list
 * selection and message subscriptions, shows local data, then starts the sync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using SVG.Forms.Plugin.Abstractions;

using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.LoginPages;
using BridaVan.ValsaNex.Client.ViewModels;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone
{
    public partial class AppointmentsPage : ContentPage
    {
        /// <summary>
        /// Chooses which controller query GetAppointments runs; the constructor starts it at
        /// Future, and only the two tab handlers change it.
        /// </summary>
        private enum CurrentView { Future, Past }
        private CurrentView _currentView;
        private Customer _customer;
        private readonly AppointmentController _controller;

        private List<AppointmentCellViewModel> _appointmentCellViewModels;
        /// <summary>
        /// The setter replaces the whole list and raises the notification, so the bound list view
        /// refreshes only when GetAppointments assigns a new list, not if the current list is
        /// changed in place.
        /// </summary>
        public List<AppointmentCellViewModel> AppointmentCellViewModels
        {
            get
            {
                return _appointmentCellViewModels;
            }
            set
            {
                _appointmentCellViewModels = value;
                OnPropertyChanged("AppointmentCellViewModels");
            }
        }

        /// <summary>
        /// Theme and FontSize expose shared instances so the XAML can bind to them through the
        /// page, which is its own binding context.
        /// </summary>
        public Theme Theme { get { return Theme.Instance; } }
        public FontSize FontSize { get { return FontSize.Instance; } }

        /// <summary>
        /// Hides the base property so that each assignment also raises a notification under the
        /// name "IsBusy".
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

        public AppointmentsPage(Customer customer)
        {
            InitializeComponent();
            _controller = new AppointmentController();

            NavigationPage.SetHasNavigationBar(this, false);
            HeaderView.ShowAddButton();
            _customer = customer;
			// Setting the binding context to the page itself lets the XAML bind to
			// AppointmentCellViewModels, IsBusy, Theme and FontSize.
			BindingContext = this;
            NavigationView.Init(this.Navigation);

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderActionButton_Tapped += HeaderView_AddButton_Tapped;
            HeaderView.HeaderSyncButton_Tapped += (object sender, System.EventArgs e) =>
            {
                this.SyncWithServer();
            };
            HeaderView.HeaderBackButton_Tapped += (object sender, System.EventArgs e) =>
            {
                this.Navigation.PopAsync(true);
            };

            TapGestureRecognizer futureTapGesture = new TapGestureRecognizer();
            futureTapGesture.Tapped += FutureButton_Tapped;
            FutureButton.GestureRecognizers.Add(futureTapGesture);

            TapGestureRecognizer pastTapGesture = new TapGestureRecognizer();
            pastTapGesture.Tapped += PastButton_Tapped;
            PastButton.GestureRecognizers.Add(pastTapGesture);

            AppointmentListView.ItemSelected += AppointmentListView_ItemSelected;

            this._currentView = CurrentView.Future;

            // Both handlers are registered with this page as the subscriber and take messages sent
            // by MessageDispatch with an Appointment as the payload.
            MessagingCenter.Subscribe<MessageDispatch, Appointment>(this, MessageDispatch.AppointmentUpdatedMsgKey, MessageDispatch_AppointmentUpdated);
            MessagingCenter.Subscribe<MessageDispatch, Appointment>(this, MessageDispatch.AppointmentCreatedMsgKey, MessageDispatch_AppointmentCreated);

            // The locally held appointments appear at once, and SyncWithServer later reloads them
            // if the server sync reports success.
            GetAppointments();
            SyncWithServer();
        }

        private void MessageDispatch_AppointmentCreated(MessageDispatch messageDispatch, Appointment appointment)
        {
            // Messages are broadcast for every customer, so only this page's customer triggers a
            // reload. They may come from a worker thread, so the bound list is set on the main
            // thread.
            if (this._customer.GUID != appointment.CustomerGUID)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(this.GetAppointments);
        }

        public void MessageDispatch_AppointmentUpdated(MessageDispatch messageDispatch, Appointment appointment)
        {
            // Same customer filter and thread as for created appointments.
            if (this._customer.GUID != appointment.CustomerGUID)
            {
                return;
            }

            Device.BeginInvokeOnMainThread(this.GetAppointments);
        }

        /// <summary>
        /// Picks the future or past query by _currentView, wraps each appointment in a cell view
        /// model and assigns the finished list in one step. It sets a bound property, so the
        /// background paths reach it through BeginInvokeOnMainThread.
        /// </summary>
        private void GetAppointments()
        {
            List<Appointment> appointments = null;

            if (this._currentView == CurrentView.Future)
            {
                appointments = this._controller.GetFutureCustomerAppointments(this._customer.GUID);
            }
            else
            {
                appointments = this._controller.GetPastCustomerAppointments(this._customer.GUID);
            }

            List<AppointmentCellViewModel> appointmentCellViewModels = new List<AppointmentCellViewModel>();
            foreach (Appointment appointment in appointments)
            {
                AppointmentCellViewModel appointmentCellViewModel = new AppointmentCellViewModel(appointment);
                appointmentCellViewModels.Add(appointmentCellViewModel);
            }
            this.AppointmentCellViewModels = appointmentCellViewModels;
        }

        /// <summary>
        /// The animation starts on the calling thread and the sync runs on a task. A true result
        /// reloads and then stops the animation, a false result only stops it, an
        /// UnauthorizedAccessException stops it and opens the login page, and any other exception
        /// only stops it.
        /// </summary>
        private void SyncWithServer()
        {
			HeaderView.StartSyncingAnimation();

			Task.Factory.StartNew(() =>
            {
                try
                {
                    if (this._controller.SyncWithServer())
                    {
						Device.BeginInvokeOnMainThread(() =>
						{
							this.GetAppointments();
							HeaderView.StopSyncingAnimation();
						});
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                    }
                }
                catch (System.UnauthorizedAccessException exception)
                {
						Device.BeginInvokeOnMainThread(() =>
						{
							HeaderView.StopSyncingAnimation();
							this.Navigation.PushAsync(new LoginOrSignUpPage(), true);
						});
                }
                catch (Exception exception)
                {
					Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }
            });
        }

        async void HeaderView_AddButton_Tapped(object sender, System.EventArgs e)
        {
            NewAppointmentPage newAppointmentPage = new NewAppointmentPage(this._customer);
            await this.Navigation.PushAsync(newAppointmentPage);
        }

        /// <summary>
        /// Switches the highlight to the Future tab, then reloads the list with the future query.
        /// </summary>
        void FutureButton_Tapped(object sender, System.EventArgs e)
        {
            FutureLabelHighlighter.IsVisible = true;
            PastLabelHighlighter.IsVisible = false;
            this._currentView = CurrentView.Future;
            GetAppointments();
        }

        /// <summary>
        /// Same as the Future tab, but shows the Past highlight and reloads with the past query.
        /// </summary>
        void PastButton_Tapped(object sender, System.EventArgs e)
        {
            FutureLabelHighlighter.IsVisible = false;
            PastLabelHighlighter.IsVisible = true;
            this._currentView = CurrentView.Past;
            GetAppointments();
        }

        /// <summary>
        /// Clearing the selection below raises ItemSelected again with a null item, so the first
        /// check ends that second call. Clearing it also lets the same row be tapped again later.
        /// </summary>
        async void AppointmentListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }

            AppointmentCellViewModel selectedAppointmentCellViewModel = e.SelectedItem as AppointmentCellViewModel;
            if (selectedAppointmentCellViewModel == null)
            {
                return;
            }

            this.AppointmentListView.SelectedItem = null; // deselect the item in the list view

            // Only the appointment's GUID is passed to the detail page, not the appointment object
            // itself.
            Appointment selectedAppointment = selectedAppointmentCellViewModel.GetAppointment();
            await Navigation.PushAsync(new AppointmentPage(selectedAppointment.GUID), true);
        }
    }
}
