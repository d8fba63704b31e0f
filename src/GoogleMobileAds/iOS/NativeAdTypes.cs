using GoogleMobileAds.Api;

namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Each flag opts the request into one ad kind. All are false by default.
    /// </summary>
    public struct NativeAdTypes
    {
        // Used to signify the request should include a custom template.
        public bool CustomTemplateAd;
        // Used to signify the request should include an app install ad.
        public bool AppInstallAd;
        // Used to signify the request should include a content ad.
        public bool ContentAd;
    }
}
