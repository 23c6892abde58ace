using System;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	/// <summary>
	/// Links a sign-in provider's user id to the account it belongs to.
	/// </summary>
	public class LoginUser
	{
		[PrimaryKey]
		public string UserId { get; set; }

		public Guid AccountGUID { get; set; }
		public AuthTokenProvider AuthTokenProvider { get; set; }
	}
}
