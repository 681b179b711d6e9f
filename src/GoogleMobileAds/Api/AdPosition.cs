namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Enum used to specify an ads position on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Implicit values start at 0 in this order, so reordering changes them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    };
}
