namespace GoogleMobileAds.Api
{
    // Native ad template types that can be used with builders.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member, so it is also the default value.
        /// </summary>
        CustomTemplate
    }
}
