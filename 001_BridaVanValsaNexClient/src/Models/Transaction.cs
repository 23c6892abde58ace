using System;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	/// <summary>
	/// One row of the sales history: a tender (Payment) or a refund (Refund), keyed by its SquareId.
	/// </summary>
	public class Transaction
	{
		public string Id { get; set; }
		public TransactionType Type { get; set; }
		public PaymentGateway PaymentGateway { get; set; }
		public DateTime DisplayDate { get; set; }
		public string DisplayAmount { get; set; }
		public string Status { get; set; }
		public Customer Customer { get; set; }
	}
}
