/*
 * Signed-in user with account and subscription state; it counts as authenticated when its
 * credentials hold a Square entry or a login entry.
 */
using System;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	public class User
	{
		public Guid AccountGUID { get; set; }
		public SubscriptionFormStatus SubscriptionFormStatus { get; set; }

		public Credentials Credentials { get; set; }

		#region Ctor
		public User()
		{			
			Credentials = new Credentials();
		}
		#endregion

		public bool IsAuthenticated()
		{
			// The constructor sets Credentials, but the setter is public, so it can still be null
			// here.
			if (Credentials == null)
				return false;

			if (Credentials.Square == null && Credentials.Login == null)
				return false;

			return true;
		}
	}
}
