/*
 * Defines the request sent to start a Square Point of Sale transaction, along with its money and
 * payment-option parts. The constructor creates one SquareMoney and one SquarePaymentOptions for
 * the request.
 */
using System;
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.SquarePointOfSale
{
    public class SquareTransactionRequest
    {
        public SquareMoney amount_money { get; set; }
        public string callback_url { get; set; }
        public string client_id { get; set; }
        public SquarePaymentOptions options { get; set; }
        /// <summary>
        /// version and auto_return have no setter, so every request carries "1.3" and true.
        /// </summary>
        public string version => "1.3";
        public string location_id { get; set; }
        public string state { get; set; }

        public string notes { get; set; }

        public string reference_id { get; set; }

        public bool auto_return => true;

        public String customer_id { get; set; }

        public SquareTransactionRequest()
        {
            // Because both nested objects are created here, callers can set amount_money.amount or
            // read options without a null check.
            this.amount_money = new SquareMoney();
            this.options = new SquarePaymentOptions();

        }

    }

    public class SquareMoney
    {
        public int amount { get; set; }
        public String currency_code { get; set; }

        public SquareMoney()
        {
            
        }

    }

    public class SquarePaymentOptions
    {
        /// <summary>
        /// Only the reference is private-set; the list itself can still be changed, so callers can
        /// add to or remove from the five default tender types.
        /// </summary>
        public List<String> supported_tender_types { get; private set; }

        public SquarePaymentOptions()
        {

            this.supported_tender_types = new List<String>
            {
                "CREDIT_CARD", "CASH", "OTHER", "SQUARE_GIFT_CARD", "CARD_ON_FILE"
            };
        }
    }
}
