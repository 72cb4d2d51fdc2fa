using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum containing gender constants.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Value indicating unknown gender.
        /// </summary>
        Unknown,
        /// <summary>
        /// Value indicating male gender.
        /// </summary>
        Male,
        /// <summary>
        /// Value indicating female gender.
        /// </summary>
        Female
    }
}
