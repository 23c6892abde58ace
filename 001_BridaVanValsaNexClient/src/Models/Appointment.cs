/*
 * Stores appointments as SQLite rows and converts them to Syncfusion schedule items. The two are
 * linked through the appointment GUID, which is written as text into the schedule item's Notes.
 * ToSchedulerAppointment writes that GUID, and the extension methods read it back:
 * GetAppointmentGUID parses it and Find matches it within a collection. The customer object is
 * held only in memory, and SetCustomer and RemoveCustomer keep it in step with the stored
 * CustomerGUID.
 */
using System;
using System.Linq;

using SQLite;

using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Enums;
using Syncfusion.SfSchedule.XForms;
namespace BridaVan.ValsaNex.Client.Models
{
    public class Appointment
    {
        [PrimaryKey]
        public Guid GUID { get; set; }

        public Guid AccountGUID { get; set; }
        public Guid CustomerGUID { get; set; }
        
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public string Notes { get; set; }

        public AppointmentColor Color { get; set; }
        public bool IsActive { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// Not stored in SQLite, so after a load this stays null until SetCustomer is called; only
        /// CustomerGUID persists the link.
        /// </summary>
        [Ignore]
        public Customer Customer { get; private set; }
        
        public Appointment()
        {
            GUID = Guid.NewGuid();
            Color = AppointmentColor.Blue;
            IsActive = true;
            Customer = null;
        }

        public ScheduleAppointment ToSchedulerAppointment()
        {
            ScheduleAppointment scheduleAppointment = new ScheduleAppointment();
            // Notes carries the GUID rather than the appointment's own notes, because
            // GetAppointmentGUID and Find rely on it to map a schedule item back to its
            // appointment.
            scheduleAppointment.Notes = GUID.ToString();
            scheduleAppointment.StartTime = StartDate;
            scheduleAppointment.EndTime = EndDate;

            // With AppointmentColor.None the schedule item keeps its default color.
            if(Color != AppointmentColor.None)
                scheduleAppointment.Color = Xamarin.Forms.Color.FromHex(Color.ToHexValue());

            return scheduleAppointment;
        }

        /// <summary>
        /// Rejects a null customer or one with an empty GUID, because CustomerGUID must name a real
        /// customer; to unlink, call RemoveCustomer.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            if(customer == null)
            {
                throw new Exception("Customer can't be null, user remove customer instead");
            }

            if (customer.GUID == Guid.Empty)
            {
                throw new Exception("Customer GUID is required");
            }

            Customer = customer;
            CustomerGUID = customer.GUID;
        }

        public void RemoveCustomer()
        {
            Customer = null;
            CustomerGUID = Guid.Empty;
        }

        #region Helpers
        internal string GetMonthAndDay()
        {
            return StartDate.Date.ToString("MMM dd");
        }

        internal string GetWeekDay()
        {
            return StartDate.Date.ToString("dddd");
        }
        #endregion

#region View Helpers
        internal string GetTimeDuration()
        {
            // 4:30 PM - 7:30 PM
            string start = StartDate.ToString("t").Replace(" ", "");
            // Spaces are stripped from each culture-dependent short time, so under an English
            // culture 4:30 PM becomes 4:30PM and the result reads 4:30PM - 7:30PM.
            string end = EndDate.ToString("t").Replace(" ", "");

            return start + " - " + end;
        }
#endregion
    }

    public static class ScheduleAppointmentExtensionMethods
    {
        /// <summary>
        /// Throws when Notes does not hold a GUID string, as for a schedule item not built by
        /// ToSchedulerAppointment.
        /// </summary>
        public static Guid GetAppointmentGUID(this ScheduleAppointment scheduleAppointment)
        {
            return new Guid(scheduleAppointment.Notes);
        }

        /// <summary>
        /// Returns null for a null or empty collection, or when no item's Notes equals the GUID's
        /// default string form.
        /// </summary>
        public static ScheduleAppointment Find(this ScheduleAppointmentCollection collection, Guid appointmentGUID)
        {
            if (collection == null || collection.Any() == false)
            {
                return null;
            }

            string GUID = appointmentGUID.ToString();

            ScheduleAppointment scheduleAppointment = collection.FirstOrDefault(x => x.Notes == GUID);

            if (scheduleAppointment == null) 
            {
                return null;
            }

            return scheduleAppointment;
        }
    }
}
