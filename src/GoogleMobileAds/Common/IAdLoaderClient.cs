using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The client side of an ad loader. LoadAd returns nothing, so the result arrives only through
    /// the two events below. Handlers should be attached before LoadAd is called.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Similar to IAdLoader.

        /// <summary>
        /// The AdLoader fails to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// The AdLoader loads a custom native template ad.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad.
        /// </summary>
        void LoadAd(AdRequest request);

        //NOTE RegisterNativeAppInstallAdView() and RegisterNativeContentAdView() are not
        //      implemented for AdLoader because consumers of this plugin don't know when a
        //      native ad is displayed on UGUI.
    }
}
