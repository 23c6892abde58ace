/*
 * Contract whose OnImageCropped method receives the image bytes as a byte array.
 */
using FFImageLoading.Forms;

namespace BridaVan.ValsaNex.Client.Pages.ImageCropPages
{
    public interface ICropParentPage
    {
        void OnImageCropped(byte[] imageBytes);
    }
}
