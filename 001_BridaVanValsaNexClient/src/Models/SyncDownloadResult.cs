/*
 * Reports the outcome of a download sync: whether authorization failed, for the app or for Square,
 * and which kinds of data were downloaded.
 */
namespace BridaVan.ValsaNex.Client.Models
{
	public class SyncDownloadResult
	{
		public bool Unauthorized { get; set; }
		public bool UnauthorizedSquare { get; set; }
		public bool DidDownloadAppointments { get; set; }
		public bool DidDownloadCustomers { get; set; }
		public bool DidDownloadTransactions { get; set; }
	}
}
