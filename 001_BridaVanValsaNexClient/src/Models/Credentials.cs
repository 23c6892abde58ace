using Xamarin.Auth;

namespace BridaVan.ValsaNex.Client.Models
{
	/// <summary>
	/// The user counts as signed in when either member is set.
	/// </summary>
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
}
