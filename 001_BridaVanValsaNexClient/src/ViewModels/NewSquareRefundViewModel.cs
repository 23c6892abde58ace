/*
 * Backs the screen for refunding one Square tender. The constructor works out how much of the
 * tender is still refundable after earlier refunds and fills the display fields. SetLocation and
 * SetCustomer fill the location and customer labels. GetIssueRefund packs the user's Amount and
 * Reason into a refund request.
 */
using System;
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class NewSquareRefundViewModel : NotifyPropertyChanged
    {

        /// <summary>
        /// Created once per view model, so every GetIssueRefund call on the same instance carries
        /// the same key.
        /// </summary>
        private readonly Guid _idempotency_key;
        private SquareTender _tender;
        private SquareLocation _location;
        private Customer _customer;

        private string _amount;
        private string _reason;

        #region Properties

        /// <summary>
        /// Unlike Amount and Reason, these display properties are set without raising a change
        /// notification.
        /// </summary>
        public bool RefundableShowCashIcon { get; protected set; }
        public bool RefundableShowCreditCardIcon { get; protected set; }
        public string RefundableCardDetails { get; protected set; }
        public string RefundableText { get; protected set; }
        public string RefundableAmount { get; protected set; }

        public string LocationName { get; protected set; }

        public bool ShowCustomerIcon { get; protected set; }
        public bool ShowCustomerImage { get; protected set; }
        public string CustomerImageUrl { get; protected set; }
        public string CustomerName { get; protected set; }

        public string Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        public string Reason
        {
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("Reason");
            }
        }

        #endregion

        #region Constructor

        public NewSquareRefundViewModel(SquareTender tender, List<SquareRefund> refunds)
            : base()
        {
            _idempotency_key = Guid.NewGuid();
            _tender = tender;
            RefundableText = "Refundable Amount";

            // Only a Cash tender shows the cash icon; every other tender type is treated as a card
            // and shows its brand abbreviation, a space and card_last_4.
            if (tender.type == SquareTenderType.Cash)
            {
                RefundableShowCashIcon = true;
            }
            else
            {
                RefundableShowCreditCardIcon = true;
                RefundableCardDetails = tender.GetCardBrandAbbreviation() + " " + tender.card_last_4;
            }

            // The refundable amount is the tender total minus every earlier refund, in the same
            // integer units as amount_money. For example, a tender of 5000 with refunds of 1500
            // and 1000 leaves 2500, which ToDisplay then formats. An empty list leaves the full
            // amount, and refunds must not be null because foreach on null throws.
            int availableAmount = tender.amount_money;
            foreach (var refund in refunds)
            {
                availableAmount -= refund.amount_money;
            }

            RefundableAmount = tender.amount_currency.ToDisplay(availableAmount);

            // Amount starts as only the currency symbol from ToSymbol, not a number.
            Amount = tender.amount_currency.ToSymbol();
        }

        #endregion

        #region Methods


        internal SquareIssueRefund GetIssueRefund()
        {
            // The currency turns the entered text back into an integer. The tender, transaction
            // and location ids come from the tender, not from the location given to SetLocation.
            int amount = _tender.amount_currency.ToInt(Amount);
            return new SquareIssueRefund()
            {
                idempotency_key = _idempotency_key,
                tender_id = _tender.SquareId,
                transaction_id = _tender.transaction_id,
                location_id = _tender.location_id,
                amount = amount,
                currency = _tender.amount_currency,
                reason = Reason
            };
        }

        internal Customer GetCustomer()
        {
            return _customer;
        }

        public void SetLocation(SquareLocation squareLocation)
        {
            _location = squareLocation;
            // A null location is accepted and leaves LocationName null.
            LocationName = _location?.name;
        }

        public void SetCustomer(Customer customer)
        {
            _customer = customer;

            // No customer means a walk-in, shown with the generic icon and a placeholder name.
            if (_customer == null)
            {
                CustomerName = "[Walk-in]";
                ShowCustomerIcon = true;
                return;
            }

            if (!_customer.HasImage)
            {
                ShowCustomerIcon = true;
            }
            else
            {
                ShowCustomerImage = true;
                CustomerImageUrl = customer.GetPictureUrl();
            }

            CustomerName = _customer.GetFullName();
        }
        #endregion
    }
}
