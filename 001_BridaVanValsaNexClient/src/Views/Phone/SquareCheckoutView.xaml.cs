/*
 * Runs the phone checkout panel. The panel binds to itself, builds a SquareCheckoutViewModel the
 * first time it appears while Square is authenticated, and sends the customer, appointment,
 * location, amount and notes to SquareCheckoutController when checkout is pressed. Navigation,
 * alerts and authorization failures are raised as events, and the hosting page acts on them.
 * Customer and appointment changes, whether picked in a page or pushed through MessagingCenter,
 * replace the view model through ViewModel.New. A location change is applied in place with
 * SetLocation. The host must call an OnAppearing overload before the taps or checkout can use a
 * view model.
 */
using System;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Controllers;
using BridaVan.ValsaNex.Client.Messaging;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Phone;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using BridaVan.ValsaNex.Client.Pages.SquareLocationPages.Phone;
using BridaVan.ValsaNex.Client.ViewModels;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
	public partial class SquareCheckoutView : ContentView
	{
		/// <summary>
		/// Raised only from the background location sync, when the controller throws
		/// UnauthorizedAccessException.
		/// </summary>
		public event EventHandler OnUnauthorizedAccess;
        /// <summary>
        /// Raised when Square authorization fails, either during the location sync or at checkout.
        /// </summary>
        public event EventHandler OnUnauthorizedSquareAccess;
        /// <summary>
        /// Carries a user-facing text: the no-internet warning, a Settings error string, or an
        /// exception's Message from checkout.
        /// </summary>
        public event EventHandler<string> OnDisplayAlert;
		/// <summary>
		/// The view never pushes pages itself, so every tap that opens a page hands the new page to
		/// the host here.
		/// </summary>
		public event EventHandler<Page> OnNavigateTo;

        private readonly SquareCheckoutController _controller;
	    /// <summary>
	    /// Theme, SVG and FontSize expose shared singletons, so XAML bound to this view through
	    /// BindingContext = this can reach them.
	    /// </summary>
	    public Theme Theme { get { return Theme.Instance; } }
        public SVG SVG { get { return SVG.Instance; } }
        public FontSize FontSize { get { return FontSize.Instance; } }

	    private SquareCheckoutViewModel _viewModel;
        /// <summary>
        /// Raising the notification in the setter makes bindings refresh each time the whole view
        /// model is replaced.
        /// </summary>
        public SquareCheckoutViewModel ViewModel
	    {
            get { return _viewModel; }
	        set
	        {
                _viewModel = value;
	            OnPropertyChanged("ViewModel");
	        }
        }

        private bool _isBusy;
        /// <summary>
        /// Set on the UI thread directly in checkout and, after the background sync, through
        /// BeginInvokeOnMainThread.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public SquareCheckoutView()
        {
	        InitializeComponent();

            // One controller per view supplies Square authorization state, customers, locations,
            // the sync and the checkout call.
            _controller = new SquareCheckoutController();

            CheckoutButton.Clicked += CheckoutButton_Clicked;

		    LocationButton.GestureRecognizers.Add(new TapGestureRecognizer(
		        e =>
                {
                    SelectSquareLocationPage page = new SelectSquareLocationPage();
                    // The chosen location comes back through OnLocationSelected, which updates the
                    // current view model without replacing it.
                    page.OnSelectedSquareLocation += OnLocationSelected;
                    OnNavigateTo?.Invoke(this, page);
                }
		    ));

            CustomerButton.GestureRecognizers.Add(new TapGestureRecognizer(
                e =>
                {
                    var page = new CustomerPage(_viewModel.GetCustomer());
                    OnNavigateTo?.Invoke(this, page);
                    Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"checkout, customer button clicked");
                }
            ));

		    AppointmentButton.GestureRecognizers.Add(new TapGestureRecognizer(
		        e =>
		        {
		            var appointment = ViewModel.GetAppointment();
		            // There is nothing to open when no appointment is attached to this checkout.
		            if (appointment == null) return;

		            var page = new AppointmentPage(appointment.GUID);
		            OnNavigateTo?.Invoke(this, page);
                    Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"Checkout, appointment button clicked");
                }
		    ));

            SelectCustomerButton.GestureRecognizers.Add(new TapGestureRecognizer(
                e =>
                {
                    var page = new SelectCustomerPage();
                    page.SelectedCustomer += (sender, customer) =>
                    {
                        // Picking a customer rebuilds the view model with a null appointment, so
                        // any attached appointment is dropped.
                        ViewModel = ViewModel.New(customer, null);
                        Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"Checkout, OnCustomerSelected");
                    };

                    OnNavigateTo?.Invoke(this, page);
                    Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"Checkout, select customer button clicked");
                }
            ));

            // Updates published elsewhere in the app are matched by GUID against the customer or
            // appointment now shown here.
            MessagingCenter.Subscribe<MessageDispatch, Appointment>(
                this,
                MessageDispatch.AppointmentUpdatedMsgKey,
                OnMessageDispatch_AppointmentUpdated
            );

		    MessagingCenter.Subscribe<MessageDispatch, Customer>(
		        this,
		        MessageDispatch.CustomerUpdatedMsgKey,
		        OnMessageDispatch_CustomerUpdated
		    );

            // Bindings resolve against the view itself, so XAML paths go through ViewModel, IsBusy
            // and the style singletons.
            BindingContext = this;

            if (Device.RuntimePlatform == Device.iOS)
            {
                AmountTextBox.HeightRequest = Settings.iOSTextBoxHeight;
            }
        }

        /// <summary>
        /// _didLoad is set only after a view model is built, so later appearings keep the current
        /// checkout state; _didCheckConnection limits the offline warning to one check.
        /// </summary>
        private bool _didLoad;
        private bool _didCheckConnection;
	    public void OnAppearing()
	    {
	        OnAppearing(null, null);
	    }

        public void OnAppearing(Customer customer)
        {
            OnAppearing(customer, null);
        }

        public void OnAppearing(Appointment appointment)
        {
            // appointment must not be null because its CustomerGUID is read to look up the
            // customer passed along with it.
            var customer = _controller.GetCustomer(appointment.CustomerGUID);
            OnAppearing(customer, appointment);
        }

        /// <summary>
        /// For example, on a first call while offline and authenticated, the alert is raised, the
        /// view model is built, the sync starts and both flags become true. A second call returns
        /// right after the flag checks, without a new alert or reload.
        /// </summary>
        private void OnAppearing(Customer customer, Appointment appointment)
        {
            // Connectivity is checked once, on the first appearing, when the page already listens to
            // OnDisplayAlert, only to warn the user. Offline use is not blocked.
            if (!_didCheckConnection && !CrossConnectivity.Current.IsConnected)
            {
                OnDisplayAlert?.Invoke(this, Settings.NoInternetMessage);
            }
            _didCheckConnection = true;

            if (_didLoad)
                return;

            // When Square is not authenticated, the view model is never created and _didLoad stays
            // false. The appointment tap handler, which reads ViewModel, assumes a set-up has
            // already succeeded.
            if (!_controller.IsSquareAuthenticated())
                return;

            var defaultLocation = _controller.GetDefaultLocation();

            // The default location may be null here, and SyncWithServer then fills it in from the
            // server.
            ViewModel = new SquareCheckoutViewModel(customer, appointment, defaultLocation);

            SyncWithServer();
            Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"Checkout main view onAppearing");
            _didLoad = true;
	    }

	    /// <summary>
	    /// Any failure while applying the location surfaces as the generic unexpected-error alert.
	    /// </summary>
	    internal void OnLocationSelected(object sender, SquareLocation location)
	    {
	        try
	        {
	            ViewModel.SetLocation(location);
	        }
	        catch (Exception)
	        {
                OnDisplayAlert?.Invoke(this, Settings.UnexpectedError);
            }
	    }

        private void SyncWithServer()
	    {
	        // The server is contacted only when the view model has no location yet. The work runs
	        // on a background task, and every UI change is marshalled back to the main thread.
	        if (ViewModel.IsLocationNull())
	        {
	            IsBusy = true;

                Task.Factory.StartNew(() =>
	            {
	                try
	                {
	                    // Syncing first lets GetDefaultLocation return a location that the sync
	                    // has just downloaded.
	                    _controller.SyncLocationsWithServer();
	                    var defaultLocation = _controller.GetDefaultLocation();

	                    Device.BeginInvokeOnMainThread(() =>
	                    {
	                        IsBusy = false;
	                        // The merchant may have no location yet; SetLocation throws on null.
	                        if (defaultLocation != null)
	                            ViewModel.SetLocation(defaultLocation);
	                    });
	                }
	                catch (UnauthorizedAccessException)
	                {
                        // Each failure type maps to its own host event: app authorization, Square
                        // authorization, server error, or a generic message.
                        Device.BeginInvokeOnMainThread(() =>
	                    {
	                        OnUnauthorizedAccess?.Invoke(this, EventArgs.Empty);
	                    });
	                }
	                catch (UnauthorizedSquareAccessException)
	                {
                        Device.BeginInvokeOnMainThread(() =>
	                    {
	                        OnUnauthorizedSquareAccess?.Invoke(this, EventArgs.Empty);
	                    });
	                }
	                catch (ServerException)
	                {
                        Device.BeginInvokeOnMainThread(() =>
	                    {
	                        OnDisplayAlert?.Invoke(this, Settings.InternalServerError);
	                    });
	                }
	                catch (Exception)
	                {
                        Device.BeginInvokeOnMainThread(() =>
					   {
                           OnDisplayAlert?.Invoke(this, Settings.UnexpectedError);
       					});
	                }
	                finally
	                {
	                    // Queued after the main-thread block that also clears IsBusy and sets the
	                    // location, so the spinner stops once the location appears.
	                    Device.BeginInvokeOnMainThread(() => IsBusy = false);
	                }
	            });
	        }
	    }

        private void CheckoutButton_Clicked(object sender, EventArgs e)
        {
            // The whole checkout runs synchronously on the UI thread inside this handler.
            IsBusy = true;

            try
            {
                var customer = _viewModel.GetCustomer();
                var appointment = _viewModel.GetAppointment();
                var selectedLocation = _viewModel.GetSelectedLocation();
                var amount = _viewModel.Amount;
                var saleNote = _viewModel.SaleNotes;

                // The controller receives values read from the view model at the moment of the
                // click.
                _controller.OnCheckout(customer, appointment, selectedLocation, amount, saleNote);
            }
            catch (ModalException modalEx)
            {
                // A ModalException's message is shown to the user as it is.
                OnDisplayAlert?.Invoke(this, modalEx.Message);
            }
            catch (UnauthorizedSquareAccessException)
            {
                OnUnauthorizedSquareAccess?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                OnDisplayAlert?.Invoke(this, ex.Message);
            }
            finally
            {
                // Runs on every outcome, so IsBusy is cleared and the click is logged even when
                // checkout fails.
                IsBusy = false;
                Microsoft.Azure.Mobile.Analytics.Analytics.TrackEvent($"Checkout button clicked");
            }
        }

        /// <summary>
        /// Messages may come from a worker thread, so the bound ViewModel is read and replaced on
        /// the main thread. Before a set-up, such as while Square is not connected, there is no
        /// ViewModel and nothing to update.
        /// </summary>
        private void OnMessageDispatch_AppointmentUpdated(MessageDispatch sender, Appointment appointment) => Device.BeginInvokeOnMainThread(() =>
        {
            var currentAppointment = ViewModel?.GetAppointment();

            // The update is ignored if no appointment is attached or if it is for a different
            // appointment.
            if (currentAppointment == null || currentAppointment.GUID != appointment.GUID)
                return;

            if (!appointment.IsActive)
            {
                // A deactivated appointment is detached, while the customer is kept.
                ViewModel = ViewModel.New(ViewModel.GetCustomer(), null);
                return;
            }

            ViewModel = ViewModel.New(
                ViewModel.GetCustomer(),
                appointment
            );
        });

        /// <summary>
        /// This follows the same main-thread pattern as the appointment handler. It ignores updates
        /// when no customer is selected or the GUIDs differ.
        /// </summary>
        private void OnMessageDispatch_CustomerUpdated(MessageDispatch sender, Customer customer) => Device.BeginInvokeOnMainThread(() =>
        {
            if (ViewModel?.GetCustomer() == null)
                return;

            if (ViewModel.GetCustomer().GUID != customer.GUID)
                return;

            if (!customer.IsActive)
            {
                // A deactivated customer clears both the customer and the appointment.
                ViewModel = ViewModel.New(null, null);
                return;
            }

            // An active customer's new data replaces the old copy, and the current appointment is
            // kept.
            ViewModel = ViewModel.New(customer, ViewModel.GetAppointment());
        });

    }
}
