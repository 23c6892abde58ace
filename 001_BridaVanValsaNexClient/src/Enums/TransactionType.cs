/*
 * Transaction kinds with implicit values: NotSet 0, Payment 1 and Refund 2.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum TransactionType
    {
        NotSet,
        Payment,
        Refund
    }
}
