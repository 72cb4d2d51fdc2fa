// A plain stand-in for the Google Mobile Ads plug-in: the three types that
// src/GoogleMobileAds/Common/IAdLoaderClient.cs names, empty, since nothing calls them.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request for an ad.
    /// </summary>
    public class AdRequest
    {
    }

    /// <summary>
    /// Why an ad failed to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A custom native ad that loaded.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
