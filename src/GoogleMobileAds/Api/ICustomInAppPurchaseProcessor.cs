/*
 * A single-method handler that takes an ICustomInAppPurchase to process.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor
    {
        // Methods
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
