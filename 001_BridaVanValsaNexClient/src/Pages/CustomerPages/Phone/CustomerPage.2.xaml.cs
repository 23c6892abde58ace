using System;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using BridaVan.ValsaNex.Client.Managers;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.SalesPage.Phone;
using BridaVan.ValsaNex.Client.Resources;
using BridaVan.ValsaNex.Client.Views.Phone;
using Plugin.Messaging;
using Plugin.Connectivity;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomerPage : ContentPage, Pages.ImageCropPages.ICropParentPage
    {
        public CustomerPage()
        {
            InitializeComponent();

            NavigationView.TappableImage.Name = "Click to change customer's image";
        }

        private async void UpdateButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new EditCustomerPage(ViewModel.GetCustomer()), true);
        }

        /// <summary>
        /// Tapping the photo leads to the crop page; the upload happens later, so connectivity is
        /// checked here before the user picks anything.
        /// </summary>
        async void ChangeImageButton_Clicked(object sender, EventArgs e)
        {
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                await DisplayAlert(Settings.AppName, "Can't change picture right now. Please check your internet connection.", "Ok");
                return;
            }
            try
            {
                string action = await DisplayActionSheet("Picture", "Cancel", null, "Camera", "Photo Library");

                // Only "Camera" selects the camera; any other answer, including a dismissed sheet,
                // falls through to the gallery.
                if (action == "Cancel")
                    return;
                bool useCamera = false;
                if (action == "Camera")
                    useCamera = true;
                var file = await GetPicture(useCamera);
                if (file == null)
                    return;
                // The picked photo is copied into a byte array so the crop page gets its own copy
                // of the image data.
                MemoryStream ms = new MemoryStream();
                await file.GetStream().CopyToAsync(ms);
                byte[] imageBytes = ms.ToArray();
                ms.Dispose();
                await Navigation.PushAsync(new Pages.ImageCropPages.ImageCropPage(imageBytes, this), true);
            }
            catch (Exception)
            {
                await DisplayAlert(Settings.AppName, "Can't change picture right now. Please try again later", "Ok");
            }
        }

        /// <summary>
        /// Returns null when the camera is requested but unavailable or when the user cancels, and
        /// callers stop on null.
        /// </summary>
        private async Task<MediaFile> GetPicture(bool useCamera = false)
        {
            // Initialize must finish before the availability flags are read.
            await CrossMedia.Current.Initialize();
            if (useCamera && (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported))
            {
                await DisplayAlert("No Camera", ":( No camera available.", "OK");
                return null;
            }
            if (!useCamera)
            {
                var pickedPicture = await CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions
                {
                    PhotoSize = PhotoSize.Medium
                });
                return pickedPicture;
            }
            // Each capture is saved under the same directory and file name.
            return await CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
            {
                PhotoSize = PhotoSize.Medium,
                Directory = "Sample",
                Name = "test.jpg"
            });
        }

        /// <summary>
        /// Called once the crop finishes; connectivity is checked again because time may have
        /// passed on the crop page.
        /// </summary>
        async void UploadImageToAzure(byte[] imageBytes)
        {
            if (!Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                await DisplayAlert(Settings.AppName, "Can't change picture right now. Please check your internet connection.", "Ok");
                return;
            }
            // IsBusy stays set until OnImageUploadedToAzure runs or the upload throws.
            IsBusy = true;
            try
            {
                var storageService = DependencyService.Get<IAzureStorageService>(DependencyFetchTarget.GlobalInstance);
                // The image is stored under the customer's GUID, so a new upload replaces the same
                // key.
                await storageService.UploadImage(new MemoryStream(imageBytes), ViewModel.CustomerGUID);
                OnImageUploadedToAzure();
            }
            catch (Exception)
            {
                IsBusy = false;
                await DisplayAlert(Settings.AppName, Settings.InternalServerError, "Ok");
            }
        }

        public void OnImageUploadedToAzure()
        {
            IsBusy = false;
        }

        private async void OrderButton_Clicked(object sender, EventArgs e)
        {
            // An empty email or the "@@@@@@" placeholder address means there is nowhere to send an
            // invoice, so the page never opens.
            if (ViewModel.Customer.CustomerEmail == "" || ViewModel.Customer.CustomerEmail == ("@@@@@@" + Settings.EmailSuffix))
                return;
            InternalDatabase db = InternalDatabase.GetDatabase();
            // When the sales email setting is missing, emails count as enabled; only the value "0"
            // blocks the invoice page.
            CompanySetting emailSetting = await db.CompanySettings.FirstOrDefaultAsync(cs => cs.PropertyName == CompanySetting.SalesEmailsEnabled).ConfigureAwait(false);
            if (emailSetting == null || emailSetting.Value != "0")
            {
                await Navigation.PushAsync(new SalesPage.Phone.InvoicePage(ViewModel.Customer), true);
            }
        }

        async void CallClientButton_Clicked(object sender, EventArgs e)
        {

            InternalDatabase db = InternalDatabase.GetDatabase();
            IEnumerable<CompanySetting> settings = await db.CompanySettings.ToListAsync().ConfigureAwait(false);
            CompanySetting callClientSetting = settings.Where(cs => cs.PropertyName == CompanySetting.CallClient).FirstOrDefault();
            bool canCallClient = callClientSetting != null && callClientSetting.Value == CompanySetting.CallClient_Enabled && !string.IsNullOrEmpty(ViewModel.Customer.CustomerMobilePhone);
            // A stored ContactInfo row allows the call even when the company setting disables
            // calling or no mobile number is present.
            ContactInfo info = App.Connection == null ? null : await App.Connection.Table<ContactInfo>().FirstOrDefaultAsync(i => i.CustomerId == ViewModel.Customer.ID);
            if (info != null || canCallClient)
                ViewModel.CallPhone();
        }

        void SalesHistoryButton_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new SalesHistoryPage(ViewModel.Customer.ID), true);
        }

        async void TextClientButton_Clicked(object sender, EventArgs e)
        {
            // Texting needs a stored ContactInfo row for this customer, with no company setting
            // check.
            ContactInfo info = await App.Connection.Table<ContactInfo>().Where(i => i.CustomerId == ViewModel.Customer.ID).FirstOrDefaultAsync();
            if (info != null)
                ViewModel.TextPhone();
        }

        void AppointmentButton_Clicked(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ClientAppointmentsPage(ViewModel.Customer.ID), true);
        }

        /// <summary>
        /// The Pressed and Released pairs dim a button to half opacity while it is held as touch
        /// feedback.
        /// </summary>
        void CallButton_Pressed(object sender, EventArgs e)
        {
            CallButton.Opacity = 0.5;
        }

        void CallButton_Released(object sender, EventArgs e)
        {
            CallButton.Opacity = 1;
        }

        void TextMessageButton_Pressed(object sender, EventArgs e)
        {
            TextMessageButton.Opacity = 0.5;
        }

        void TextMessageButton_Released(object sender, EventArgs e)
        {
            TextMessageButton.Opacity = 1;
        }

        void SalesHistoryButton_Pressed(object sender, EventArgs e)
        {
            SalesHistoryButton.Opacity = 0.5;
        }

        void SalesHistoryButton_Released(object sender, EventArgs e)
        {
            SalesHistoryButton.Opacity = 1;
        }

        void CheckoutButton_Pressed(object sender, EventArgs e)
        {
            CheckoutButton.Opacity = 0.5;
        }

        void CheckoutButton_Released(object sender, EventArgs e)
        {
            CheckoutButton.Opacity = 1;
        }

        void AppointmentsButton_Pressed(object sender, EventArgs e)
        {
            AppointmentsButton.Opacity = 0.5;
        }

        void AppointmentsButton_Released(object sender, EventArgs e)
        {
            AppointmentsButton.Opacity = 1;
        }
    }
}
