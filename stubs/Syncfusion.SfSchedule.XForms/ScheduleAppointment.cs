// Stand-in for the Syncfusion.Xamarin.SfSchedule package (Syncfusion.SfSchedule.XForms): only the members this app calls.
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfSchedule.XForms
{
    public class ScheduleAppointment
    {
        public string Subject { get; set; }
        public string Notes { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Color Color { get; set; }
    }

    public class ScheduleAppointmentCollection : ObservableCollection<ScheduleAppointment>
    {
    }

    public class CellTappedEventArgs : EventArgs
    {
        public CellTappedEventArgs(DateTime datetime, object appointment)
        {
            Datetime = datetime;
            Appointment = appointment;
        }

        public DateTime Datetime { get; }
        public object Appointment { get; }
    }

    public class MonthInlineAppointmentTappedEventArgs : EventArgs
    {
        public MonthInlineAppointmentTappedEventArgs(DateTime selectedDate, object appointment)
        {
            this.selectedDate = selectedDate;
            Appointment = appointment;
        }

        public DateTime selectedDate { get; }
        public object Appointment { get; }
    }

    public class MonthInlineLoadedEventArgs : EventArgs
    {
        public MonthInlineViewStyle monthInlineViewStyle { get; set; }
    }

    public class MonthInlineViewStyle
    {
        public Color BackgroundColor { get; set; }
        public Color TextColor { get; set; }
        public Color TimeTextColor { get; set; }
    }
}
