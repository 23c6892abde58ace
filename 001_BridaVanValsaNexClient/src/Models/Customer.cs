/*
 * SQLite row for a customer of an account, with name, contacts, notes, a Square id and an optional
 * image, plus helpers for display.
 */
using System;

using Xamarin.Forms;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;


namespace BridaVan.ValsaNex.Client.Models
{
    public class Customer
    {
        private string _lastName;

        [PrimaryKey]
		public Guid GUID { get; set; }
		public Guid AccountGUID { get; set; }

		public string FirstName { get; set; }
		public string LastName
		{
			get
			{
				// A null last name is replaced by an empty string on read, so callers never get
				// null here.
				if(_lastName == null)
				{
					_lastName = string.Empty;
				}

				return _lastName;
			}

			set
			{
				_lastName = value;
			}
		}

		public string Phone { get; set; }
		public string Email { get; set; }

		public string Notes { get; set; }
        public bool IsActive { get; set; }
		public DateTime Modified { get; set; }
        public bool HasImage { get; set; }

		public string SquareId { get; set; }

        /// <summary>
        /// Starts with an empty GUID, so a GUID must be assigned before use because
        /// Appointment.SetCustomer rejects an empty one; Modified starts at the current UTC time.
        /// </summary>
        public Customer()
        {
            GUID = Guid.Empty;
            IsActive = true;
			Modified = DateTime.UtcNow;
        }

		/// <summary>
		/// Returns FirstName alone when LastName is empty; otherwise the two are joined with a
		/// single space.
		/// </summary>
		public string GetFullName()
		{
			string fullName = FirstName;

			if(!string.IsNullOrEmpty(LastName))
			{
				fullName += " " + LastName;
			}

			return fullName;
		}

		public string GetPictureUrl()
		{
			// Returns null when HasImage is false, so callers must handle a missing picture.
			if(HasImage)
			{
				// Modified is added as a query value, in ticks, so that a changed image gets a new URL
				// even within the same second.
				return Settings.AzureBlobImageBaseUrl + GUID + "?m=" + Modified.Ticks;
			}
			else
			{
				return null;
			}
		}

		#region Helpers
		internal string GetPhoneNumberDigits()
		{
			return new PhoneNumber().GetRawDigits(Phone);
		}
		#endregion
	}
}
