/*
 * Converts between Currency values and text, with amounts held as whole numbers of hundredths. For
 * example, 1250 is displayed as "$12.50" and typed "12.50" is parsed back to 1250.
 * ToSquareCurrency gives the currency code for Square.
 */
using BridaVan.ValsaNex.Client.Enums;
using System;
using System.Globalization;

namespace BridaVan.ValsaNex.Client.Enums
{
    public static class CurrencyExtension
    {
        public static string ToSymbol(this Currency currency)
        {
            // Only GBP gets "£"; every other currency shows "$".
            switch (currency)
            {
                case Currency.GBP:
                    return "£";
                default:
                    return "$";
            }
        }

        public static string ToDisplay(this Currency currency, int amount)
        {
            decimal value = 0;
            // Zero and negative amounts both stay 0, so -500 displays as "$0.00".
            if (amount > 0)
                value = Convert.ToDecimal(amount)/100;
            switch (currency)
            {
                case Currency.GBP:
                    return "£" + value.ToString("F");
                default:
                    return "$" + value.ToString("F");
            }
        }

        public static int ToInt(this Currency currency, string amount)
        {
            // Symbols are stripped so typed text such as "£3.20" parses as 3.20.
            amount = amount.Replace("$", string.Empty);
            amount = amount.Replace("£", string.Empty);
            if (string.IsNullOrWhiteSpace(amount))
                throw new ModalException("Please enter an amount");

            decimal value;
            if (!decimal.TryParse(amount, out value))
                throw new ModalException("Invalid amount");

            // Rejects more than two decimal places: "1.234" splits into "1" and "234" and throws,
            // while "1.5" passes and becomes 150.
            var split = value.ToString(CultureInfo.InvariantCulture).Split('.');

            if (split.Length > 1 && split[1].Length > 2)
                throw new ModalException("Invalid amount");
            // The value is an exact multiple of 0.01 here, so multiplying by 100 gives a whole
            // number; amounts beyond the int range make Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(value * 100);

        }

        /// <summary>
        /// Any currency not listed throws, even though ToSymbol and ToDisplay accept it.
        /// </summary>
        public static string ToSquareCurrency(this Currency currency)
        {
            switch (currency)
            {
                case Currency.USD:
                    return "USD";
                case Currency.CAD:
                    return "CAD";
                case Currency.AUD:
                    return "AUD";
                case Currency.GBP:
                    return "GBP";
                default:
                    throw new Exception("Currency not supported");
            }
        }
    }
}
