/*
 * Sync item methods with implicit values: NotSet 0, then Post 1, Put 2.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum PendingSyncItemMethod
    {
        NotSet = 0,
        Post,
        Put,
    }
}
