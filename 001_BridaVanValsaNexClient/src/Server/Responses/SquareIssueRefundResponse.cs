/*
 * Holds the refund from an issue-refund request; SquareRefund stays null unless the JSON supplies
 * it.
 */
using BridaVan.ValsaNex.Client.Models;
using Newtonsoft.Json;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class SquareIssueRefundResponse : Response
	{
		public SquareRefund SquareRefund { get; set; }

		public SquareIssueRefundResponse()
		{
			SquareRefund = null;
		}
	}
}
