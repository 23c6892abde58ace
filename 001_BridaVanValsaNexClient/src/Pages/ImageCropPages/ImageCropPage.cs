/*
 * Shows an image from a byte array on a black page with Cancel and Use buttons and reports the
 * chosen bytes to an ICropParentPage. The result is not passed back from the button handler: Use
 * stores the bytes in CroppedImage, the page pops, and OnDisappearing passes them to the parent.
 * Cancel leaves CroppedImage null, so the parent is not called.
 */
using System;
using System.IO;

using Xamarin.Forms;

using Plugin.Media;

namespace BridaVan.ValsaNex.Client.Pages.ImageCropPages
{
    public class ImageCropPage : ContentPage
    {
        public byte[] Image;
        /// <summary>
        /// Stays null until Use is pressed; a non-null value is what makes OnDisappearing call the
        /// parent.
        /// </summary>
        public byte[] CroppedImage;
        public ICropParentPage _cropParentPage;

        /// <summary>
        /// Builds no content and sets no parent page.
        /// </summary>
        public ImageCropPage()
        {
        }

        public ImageCropPage(byte[] imageAsByte, ICropParentPage cropParentPage)
        {
            NavigationPage.SetHasNavigationBar(this, false);

            BackgroundColor = Color.Black;

            Image = imageAsByte;
            _cropParentPage = cropParentPage;

            // No crop tool: the picture is shown whole, and Use hands it back as it is.
            var picture = new Xamarin.Forms.Image
            {
                Source = ImageSource.FromStream(() => new MemoryStream(Image)),
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var cancelButton = new Button { Text = "Cancel", HorizontalOptions = LayoutOptions.FillAndExpand };
            cancelButton.Clicked += CancelButton_Clicked;

            var useButton = new Button { Text = "Use", HorizontalOptions = LayoutOptions.FillAndExpand };
            useButton.Clicked += UseButton_Clicked;

            Content = new StackLayout
            {
                Padding = new Thickness(10),
                Children =
                {
                    picture,
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children = { cancelButton, useButton }
                    }
                }
            };
        }

        // CustomerPage pushes this page with PushModalAsync, so both buttons pop the modal stack.
        async void UseButton_Clicked(object sender, EventArgs e)
        {
            // Points at the same array as Image; no bytes are copied.
            CroppedImage = Image;
            await Navigation.PopModalAsync(true);
        }

        async void CancelButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync(true);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (CroppedImage != null)
            {
                _cropParentPage.OnImageCropped(CroppedImage);
            }
        }
    }
}
