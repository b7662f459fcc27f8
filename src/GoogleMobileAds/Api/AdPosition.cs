/*
 * Screen placements for an ad: the top or bottom edge, or one of four corners.
 */
namespace GoogleMobileAds.Api
{
    using UnityEngine;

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
