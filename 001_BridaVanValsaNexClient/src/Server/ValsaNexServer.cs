/*
 * Base for the server clients: it builds one HttpClient per instance and attaches the Square and
 * login credentials as default headers, so every subclass request carries them.
 */
using System.Net.Http;
using BridaVan.ValsaNex.Client.Models;
using System.Net.Http.Headers;
using System;

namespace BridaVan.ValsaNex.Client.Server
{
	public class ValsaNexServer
	{
		protected readonly Credentials Credentials;
		protected readonly HttpClient HttpClient;

		public ValsaNexServer(Credentials credentials)
		{
			HttpClient = new HttpClient();
			// Responses larger than 256000 bytes fail instead of being buffered.
			HttpClient.MaxResponseContentBufferSize = 256000;

			if(credentials.Square != null)
			{
				HttpClient.DefaultRequestHeaders.Add("SquareAuthToken", credentials.Square.AuthToken);
				HttpClient.DefaultRequestHeaders.Add("SquareMerchantId", credentials.Square.MerchantId);
			}

			if(credentials.Login != null)
			{
				HttpClient.DefaultRequestHeaders.Add("LoginAuthToken", credentials.Login.AuthToken);
				HttpClient.DefaultRequestHeaders.Add("LoginUserId", credentials.Login.UserId);
				// The enum is sent as its numeric value, e.g. a provider of value 2 becomes "2".
				HttpClient.DefaultRequestHeaders.Add("LoginAuthTokenProvider", Convert.ToInt16(credentials.Login.AuthTokenProvider).ToString());
			}

			Credentials = credentials;
		}
	}
}
