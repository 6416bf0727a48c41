using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common {
    /// <summary>
    /// Defines the client interface implemented by all the AdLoader platforms.
    /// </summary>
    /// <remarks>
    /// This interface is implemented by Android and iOS AdLoader clients.
    /// </remarks>
    public interface IAdLoaderClient {

        /// <summary>
        /// Invoked when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Invoked when a custom native template ad has loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;


        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

    }
}
