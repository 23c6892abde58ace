/*
 * Serves the calendar and appointment pages. Appointments are read from local storage within a
 * window around today and turned into the scheduler's type, labelled with the customer's name. New
 * appointments get default times, and changes are saved through SyncService, which stores each row
 * and queues it for upload. Every public method calls GetUser first, so each throws
 * UnauthorizedAccessException when nobody is signed in, even where the user is not used.
 */
using System;
using System.Collections.Generic;

using Syncfusion.SfSchedule.XForms;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class AppointmentController : ControllerBase
    {
        /// <summary>
        /// The calendar shows, and reads, one year either side of today.
        /// </summary>
        public DateTime MinDateRestriction()
        {
            // Called only for its sign-in check; the returned user is unused.
            GetUser();
            return DateTime.Today.AddYears(-1);
        }

        public DateTime MaxDateRestriction()
        {
            GetUser();
            return DateTime.Today.AddYears(1);
        }

        public ScheduleAppointmentCollection GetScheduleAppointments()
        {
            var user = GetUser();
            var scheduleAppointments = new ScheduleAppointmentCollection();
            // The bounds are recomputed from today on each call, running from today minus one year
            // to today plus one year.
            foreach (var appointment in new AppointmentRepository().GetAppointments(user.AccountGUID, MinDateRestriction(), MaxDateRestriction()))
            {
                var scheduleAppointment = appointment.ToSchedulerAppointment();
                // Subject is set after the conversion so the calendar block shows the customer's
                // full name.
                scheduleAppointment.Subject = appointment.Customer.GetFullName();
                scheduleAppointments.Add(scheduleAppointment);
            }
            return scheduleAppointments;
        }

        /// <summary>
        /// True when appointments or customers came down, as the calendar shows both.
        /// </summary>
        public bool SyncWithServer()
        {
            var result = new SyncService(GetUser()).Sync();
            return result.DidDownloadAppointments || result.DidDownloadCustomers;
        }

        public Appointment GetAppointment(Guid appointmentGUID)
        {
            GetUser();
            return new AppointmentRepository().Get(appointmentGUID);
        }

        public List<Appointment> GetFutureCustomerAppointments(Guid customerGUID)
        {
            GetUser();
            return new AppointmentRepository().GetFutureCustomerAppointments(customerGUID);
        }

        public List<Appointment> GetPastCustomerAppointments(Guid customerGUID)
        {
            GetUser();
            return new AppointmentRepository().GetPastCustomerAppointments(customerGUID);
        }

        /// <summary>
        /// A new appointment lasts one hour.
        /// </summary>
        public Appointment InitAppointment(DateTime startDate)
        {
            var user = GetUser();
            // EndDate follows from startDate, so a start of 14:00 gives an end of 15:00.
            return new Appointment { AccountGUID = user.AccountGUID, StartDate = startDate, EndDate = startDate.AddHours(1) };
        }

        /// <summary>
        /// Starts at the next whole hour from now.
        /// </summary>
        public Appointment InitAppointmentForCustomer(Customer customer)
        {
            GetUser();
            var now = DateTime.Now;
            // Date plus (hour + 1) hours: at 09:40 this gives 10:00, and at 23:15 it gives 00:00
            // on the next day because AddHours rolls over.
            var appointment = InitAppointment(now.Date.AddHours(now.Hour + 1));
            appointment.SetCustomer(customer);
            return appointment;
        }

        public void Create(Appointment appointment)
        {
            // Post marks a new row for upload.
            Save(GetUser(), appointment, PendingSyncItemMethod.Post);
        }

        public void Update(Appointment appointment)
        {
            // Put marks an edit to a row that already exists.
            Save(GetUser(), appointment, PendingSyncItemMethod.Put);
        }

        /// <summary>
        /// Nothing is saved without a customer. A failed upload leaves the change queued.
        /// </summary>
        void Save(User user, Appointment appointment, PendingSyncItemMethod method)
        {
            if (appointment.CustomerGUID == Guid.Empty)
            {
                throw new ModalException("Please select a customer");
            }
            // Queue runs the save under the sync lock and records a pending item keyed by
            // appointment.GUID. It then tries an upload when online.
            new SyncService(user).Queue(() => new AppointmentRepository().Save(appointment), appointment.GUID, PendingSyncItemType.Appointment, method);
        }
    }
}
