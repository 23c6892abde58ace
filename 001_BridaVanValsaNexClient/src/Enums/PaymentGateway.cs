/*
 * Payment gateways with fixed values: NotSet 0, Square 1 and PayPal 2.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum PaymentGateway
    {
        NotSet = 0,

        Square = 1,
        PayPal = 2,
    }
}
