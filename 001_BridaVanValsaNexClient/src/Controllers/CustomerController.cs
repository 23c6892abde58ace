using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Xamarin.Forms;

using Plugin.Connectivity;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class CustomerController : ControllerBase
    {
        public List<Customer> GetCustomers()
        {
            var user = GetUser();
            return new CustomerRepository().Get(user.AccountGUID);
        }

        /// <summary>
        /// Runs on the UI thread. A blank term lists every active customer; otherwise the term is
        /// looked for, ignoring case, in the full name (which holds the first and last names), the
        /// phone as typed and as digits, and the e-mail.
        /// </summary>
        public List<Customer> SearchCustomers(string searchTerm)
        {
            var user = GetUser();
            var customers = new CustomerRepository().Get(user.AccountGUID);
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return customers;
            }
            Func<string, bool> contains = text => text != null && text.IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0;
            return customers.Where(x => contains(x.GetFullName()) || contains(x.Phone) || contains(x.GetPhoneNumberDigits()) || contains(x.Email)).ToList();
        }

        public Customer GetCustomer(Guid customerGUID)
        {
            GetUser();
            return new CustomerRepository().GetCustomer(customerGUID);
        }

        /// <summary>
        /// Fills in the caller's object, which then holds the GUID the photo upload uses.
        /// </summary>
        public void Create(Customer customer)
        {
            var user = GetUser();
            if (customer.GUID == Guid.Empty)
            {
                customer.GUID = Guid.NewGuid();
            }
            customer.AccountGUID = user.AccountGUID;
            customer.Modified = DateTime.UtcNow;
            customer.IsActive = true;
            new SyncService(user).Queue(() => new CustomerRepository().Save(customer), customer.GUID, PendingSyncItemType.Customer, PendingSyncItemMethod.Post);
        }

        public void Update(Customer customer)
        {
            var user = GetUser();
            customer.Modified = DateTime.UtcNow;
            new SyncService(user).Queue(() => new CustomerRepository().Save(customer), customer.GUID, PendingSyncItemType.Customer, PendingSyncItemMethod.Put);
        }

        /// <summary>
        /// True when customers came down.
        /// </summary>
        public bool SyncWithServer()
        {
            return new SyncService(GetUser()).Sync().DidDownloadCustomers;
        }

        /// <summary>
        /// Waits for the upload, so its failures reach the caller, then calls onImageUploaded.
        /// </summary>
        public void SetPhoto(Guid customerGUID, byte[] imageBytes, Action onImageUploaded)
        {
            GetUser();
            if (!CrossConnectivity.Current.IsConnected)
            {
                throw new ModalException("Can't change picture right now. Please check your internet connection.");
            }
            DependencyService.Get<IAzureStorageService>(DependencyFetchTarget.GlobalInstance).UploadImage(new MemoryStream(imageBytes), customerGUID).Wait();
            onImageUploaded();
        }

        /// <summary>
        /// Update stamps Modified, which changes the picture URL so the old image is not shown from
        /// cache.
        /// </summary>
        public Customer CustomerUpdatedPicture(Guid customerGUID)
        {
            GetUser();
            var customer = new CustomerRepository().GetCustomer(customerGUID);
            customer.HasImage = true;
            Update(customer);
            return customer;
        }
    }
}
