namespace GoogleMobileAds.Api
{
    // This interface provides In App billing ad result.
    public interface IInAppPurchaseResult
    {
        // Product id should be identical within the Store account and ad unit inventory.
        // This call must be called on main UI thread in android.
        void FinishPurchase();

        // returns unique product id
        string ProductId { get; }
    }
}
