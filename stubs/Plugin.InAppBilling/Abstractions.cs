// Stand-in for the Plugin.InAppBilling package (Plugin.InAppBilling.Abstractions): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.InAppBilling.Abstractions
{
    public interface IInAppBilling
    {
        bool InTestingMode { get; set; }
        Task<bool> ConnectAsync();
        Task DisconnectAsync();
        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string verifyPurchase);
    }

    public enum ItemType { InAppPurchase, Subscription }

    public class InAppBillingProduct
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string ProductId { get; set; }
        public string LocalizedPrice { get; set; }
        public long MicrosPrice { get; set; }
        public string CurrencyCode { get; set; }
    }

    /// <summary>
    /// Only two states here, while the package's PurchaseState also has others, such as Refunded,
    /// Failed and Restored.
    /// </summary>
    public enum PurchaseState { Purchased, Canceled }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public DateTime TransactionDateUtc { get; set; }
        public PurchaseState State { get; set; }
    }
}
