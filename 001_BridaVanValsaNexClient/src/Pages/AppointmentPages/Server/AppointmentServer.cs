/*
 * Exchanges appointment records with a web API over HTTP, blocking the caller on each request. Get
 * fetches appointments changed since a given date, Post sends a new record and Put sends an
 * updated one. All three build their URL from Settings.APIUrl plus "/Appointments" and use the
 * HttpClient inherited from the base class. Each one checks the HTTP status, deserializes the JSON
 * body and then lets the response object raise any error the server reported.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Newtonsoft.Json;

using System.Net.Http;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Server;
using BridaVan.ValsaNex.Client.Pages.AppointmentPages.Server.Responses;

namespace BridaVan.ValsaNex.Client.Pages.AppointmentPages.Server
{
    public class AppointmentServer : ValsaNexServer
    {
        public AppointmentServer(Credentials credentials)
            : base(credentials)
        {
        }

		public List<Appointment> Get(DateTime lastModifiedDate)
		{
			GetAppointmentsResponse getAppointmentsResponse = new GetAppointmentsResponse();
			// The date is formatted with the invariant culture and URL-encoded, so the query text
			// does not depend on device settings.
			string GetUrl = Settings.APIUrl + string.Format("/Appointments?lastModifiedDate={0}",Uri.EscapeDataString(lastModifiedDate.ToString(CultureInfo.InvariantCulture))); 
			// Reading .Result blocks the calling thread until the response arrives, so callers
			// wait on the network.
			HttpResponseMessage GetResponse = this.HttpClient.GetAsync(GetUrl).Result;
			if(!GetResponse.IsSuccessStatusCode)
			{
				throw new ServerException("IsSuccesStatusCode == false");
			}

			string GetResponseContent = GetResponse.Content.ReadAsStringAsync().Result;
			// This replaces the instance created above, and a JSON null body gives null here,
			// which the next check turns into a ServerException.
			getAppointmentsResponse = JsonConvert.DeserializeObject<GetAppointmentsResponse>(GetResponseContent);
			if (getAppointmentsResponse == null)
			{
				throw new ServerException("response is null");
			}
			// A success status alone is not enough, because the payload itself can still carry an
			// error, which this call raises.
			getAppointmentsResponse.ThrowResponseErrorIfAny();
			// If the JSON has no Appointments field, the constructor's empty list is returned
			// instead of null.
			return getAppointmentsResponse.Appointments;

		}

		internal void Post(Appointment appointmentRecord)
		{
			string PostUrl = Settings.APIUrl + "/Appointments";
			// The whole record is serialized as a UTF-8 JSON body.
			StringContent PostContent = new StringContent(JsonConvert.SerializeObject(appointmentRecord), Encoding.UTF8, "application/json");
			HttpResponseMessage PostResponse = this.HttpClient.PostAsync(PostUrl, PostContent).Result;
			if (!PostResponse.IsSuccessStatusCode)
			{
				throw new ServerException("IsSuccesStatusCode == false");
			}

			string PostResponseContent = PostResponse.Content.ReadAsStringAsync().Result;
			// Only the base Response type is read, since Post needs the success or error outcome
			// and no returned data.
			BridaVan.ValsaNex.Client.Server.Responses.Response response = JsonConvert.DeserializeObject<BridaVan.ValsaNex.Client.Server.Responses.Response>(PostResponseContent);
			if (response == null)
			{
				throw new ServerException("response is null");
			}
			response.ThrowResponseErrorIfAny();
		}

        internal void Put(Appointment appointment)
        {
			string PutUrl = Settings.APIUrl + "/Appointments";
			// The URL and body are the same as in Post, and only the HTTP verb differs.
			StringContent PutContent = new StringContent(JsonConvert.SerializeObject(appointment), Encoding.UTF8, "application/json");
			HttpResponseMessage PutResponse = this.HttpClient.PutAsync(PutUrl, PutContent).Result;

			if (!PutResponse.IsSuccessStatusCode)
			{
				throw new ServerException("IsSuccesStatusCode == false");
			}

			string PutResponseContent = PutResponse.Content.ReadAsStringAsync().Result;
			BridaVan.ValsaNex.Client.Server.Responses.Response response = JsonConvert.DeserializeObject<BridaVan.ValsaNex.Client.Server.Responses.Response>(PutResponseContent);
			if (response == null)
			{
				throw new ServerException("response is null");
			}
			response.ThrowResponseErrorIfAny();
        }
    }   
}
