/*
 * Holds four corner points, taken from an array in the fixed order top-right, top-left,
 * bottom-right, bottom-left.
 */
using System.Drawing;

namespace CoreLib.Types
{
    [System.Serializable]
    public struct MarkersData
    {
        public Point TopRight { get; set; }
        public Point TopLeft { get; set; }
        public Point BottomRight { get; set; }
        public Point BottomLeft { get; set; }

        /// <summary>
        /// The array needs at least four elements, and any beyond the fourth are ignored.
        /// </summary>
        public MarkersData(Point[] markers)
        {
            TopRight = markers[0];
            TopLeft = markers[1];
            BottomRight = markers[2];
            BottomLeft = markers[3];
        }
    }
}
