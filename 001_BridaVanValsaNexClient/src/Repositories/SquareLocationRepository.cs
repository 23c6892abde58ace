/*
 * Lists and saves Square locations for a merchant, blocking on each asynchronous SQLite call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Repositories
{
	public class SquareLocationRepository
		: Database.RepositoryBase
	{
		public List<SquareLocation> GetAll(string merchant_id)
		{
			return DB.Table<SquareLocation>().Where(x => x.merchant_id == merchant_id).ToListAsync().Result;
		}

		/// <summary>
		/// Before writing, checks that the location exists and that its merchant id, Square id and
		/// name are not blank; an existing row with the same Square id is replaced.
		/// </summary>
		public void Save(SquareLocation location)
		{
			if(location == null)
			{
				throw new Exception("location can't be null");
			}

			if (string.IsNullOrWhiteSpace(location.merchant_id))
			{
				throw new Exception("merchant_id is required");
			}

			if (string.IsNullOrWhiteSpace(location.SquareId))
			{
				throw new Exception("Square id is required");
			}

			if (string.IsNullOrWhiteSpace(location.name))
			{
				throw new Exception("name is required");
			}

			DB.InsertOrReplaceAsync(location).Wait();
		}
	}
}
