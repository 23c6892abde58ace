/*
 * Shows one Square refund as a list row. The date, status, reason and amount come from the refund,
 * while the cash or card icon and the card details come from the tender given with it.
 */
using System;
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class SquareRefundCellViewModel : BaseCellViewModel
    {

        private SquareRefund _squareRefund;


        #region Properties


        public Theme Theme => Theme.Instance;

        public SVG SVG => SVG.Instance;

        public FontSize FontSize => FontSize.Instance;

        public String CardBrand { get; private set; }
        public String CardLastFour { get; private set; }


        public String Date { get; private set; }
        public String Status { get; private set; }

        public String Reason { get; private set; }
        public String RefundAmount { get; private set; }

        public bool ShowCashIcon { get; private set; }
        public bool ShowCreditCardIcon { get; private set; }

        #endregion

        public SquareRefundCellViewModel(SquareRefund squareRefund, SquareTender squareTender)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            _squareRefund = squareRefund;
            // The "f" standard format gives the long date with a short time in the current
            // culture.
            Date = _squareRefund.display_date.ToString("f");
            // Status shows the enum member's name as it is.
            Status = _squareRefund.status.ToString();

            if (string.IsNullOrWhiteSpace(_squareRefund.reason))
            {
                Reason = "[Reason not given]";
            }
            else
            {
                Reason = _squareRefund.reason;
            }

            // The amount is formatted with the refund's own currency, not the tender's.
            RefundAmount = _squareRefund.amount_currency.ToDisplay(_squareRefund.amount_money);

            // Card brand and last four digits are set only for non-cash tenders and stay null for
            // cash.
            if (squareTender.type == SquareTenderType.Cash)
            {
                ShowCashIcon = true;
            }
            else
            {
                ShowCreditCardIcon = true;
                CardLastFour = squareTender.card_last_4;
                CardBrand = squareTender.GetCardBrandAbbreviation();
            }
        }
    }
}
