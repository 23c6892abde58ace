/*
 * A pop-up panel for choosing a from/to date range on phones. It keeps a committed range in two
 * private fields, separate from what the two date pickers currently show. Show seeds the pickers
 * and labels from the committed range and fades the panel in. Tapping a date button opens its
 * picker, and each picker updates its label as dates are chosen. Save copies the picker values
 * into the committed range, fades out and raises OnSelectedDateRange, while tapping the background
 * fades out without committing.
 */
using System;
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Views.Phone
{
    public partial class DateRangePickerView : ContentView
    {
        /// <summary>
        /// Committed end date, changed only by the save tap; the picker may hold a newer, unsaved
        /// value.
        /// </summary>
        private DateTime _selectedToDate;
        public DateTime SelectedToDate
        {
            get { return _selectedToDate; }
        }

        private DateTime _selectedFromDate;
        public DateTime SelectedFromDate
        {
            get { return _selectedFromDate; }
        }

        public Theme Theme { get { return Theme.Instance; } }
        public FontSize FontSize { get { return FontSize.Instance; } }
        public SVG SVG { get { return SVG.Instance; } }

        public DateRangePickerView()
        {
            _selectedToDate = DateTime.Now;
            // Default range is one month back, e.g. 15 March gives 15 February; AddMonths clamps
            // the day, so 31 March gives the last day of February.
            _selectedFromDate = DateTime.Now.AddMonths(-1);

            InitializeComponent();

            // setup date selection events
            FromDateButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Resets the picker to the committed date before opening it, so a value
                        // left after a background dismiss is dropped.
                        FromDatePicker.Date = _selectedFromDate;
                        FromDatePicker.Focus();
                    });
                })
            });

            ToDateButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ToDatePicker.Date = _selectedToDate;
                        ToDatePicker.Focus();
                    });
                })
            });

            FromDatePicker.DateSelected += (sender, e) =>
            {
                // Label follows the picker at once, before saving; "d" is the current culture's
                // short date.
                DateRangeViewFromLabel.Text = e.NewDate.ToString("d");
            };

            ToDatePicker.DateSelected += (sender, e) =>
            {
                DateRangeViewToLabel.Text = e.NewDate.ToString("d");
            };

            DateRangeViewBackground.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () => 
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // Restores the normal status bar colour that Show darkened.
                        DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.Instance.StatusBarRGB);
                    }

                    await this.FadeTo(0, 250, Easing.SinOut);
                    this.IsVisible = false;
                })
            });

            SaveDateRangeButton.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async () => 
                {
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.Instance.StatusBarRGB);
                    }

                    _selectedFromDate = FromDatePicker.Date;
                    _selectedToDate = ToDatePicker.Date;

                    await this.FadeTo(0, 250, Easing.SinOut);
                    this.IsVisible = false;

                    // Raised after the fade, once both committed dates are updated, so handlers
                    // can read them.
                    OnSelectedDateRange?.Invoke(this, EventArgs.Empty);
                })
            });

            // Lets the XAML bind to Theme, FontSize and SVG on this view.
            this.BindingContext = this;
        }

        public event EventHandler OnSelectedDateRange;

        public void Show()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    DependencyService.Get<IStatusBarChanger>().ChangeColor(Theme.Instance.DarkStatusBarRGB);
                }

                FromDatePicker.Date = _selectedFromDate;
                ToDatePicker.Date = _selectedToDate;

                DateRangeViewFromLabel.Text = _selectedFromDate.ToString("d");
                DateRangeViewToLabel.Text = _selectedToDate.ToString("d");

                IsVisible = true;
                // Not awaited, so Show returns while the fade-in is still running.
                this.FadeTo(1, 250, Easing.SinIn);

            });
        }
    }
}
