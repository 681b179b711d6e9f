namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// LoadAd returns nothing. Success or failure is reported only through these two events, so
    /// handlers must be attached to see the outcome.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Return when a native custom template ad is loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Return when the ad load fails.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Send a request to load an ad.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
