using System;
using System.Linq;

using Plugin.Connectivity;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Server;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    /// <summary>
    /// The one sync of customers and appointments for the signed-in user. UnauthorizedAccessException
    /// from the server classes passes through to the caller.
    /// </summary>
    public class SyncService
    {
        /// <summary>
        /// Held by a sync and by a local save with its queueing, so a download never overwrites a
        /// row saved while it ran.
        /// </summary>
        static readonly object Lock = new object();

        readonly User _user;

        public SyncService(User user)
        {
            _user = user;
        }

        /// <summary>
        /// Uploads first, then downloads customers before appointments, because the calendar hides
        /// appointments whose customer row is missing.
        /// </summary>
        public SyncDownloadResult Sync()
        {
            lock (Lock)
            {
                Upload();

                var repository = new SyncRepository();
                var result = new SyncDownloadResult();

                var customers = new CustomerServer(_user.Credentials).Get(repository.GetLastModifiedDate(_user.AccountGUID, LastModifiedDateType.Customers) ?? DateTime.MinValue);
                if (customers != null && customers.Count > 0)
                {
                    // Rows that still have a pending item keep their unsent local change.
                    foreach (var customer in customers.Where(x => repository.GetPendingSyncItem(x.GUID) == null))
                    {
                        repository.Save(customer);
                    }
                    repository.SaveLastModifiedDate(_user.AccountGUID, customers.Max(x => x.Modified), LastModifiedDateType.Customers);
                    result.DidDownloadCustomers = true;
                }

                var appointments = new AppointmentServer(_user.Credentials).Get(repository.GetLastModifiedDate(_user.AccountGUID, LastModifiedDateType.Appointments) ?? DateTime.MinValue);
                if (appointments.Count > 0)
                {
                    foreach (var appointment in appointments.Where(x => repository.GetPendingSyncItem(x.GUID) == null))
                    {
                        repository.Save(appointment);
                    }
                    repository.SaveLastModifiedDate(_user.AccountGUID, appointments.Max(x => x.Modified), LastModifiedDateType.Appointments);
                    result.DidDownloadAppointments = true;
                }

                return result;
            }
        }

        /// <summary>
        /// Sends the pending items in the order customer posts, customer puts, appointment posts,
        /// appointment puts; each item is deleted once the server has it.
        /// </summary>
        public void Upload()
        {
            var repository = new SyncRepository();
            var customerServer = new CustomerServer(_user.Credentials);
            var appointmentServer = new AppointmentServer(_user.Credentials);

            foreach (var item in repository.GetPendingSyncItems(PendingSyncItemType.Customer, PendingSyncItemMethod.Post))
            {
                // The server's copy is stored, as it may carry a Square id.
                repository.Save(customerServer.Post(repository.GetCustomer(item)));
                repository.Delete(item);
            }
            foreach (var item in repository.GetPendingSyncItems(PendingSyncItemType.Customer, PendingSyncItemMethod.Put))
            {
                customerServer.Put(repository.GetCustomer(item));
                repository.Delete(item);
            }
            foreach (var item in repository.GetPendingSyncItems(PendingSyncItemType.Appointment, PendingSyncItemMethod.Post))
            {
                appointmentServer.Post(repository.GetAppointment(item));
                repository.Delete(item);
            }
            foreach (var item in repository.GetPendingSyncItems(PendingSyncItemType.Appointment, PendingSyncItemMethod.Put))
            {
                appointmentServer.Put(repository.GetAppointment(item));
                repository.Delete(item);
            }
        }

        /// <summary>
        /// Saves a row locally, queues it and tries the upload at once, all under the sync's lock. An
        /// unsent Post for the same GUID is kept, as the GUID is the item's key. Offline or on a
        /// server or network failure the item stays queued for the next sync.
        /// </summary>
        public void Queue(Action save, Guid GUID, PendingSyncItemType type, PendingSyncItemMethod method)
        {
            lock (Lock)
            {
                save();
                var repository = new SyncRepository();
                var pendingSyncItem = repository.GetPendingSyncItem(GUID);
                if (pendingSyncItem == null || pendingSyncItem.Method != PendingSyncItemMethod.Post)
                {
                    repository.Save(new PendingSyncItem { GUID = GUID, Type = type, Method = method });
                }

                if (!CrossConnectivity.Current.IsConnected)
                {
                    return;
                }
                try
                {
                    Upload();
                }
                catch (ServerException)
                {
                }
                catch (AggregateException)
                {
                }
            }
        }
    }
}
