namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents an interface used to complete MobileAds operations for external clients.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initialize the MobileAds Unity Plugin.
        /// </summary>
        void Initialize(string appId);

        /// <summary>
        /// Set the application volume.
        /// </summary>
        void SetApplicationVolume(float volume);

        /// <summary>
        /// Set the muted application state.
        /// </summary>
        void SetApplicationMuted(bool muted);
    }
}
