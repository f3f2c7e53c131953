/*
 * Point with double coordinates; ToPointF narrows both to float for GDI+ drawing and can lose
 * precision.
 */
using System.Drawing;

namespace CoreLib.Drawing
{
    /// <summary>
    /// A point with double coordinates.
    /// </summary>
    public struct PointD
    {
        public double X { get; set; }
        public double Y { get; set; }

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }

        public PointF ToPointF()
        {
            return new PointF((float)X, (float)Y);
        }
    }
}
