/*
 * Broadcasts changes to customers, appointments and Square refunds through Xamarin.Forms
 * MessagingCenter. Each kind of change has its own string key and carries the changed object as
 * the payload.
 */
using Xamarin.Forms;

using BridaVan.ValsaNex.Client.Models;

namespace BridaVan.ValsaNex.Client.Messaging
{
    /// <summary>
    /// Sends on the caller's thread; subscribers listen with MessageDispatch as the sender type.
    /// </summary>
    public class MessageDispatch
    {
        /// <summary>
        /// A subscriber must use the same key and payload type, or the message is not delivered to
        /// it.
        /// </summary>
        public const string CustomerUpdatedMsgKey = "CustomerUpdated";
        public const string AppointmentUpdatedMsgKey = "AppointmentUpdated";
        public const string AppointmentCreatedMsgKey = "AppointmentCreated";
        public const string SquareRefundCreatedMsgKey = "SquareRefundCreated";

        public void OnCustomerUpdated(Customer customer)
        {
            MessagingCenter.Send<MessageDispatch, Customer>(this, CustomerUpdatedMsgKey, customer);
        }

        public void OnAppointmentUpdated(Appointment appointment)
        {
            MessagingCenter.Send<MessageDispatch, Appointment>(this, AppointmentUpdatedMsgKey, appointment);
        }

        public void OnAppointmentCreated(Appointment appointment)
        {
            MessagingCenter.Send<MessageDispatch, Appointment>(this, AppointmentCreatedMsgKey, appointment);
        }

        /// <summary>
        /// The payload is the refund request, not the SquareRefund the server returned.
        /// </summary>
        public void OnSquareRefundCreated(SquareIssueRefund squareIssueRefund)
        {
            MessagingCenter.Send<MessageDispatch, SquareIssueRefund>(this, SquareRefundCreatedMsgKey, squareIssueRefund);
        }
    }
}
