/*
 * SQLite row for a Square location, keyed by its Square id and linked to a merchant through
 * merchant_id, with name, time zone, currency and active state.
 */
using System;
using BridaVan.ValsaNex.Client.Enums;
using SQLite;

namespace BridaVan.ValsaNex.Client.Models
{
	public class SquareLocation
	{
		[PrimaryKey]
		public string SquareId { get; set; }
		public string merchant_id { get; set; }
		public string name { get; set; }
		public string timezone { get; set; }
		public Currency currency { get; set; }
		public bool IsActive { get; set; }
		public DateTime Created { get; set; }
	}
}
