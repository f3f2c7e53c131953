/*
 * Rectangle with double location and size, narrowed to RectangleF for drawing; nothing is
 * normalised, so a negative width or height passes through unchanged.
 */
using System.Drawing;

namespace CoreLib.Drawing
{
    /// <summary>
    /// A rectangle with double location and size.
    /// </summary>
    public struct RectangleD
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public RectangleD(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public RectangleF ToRectangleF()
        {
            // Each field is cast to float on its own, so large values round to the nearest float.
            return new RectangleF((float)X, (float)Y, (float)Width, (float)Height);
        }
    }
}
