namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad format id to use with AdLoaders.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Specify a native ad for your own in-house layout.
        /// </summary>
        CustomTemplate
    }
}
