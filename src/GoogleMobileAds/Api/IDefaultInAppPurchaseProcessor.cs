/*
 * Contract that supplies an Android public key, checks a SKU and receives completed purchases.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        string AndroidPublicKey { get; }
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
    }
}
