#if UNITY_ANDROID || UNITY_IPHONE
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the screen position of the banner.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
#endif
