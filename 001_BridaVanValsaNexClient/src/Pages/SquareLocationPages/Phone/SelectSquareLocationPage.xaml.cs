/*
 * Shows a phone page that lists Square locations, lets the user pick one and passes the pick to a
 * subscriber before the page closes itself. The constructor wires the header and list events,
 * fills the list from the controller's stored locations, then starts a background sync. If the
 * sync returns true, the list is reloaded on the main thread. Both loading and syncing show modal
 * errors as an alert, send unauthorized errors to the login page and otherwise stop the header's
 * sync animation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.ViewModels;
using Microsoft.Azure.Mobile.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using Page = Xamarin.Forms.Page;

namespace BridaVan.ValsaNex.Client.Pages.SquareLocationPages.Phone {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectSquareLocationPage : ContentPage {
        public event EventHandler<SquareLocation> OnSelectedSquareLocation;

        private readonly Controllers.SquareLocationController _controller;
        private List<SquareLocationCellViewModel> _locationCellViewModels;
        public Theme Theme { get { return Theme.Instance; } }

        public List<SquareLocationCellViewModel> LocationCellViewModels {
            get { return _locationCellViewModels; }
            set {
                _locationCellViewModels = value;
                // A List raises no change events of its own, so the view only refreshes when this
                // property is reassigned and this notification fires.
                OnPropertyChanged("LocationCellViewModels");
            }
        }

        public SelectSquareLocationPage() {
            InitializeComponent();

            _controller = new Controllers.SquareLocationController();

            NavigationPage.SetHasNavigationBar(this, false);

            NavigationView.Init(Navigation);
            HeaderView.Init(true);

            // The page is its own binding context, so XAML bindings such as LocationCellViewModels
            // and Theme resolve against these properties.
            BindingContext = this;

            HeaderView.HideSyncIcons();
            HeaderView.ShowAddButton();

            HeaderView.HeaderButton_Tapped += NavigationView.ShowNavigationView;
            HeaderView.HeaderActionButton_Tapped += HeaderView_AddButton_Tapped;
            HeaderView.HeaderBackButton_Tapped += (sender, e) => Navigation.PopAsync();

            // An empty list keeps the list view's source non-null if GetLocations fails before
            // assigning.
            LocationCellViewModels = new List<SquareLocationCellViewModel>();
            LocationListView.ItemSelected += LocationListView_ItemSelected;

            // Local data is shown first, synchronously. SyncWithServer then refreshes it in the
            // background.
            GetLocations();
            SyncWithServer();
        }

        void HeaderView_AddButton_Tapped(object sender, EventArgs e)
        {
            DisplayAlert(Settings.AppName, "Please use your Square account to add a location", "Ok");
            Analytics.TrackEvent("Location + button clicked");
        }

        private void LocationListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // ItemSelected can also fire with a null item, for example when a selection is
            // cleared, so it is ignored.
            if (e.SelectedItem == null)
            {
                return;
            }

            var selectedLocation = e.SelectedItem as SquareLocationCellViewModel;

            if (selectedLocation == null)
            {
                return;
            }

            // The subscriber receives the location before the page is popped. With no subscriber,
            // the page still closes and the event is tracked.
            if (OnSelectedSquareLocation != null)
            {
                OnSelectedSquareLocation(this, selectedLocation.GetLocation());
            }

            Navigation.PopAsync();

            Analytics.TrackEvent("Location, Location selected");
        }

        public void SyncWithServer()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
	                // This runs on a worker thread, so every UI change here is marshalled through
	                // Device.BeginInvokeOnMainThread.
	                if (_controller.SyncLocationsWithServer()) 
						Device.BeginInvokeOnMainThread(GetLocations);
                }
                catch (ModalException ex)
                {
                    Device.BeginInvokeOnMainThread(() => DisplayAlert(Settings.AppName, ex.Message, "Ok"));
                }
                catch (UnauthorizedAccessException)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        HeaderView.StopSyncingAnimation();
                        Navigation.PushAsync(new Pages.LoginPages.LoginOrSignUpPage());
                    });
                }
                catch (Exception)
                {
                    Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
                }
            });
        }

        /// <summary>
        /// Called from the constructor and, after a successful sync, through
        /// BeginInvokeOnMainThread, so the property assignment runs on the main thread in both
        /// cases.
        /// </summary>
        private void GetLocations()
        {
            try
            {
                var squareLocationCellViewModels = new List<SquareLocationCellViewModel>();

                foreach (var location in _controller.GetLocations())
                {
                    var squareLocationCellViewModel = new SquareLocationCellViewModel(location);
                    squareLocationCellViewModels.Add(squareLocationCellViewModel);
                }

                // A whole new list is built and assigned once, so bound views rebind a single time
                // per load.
                LocationCellViewModels = squareLocationCellViewModels;
            }
            catch (ModalException ex)
            {
                Device.BeginInvokeOnMainThread(() => DisplayAlert(Settings.AppName, ex.Message, "Ok"));
            }
            catch (UnauthorizedAccessException)
            {
                Device.BeginInvokeOnMainThread(() => {
                    HeaderView.StopSyncingAnimation();
                    Navigation.PushAsync(new Pages.LoginPages.LoginOrSignUpPage());
                });
            }
            catch (Exception)
            {
                Device.BeginInvokeOnMainThread(HeaderView.StopSyncingAnimation);
            }
        }
    }
}
