using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Defines a custom native template client.
    /// 
    /// This interface is implemented by Android and iOS CustomNativeTemplate clients.
    /// </summary>
    public interface ICustomNativeTemplateClient {

        /// <summary>
        /// Returns the template identifier.
        /// </summary>
        /// <returns>The template identifier.</returns>
        string GetTemplateId();
        
        /// <summary>
        /// Returns the image for the specified asset key.
        /// </summary>
        /// <returns>The image byte array.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Converts the client's list of available assets to the platform-agnostic list.
        /// </summary>
        /// <returns>The list of available assets for the ad.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the text for the specified asset key.
        /// </summary>
        /// <param name="key">The asset key for which the text will be returned.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click on the asset view.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records the impression.
        /// </summary>
        void RecordImpression();
    }
}
