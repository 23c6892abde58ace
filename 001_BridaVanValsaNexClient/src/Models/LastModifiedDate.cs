/*
 * SQLite row that records, under a string key, a modification time tied to an account GUID.
 */
using System;

using Xamarin.Forms;

using SQLite;

using BridaVan.ValsaNex.Client.Enums;

namespace BridaVan.ValsaNex.Client.Models
{
    public class LastModifiedDate
    {
        [PrimaryKey]
        public string Id { get; set; }
        public DateTime Modified { get; set; }
        public Guid AccountGUID { get; set; }
    }
}
