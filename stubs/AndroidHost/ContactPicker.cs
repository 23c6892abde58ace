// Stand-in for the phone's contact picker (the PhoneContactsPage renderer): when the page shows, it hands back the contact a test set, or cancels.
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;
using Xamarin.Forms;

namespace AndroidHost
{
    public static class ContactPicker
    {
        /// <summary>The contact the user picks next, with its photo; a null contact: the user cancels. Cleared once used.</summary>
        public static Customer NextContact { get; set; }
        public static byte[] NextContactPhoto { get; set; }

        internal static void Show(PhoneContactsPage page)
        {
            var contact = NextContact;
            var photo = NextContactPhoto;
            NextContact = null;
            NextContactPhoto = null;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (contact == null)
                    page.OnCancel();
                else
                    page.OnContactSelected(contact, photo);
            });
        }
    }
}
