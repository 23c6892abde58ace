/*
 * Refund states numbered from one; the zero default names no member.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum RefundStatus
    {
        NotSet = 1,
        PENDING = 2,
        APPROVED = 3,
        REJECTED = 4,
        FAILED = 5,
    }
}
