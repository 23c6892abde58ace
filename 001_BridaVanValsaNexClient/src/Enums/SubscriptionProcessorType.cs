/*
 * Subscription processors with implicit values: NotSet 0, then Google 1, IOS 2.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum SubscriptionProcessorType
    {
        NotSet = 0,
        Google,
        IOS,
    }
}
