/*
 * Fetches, creates and updates customers through the server's /Customers endpoint, and each call
 * blocks until the HTTP response arrives. Every method follows the same path: it builds a URL from
 * Settings.APIUrl, sends with the base class's header-bearing HttpClient and rejects a non-success
 * status. It then deserializes the JSON body and lets the response's error, if any, become an
 * exception before it returns data.
 */
using System;
using System.Collections.Generic;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Server.Responses;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Globalization;
using BridaVan.ValsaNex.Client.Server.Responses;

namespace BridaVan.ValsaNex.Client.Server
{
	public class CustomerServer: ValsaNexServer
	{
		public CustomerServer (Credentials credentials): base(credentials)
		{
		}

		/// <summary>
		/// Sends lastModifiedDate as a query parameter and returns the Customers list from the
		/// deserialized response.
		/// </summary>
		public List<Customer> Get(DateTime lastModifiedDate)
		{
			var response = new GetCustomersResponse ();
			// The date is formatted with the invariant culture and URL-escaped, so the server reads
			// the same date whatever the device's language.
			var url = Settings.APIUrl + string.Format ("/Customers?lastModifiedDate={0}", Uri.EscapeDataString (lastModifiedDate.ToString (CultureInfo.InvariantCulture)));

			var result = HttpClient.GetAsync (url).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var customersStr = result.Content.ReadAsStringAsync ().Result;
			response = JsonConvert.DeserializeObject<GetCustomersResponse> (customersStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
			return response.Customers;
		}

		/// <summary>
		/// Posts the whole customer as UTF-8 JSON and returns the customer deserialized from the
		/// server's reply, a new object rather than the argument passed in.
		/// </summary>
		public Customer Post(Customer customer)
		{
			var url = Settings.APIUrl + "/Customers";

			var stringContent = new StringContent(JsonConvert.SerializeObject (customer), Encoding.UTF8, "application/json");  
			var result = HttpClient.PostAsync (url, stringContent).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var customerStr = result.Content.ReadAsStringAsync ().Result;
			var response = JsonConvert.DeserializeObject<SubmitCustomerResponse> (customerStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
			return response.Customer;
		}

		/// <summary>
		/// Same body as Post but sent with PUT; the reply is read only for errors, so success
		/// returns nothing.
		/// </summary>
		public void Put(Customer customer)
		{
			var url = Settings.APIUrl + "/Customers";

			var stringContent = new StringContent(JsonConvert.SerializeObject (customer), Encoding.UTF8, "application/json");  
			var result = HttpClient.PutAsync (url, stringContent).Result;
			if (!result.IsSuccessStatusCode)
				throw new ServerException ("IsSuccesStatusCode == false");

			var responseStr = result.Content.ReadAsStringAsync ().Result;
			var response = JsonConvert.DeserializeObject<BridaVan.ValsaNex.Client.Server.Responses.Response> (responseStr);

			if (response == null)
				throw new ServerException ("response is null");
			response.ThrowResponseErrorIfAny();
		}
	}
}
