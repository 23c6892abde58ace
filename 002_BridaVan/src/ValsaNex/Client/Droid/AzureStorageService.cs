using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Xamarin.Forms;
using BridaVan.ValsaNex.Client.Droid;

[assembly: Dependency(typeof(AzureStorageService))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// Uploads customer photos to Azure Blob storage: container Settings.AzureStorageContainerName,
    /// blob named by the customer's GUID, read back through Settings.AzureBlobImageBaseUrl.
    /// Plain .NET, no Android API. Holds no state: DependencyService may hand out one shared
    /// instance, and the settings are read on every call.
    /// </summary>
    public class AzureStorageService : IAzureStorageService
    {
        public async Task UploadImage(Stream imageStream, Guid id)
        {
            var account = CloudStorageAccount.Parse(Settings.AzureStorageConnectionString);
            var container = account.CreateCloudBlobClient().GetContainerReference(Settings.AzureStorageContainerName);

            // The app reads the photos by plain address, with no key, so the blobs must be public.
            await container.CreateIfNotExistsAsync(BlobContainerPublicAccessType.Blob, null, null).ConfigureAwait(false);

            // Callers may wait on this task (CustomerController.SetPhoto), so nothing here resumes
            // on the calling thread.
            var blob = container.GetBlockBlobReference(id.ToString());
            await blob.UploadFromStreamAsync(imageStream).ConfigureAwait(false);
        }
    }
}
