/*
 * Shows one transaction as a list row. The date, amount, status and amount colour come from the
 * Transaction at construction, and SetCustomer fills in the customer name and picture or icon.
 * UpdateCustomer writes a new customer into the same Transaction object and reruns SetCustomer, so
 * both the row and any holder of GetTransaction's result see the change.
 */
using System;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class TransactionCellViewModel : BaseCellViewModel
    {
        /// <summary>
        /// Never replaced, so every method works on the transaction passed to the constructor.
        /// </summary>
        private readonly Transaction _transaction;

        private bool _showIcon;
        private bool _showImage;
        private string _imageUrl;
        private string _amount;
        private string _amountTextColor;
        private string _customerName;
        private string _date;
        private string _status;



        public SVG SVG => SVG.Instance;

        public Theme Theme => Theme.Instance;

        public FontSize FontSize => FontSize.Instance;

        #region Constructor

        public TransactionCellViewModel(Transaction transaction)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            _transaction = transaction;
            // "d" is the current culture's short date pattern, so the time of day is dropped.
            Date = transaction.DisplayDate.ToString("d");
            Amount = _transaction.DisplayAmount;
            Status = transaction.Status;
            // Only Payment transactions get "Green"; every other transaction type gets "Red", as
            // plain colour-name strings.
            if (_transaction.Type == TransactionType.Payment)
            {
                AmountTextColor = "Green";
            }
            else
            {
                AmountTextColor = "Red";
            }

            SetCustomer();
        }

        public void UpdateCustomer(Customer customer)
        {
            // Passing null here turns the row back into a walk-in row.
            _transaction.Customer = customer;
            SetCustomer();
        }

        #endregion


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

        public string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                _imageUrl = value;
                OnPropertyChanged("ImageUrl");
            }
        }

        public string Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }


        public string AmountTextColor
        {
            get { return _amountTextColor; }
            set
            {
                _amountTextColor = value;
                OnPropertyChanged("AmountTextColor");
            }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                OnPropertyChanged("CustomerName");
            }
        }
        public string Date
        {
            get { return _date; }
            set
            {
                _date = value;
                OnPropertyChanged("Date");
            }
        }
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }




        private void SetCustomer()
        {
            // Walk-in rows get the icon and a placeholder name. Every branch sets all three of
            // ShowIcon, ShowImage and ImageUrl, so nothing from an earlier customer is left
            // behind.
            if (_transaction.Customer == null)
            {
                ShowIcon = true;
                ShowImage = false;
                ImageUrl = null;
                CustomerName = "[Walk-in Customer]";
                return;
            }

            // Exactly one of ShowImage and ShowIcon ends true, and ImageUrl is null unless a
            // picture is shown.
            CustomerName = _transaction.Customer.GetFullName();
            if (_transaction.Customer.HasImage)
            {
                ShowImage = true;
                ShowIcon = false;
                ImageUrl = _transaction.Customer.GetPictureUrl();
            }
            else
            {
                ShowIcon = true;
                ShowImage = false;
                ImageUrl = null;
            }
        }

        /// <summary>
        /// Returns Guid.Empty for a walk-in transaction, so callers compare against Guid.Empty
        /// rather than checking for null.
        /// </summary>
        public Guid CustomerGUID()
        {
            if (_transaction.Customer == null)
            {
                return Guid.Empty;
            }

            return _transaction.Customer.GUID;
        }

        public Transaction GetTransaction()
        {
            return _transaction;
        }
    }
}
