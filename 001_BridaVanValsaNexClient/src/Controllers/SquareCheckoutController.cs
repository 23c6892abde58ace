/*
 * Prepares and starts a Square Point of Sale checkout. It reads the customer and the merchant's
 * default location from local storage and refreshes locations through SquareLocationController. It
 * then turns the amount, location, customer and note into a request handed to the platform's Point
 * of Sale service. Square-only calls throw UnauthorizedSquareAccessException without Square
 * credentials, and checkout failures surface as ModalException.
 */
using System;

using Xamarin.Forms;

using BridaVan.ValsaNex.Client.Enums;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Repositories;
using BridaVan.ValsaNex.Client.SquarePointOfSale;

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
            // This also runs the sign-in check, so it throws, rather than returning false, when
            // nobody is signed in.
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
            // SquareLocationController makes its own sign-in check, and its boolean result is
            // dropped here.
            new SquareLocationController().SyncLocationsWithServer();
        }

        public void OnCheckout(Customer customer, Appointment appointment, SquareLocation location, string amount, string saleNote)
        {
            GetUser();
            if (location == null)
            {
                throw new ModalException("Location is required");
            }
            var request = new SquareTransactionRequest();
            // The typed amount string is converted into an integer amount by the location's
            // currency.
            request.amount_money.amount = location.currency.ToInt(amount);
            request.amount_money.currency_code = location.currency.ToSquareCurrency();
            request.client_id = Settings.SquarePointOfSaleClientId;
            request.location_id = location.SquareId;
            // Customer and appointment may both be null; customer_id and state are then left null.
            request.customer_id = customer?.SquareId;
            request.notes = saleNote;
            // Handed back by the Point of Sale app in its result.
            request.state = (appointment?.GUID ?? customer?.GUID)?.ToString();
            if (!DependencyService.Get<ISquarePointOfSaleService>().Launch(request))
            {
                throw new ModalException("Square Point of Sale could not be opened.");
            }
        }
    }
}
