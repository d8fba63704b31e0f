namespace GoogleMobileAds.Api
{
    // represents an ad's targeting gender
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0 and therefore the default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
