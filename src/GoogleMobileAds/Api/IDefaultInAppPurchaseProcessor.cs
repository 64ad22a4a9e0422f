/*
 * Handles completed purchase results, checks a SKU for validity, and exposes an Android public
 * key.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        // Methods
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);

        // Properties
        string AndroidPublicKey { get; }
    }
}
