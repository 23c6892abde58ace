/*
 * Holds the customer returned after a submit; it is null unless the JSON supplies one.
 */
using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class SubmitCustomerResponse: Response
	{
		public Customer Customer { get; set; }

		public SubmitCustomerResponse()
		{
			Customer = null;
		}
	}
}
