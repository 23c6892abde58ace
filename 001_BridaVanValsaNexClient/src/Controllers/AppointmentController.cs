using System;
using System.Collections.Generic;

using Syncfusion.SfSchedule.XForms;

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
            foreach (var appointment in new AppointmentRepository().GetAppointments(user.AccountGUID, MinDateRestriction(), MaxDateRestriction()))
            {
                var scheduleAppointment = appointment.ToSchedulerAppointment();
                scheduleAppointment.Subject = appointment.Customer.GetFullName();
                scheduleAppointments.Add(scheduleAppointment);
            }
            return scheduleAppointments;
        }

        public bool SyncWithServer()
        {
            GetUser();
            throw new NotImplementedException();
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

        public Appointment InitAppointment(DateTime startDate)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public Appointment InitAppointmentForCustomer(Customer customer)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public void Create(Appointment appointment)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public void Update(Appointment appointment)
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
