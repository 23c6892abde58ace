/*
 * Local storage for syncing, made of three parts: a queue of PendingSyncItem rows, a last modified
 * timestamp per account and data type, and upserts of customers, appointments, tenders and
 * refunds. A pending item's GUID is the GUID of the Customer or Appointment it refers to, and
 * GetCustomer and GetAppointment use it to find that row. Every call blocks until its async
 * database operation finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BridaVan.ValsaNex;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using PendingSyncItem = BridaVan.ValsaNex.Client.Models.PendingSyncItem;

namespace BridaVan.ValsaNex.Client.Repositories {
    public class SyncRepository : Database.RepositoryBase {
        #region pending sync items
        /// <summary>
        /// Replaces any item with the same GUID, as the GUID is the key.
        /// </summary>
        public void Save(PendingSyncItem pendingSyncItem) {
            DB.InsertOrReplaceAsync(pendingSyncItem).Wait();
        }

        /// <summary>
        /// Looks the item up first, so an unknown GUID does nothing instead of issuing a delete,
        /// whereas Delete below passes the given object straight through.
        /// </summary>
        public void DeletePendingSyncItem(Guid GUID) {
            var pendingSyncItem = GetPendingSyncItem(GUID);
            if(pendingSyncItem != null) {
                DB.DeleteAsync(pendingSyncItem).Wait();
            }
        }

        public void Delete(PendingSyncItem pendingSyncItem) {
            DB.DeleteAsync(pendingSyncItem).Wait();
        }

        public PendingSyncItem GetPendingSyncItem(Guid GUID) {
            PendingSyncItem pendingSyncItem = DB.Table<PendingSyncItem>().Where(x => x.GUID == GUID).FirstOrDefaultAsync().Result;
            if(pendingSyncItem == null) {
                return null;
            }
            return pendingSyncItem;
        }

        /// <summary>
        /// Both type and method must match, and an empty list comes back when none do.
        /// </summary>
        public List<PendingSyncItem> GetPendingSyncItems(PendingSyncItemType type, PendingSyncItemMethod method) {
            return DB.Table<PendingSyncItem>().Where(x => x.Type == type && x.Method == method).ToListAsync().Result;
        }

        public int NumberOfPendingSyncItems() {
            return DB.Table<PendingSyncItem>().CountAsync().Result;
        }
        #endregion pending sync items

        #region last modified date
        /// <summary>
        /// Rows are found by the type's fixed Id string together with the account, so each account
        /// keeps its own timestamp per type, and null means nothing has been stored yet.
        /// </summary>
        public DateTime? GetLastModifiedDate(Guid accountGUID, LastModifiedDateType type) {
            string id = GetLastModifiedDateId(type);
            LastModifiedDate lastModifiedDate = DB.Table<LastModifiedDate>().Where(x => x.Id == id && x.AccountGUID == accountGUID).FirstOrDefaultAsync().Result;
            if(lastModifiedDate == null) {
                return null;
            }
            return lastModifiedDate.Modified;
        }

        /// <summary>
        /// Writes through InsertOrReplace, so whether an older value for the same type and account
        /// is replaced depends on the primary key declared on LastModifiedDate.
        /// </summary>
        public void SaveLastModifiedDate(Guid accountGUID, DateTime lastModifiedDate, LastModifiedDateType type) {
            var newLastModifiedDate = new LastModifiedDate {
                Id = GetLastModifiedDateId(type),
                AccountGUID = accountGUID,
                Modified = lastModifiedDate
            };
            DB.InsertOrReplaceAsync(newLastModifiedDate).Wait();
        }

        /// <summary>
        /// The returned strings are stored as Id values, so renaming one leaves existing rows
        /// unmatched. An enum value without a case here makes both the get and the save throw.
        /// </summary>
        private string GetLastModifiedDateId(LastModifiedDateType type) {
            switch(type) {
                case LastModifiedDateType.Customers:
                    return "Customers";
                case LastModifiedDateType.Appointments:
                    return "Appointments";
                case LastModifiedDateType.SquareLocations:
                    return "SquareLocations";
                case LastModifiedDateType.SquareTenders:
                    return "SquareTenders";
                case LastModifiedDateType.SquareRefunds:
                    return "SquareRefunds";
                default:
                    throw new Exception("Unknown last modified date type");
            }
        }
        #endregion last modified date

        #region sync
        public void Save(Customer customer) {
            DB.InsertOrReplaceAsync(customer).Wait();
        }

        public void Save(Appointment appointment) {
            DB.InsertOrReplaceAsync(appointment).Wait();
        }

        /// <summary>
        /// Returns null when no customer has the pending item's GUID. GetAppointment below does the
        /// same for appointments.
        /// </summary>
        public Customer GetCustomer(Models.PendingSyncItem pendingSyncItem) {
            return DB.Table<Customer>().Where(x => x.GUID == pendingSyncItem.GUID).FirstOrDefaultAsync().Result;
        }

        public Appointment GetAppointment(Models.PendingSyncItem pendingSyncItem) {
            return DB.Table<Appointment>().Where(x => x.GUID == pendingSyncItem.GUID).FirstOrDefaultAsync().Result;
        }

        public void Save(SquareTender tender) {
            DB.InsertOrReplaceAsync(tender).Wait();
        }

        public void Save(SquareRefund refund) {
            DB.InsertOrReplaceAsync(refund).Wait();
        }
        #endregion sync
    }
}
