/*
 * Sync item kinds with implicit values: NotSet 0, then Appointment 1, Customer 2.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum PendingSyncItemType
    {
        NotSet = 0,
        Appointment,
        Customer,
    }
}
