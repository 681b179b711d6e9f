namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum used to specify the ad type served by an <see cref="AdLoader"/>.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the sole member, it is also the default value, 0.
        /// </summary>
        CustomTemplate,
    };
}
