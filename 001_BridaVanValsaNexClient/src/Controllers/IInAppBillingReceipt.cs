/*
 * Contract with one method, Get, which takes nothing and returns a string.
 */
namespace BridaVan.ValsaNex.Client.Controllers
{
    public interface IInAppBillingReceipt
    {
        string Get();
    }
}
