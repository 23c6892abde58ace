/*
 * SQLite row naming an item by GUID together with its type and method; the constructor stamps
 * UtcDate with the current UTC time.
 */
using BridaVan.ValsaNex.Client.Enums;
using SQLite;
using System;

namespace BridaVan.ValsaNex.Client.Models
{
    public class PendingSyncItem
    {
        [PrimaryKey]
        public Guid GUID { get; set; }
        public PendingSyncItemType Type { get; set; }
        public PendingSyncItemMethod Method { get; set; }
        public DateTime UtcDate { get; set; }

        public PendingSyncItem()
        {
            UtcDate = DateTime.UtcNow;
        }
    }
}
