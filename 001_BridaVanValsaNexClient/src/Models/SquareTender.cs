/*
 * Models a stored card or cash tender as a SQLite row with one row per SquareId, keeping each
 * money amount as an int beside its own currency enum. The row also carries card details and a
 * helper that turns the card brand into a short display label. SquareTransactions groups tenders
 * with refunds in two lists.
 */
using System;
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Enums;
using Newtonsoft.Json;

namespace BridaVan.ValsaNex.Client.Models
{
    public class SquareTender
    {
        /// <summary>
        /// SquareId is the table's primary key, so it must be unique across stored tenders.
        /// </summary>
        [SQLite.PrimaryKey]
        public string SquareId { get; set; }

        public string merchant_id { get; set; }

        public string location_id { get; set; }

        public string transaction_id { get; set; }

        public string customer_id { get; set; }

        public DateTime created_at { get; set; }

        public string note { get; set; }

        /// <summary>
        /// The amount and its currency are separate columns, so amount_money must always be read
        /// with amount_currency.
        /// </summary>
        public int amount_money { get; set; }

        public Currency amount_currency { get; set; }

        public int processing_fee_money { get; set; }

        public Currency processing_fee_currency { get; set; }

        public SquareTenderType type { get; set; }

        public string square_card_id { get; set; }

        public CardBrand card_brand { get; set; }

        public string card_last_4 { get; set; }

        public int card_exp_month { get; set; }

        public int card_exp_year { get; set; }

        public string card_holder_name { get; set; }

        public CardPaymentStatus card_status { get; set; }

        public CardPaymentEntryMethod card_entry_method { get; set; }


        public DateTime display_date { get; set; }

        public DateTime Modified { get; set; }
        /// <summary>
        /// Four brand groups get fixed labels, and Discover and DiscoverDiners share "Discover".
        /// Any other brand falls back to its enum member name via ToString.
        /// </summary>
        internal string GetCardBrandAbbreviation()
        {
	        if (card_brand == CardBrand.AmericanExpress)
	        {
		        return "American Exp";
	        }
	        if (card_brand == CardBrand.Discover || card_brand == CardBrand.DiscoverDiners)
	        {
		        return "Discover";
	        }
	        if (card_brand == CardBrand.MasterCard)
	        {
		        return "Master Card";
	        }
	        if (card_brand == CardBrand.SquareGiftCard)
	        {
		        return "Gift Card";
	        }

	        return card_brand.ToString();
        }
    }

    public class SquareTransactions
    {
        public List<SquareTender> Tenders { get; set; }
        public List<SquareRefund> Refunds { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add items or iterate at once.
        /// </summary>
        public SquareTransactions()
        {
            Tenders = new List<SquareTender>();
            Refunds = new List<SquareRefund>();
        }
    }
}
