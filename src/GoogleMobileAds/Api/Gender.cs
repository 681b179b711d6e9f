namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Enum used to specify an ads gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default for an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female,
    };
}
