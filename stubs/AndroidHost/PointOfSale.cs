// Stand-in for the Square Point of Sale app and its SDK glue (SquarePointOfSaleService and MainActivity.OnActivityResult):
// takes the charge, records it with the Square stand-in in ValsaNexServer, and hands the result to App.SquareResult.
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client;
using BridaVan.ValsaNex.Client.Authentication;
using BridaVan.ValsaNex.Client.SquarePointOfSale;

namespace AndroidHost
{
    public class PointOfSale : ISquarePointOfSaleService
    {
        /// <summary>
        /// Base address of ValsaNexServer, e.g. http://127.0.0.1:5000.
        /// </summary>
        public static string ServerUrl { get; set; }

        /// <summary>
        /// When set, the next charge is not taken and the app answers with this error code
        /// (e.g. "TRANSACTION_CANCELED"); cleared once used.
        /// </summary>
        public static string NextErrorCode { get; set; }

        public bool Launch(SquareTransactionRequest request)
        {
            var errorCode = NextErrorCode;
            NextErrorCode = null;
            // The app on the phone is signed in to the same merchant as the client.
            var merchantId = new AuthenticationService().User.Credentials.Square?.MerchantId;
            Task.Run(() =>
            {
                var response = errorCode != null
                    ? new SquareTransactionResponse { status = "error", error_code = errorCode }
                    : Charge(request, merchantId);
                response.state = request.state;
                Device.BeginInvokeOnMainThread(() => App.SquareResult(response));
            });
            return true;
        }

        static SquareTransactionResponse Charge(SquareTransactionRequest request, string merchantId)
        {
            var body = JsonConvert.SerializeObject(new
            {
                merchant_id = merchantId,
                location_id = request.location_id,
                amount = request.amount_money.amount,
                currency_code = request.amount_money.currency_code,
                customer_id = request.customer_id,
                note = request.notes
            });
            using (var client = new HttpClient())
            {
                var result = client.PostAsync(ServerUrl + "/square/charges", new StringContent(body, Encoding.UTF8, "application/json")).Result;
                var reply = JObject.Parse(result.Content.ReadAsStringAsync().Result);
                if (!result.IsSuccessStatusCode)
                    return new SquareTransactionResponse { status = "error", error_code = (string)reply["error_code"] };
                return new SquareTransactionResponse { status = "ok", transaction_id = (string)reply["transaction_id"], client_transaction_id = (string)reply["client_transaction_id"] };
            }
        }
    }
}
