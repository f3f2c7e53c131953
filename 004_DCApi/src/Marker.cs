/*
 * Index constants for the four corners, in the order MarkersData's array constructor reads them.
 */
namespace DCApi
{
    public struct Marker 
    {
        public const int MARKER_TOP_RIGHT = 0;
        public const int MARKER_TOP_LEFT = 1;
        public const int MARKER_BOTTOM_RIGHT = 2;
        public const int MARKER_BOTTOM_LEFT = 3;
    }
}
