#if UNITY_ANDROID || UNITY_IPHONE

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of the user.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}

#endif
