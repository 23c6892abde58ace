// Stand-in for the Syncfusion.Xamarin.SfSchedule package (Syncfusion.SfSchedule.XForms): only the members this app calls.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfSchedule.XForms
{
    public enum ScheduleView { DayView, WeekView, MonthView }

    /// <summary>
    /// The calendar control. It draws nothing (there is no renderer); the Tap/LongPress/Load
    /// methods raise its events the way a user's touch on the real control would.
    /// </summary>
    public class SfSchedule : View
    {
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(object), typeof(SfSchedule), null);

        public static readonly BindableProperty ShowAppointmentsInlineProperty =
            BindableProperty.Create(nameof(ShowAppointmentsInline), typeof(bool), typeof(SfSchedule), false);

        /// <summary>The appointments shown, as given (the app binds a ScheduleAppointmentCollection).</summary>
        public object DataSource
        {
            get => GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public bool ShowAppointmentsInline
        {
            get => (bool)GetValue(ShowAppointmentsInlineProperty);
            set => SetValue(ShowAppointmentsInlineProperty, value);
        }

        public ScheduleView ScheduleView { get; set; }
        public DateTime MoveToDate { get; set; }
        public DateTime MinDisplayDate { get; set; }
        public DateTime MaxDisplayDate { get; set; }

        public event EventHandler<CellTappedEventArgs> CellTapped;
        public event EventHandler<CellTappedEventArgs> CellLongPressed;
        public event EventHandler<MonthInlineAppointmentTappedEventArgs> MonthInlineAppointmentTapped;
        public event EventHandler<MonthInlineLoadedEventArgs> OnMonthInlineLoadedEvent;

        /// <summary>A tap on the cell of <paramref name="date"/>; <paramref name="appointment"/> is the one under the finger, or null.</summary>
        public void TapCell(DateTime date, object appointment = null)
        {
            CellTapped?.Invoke(this, new CellTappedEventArgs(date, appointment));
        }

        /// <summary>A long press on an empty cell of <paramref name="date"/>.</summary>
        public void LongPressCell(DateTime date)
        {
            CellLongPressed?.Invoke(this, new CellTappedEventArgs(date, null));
        }

        /// <summary>A tap on an appointment in the inline list under a month day.</summary>
        public void TapMonthInlineAppointment(DateTime date, object appointment)
        {
            MonthInlineAppointmentTapped?.Invoke(this, new MonthInlineAppointmentTappedEventArgs(date, appointment));
        }

        /// <summary>The inline list under a month day opens; returns the style the handlers set (or null).</summary>
        public MonthInlineViewStyle LoadMonthInline()
        {
            var args = new MonthInlineLoadedEventArgs();
            OnMonthInlineLoadedEvent?.Invoke(this, args);
            return args.monthInlineViewStyle;
        }
    }
}
