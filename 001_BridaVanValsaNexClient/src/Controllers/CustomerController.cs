using System;
using System.Collections.Generic;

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

        public List<Customer> SearchCustomers(string searchTerm)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public Customer GetCustomer(Guid customerGUID)
        {
            GetUser();
            return new CustomerRepository().GetCustomer(customerGUID);
        }

        public void Create(Customer customer)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public void Update(Customer customer)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public bool SyncWithServer()
        {
            GetUser();
            throw new NotImplementedException();
        }

        public void SetPhoto(Guid customerGUID, byte[] imageBytes, Action onImageUploaded)
        {
            GetUser();
            throw new NotImplementedException();
        }

        public Customer CustomerUpdatedPicture(Guid customerGUID)
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
