using Xamarin.Forms;

using Plugin.Media;

namespace BridaVan.ValsaNex.Client.Pages.ImageCropPages
{
    /// <summary>
    /// Holds the source bytes and the cropped result, and hands the result to the parent page when
    /// this page goes away.
    /// </summary>
    public class ImageCropPage : ContentPage
    {
        public byte[] Image;
        public byte[] CroppedImage;
        public ICropParentPage _cropParentPage;

        public ImageCropPage()
        {
        }

        public ImageCropPage(byte[] imageAsByte, ICropParentPage cropParentPage)
        {
            NavigationPage.SetHasNavigationBar(this, false);

            BackgroundColor = Color.Black;

            Image = imageAsByte;
            _cropParentPage = cropParentPage;
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The parent hears back only when a cropped image was set; leaving without one reports
            // nothing.
            if (CroppedImage != null)
            {
                _cropParentPage.OnImageCropped(CroppedImage);
            }
        }
    }
}
