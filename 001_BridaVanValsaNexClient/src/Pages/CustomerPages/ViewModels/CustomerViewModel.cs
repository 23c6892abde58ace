/*
 * Holds display values for one customer's detail view, all computed once in the constructor from
 * the given Customer. Unlike the cell view model it raises no change notices and its setters are
 * private, so showing a changed customer needs a new instance.
 */
using System;
using BridaVan.ValsaNex.Client.Server;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels
{
    public class CustomerViewModel {
        /// <summary>
        /// Read live from the stored customer rather than copied at construction.
        /// </summary>
        public Guid CustomerGUID
        {
            get { return _customer.GUID; }
        }

        public string Name {
            get;
            private set;
        }

        public string PhoneNumber {
            get;
            private set;
        }

        public bool ShowIcon {
            get;
            private set;
        }

        public bool ShowImage {
            get;
            private set;
        }

        public string ImageUrl {
            get;
            private set;
        }

        public string Notes {
            get;
            private set;
        }

        private readonly Customer _customer;

        public CustomerViewModel(Customer customer)
        {
            _customer = customer;

            Name = _customer.GetFullName();
            PhoneNumber = _customer.Phone;
            Notes = _customer.Notes;

            // A null, empty or whitespace-only phone, such as "  ", is shown as the placeholder
            // text instead.
            if(string.IsNullOrWhiteSpace(PhoneNumber))
            {
                PhoneNumber = "Number not on file";
            }

            if (_customer.HasImage)
            {
                ShowIcon = false;
                ShowImage = true;
                ImageUrl = _customer.GetPictureUrl();
            }
            else
            {
                ShowIcon = true;
                ShowImage = false;
                ImageUrl = null;
            }
        }

        /// <summary>
        /// Returns the same Customer instance that was given to the constructor.
        /// </summary>
        internal Customer GetCustomer()
        {
            return _customer;
        }
    }
}
