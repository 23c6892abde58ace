/*
 * Reads and writes Appointment rows through DB, and every call waits synchronously on the async
 * query or write. GetAppointments and Get look up each appointment's Customer row by CustomerGUID
 * and attach it with SetCustomer. Save checks the required fields and can take CustomerGUID from
 * an attached Customer before it inserts or replaces the row. The two customer-history queries
 * split active appointments at the current local time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaVan.ValsaNex.Client.Database;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
    public class AppointmentRepository : RepositoryBase
    {
        internal List<Appointment> GetAppointments(Guid accountGUID, DateTime startDate, DateTime endDate)
        {
            // An appointment must lie wholly inside the range and be active, so one that crosses a
            // bound is left out: with a 9:00–17:00 range, an appointment from 16:30 to 17:30 is
            // excluded.
            var appointments = DB.Table<Appointment>()
                .Where(x => x.AccountGUID == accountGUID && x.StartDate >= startDate && x.EndDate <= endDate && x.IsActive == true)
                .ToListAsync().Result;

            var result = new List<Appointment>();
            // One customer query runs per appointment, and any appointment whose customer row is
            // not found is dropped from the result.
            foreach (var appointment in appointments)
            {
                var customer = DB.Table<Customer>().Where(x => x.GUID == appointment.CustomerGUID).FirstOrDefaultAsync().Result;
                if (customer != null)
                {
                    appointment.SetCustomer(customer);
                    result.Add(appointment);
                }
            }
            return result;
        }

        internal Appointment Get(Guid appointmentGUID)
        {
            var appointment = DB.Table<Appointment>()
                .Where(x => x.GUID == appointmentGUID)
                .FirstOrDefaultAsync().Result;

            // Returns null when no row has this GUID; unlike GetAppointments, IsActive is not
            // checked here.
            if (appointment == null)
                return null;

            var customer = DB.Table<Customer>().Where(x => x.GUID == appointment.CustomerGUID).FirstOrDefaultAsync().Result;
            // The appointment is returned even when its customer is missing, with no customer set.
            if (customer != null)
            {
                appointment.SetCustomer(customer);
            }
            return appointment;
        }

        internal void Save(Appointment appointment)
        {
            if (appointment.AccountGUID == Guid.Empty)
            {
                throw new Exception("Account GUID is required");
            }

            if (appointment.GUID == Guid.Empty)
            {
                throw new Exception("Appointment GUID is required");
            }

            // The passed appointment is changed here: a missing CustomerGUID is copied from the
            // attached Customer, and saving fails only if neither source gives a GUID.
            if (appointment.CustomerGUID == Guid.Empty)
            {
                if(appointment.Customer == null || appointment.Customer.GUID == Guid.Empty)
                {
                    throw new Exception("Customer GUID is required");
                }
                appointment.CustomerGUID = appointment.Customer.GUID;
            }

            // default(DateTime) counts as an unset date.
            if(appointment.StartDate == default(DateTime))
            {
                throw new Exception("Start date is required");
            }

            if(appointment.EndDate == default(DateTime))
            {
                throw new Exception("End date is required");
            }

            DB.InsertOrReplaceAsync(appointment).Wait();
        }

        internal List<Appointment> GetFutureCustomerAppointments(Guid customerGUID)
        {
            // Starts strictly after now and is ordered soonest first; one starting exactly now
            // appears in neither this list nor the past list.
            return DB.Table<Appointment>().Where(x => x.CustomerGUID == customerGUID && x.StartDate > DateTime.Now && x.IsActive == true)
                .OrderBy(x => x.StartDate)
                .ToListAsync().Result;
        }

        internal List<Appointment> GetPastCustomerAppointments(Guid customerGUID)
        {
            // Newest first, so the most recent past appointment comes first.
            return DB.Table<Appointment>().Where(x => x.CustomerGUID == customerGUID && x.StartDate < DateTime.Now && x.IsActive == true)
                .OrderByDescending(x => x.StartDate)
                .ToListAsync().Result;
        }
    }
}
