/*
 * Lists the active customers of an account, fetches one customer by GUID, and saves a customer
 * after checking its required fields, waiting synchronously on each database call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridaVan.ValsaNex.Client.Database;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
    public class CustomerRepository : RepositoryBase
    {
        public List<Customer> Get(Guid accountGUID)
        {
            // Inactive customers are excluded and the rest are sorted by first name.
            return DB.Table<Customer>().Where(x => x.AccountGUID == accountGUID && x.IsActive)
                .OrderBy(x => x.FirstName)
                .ToListAsync().Result;
        }

        public Customer GetCustomer(Guid customerGUID)
        {
            // The IsActive flag is not checked, so an inactive customer is still returned; null
            // means no row has this GUID.
            var customer = DB.Table<Customer>().Where(x => x.GUID == customerGUID).FirstOrDefaultAsync().Result;
            if(customer == null)
            {
                return null;
            }

            return customer;
        }

        internal void Save(Customer customer)
        {
            // A customer with an empty GUID, an empty account GUID, or a blank first name throws
            // before anything is written.
            if (customer.GUID == Guid.Empty)
            {
                throw new Exception("Customer GUID is required");
            }

            if (customer.AccountGUID == Guid.Empty)
            {
                throw new Exception("Customer account GUID is required");
            }

            if (String.IsNullOrWhiteSpace(customer.FirstName))
            {
                throw new Exception("Customer first name is required");
            }

            DB.InsertOrReplaceAsync(customer).Wait();
        }
    }
}
