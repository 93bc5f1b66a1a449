using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interstitial operations a platform client provides: create for an ad unit, load a request,
    /// report whether it is loaded, show, destroy, and register an in-app purchase listener with an
    /// Android public key.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(String adUnitId);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        void SetInAppPurchaseParams(IInAppPurchaseListener listener, String androidPublicKey);
    }
}
