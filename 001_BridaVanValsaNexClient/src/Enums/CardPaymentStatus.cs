/*
 * Card payment states numbered from one; the zero default names no member.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum CardPaymentStatus
    {
        NotSet = 1,
        Authorized = 2,
        Captured = 3,
        Voided = 4,
        Failed = 5,
    }
}
