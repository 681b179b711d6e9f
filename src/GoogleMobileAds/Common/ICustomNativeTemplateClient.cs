namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Wraps one loaded custom template ad. GetText, GetImageByteArray and PerformClick take asset
    /// names like those from GetAvailableAssetNames. Images come back as raw bytes.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template ID of the loaded custom native ad.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Returns the image asset with the given key.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of names of the available assets.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the string asset with the given key.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Programmatically clicks the view with the given asset name.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression with the backend ad server.
        /// </summary>
        void RecordImpression();
    }
}
