// Stand-in for the Plugin.InAppBilling package (Plugin.InAppBilling): only the members this app calls.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
    /// <summary>
    /// Google Play billing, which can't be had here: it answers unpaid. It knows no products and
    /// every purchase is cancelled (null), unless a test registered them with SetProduct/SetPurchase.
    /// </summary>
    public static class CrossInAppBilling
    {
        static readonly List<InAppBillingProduct> Products = new List<InAppBillingProduct>();
        static InAppBillingPurchase _purchase;

        public static IInAppBilling Current { get; } = new InAppBillingImplementation();

        /// <summary>Test only: the store offers this product.</summary>
        public static void SetProduct(InAppBillingProduct product)
        {
            lock (Products)
            {
                Products.RemoveAll(p => p.ProductId == product.ProductId);
                Products.Add(product);
            }
        }

        /// <summary>Test only: the user completes the purchase of purchase.ProductId with this result.</summary>
        public static void SetPurchase(InAppBillingPurchase purchase)
        {
            _purchase = purchase;
        }

        /// <summary>Test only: back to no products and no purchase.</summary>
        public static void Reset()
        {
            lock (Products)
                Products.Clear();
            _purchase = null;
        }

        class InAppBillingImplementation : IInAppBilling
        {
            public bool InTestingMode { get; set; }

            public Task<bool> ConnectAsync() => Task.FromResult(true);

            public Task DisconnectAsync() => Task.FromResult(true);

            public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
            {
                lock (Products)
                    return Task.FromResult<IEnumerable<InAppBillingProduct>>(
                        Products.Where(p => productIds.Contains(p.ProductId)).ToList());
            }

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string verifyPurchase)
            {
                var purchase = _purchase;
                return Task.FromResult(purchase != null && purchase.ProductId == productId ? purchase : null);
            }
        }
    }
}
