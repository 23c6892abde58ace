/*
 * Contract for an asynchronous upload of an image stream tagged with a Guid.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace BridaVan.ValsaNex.Client
{
    public interface IAzureStorageService
    {
        Task UploadImage(Stream imageStream, Guid id);
    }
}
