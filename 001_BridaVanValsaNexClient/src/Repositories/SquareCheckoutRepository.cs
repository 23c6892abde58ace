/*
 * Checkout lookups: a customer by GUID and a Square location for a merchant, plus a save for
 * locations; each call blocks on the asynchronous SQLite result.
 */
using System;
using System.Linq;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
	public class SquareCheckoutRepository
		: Database.RepositoryBase
	{
		public Customer GetCustomer(Guid customerGUID)
		{
			return DB.Table<Customer>().Where(x => x.GUID == customerGUID).FirstOrDefaultAsync().Result;
		}

		/// <summary>
		/// The query has no ordering, so which of several locations counts as the first is not
		/// fixed; returns null when the merchant has no stored location.
		/// </summary>
		public SquareLocation GetDefaultLocation(string merchantId)
		{
			// we are getting the first location for this merchant
			SquareLocation squareLocation = DB.Table<SquareLocation>().Where(x => x.merchant_id == merchantId).FirstOrDefaultAsync().Result;
			if(squareLocation == null)
			{
				return null;
			}

			return squareLocation;
		}

		public void Save(SquareLocation squareLocation)
		{
			DB.InsertOrReplaceAsync(squareLocation).Wait();
		}
	}
}
