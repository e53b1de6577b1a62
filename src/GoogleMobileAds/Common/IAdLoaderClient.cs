/*
 * Contract for a platform AdLoader: LoadAd takes a request, and the outcome arrives through either
 * the failure event or the custom native template loaded event.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // The interface for the platform specific AdLoader implementation.
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        
        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
