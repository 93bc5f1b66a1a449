using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Banner operations a platform client provides: create a view for an ad unit, size and screen
    /// position, then load a request, show, hide or destroy it.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(String adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
