namespace GoogleMobileAds.Api
{
    // IInAppPurchaseHandler is a  In-App Billing V3 Handler definition for Interstitial Ad.
    public interface IInAppPurchaseHandler
    {
        // Called when the purchasing is finished. You can use result object to manage the purchase.
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        // Return true if provided sku. Simplest implementation 
        // First get the In-App Purchase product list returned from store, if provided sku exists in 
        // product list (`return list.Contains(sku);`) then return true, else return false.
        bool IsValidPurchase(string sku);

        // Android Public key which you can find in Google Play console (https://play.google.com/apps/publish/).
        string AndroidPublicKey { get; }
    }
}
