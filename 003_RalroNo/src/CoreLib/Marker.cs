/*
 * Fixed marker corner indices 0 to 3 as int constants, plus a three-state QuoteEnum with None at
 * zero.
 */
namespace CoreLib
{
    public struct Marker
    {
        public const int MARKER_TOP_RIGHT = 0;
        public const int MARKER_TOP_LEFT = 1;
        public const int MARKER_BOTTOM_RIGHT = 2;
        public const int MARKER_BOTTOM_LEFT = 3;
    }

    public enum QuoteEnum
    {
        None = 0,
        Normal = 1,
        Flipped = 2,
    }
}
