/*
 * Maps a Square merchant id to an account; the Unique attribute lets each account GUID appear only
 * once.
 */
using System;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
	public class SquareMerchant
	{
		[PrimaryKey]
		public string MerchantId { get; set; }

		[Unique]
		public Guid AccountGUID { get; set; }
	}
}
