/*
 * Four corner indices, 0 to 3, which can index a four-element array directly.
 */
namespace CoreLib
{
    public struct Marker
    {
        public const int MARKER_TOP_RIGHT       = 0;
        public const int MARKER_TOP_LEFT        = 1;
        public const int MARKER_BOTTOM_RIGHT    = 2;
        public const int MARKER_BOTTOM_LEFT     = 3;
    }
}
