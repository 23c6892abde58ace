/*
 * A phone page header that turns taps on its header, sync, back and action buttons into events,
 * shows one action icon at a time, spins the sync icon while a sync runs, and swaps the sync icons
 * for a no-internet icon when connectivity changes. The view is its own binding context, so its
 * markup reads Theme, SVG and StatusBarHeight from it. Init should follow construction to apply
 * the current orientation and the back button rule. The start and stop sync methods share two
 * flags: one asks the spin loop to go on, the other marks a loop still in flight.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DeviceOrientation.Forms.Plugin.Abstractions;
using Plugin.Connectivity.Abstractions;
using Plugin.Connectivity;
using SVG;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderView : ContentView
    {
        public event EventHandler HeaderButton_Tapped;
        public event EventHandler HeaderBackButton_Tapped;
        public event EventHandler HeaderActionButton_Tapped;
        public event EventHandler HeaderSyncButton_Tapped;

		private double _statusBarHeight;
		private bool _isRunningSyncAnimation;
		/// <summary>
		/// Stays true after a stop until the current turn of the loop ends, so it can lag behind
		/// _isRunningSyncAnimation.
		/// </summary>
		private bool _isSyncAnimationLoopRunning;

        public Theme Theme { get; set; }

        public SVG SVG { get; set; }

        public double StatusBarHeight
        {
            get => this._statusBarHeight;
            set
            {
                this._statusBarHeight = value;
                // Because the binding context is this view, markup bound to StatusBarHeight picks
                // up the new value from this notification.
                this.OnPropertyChanged(nameof(this.StatusBarHeight));
            }
        }

        public HeaderView()
        {
            this.InitializeComponent();
            this.CloseIcon.IsVisible = false;
			this.Theme = new Theme();
			this.SVG = new SVG();
			this.BindingContext = this;

			var tapGesture = new TapGestureRecognizer();
			// Each recognizer raises its event with this view as sender and empty arguments, so a
			// handler knows the button only by which event it subscribed to.
			tapGesture.Tapped += (sender, e) => this.HeaderButton_Tapped?.Invoke(this, EventArgs.Empty);
			this.HeaderButton.GestureRecognizers.Add(tapGesture);

			tapGesture = new TapGestureRecognizer();
			tapGesture.Tapped += (sender, e) => this.HeaderSyncButton_Tapped?.Invoke(this, EventArgs.Empty);
			this.HeaderSyncButton.GestureRecognizers.Add(tapGesture);

            tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (sender, e) => this.HeaderBackButton_Tapped?.Invoke(this, EventArgs.Empty);
            this.BackButton.GestureRecognizers.Add(tapGesture);

            tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (sender, e) => this.HeaderActionButton_Tapped?.Invoke(this, EventArgs.Empty);
            this.HeaderActionButton.GestureRecognizers.Add(tapGesture);

            // The plugin lives as long as the app, so it holds this view only weakly: the header
            // of a closed page can be collected, and its handler is then removed.
            var header = new WeakReference<HeaderView>(this);
            EventHandler<ConnectivityChangedEventArgs> connectivityChanged = null;
            connectivityChanged = (sender, e) =>
            {
                if (header.TryGetTarget(out var view))
                    view.Current_ConnectivityChanged(sender, e);
                else
                    CrossConnectivity.Current.ConnectivityChanged -= connectivityChanged;
            };
            CrossConnectivity.Current.ConnectivityChanged += connectivityChanged;

            // iOS starts with a 20 point status bar and other platforms with none; the back button
            // shown here can still be hidden by Init.
            if (Device.RuntimePlatform == Device.iOS)
            {
                this.StatusBarHeight = 20;
                this.BackButton.IsVisible = true;
            }
            else
            {
                this.StatusBarHeight = 0;
                this.BackButton.IsVisible = true;
            }
           
			// Later orientation messages go through the same portrait or landscape rule that Init
			// applies once at start.
			MessagingCenter.Subscribe<DeviceOrientationChangeMessage>(this, DeviceOrientationChangeMessage.MessageId, message => this.OnDeviceRotated(message.Orientation));
        }

		public void Init(bool showBackButton)
		{
           var deviceOrientation = DependencyService.Get<IDeviceOrientation>().GetOrientation();
           this.OnDeviceRotated(deviceOrientation);

            // On Android the argument is overridden, so the back button is always hidden there
            // whatever the caller passes.
            if (Device.RuntimePlatform == Device.Android) showBackButton = false;

            this.BackButton.IsVisible = showBackButton;
		}

        /// <summary>
        /// Each Show method makes the action button visible with one of the four icons set visible
        /// and the other three hidden; the tap raises HeaderActionButton_Tapped whichever icon is
        /// shown.
        /// </summary>
        public void ShowAddButton()
        {
            this.HeaderActionButton.IsVisible = true;
            this.AddIcon.IsVisible = true;
            this.EditIcon.IsVisible = false;
            this.DeleteIcon.IsVisible = false;
            this.AddressBookIcon.IsVisible = false;
        }

        public void ShowDeleteButton()
        {
            this.HeaderActionButton.IsVisible = true;
            this.DeleteIcon.IsVisible = true;
            this.EditIcon.IsVisible = false;
            this.AddIcon.IsVisible = false;
            this.AddressBookIcon.IsVisible = false;
        }

        public void ShowEditButton()
        {
            this.HeaderActionButton.IsVisible = true;
            this.EditIcon.IsVisible = true;
            this.AddIcon.IsVisible = false;
            this.DeleteIcon.IsVisible = false;
            this.AddressBookIcon.IsVisible = false;
        }

        public void ShowAddressBookButton()
        {
            this.AddressBookIcon.IsVisible = true;
            this.HeaderActionButton.IsVisible = true;
            this.EditIcon.IsVisible = false;
            this.AddIcon.IsVisible = false;
            this.DeleteIcon.IsVisible = false;
        }

        public void HideSyncIcons()
        {
            this.SyncIcon.IsVisible = false;
            this.SyncAlertIcon.IsVisible = false;
            this.syncNoInternetIcon.IsVisible = false;
        }

        public void HideMenuIcon()
        {
            this.NavigationIcon.IsVisible = false;
        }

        public void IsForNavigation()
        {
            this.CloseIcon.IsVisible = true;
            this.NavigationIcon.IsVisible = false;
            this.BackButton.IsVisible = false;
            this.HideSyncIcons();
        }

		public void StartSyncingAnimation()
		{
			// A second start while one is requested returns at once and queues no further work.
			if (this._isRunningSyncAnimation) return;
			this._isRunningSyncAnimation = true;

			try
			{
				Device.BeginInvokeOnMainThread(async () =>
				{
					this.HideSyncIcons();
					this.SyncIcon.IsVisible = true;

					// A loop still finishing its turn after a stop carries on; a second loop would
					// abort its animation and be aborted by it, without end.
					if (this._isSyncAnimationLoopRunning) return;
					this._isSyncAnimationLoopRunning = true;

					while (this._isRunningSyncAnimation)
					{
						// A turn spins from 0 to 360 degrees over 800 ms, then snaps back to 0
						// with no delay so the next turn is again a full circle; the flag is only
						// checked between turns, so a stop lands when the current turn ends.
						await this.SyncIcon.RotateTo(360, 800, Easing.Linear);
						await this.SyncIcon.RotateTo(0, 0, null);
					}
					// Clearing this lets a later start open a new loop instead of returning early.
					this._isSyncAnimationLoopRunning = false;
				});
			}
			catch (Exception)
			{
				// Resetting the flag lets a later start try again.
				this._isRunningSyncAnimation = false;
			}
		}

		public void StopSyncingAnimation()
		{
			// Only clears the request: the icon stays visible and the loop exits after its current
			// turn.
			this._isRunningSyncAnimation = false;
		}

		/// <summary>
		/// Any change in connectivity hides the sync icons; a lost connection shows the no-internet
		/// icon in their place.
		/// </summary>
		private void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
			this.HideSyncIcons();
			// A connectivity change while syncing also hides the spinning icon, though its loop
			// keeps running until stopped.
			this.syncNoInternetIcon.IsVisible = !e.IsConnected;
        }

        private void OnDeviceRotated(DeviceOrientations deviceOrientation)
        {
            // Undefined counts as portrait, so an unknown orientation keeps the 20 point bar on
            // iOS; any other value goes to the landscape path.
            if (deviceOrientation == DeviceOrientations.Portrait ||
                deviceOrientation == DeviceOrientations.Undefined)
            {
                this.OnRotatedToPortrait();
            }
            else
            {
                this.OnRotatedToLandscape();
            }
        }

        private void OnRotatedToLandscape()
        {
            // Only iOS changes height on rotation; other platforms keep the 0 set in the
            // constructor.
            if (Device.RuntimePlatform == Device.iOS)
            {
                this.StatusBarHeight = 0;
            }
        }

        private void OnRotatedToPortrait()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                this.StatusBarHeight = 20;
            }
        }
	}
}
