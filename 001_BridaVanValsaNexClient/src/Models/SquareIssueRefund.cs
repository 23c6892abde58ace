using System;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	/// <summary>
	/// The refund request posted to the server; the lower-case names are its JSON body.
	/// </summary>
	public class SquareIssueRefund
	{
		public Guid idempotency_key { get; set; }
		public string tender_id { get; set; }
		public string transaction_id { get; set; }
		public string location_id { get; set; }
		public int amount { get; set; }
		public Currency currency { get; set; }
		public string reason { get; set; }
	}
}
