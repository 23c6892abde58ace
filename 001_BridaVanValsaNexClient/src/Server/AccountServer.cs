/*
 * Reads and writes the account through the server's /Accounts endpoint, blocking on each HTTP
 * call. Both methods send through the client built by the base constructor, so the credential
 * headers go with every request. They then deserialize the JSON body and let Response raise any
 * error it carries; Get returns the account and Put returns nothing.
 */
using BridaVan.ValsaNex.Client.Models;
using System.Net.Http;
using Newtonsoft.Json;
using BridaVan.ValsaNex.Client.Server.Responses;
using System.Text;

namespace BridaVan.ValsaNex.Client.Server
{
	public class AccountServer: ValsaNexServer
	{
		public AccountServer (Credentials credentials): base(credentials)
		{
		}

		public Account Get()
		{
			var response = new GetAccountResponse ();
			var url = Settings.APIUrl + "/Accounts";

			// Result blocks the calling thread until the request completes; a non-success status
			// throws before the body is read.
			var result = HttpClient.GetAsync (url).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var accountsStr = result.Content.ReadAsStringAsync ().Result;
			response = JsonConvert.DeserializeObject<GetAccountResponse> (accountsStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
			return response.Account;
		}

		internal void Put(Account account)
		{
			var url = Settings.APIUrl + "/Accounts";

			var stringContent = new StringContent(JsonConvert.SerializeObject (account), Encoding.UTF8, "application/json");  
			var result = HttpClient.PutAsync (url, stringContent).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var responseStr = result.Content.ReadAsStringAsync ().Result;
			var response = JsonConvert.DeserializeObject<Response> (responseStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
		}
	}
}
