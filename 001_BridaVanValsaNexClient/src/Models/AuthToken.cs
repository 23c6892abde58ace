/*
 * Builds a token record from a Xamarin.Auth account, choosing which property keys to read from
 * what the account holds and which provider issued it.
 */
using System.Linq;

using BridaVan.ValsaNex.Client.Enums;

using Xamarin.Auth;

namespace BridaVan.ValsaNex.Client.Models
{
	public class AuthToken 
	{		

		public AuthTokenProvider Provider { get; set; }
		public string access_token { get; set; }

		public string id { get; set; }

		public AuthToken(AuthTokenProvider authTokenProvider, Xamarin.Auth.Account authTokenAccount)
		{
			Provider = authTokenProvider;

			// oauth_token is preferred when present, otherwise access_token is read; the indexer
			// throws if neither key exists.
			if(authTokenAccount.Properties.Any(x => x.Key == "oauth_token"))
				access_token = authTokenAccount.Properties["oauth_token"];
			else
				access_token = authTokenAccount.Properties["access_token"];

            // Square accounts carry their id under merchant_id, and every other provider under id.
            if (authTokenProvider == AuthTokenProvider.Square)
                id = authTokenAccount.Properties["merchant_id"];
            else
                id = authTokenAccount.Properties["id"];
        }
	}
}
