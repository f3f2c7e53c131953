/*
 * Builds rounded-rectangle and capsule GraphicsPaths and draws or fills them with anti-aliasing.
 * GenerateRoundedRectangle picks a plain rectangle, four corner arcs or a capsule from
 * GenerateCapsule, depending on the radius. Each public method gets its path from
 * GenerateRoundedRectangle, either directly or through a float overload. It switches the Graphics
 * to AntiAlias only around the draw or fill and restores the previous mode afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CoreLib.Drawing
{
    public static class GraphicsExtension
    {
        private static GraphicsPath GenerateRoundedRectangle(this Graphics graphics, RectangleF rectangle, float radius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();

            // If the corner radius is less than or equal to zero, 
            // return the original rectangle 
            if (radius <= 0.0F)
            {
                graphicsPath.AddRectangle(rectangle);
                graphicsPath.CloseFigure();
                return graphicsPath;
            }

            // A radius of half the shorter side or more leaves no room for four separate corners,
            // so that case becomes a capsule. For a 100x40 rectangle, radius 10 gives corners,
            // while radius 20 or more gives a capsule.
            if (radius >= Math.Min(rectangle.Width, rectangle.Height) / 2.0)
                return graphics.GenerateCapsule(rectangle);

            // Each corner is a quarter arc inside a square of side 2r, and the path runs clockwise
            // from the top-left. For a (0,0,100,40) rectangle with r = 10, the 20x20 arc squares
            // sit at (0,0), (80,0), (80,20) and (0,20). Consecutive arcs are joined by straight
            // edges.
            float diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(rectangle.Location, sizeF);

            // Top Left Corner
            graphicsPath.AddArc(arc, 180, 90);

            // Top Right Corner
            arc.X = rectangle.Right - diameter;
            graphicsPath.AddArc(arc, 270, 90);

            // Bottom Right Corner
            arc.Y = rectangle.Bottom - diameter;
            graphicsPath.AddArc(arc, 0, 90);

            // Bottom Left Corner
            arc.X = rectangle.Left;
            graphicsPath.AddArc(arc, 90, 90);

            graphicsPath.CloseFigure();

            return graphicsPath;
        }

        /// <summary>
        /// Makes a shape with fully round ends whose diameter is the shorter side; a square becomes
        /// a circle.
        /// </summary>
        private static GraphicsPath GenerateCapsule(this Graphics graphics, RectangleF baseRect)
        {
            float diameter;
            RectangleF arc;
            GraphicsPath graphicsPath = new GraphicsPath();

            try
            {
                if (baseRect.Width > baseRect.Height)
                {
                    // Horizontal Capsule 
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    graphicsPath.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    graphicsPath.AddArc(arc, 270, 180);
                }
                else if (baseRect.Width < baseRect.Height)
                {
                    // Vertical Capsule 
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    graphicsPath.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    graphicsPath.AddArc(arc, 0, 180);
                }
                else // Circle 
                    graphicsPath.AddEllipse(baseRect);

            }
            catch
            {
                // Any exception while adding arcs falls back to an ellipse over the same
                // rectangle, and the finally block closes the figure in every case.
                graphicsPath.AddEllipse(baseRect);
            }

            finally
            {
                graphicsPath.CloseFigure();
            }

            return graphicsPath;
        }

        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, RectangleF rectangle, float radius)
        {
            GraphicsPath path = graphics.GenerateRoundedRectangle(rectangle, radius);
            // The caller's smoothing mode is saved and restored, so the anti-aliasing does not
            // carry over into later drawing.
            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawPath(pen, path);
            graphics.SmoothingMode = oldSmoothingMode;
        }
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath path = graphics.GenerateRoundedRectangle(rectangle, radius);
            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.DrawPath(pen, path);
            graphics.SmoothingMode = oldSmoothingMode;
        }
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, int x, int y, int width, int height, int radius)
        {
            // The integer overloads convert to float and delegate, so they produce the same path
            // as the float version.
            graphics.DrawRoundedRectangle(pen, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }
        public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, Rectangle r, int radius)
        {
            graphics.DrawRoundedRectangle(pen, Convert.ToSingle(r.X), Convert.ToSingle(r.Y), Convert.ToSingle(r.Width), Convert.ToSingle(r.Height), Convert.ToSingle(radius));
        }

        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
        {
            RectangleF rectangle = new RectangleF(x, y, width, height);
            GraphicsPath path = graphics.GenerateRoundedRectangle(rectangle, radius);

            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath(brush, path);
            graphics.SmoothingMode = oldSmoothingMode;
        }
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, Rectangle r, float radius)
        {
            // Rectangle converts implicitly to RectangleF here.
            GraphicsPath path = graphics.GenerateRoundedRectangle(r, radius);

            SmoothingMode oldSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.FillPath(brush, path);
            graphics.SmoothingMode = oldSmoothingMode;
        }
        public static void FillRoundedRectangle(this Graphics graphics, Brush brush, int x, int y, int width, int height, int radius)
        {
            graphics.FillRoundedRectangle(brush, Convert.ToSingle(x), Convert.ToSingle(y), Convert.ToSingle(width), Convert.ToSingle(height), Convert.ToSingle(radius));
        }

    }
}
