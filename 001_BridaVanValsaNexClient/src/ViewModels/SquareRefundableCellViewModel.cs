/*
 * Shows one Square tender as a row with the amount still available to refund. It uses the same
 * subtraction as the refund screen: the tender total minus each refund in the list.
 */
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class SquareRefundableCellViewModel : BaseCellViewModel
    {
        public SquareTender _tender;

        public SVG SVG => SVG.Instance;

        public Theme Theme => Theme.Instance;

        public FontSize FontSize => FontSize.Instance;

        public bool ShowCashIcon { get; private set; }
        public bool ShowCreditCardIcon { get; private set; }

        public string CellText { get; private set; }
        public string CardDetails { get; private set; }
        public string RefundableAmount { get; private set; }

        public SquareRefundableCellViewModel(SquareTender tender, List<SquareRefund> refunds)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            _tender = tender;

            CellText = "Refundable Amount";

            if (_tender.type == SquareTenderType.Cash)
            {
                ShowCashIcon = true;
                // Cash rows show the word "Cash" where card rows show the brand abbreviation and
                // last four digits.
                CardDetails = "Cash";
            }
            else
            {
                ShowCreditCardIcon = true;
                CardDetails = _tender.GetCardBrandAbbreviation() + " " + _tender.card_last_4;
            }

            // A tender of 3000 with one refund of 1200 shows 1800, and an empty list shows the
            // full 3000; refunds must not be null.
            int availableAmount = _tender.amount_money;
            foreach (var refund in refunds)
            {
                availableAmount -= refund.amount_money;
            }

            RefundableAmount = _tender.amount_currency.ToDisplay(availableAmount);
        }

        internal SquareTender GetTender()
        {
            return _tender;
        }

    }


}
