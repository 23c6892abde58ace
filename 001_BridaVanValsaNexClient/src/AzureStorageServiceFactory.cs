/*
 * Resolves the platform's IAzureStorageService through the Xamarin.Forms DependencyService on
 * every call.
 */
using Xamarin.Forms;

namespace BridaVan.ValsaNex.Client
{
    public static class AzureStorageServiceFactory
    {
        public static IAzureStorageService Get()
        {
            return DependencyService.Get<IAzureStorageService>();
        }
    }
}
