/*
 * Internal contract over a custom native template: it lists asset names, reads text or image bytes
 * by key, and records clicks and impressions.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    internal interface ICustomNativeTemplateClient
    {
        // Methods
        List<string> GetAvailableAssetNames();

        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
