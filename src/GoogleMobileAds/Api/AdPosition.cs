namespace GoogleMobileAds.Api
{
    // Represents the ad positions supported for banner ads.
    public enum AdPosition
    {
        /// <summary>
        /// Implicit values 0 to 5 follow declaration order, so inserting a member shifts them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
