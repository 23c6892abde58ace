/*
 * Local SQLite row for a business account keyed by GUID. It holds contact details, a secret, a
 * modification time and a subscription status, and a helper reduces the stored phone to its raw
 * digits.
 */
using System;

using Xamarin.Forms;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	public class Account
	{
        [PrimaryKey]
        public Guid GUID { get; set; }

        public string BusinessName { get; set; }
		public string Email { get; set; }
		public string Phone { get; set; }

		public string Secret { get; set; }

		public DateTime Modified { get; set; }


		public SubscriptionFormStatus SubscriptionFormStatus { get; set; }

		#region Helpers
		internal string GetPhoneNumberDigits()
		{
			return new PhoneNumber().GetRawDigits(Phone);
		}
		#endregion
	}
}
