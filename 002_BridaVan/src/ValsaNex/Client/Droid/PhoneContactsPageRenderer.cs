/*
 * Replaces the empty contacts page with Android's own contact picker and hands the chosen contact
 * back to that page. The renderer parks the page in ContactPickerActivity's static Page field and
 * starts that activity, which Android builds from the intent alone. The activity asks for the
 * contacts permission when needed, opens the picker, reads the picked contact's data rows and
 * photo, and calls Done, which answers the parked page and closes the activity. A refused
 * permission, a cancelled pick and a result without data all end in OnCancel.
 */
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using BridaVan.ValsaNex.Client.Droid;
using BridaVan.ValsaNex.Client.Models;
using BridaVan.ValsaNex.Client.Pages.CustomerPages.Phone;

[assembly: ExportRenderer(typeof(PhoneContactsPage), typeof(PhoneContactsPageRenderer))]
namespace BridaVan.ValsaNex.Client.Droid
{
    /// <summary>
    /// The phone's own contact picker stands in for the empty PhoneContactsPage: the picked contact
    /// goes back through OnContactSelected, a cancel through OnCancel, and the page pops itself.
    /// </summary>
    public class PhoneContactsPageRenderer : PageRenderer
    {
        public PhoneContactsPageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);
            // The pattern test also skips a null NewElement, which arrives when the renderer is
            // detached, so only a new PhoneContactsPage opens the picker.
            if (e.NewElement is PhoneContactsPage page)
            {
                ContactPickerActivity.Page = page;
                Context.StartActivity(new Intent(Context, typeof(ContactPickerActivity)));
            }
        }
    }

    /// <summary>
    /// Asks for the contacts permission, opens the picker and reads the picked contact's name,
    /// first phone number, first e-mail address and photo.
    /// </summary>
    [Activity(Theme = "@android:style/Theme.Translucent.NoTitleBar")]
    public class ContactPickerActivity : Activity
    {
        const int PickContactRequestCode = 1;

        internal static PhoneContactsPage Page;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // From Android 6 the contacts permission is granted at run time; when it is missing,
            // the answer arrives later in OnRequestPermissionsResult, and the picker opens only
            // from there.
            if (CheckSelfPermission(Manifest.Permission.ReadContacts) == Permission.Granted)
            {
                Pick();
            }
            else
            {
                RequestPermissions(new[] { Manifest.Permission.ReadContacts }, PickContactRequestCode);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Android reports an interrupted permission request with empty arrays, so the length
            // test sends that case to the cancel path along with a refusal.
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                Pick();
            }
            else
            {
                Done(null, null);
            }
        }

        void Pick()
        {
            StartActivityForResult(new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri), PickContactRequestCode);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok && data?.Data != null)
            {
                // The last segment of the returned contact URI is used as the contact id for the
                // data-row query, while the whole URI is used for the photo lookup.
                Done(ReadContact(data.Data.LastPathSegment), ReadPhoto(data.Data));
            }
            else
            {
                Done(null, null);
            }
        }

        void Done(Customer customer, byte[] photo)
        {
            var page = Page;
            // The static slot is emptied before the page is answered, so it is already clear when
            // the page's callback runs.
            Page = null;
            // Any non-null Customer counts as a pick, even one whose fields all stayed null
            // because the contact had no matching rows.
            if (customer == null)
            {
                page.OnCancel();
            }
            else
            {
                page.OnContactSelected(customer, photo);
            }
            Finish();
        }

        /// <summary>
        /// The contact's data rows: data2/data3 are the given and family name of the name row,
        /// data1 the number or address of a phone or e-mail row.
        /// </summary>
        Customer ReadContact(string contactId)
        {
            var customer = new Customer();
            var columns = new[] { ContactsContract.Data.InterfaceConsts.Mimetype, "data1", "data2", "data3" };
            // Filtering on ContactId with the id as an argument puts all of that contact's data
            // rows, of every kind, in one cursor.
            using (var cursor = ContentResolver.Query(ContactsContract.Data.ContentUri, columns, ContactsContract.Data.InterfaceConsts.ContactId + " = ?", new[] { contactId }, null))
            {
                while (cursor.MoveToNext())
                {
                    switch (cursor.GetString(0))
                    {
                        case ContactsContract.CommonDataKinds.StructuredName.ContentItemType:
                            // A later name row overwrites an earlier one, so the last name row
                            // read wins.
                            customer.FirstName = cursor.GetString(2);
                            customer.LastName = cursor.GetString(3);
                            break;
                        case ContactsContract.CommonDataKinds.Phone.ContentItemType:
                            // The ?? keeps the first number seen: rows "555-0100" then "555-0199"
                            // leave Phone as "555-0100"; Email below works the same way.
                            customer.Phone = customer.Phone ?? cursor.GetString(1);
                            break;
                        case ContactsContract.CommonDataKinds.Email.ContentItemType:
                            customer.Email = customer.Email ?? cursor.GetString(1);
                            break;
                    }
                }
            }
            return customer;
        }

        byte[] ReadPhoto(Android.Net.Uri contactUri)
        {
            using (var stream = ContactsContract.Contacts.OpenContactPhotoInputStream(ContentResolver, contactUri))
            {
                // Android gives null when the contact has no photo, and Done then passes the
                // contact with a null photo.
                if (stream == null)
                {
                    return null;
                }
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }
    }
}
