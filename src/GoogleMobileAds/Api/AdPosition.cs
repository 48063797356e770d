namespace GoogleMobileAds.Api
{
    // Represents the position of the Google mobile ads banner.
    public enum AdPosition
    {
        /// <summary>
        /// Top is listed first, so it is the default zero value.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
