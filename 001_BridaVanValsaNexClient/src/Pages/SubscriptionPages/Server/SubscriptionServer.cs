/*
 * Fetches and submits the account subscription form over HTTP using HttpClient and
 * Settings.APIUrl. Both methods use the same endpoint and throw a bare Exception on a non-success
 * status code. Otherwise they deserialize the JSON body and run its error check before returning
 * the form.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;

using Newtonsoft.Json;

using BridaVan.ValsaNex.Client.Server;
using BridaVan.ValsaNex.Client.Server.Responses;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.SubscriptionPages.Server.Responses;

using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client.Pages.SubscriptionPages.Server
{
    public class SubscriptionServer : ValsaNexServer
    {
        public SubscriptionServer(Credentials credentials)
            : base(credentials)
        {
        }

		/// <summary>
		/// Blocks on both the request and the body read, so it returns only after the reply has
		/// been parsed.
		/// </summary>
		public SubscriptionForm Get()
		{
			var response = new GetSubscriptionFormResponse ();

			var url = Settings.APIUrl + "/Accounts/SubscriptionForm";

			var result = HttpClient.GetAsync (url).Result;

			if (!result.IsSuccessStatusCode) {
				throw new Exception ();
			}

			response = JsonConvert.DeserializeObject<GetSubscriptionFormResponse> (result.Content.ReadAsStringAsync ().Result);
			response.ThrowResponseErrorIfAny ();

			return response.SubscriptionForm;
		}
		public async Task<SubscriptionForm> PostAsync(object subscriptionForm)
		{
			var response = new PostSubscriptionFormResponse ();

			var url = Settings.APIUrl + "/Accounts/SubscriptionForm";

			// Any object is accepted and serialized as-is to UTF-8 JSON, so its property names
			// define the request body.
			var content = new StringContent (JsonConvert.SerializeObject (subscriptionForm), Encoding.UTF8, "application/json");
			var result = HttpClient.PostAsync (url, content).Result;

			if (!result.IsSuccessStatusCode) {
				throw new Exception ();
			}

			response = JsonConvert.DeserializeObject<PostSubscriptionFormResponse> (await result.Content.ReadAsStringAsync ());
			response.ThrowResponseErrorIfAny ();

			return response.SubscriptionForm;
		}
    }
}
