/*
 * Talks to the server's /Square endpoints to list locations, fetch transactions and issue refunds,
 * blocking on each HTTP call. Square credentials reach the server as default headers set by the
 * base constructor. GetLocations and Post check Credentials.Square first and throw
 * UnauthorizedSquareAccessException without sending anything when it is null. Each reply is
 * deserialized from JSON, and its Error, if any, is rethrown through ThrowResponseErrorIfAny.
 */
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Server.Responses;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Globalization;

namespace BridaVan.ValsaNex.Client.Server
{
	public class SquareServer: ValsaNexServer
	{
		private readonly string _url;

		public SquareServer (Credentials credentials): base(credentials)
		{
			// The base URL is fixed at construction, so if Settings.APIUrl changes later this
			// instance keeps the old value.
			_url = Settings.APIUrl + "/Square";
		}

		public List<SquareLocation> GetLocations()
		{
			// Checked before any request, so missing Square credentials fail locally.
			if(Credentials.Square == null)
				throw new UnauthorizedSquareAccessException();

			var response = new GetSquareLocationsResponse();
			var url = _url + "/Locations";

			var result = HttpClient.GetAsync (url).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var locationsStr = result.Content.ReadAsStringAsync ().Result;
			response = JsonConvert.DeserializeObject<GetSquareLocationsResponse>(locationsStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
			return response.Locations;
		}

		/// <summary>
		/// Sends both dates as query parameters and returns the SquareTransactions object from the
		/// reply.
		/// </summary>
		public SquareTransactions GetTransactions(DateTime lastTenderModifiedDate, DateTime lastRefundModifiedDate)
		{
			var response = new GetSquareTransactionsResponse();
			// Both dates are formatted with the invariant culture and URL-escaped, so the server
			// reads the same dates whatever the device's language.
			var url = _url + string.Format("/Transactions?lastTenderModifiedDate={0}&lastRefundModifiedDate={1}", Uri.EscapeDataString(lastTenderModifiedDate.ToString(CultureInfo.InvariantCulture)), Uri.EscapeDataString(lastRefundModifiedDate.ToString(CultureInfo.InvariantCulture)));

			var result = HttpClient.GetAsync (url).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var transactionsStr = result.Content.ReadAsStringAsync ().Result;
			response = JsonConvert.DeserializeObject<GetSquareTransactionsResponse>(transactionsStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
			return response.SquareTransactions;
		}

		/// <summary>
		/// Posts the refund request as UTF-8 JSON and returns the SquareRefund from the reply.
		/// </summary>
		public SquareRefund Post(SquareIssueRefund squareIssueRefund)
		{
			if(Credentials.Square == null)
				throw new UnauthorizedSquareAccessException();

			var url = _url + "/Refunds";

			var stringContent = new StringContent(JsonConvert.SerializeObject(squareIssueRefund), Encoding.UTF8, "application/json");  
			var result = HttpClient.PostAsync (url, stringContent).Result;

			if(!result.IsSuccessStatusCode)
			{
				throw new Exception();
			}

			var squareIssueRefundResponse = JsonConvert.DeserializeObject<SquareIssueRefundResponse>(result.Content.ReadAsStringAsync ().Result);

			squareIssueRefundResponse.ThrowResponseErrorIfAny();

			return squareIssueRefundResponse.SquareRefund;
		}
	}
}
