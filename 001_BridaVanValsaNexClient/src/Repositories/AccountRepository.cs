/*
 * Reads and writes Account rows, blocking on each asynchronous SQLite call.
 */
using System;
using System.Linq;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Repositories
{
	public class AccountRepository
		: Database.RepositoryBase
	{
		public void Save(Account account)
		{
			var old = DB.Table<Account>().Where(x => x.GUID == account.GUID).FirstOrDefaultAsync().Result;

			// The stored SubscriptionFormStatus overrides the incoming one, so Save never changes
			// that status for an existing account.
			if(old != null)
			{
				account.SubscriptionFormStatus = old.SubscriptionFormStatus;
			}

			DB.InsertOrReplaceAsync(account).Wait();
		}

		public Account Get(Guid accountGUID)
		{
			var result = DB.Table<Account>().Where(x => x.GUID == accountGUID).FirstOrDefaultAsync().Result;
			return result;
		}
	}
}
