namespace GoogleMobileAds.Api
{
    // Gender represents the sex of the user. 
    public enum Gender
    {
        /// <summary>
        /// Unknown is listed first, so it is the default zero value.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
