namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The native template types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The custom template.
        /// </summary>
        CustomTemplate
    }

    /// <summary>
    /// The different genders available for the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// The male gender.
        /// </summary>
        Male,

        /// <summary>
        /// The female gender.
        /// </summary>
        Female
    }
}
