/*
 * Shows one Square tender as a row of three amounts: the tendered amount, a second amount taken
 * from the processing-fee fields, and their difference. The labels and icon depend on whether the
 * tender is cash or card.
 */
using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.ViewModels
{
    public class SquareTenderCellViewModel : BaseCellViewModel
    {
        private readonly SquareTender _tender;

        public SVG SVG => SVG.Instance;

        public Theme Theme => Theme.Instance;

        public FontSize FontSize => FontSize.Instance;

        public string CardBrand { get; private set; }
        public string CardLastFour { get; private set; }

        public string PaymentText { get; private set; }
        public string PaymentAmount { get; private set; }

        public string NegatText { get; private set; }
        public string NegatAmount { get; private set; }

        public string BalanceAmount { get; private set; }

        public bool ShowCashIcon { get; private set; }
        public bool ShowCreditCardIcon { get; private set; }

        public SquareTenderCellViewModel(SquareTender tender)
            : base(BGColor.ColorFour, BGColor.ColorFour, BGColor.ColorSix, BGColor.ColorSix)
        {
            _tender = tender;

            PaymentAmount = _tender.amount_currency.ToDisplay(_tender.amount_money);
            // The second amount is formatted with processing_fee_currency, while the balance uses
            // amount_currency.
            NegatAmount = _tender.processing_fee_currency.ToDisplay(_tender.processing_fee_money);

            // The balance subtracts processing_fee_money from amount_money before formatting, so
            // 2000 charged with a fee of 60 shows 1940.
            BalanceAmount = _tender.amount_currency.ToDisplay(_tender.amount_money - _tender.processing_fee_money);

            // Cash rows show the same three amounts under cash labels; only card rows set the
            // brand and last four digits.
            if (_tender.type == SquareTenderType.Cash)
            {
                ShowCashIcon = true;
                PaymentText = "Cash Tendered";
                NegatText = "Cash Back";
            }
            else
            {
                ShowCreditCardIcon = true;
                PaymentText = "Amount Charged";
                NegatText = "Processing Fee";

                CardBrand = _tender.GetCardBrandAbbreviation();
                CardLastFour = tender.card_last_4;

                // Captured and NotSet leave the label plain; any other card status is appended in
                // brackets, giving "Amount Charged [" plus the enum name plus "]".
                if (_tender.card_status != CardPaymentStatus.Captured && _tender.card_status != CardPaymentStatus.NotSet)
                {
                    PaymentText += string.Format(" [{0}]", _tender.card_status);
                }

            }
        }


        public SquareTender GetTender()
        {
            return _tender;
        }

    }
}
