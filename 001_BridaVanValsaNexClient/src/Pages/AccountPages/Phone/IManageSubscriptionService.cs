/*
 * Contract with one parameterless void method, Show, and no return value.
 */
namespace BridaVan.ValsaNex.Client.Pages.AccountPages.Phone
{
    public interface IManageSubscriptionService
    {
        void Show();
    }
}
