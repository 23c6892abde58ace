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
				// Lazy creation is not locked, so two threads at first access could each open the
				// connection; the field is set only once its tables exist.
				if(_dbInstance == null)
				{
					// The file path comes from the platform IFileHelper registered with
					// DependencyService.
					var db = new SQLiteAsyncConnection (DependencyService.Get<IFileHelper> ().GetLocalFilePath (Settings.DBName), true);

					// Each table is created before the connection is returned, so callers never
					// see a missing table.
					db.CreateTableAsync<Account>().Wait();
					db.CreateTableAsync<SquareMerchant>().Wait();
					db.CreateTableAsync<LoginUser>().Wait();
					db.CreateTableAsync<Appointment>().Wait();
					db.CreateTableAsync<Customer>().Wait();
					db.CreateTableAsync<LastModifiedDate>().Wait();
					db.CreateTableAsync<PendingSyncItem>().Wait();
					db.CreateTableAsync<SquareRefund>().Wait();
					db.CreateTableAsync<SquareTender>().Wait();
					db.CreateTableAsync<SquareLocation>().Wait();
					_dbInstance = db;
				}

				return _dbInstance;
			}
		}
			
	}
}
