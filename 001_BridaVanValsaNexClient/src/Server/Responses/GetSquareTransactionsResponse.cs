/*
 * Holds Square transactions plus any Error; the empty SquareTransactions is kept when the JSON
 * omits it.
 */
using BridaVan.ValsaNex.Client.Models;
using Newtonsoft.Json;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class GetSquareTransactionsResponse : Response
	{
		public SquareTransactions SquareTransactions { get; set; }

		public GetSquareTransactionsResponse()
		{
			SquareTransactions = new SquareTransactions();
		}
	}
}
