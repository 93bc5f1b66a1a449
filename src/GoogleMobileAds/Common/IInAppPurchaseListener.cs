using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal hook a client calls to forward purchase results and ask whether a SKU is valid.
    /// </summary>
    interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);

        bool FireIsValidPurchase(String sku);
    }
}
