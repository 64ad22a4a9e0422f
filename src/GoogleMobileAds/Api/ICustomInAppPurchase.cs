/*
 * A purchase, identified by product id, that records how it was resolved.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        // Properties
        string ProductId { get; }

        // Methods
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
