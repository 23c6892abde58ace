/*
 * Gives derived repositories the shared database connection, captured at construction.
 */
using SQLite;

namespace BridaVan.ValsaNex.Client.Database
{
	public class RepositoryBase
	{
		protected readonly SQLiteAsyncConnection DB;

		public RepositoryBase ()
		{
			DB =  ValsaNexDB.Database;
		}
	}
}
