/*
 * Carries a response error's title, message and type for Response.
 */
using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Server
{
	public class Error
	{
		public string Title { get; set; }

		public string Message { get; set; }

		public ErrorType Type { get; set; }

	}
}
