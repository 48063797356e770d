/*
 * Declares banner operations: create a view for an ad unit, size and screen position, then load,
 * show, hide or destroy it.
 */
namespace GoogleMobileAds.Common
{
    using Api;
    using UnityEngine;

    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
