using SQLite;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Database
{
	public class ValsaNexDB
	{
		private static SQLiteAsyncConnection _dbInstance;

		public static SQLiteAsyncConnection Database
		{
			get
			{
				// Lazy creation is not locked, so two threads at first access could each open a
				// connection.
				if(_dbInstance == null)
				{
					// The file path comes from the platform IFileHelper registered with
					// DependencyService.
					_dbInstance = new SQLiteAsyncConnection (DependencyService.Get<IFileHelper> ().GetLocalFilePath (Settings.DBName), true);

					// Each table is created before the connection is returned, so callers never
					// see a missing table.
					_dbInstance.CreateTableAsync<Account>().Wait();
					_dbInstance.CreateTableAsync<SquareMerchant>().Wait();
					_dbInstance.CreateTableAsync<LoginUser>().Wait();
					_dbInstance.CreateTableAsync<Appointment>().Wait();
					_dbInstance.CreateTableAsync<Customer>().Wait();
					_dbInstance.CreateTableAsync<LastModifiedDate>().Wait();
					_dbInstance.CreateTableAsync<PendingSyncItem>().Wait();
					_dbInstance.CreateTableAsync<SquareRefund>().Wait();
					_dbInstance.CreateTableAsync<SquareTender>().Wait();
					_dbInstance.CreateTableAsync<SquareLocation>().Wait();
				}

				return _dbInstance;
			}
		}
			
	}
}
