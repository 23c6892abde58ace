using System;

using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.Server;

namespace BridaVan.ValsaNex.Client.Controllers
{
    public class SquareCheckoutController : ControllerBase
    {
        public Customer GetCustomer(Guid customerGUID)
        {
            GetUser();
            return new SquareCheckoutRepository().GetCustomer(customerGUID);
        }

        public bool IsSquareAuthenticated()
        {
            return GetUser().Credentials.Square != null;
        }

        public SquareLocation GetDefaultLocation()
        {
            var user = GetUser();
            if (user.Credentials.Square == null)
            {
                throw new UnauthorizedSquareAccessException();
            }
            return new SquareCheckoutRepository().GetDefaultLocation(user.Credentials.Square.MerchantId);
        }

        public void SyncLocationsWithServer()
        {
            var user = GetUser();
            var repository = new SquareCheckoutRepository();
            foreach (var location in new SquareServer(user.Credentials).GetLocations())
            {
                repository.Save(location);
            }
        }

        public void OnCheckout(Customer customer, Appointment appointment, SquareLocation location, string amount, string saleNote)
        {
            GetUser();
            throw new NotImplementedException();
        }
    }
}
