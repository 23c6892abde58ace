/*
 * Subscription record for an account. It holds the issuing processor, receipt, price, recurrence,
 * expiry, status with its status date, and product ids for Android and iOS.
 */
using System;

using Xamarin.Forms;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	public class SubscriptionForm
	{
		public Guid AccountGUID { get; set; }
		public SubscriptionProcessorType SubscriptionProcessorType { get; set; }
		public string Receipt { get; set; }
		public DateTime ExpiredDate { get; set; }
		public int Price { get; set; }
		public SubscriptionRecurrence Recurrence { get; set; }
		public DateTime StatusDate { get; set; }
		
		public SubscriptionFormStatus Status { get; set; }

        public string AndroidProductId { get; set; }
        public string IOSProductId { get; set; }

		public DateTime Modified { get; set; }
	}
}
