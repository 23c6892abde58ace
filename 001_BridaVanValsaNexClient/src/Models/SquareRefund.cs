/*
 * SQLite row for a Square refund, keyed by its Square id. tender_id and transaction_id link it to
 * tenders, and SquareTransactionRepository follows both links. Money amounts are integers stored
 * beside their currency.
 */
using System;
using BridaVan.ValsaNex.Client.Enums;
using SQLite;

namespace BridaVan.ValsaNex.Client.Models
{
	public class SquareRefund
	{
		[PrimaryKey]
		public string SquareId { get; set; }

		public string merchant_id { get; set; }
		public string location_id { get; set; }
		public string transaction_id { get; set; }
		public string tender_id { get; set; }
		public DateTime created_at { get; set; }
		public string reason { get; set; }
		public int amount_money { get; set; }
		public Currency amount_currency { get; set; }
		
		public RefundStatus status { get; set; }
		public int processing_fee_money { get; set; }
		public Currency processing_fee_currency { get; set; }

		public DateTime display_date { get; set; }

		public DateTime Modified { get; set; }
	}
}
