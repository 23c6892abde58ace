/*
 * Holds the two kinds of credentials a user can carry: a Square merchant token, and a login token
 * tagged with its provider. Either may be null, and User.IsAuthenticated checks both.
 */
using Xamarin.Auth;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	public class Credentials
	{
		public SquareCredentials Square { get; set; }
		public LoginCredentials Login { get; set; }
	}

	public class SquareCredentials
	{
		public string MerchantId { get; internal set; }
		public string AuthToken { get; set; }
	}

	public class LoginCredentials
	{
		public string UserId { get; set; }
		public string AuthToken { get; set; }
		public AuthTokenProvider AuthTokenProvider { get; set; }
	}
}
