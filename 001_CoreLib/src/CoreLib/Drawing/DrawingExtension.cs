using System;
using System.Drawing;

namespace CoreLib.Drawing
{
    /// <summary>
    /// Extension helpers for System.Drawing rectangles and RectangleD.
    /// </summary>
    public static class DrawingExtension
    {
        /// <summary>
        /// Gets the center point of the specified rectangle.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public static Point GetCenterPoint(this Rectangle r)
        {
            // Integer division rounds toward zero: X 10 and width 5 give centre 12, not 12.5.
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// Gets the center point of the specified rectangle.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public static PointF GetCenterPoint(this RectangleF r)
        {
            return new PointF(r.X + r.Width / 2f, r.Y + r.Height / 2f);
        }

        /// <summary>
        /// Converts a RectangleD structure to a Rectangle structure using ceiling.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public static Rectangle Ceiling(this RectangleD r)
        {
            // Each of X, Y, Width and Height is raised separately, so X 1.2 and Width 3.2 give 2
            // and 4. The right edge moves from 4.4 to 6, not the 5 you would get by raising the
            // edge.
            return new Rectangle((Int32)Math.Ceiling(r.X), (Int32)Math.Ceiling(r.Y), (Int32)Math.Ceiling(r.Width), (Int32)Math.Ceiling(r.Height));
        }

        /// <summary>
        /// Converts a RectangleD structure to a Rectangle structure using truncation.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public static Rectangle Truncate(this RectangleD r)
        {
            // Casting truncates toward zero, so -1.7 becomes -1, not -2. A value outside the Int32
            // range gives an unspecified result rather than an exception.
            return new Rectangle((Int32)r.X, (Int32)r.Y, (Int32)r.Width, (Int32)r.Height);
        }

        /// <summary>
        /// Converts a RectangleD structure to a Rectangle structure using rounding.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public static Rectangle Round(this RectangleD r)
        {
            // Math.Round uses banker's rounding by default: 2.5 becomes 2 and 3.5 becomes 4.
            return new Rectangle((Int32)Math.Round(r.X), (Int32)Math.Round(r.Y), (Int32)Math.Round(r.Width), (Int32)Math.Round(r.Height));
        }
    }
}
