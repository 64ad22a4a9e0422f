/*
 * A purchase result that exposes its product id and a FinishPurchase call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        // Properties
        string ProductId { get; }

        // Methods
        void FinishPurchase();
    }
}
