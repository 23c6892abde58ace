/*
 * Turns the error_code of a Square Point of Sale transaction response into a message to show the
 * user; the other fields are plain strings carried with it.
 */
namespace BridaVan.ValsaNex.Client.SquarePointOfSale
{
    public class SquareTransactionResponse
    {
        public string transaction_id { get; set; }
        public string client_transaction_id { get; set; }
        public string status { get; set; }
        public string error_code { get; set; }
        public string state { get; set; }

        /// <summary>
        /// Compares error_code with == against each known code in turn, which is an exact,
        /// case-sensitive match: "payment_canceled" matches only in lower case, while every other
        /// code is upper case. A null, empty or unlisted code falls through to the same generic
        /// text that "UNEXPECTED" returns, so the method never returns null.
        /// </summary>
        public string GetDisplayErrorMessage()
        {
            if (error_code == "CUSTOMER_MANAGEMENT_NOT_SUPPORTED")
            {
                return "Your merchant account is not set up to support customer management. Please see Square help.";
            }

            else if (error_code == "DISABLED")
            {
                return "The Point of Sale is not currently available.";
            }

            else if (error_code == "ERROR_INVALID_CUSTOMER_ID")
            {
                return "Invalid customer ID";
            }
            else if (error_code == "ILLEGAL_LOCATION_ID")
            {
                return "Invalid location selected.";
            }
            else if (error_code == "INVALID_REQUEST")
            {
                return "Please try again";
            }
            else if (error_code == "NO_NETWORK")
            {
                return "No Network";
            }
            else if (error_code == "NO_RESULT")
            {
                return "Square Point of Sale did not return a transaction result.";
            }
            else if (error_code == "TRANSACTION_ALREADY_IN_PROGRESS")
            {
                return "Another Square Point of Sale transaction is already in progress.";
            }
            else if (error_code == "TRANSACTION_CANCELED")
            {
                return "Transaction Canceled";
            }
            else if (error_code == "payment_canceled")
            {
                return "Payment Canceled";
            }
            else if (error_code == "UNEXPECTED")
            {
                return "An unexpected error occurred.";
            }
            else if (error_code == "UNSUPPORTED_API_VERSION")
            {
                // The only message built at run time: it inserts the app name from
                // Settings.AppName into the text.
                return "Make sure you are using the latest " + Settings.AppName + " and Square Point of Sale app.";
            }
            else if (error_code == "USER_NOT_ACTIVATED")
            {
                return "The Square account has not yet been activated for card processing.";
            }
            else if (error_code == "USER_NOT_LOGGED_IN")
            {
                return "Make sure you are logged into the Square Point of Sale app";
            }
            // Reached for null or unlisted codes; its text matches the UNEXPECTED branch, so keep
            // the two in step if either is reworded.
            return "An unexpected error occurred.";

        }
    }
}
