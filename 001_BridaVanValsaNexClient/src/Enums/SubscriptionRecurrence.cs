/*
 * A single recurrence, Monthly, valued one; a zero default names no member.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum SubscriptionRecurrence
    {
        Monthly = 1,
    }
}
