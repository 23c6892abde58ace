using Android.App;
using Android.Content;
using Com.Squareup.Sdk.Pos;
using Java.Util.Concurrent;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Droid;
using BridaVan.ValsaNex.Client.SquarePointOfSale;

[assembly: Dependency(typeof(SquarePointOfSaleService))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Hands a checkout to the Square Point of Sale app through Square's Point of Sale SDK.
    /// MainActivity passes the app's answer to OnActivityResult, which hands it to App.SquareResult.
    /// </summary>
    public class SquarePointOfSaleService : ISquarePointOfSaleService
    {
        /// <summary>
        /// At most 0xFFFF: FormsAppCompatActivity is a FragmentActivity, which takes only 16-bit
        /// request codes.
        /// </summary>
        public const int ChargeRequestCode = 0x5150;

        public bool Launch(SquareTransactionRequest squareTransactionRequest)
        {
            var activity = (Activity)Forms.Context;
            var client = PosSdk.CreateClient(activity, squareTransactionRequest.client_id);
            if (!client.IsPointOfSaleInstalled)
            {
                client.OpenPointOfSalePlayStoreListing();
                return false;
            }

            // The request's tender types as the SDK names them; gift cards are taken as cards.
            var builder = new ChargeRequest.Builder(squareTransactionRequest.amount_money.amount, CurrencyCode.ValueOf(squareTransactionRequest.amount_money.currency_code))
                .EnforceBusinessLocation(squareTransactionRequest.location_id)
                .RequestMetadata(squareTransactionRequest.state)
                .RestrictTendersTo(ChargeRequest.TenderType.Card, ChargeRequest.TenderType.Cash, ChargeRequest.TenderType.Other, ChargeRequest.TenderType.CardOnFile)
                .AutoReturn(PosApi.AutoReturnTimeoutMinMillis, TimeUnit.Milliseconds);
            if (!string.IsNullOrEmpty(squareTransactionRequest.notes))
            {
                builder.Note(squareTransactionRequest.notes);
            }
            if (!string.IsNullOrEmpty(squareTransactionRequest.customer_id))
            {
                builder.CustomerId(squareTransactionRequest.customer_id);
            }

            try
            {
                activity.StartActivityForResult(client.CreateChargeIntent(builder.Build()), ChargeRequestCode);
                return true;
            }
            catch (ActivityNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the Point of Sale app's answer into the response the shared app reads: status "ok"
        /// or "error", and the SDK's error code name (e.g. TRANSACTION_CANCELED).
        /// </summary>
        public static void OnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data)
        {
            var client = PosSdk.CreateClient(activity, Settings.SquarePointOfSaleClientId);
            var response = new SquareTransactionResponse();
            if (data == null)
            {
                // The Point of Sale app ended without an answer.
                response.status = "error";
                response.error_code = "NO_RESULT";
            }
            else if (resultCode == Result.Ok)
            {
                var success = client.ParseChargeSuccess(data);
                response.status = "ok";
                response.transaction_id = success.ServerTransactionId;
                response.client_transaction_id = success.ClientTransactionId;
                response.state = success.RequestMetadata;
            }
            else
            {
                var error = client.ParseChargeError(data);
                response.status = "error";
                response.error_code = error.Code.Name();
                response.state = error.RequestMetadata;
            }
            App.SquareResult(response);
        }
    }
}
