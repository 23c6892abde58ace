/*
 * Reads the merchant's Square locations from local storage and refreshes them from the server.
 */
using System.Collections.Generic;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SquareLocationController : ControllerBase
    {
        public List<SquareLocation> GetLocations()
        {
            var user = GetUser();
            // Without Square credentials there is no merchant id to filter by, so it throws.
            if (user.Credentials.Square == null)
            {
                throw new UnauthorizedSquareAccessException();
            }
            return new SquareLocationRepository().GetAll(user.Credentials.Square.MerchantId);
        }

        public bool SyncLocationsWithServer()
        {
            var user = GetUser();
            var locations = new SquareServer(user.Credentials).GetLocations();
            var repository = new SquareLocationRepository();
            // Each returned location is saved in turn; this loop deletes nothing.
            foreach (var location in locations)
            {
                repository.Save(location);
            }
            // True only when the server returned at least one location.
            return locations.Count > 0;
        }
    }
}
