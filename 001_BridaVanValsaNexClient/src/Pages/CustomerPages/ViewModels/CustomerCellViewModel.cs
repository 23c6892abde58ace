/*
 * Backs one customer row in a list by copying a Customer's identity, full name and picture choice
 * into bindable properties, each of which raises a change notice when set. The constructor and
 * OnUpdateCustomer both go through Init, so passing an updated Customer refreshes the same row in
 * place instead of needing a new cell.
 */
using System;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.ViewModels
{
    public class CustomerCellViewModel : BaseCellViewModel
    {
        public Customer Customer
        {
            get;
            private set;
        }

        /// <summary>
        /// Unlike Customer, this can be set from outside, but Init overwrites it with the
        /// customer's GUID on every update.
        /// </summary>
        public Guid GUID {
            get;
            set;
        }

        private string _imageUrl;
        private string _name;
        private bool _showIcon;
        private bool _showImage;

        public Theme Theme{
            get { return Theme.Instance; }
        }

        public SVG SVG{
            get { return SVG.Instance; }
        }

        public FontSize FontSize
        {
            get { return FontSize.Instance; }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            private set
            {
                _imageUrl = value;
                OnPropertyChanged("ImageUrl");
            }
        }

        public string Name{
            get{ return _name;}
            set{
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool ShowIcon
        {
            get { return _showIcon; }
            set
            {
                _showIcon = value;
                OnPropertyChanged("ShowIcon");
            }
        }

        public bool ShowImage
        {
            get { return _showImage; }
            set
            {
                _showImage = value;
                OnPropertyChanged("ShowImage");
            }
        }

		public CustomerCellViewModel(Customer customer) :
            base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            Init(customer);
        }

        //Handling Events

        internal void OnUpdateCustomer(Customer customer)
        {
            Init(customer);
        }

        //Internals

        private void Init(Customer customer)
        {
            Customer = customer;
			// A null customer throws NullReferenceException here, since nothing checks for null
			// first.
			GUID = customer.GUID;
            Name = customer.GetFullName();

            // Exactly one of ShowIcon and ShowImage ends up true, so the cell shows either the
            // picture at ImageUrl or the placeholder icon. ImageUrl is cleared to null in the icon
            // case, so a previous customer's picture does not linger after an update.
            if (customer.HasImage)
            {
                ShowIcon = false;
                ShowImage = true;
                ImageUrl = customer.GetPictureUrl();
            }
            else
            {
                ShowIcon = true;
                ShowImage = false;
                ImageUrl = null;
            }
        }
    }
}
