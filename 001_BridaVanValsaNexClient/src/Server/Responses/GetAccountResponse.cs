/*
 * Response body for an account read: the Account plus any inherited Error.
 */
using Newtonsoft.Json;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class GetAccountResponse: Response
	{
		public Account Account { get; set; }

		public GetAccountResponse()
		{
		}
	}
}
