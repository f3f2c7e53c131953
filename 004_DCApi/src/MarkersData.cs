/*
 * Holds a measurement's four marker corners as System.Drawing points.
 */
using System;
using System.Drawing;

namespace DCApi
{
    [Serializable]
    public struct MarkersData
    {
        public Point TopRight { get; set; }
        public Point TopLeft { get; set; }
        public Point BottomRight { get; set; }
        public Point BottomLeft { get; set; }

        /// <summary>
        /// Expects at least four points, ordered as in Marker: top-right, top-left, bottom-right,
        /// bottom-left. A shorter array raises IndexOutOfRangeException.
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
