/*
 * Holds Square locations plus any Error; Locations starts empty, so it stays non-null when the
 * JSON omits it.
 */
using BridaVan.ValsaNex.Client.Models;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BridaVan.ValsaNex.Client.Server.Responses
{
	public class GetSquareLocationsResponse: Response
	{
		public List<SquareLocation> Locations { get; set; }

		public GetSquareLocationsResponse()
		{
			Locations = new List<SquareLocation> ();
		}
	}
}
