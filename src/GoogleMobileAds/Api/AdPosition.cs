/*
 * Screen positions where a Google Mobile Ads banner can be placed.
 */
namespace GoogleMobileAds.Api
{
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
