/*
 * Contract for a platform custom native template ad: it exposes its template id, image bytes and
 * texts looked up by asset name, and the list of asset names, and it reports clicks and
 * impressions back to the SDK.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        // Returns the custom native template id used for creating it.
        string GetTemplateId();

        // Returns the image resource of an asset given its key name.
        byte[] GetImageByteArray(string key);

        // Gets the set of available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the string resource associated with the key.
        string GetText(string key);

        // Performs a click on a image or text asset.
        void PerformClick(string assetName);

        // This method tells the Google Mobile Ads SDK that you have displayed the custom 
        // native template on your UI.
        void RecordImpression();
    }
}
