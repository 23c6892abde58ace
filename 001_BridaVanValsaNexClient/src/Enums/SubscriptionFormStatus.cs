/*
 * Subscription form states; NotSubscribed is an alias of NotSet, so the zero default means both.
 */
namespace BridaVan.ValsaNex.Client.Enums
{
    public enum SubscriptionFormStatus
    {
        NotSet = 0,
        Active,
        Expired,
        Submitted,
        FailedSubscriptionValidation,
        NotSubscribed = NotSet,
    }
}
