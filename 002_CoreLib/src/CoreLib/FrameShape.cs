/*
 * Models a closed outline as integer radii taken at equal angle steps from 0 degrees, in
 * hundredths of a unit. It renders the outline as bitmaps: a preview fitted to Size, an outline
 * and a mask at Scale pixels per unit, and a pair made of a copy and its mirror image. The image
 * members and CalcBox write the shared box and fed fields as side effects, so FED returns whatever
 * the last of them left. Setting Box stretches the radii to a new bounding size, and setting
 * Points resamples them; both replace the radius array.
 */
using CoreLib.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CoreLib
{
    /// <summary>
    /// Pairs a value with the angle, in degrees, at which it was found; IsEmpty treats both zero as
    /// empty.
    /// </summary>
    public struct FED
    {
        public FED(double value, double angle)
        {
            Value = value;
            Angle = angle;
        }

        public double Value { get; set; }
        public double Angle { get; set; }
        public bool IsEmpty() => Value == 0 && Angle == 0;
    }

    public class FrameShape : IDisposable
    {
        /// <summary>
        /// Gap between the two copies drawn by Frame when no gap is passed, in units before Scale
        /// is applied.
        /// </summary>
        private const double DEFAULT_DBL = 18.0;
        /// <summary>
        /// Radii in hundredths of a unit, one for each equal angle step from 0 degrees; while null,
        /// the image members return null and CIRC returns 0.
        /// </summary>
        private int[] radius;
        /// <summary>
        /// Bounding size of the outline: CalcBox stores it in units, while the image members and
        /// the Box setter store it in hundredths.
        /// </summary>
        private SizeD box;
        /// <summary>
        /// Last computed FED, written by the image members, ResizeTrace and CalcBox.
        /// </summary>
        private FED fed;
        private bool disposed;

        public Size Size { get; set; }
        /// <summary>
        /// The setter stores a copy, so later changes to the caller's array do not reach the shape;
        /// null is ignored and the previous radii are kept. The getter returns the live array.
        /// </summary>
        public int[] Radius
        {
            get { return radius; }
            set
            {
                if (value != null)
                {
                    radius = new int[value.Length];
                    Array.Copy(value, radius, value.Length);
                }
            }
        }
        /// <summary>
        /// Reverses each half of the array on its own. Example: radii [1,2,3,4] give [2,1,4,3].
        /// </summary>
        public int[] RadiusMirrored
        {
            get
            {
                if (radius != null)
                {
                    int n = radius.Length;
                    int m = n / 2;
                    int[] new_radius = new int[n];
                    for (int i = 0; i < m; ++i)
                    {
                        new_radius[i] = radius[m - i - 1];
                        new_radius[i + m] = radius[n - i - 1];
                    }
                    return new_radius;
                }
                return null;
            }
        }
        /// <summary>
        /// Reading gives the sample count; writing resamples the current radii to the new count,
        /// and does nothing while no radii are set.
        /// </summary>
        public int Points
        {
            get
            {
                return radius == null ? 0 : radius.Length;
            }
            set
            {
                if (radius != null)
                {
                    ResampleTrace(value);
                }
            }
        }
        /// <summary>
        /// The getter always recomputes through CalcBox and so returns units. The setter takes
        /// units, stores hundredths, and then reshapes the radii through ResizeTrace to fit that
        /// size.
        /// </summary>
        public SizeD Box
        {
            get
            {
                CalcBox();
                return box;
            }
            set
            {
                // Example: setting 3 by 2 stores 300 by 200, the same scale as the radii.
                box = new SizeD(value.Width * 100.0, value.Height * 100.0);
                ResizeTrace();
            }
        }
        /// <summary>
        /// Recomputes only while box is still empty; otherwise it returns the fed left by the last
        /// image member, ResizeTrace or CalcBox.
        /// </summary>
        public FED FED
        {
            get
            {
                if (box.IsEmpty)
                {
                    CalcBox();
                }
                return fed;
            }
        }
        /// <summary>
        /// Sums the straight-line distances between neighbouring sample points and divides by 100
        /// to give units. Example: four radii of 100 form a square with sides of about 141.4,
        /// giving about 5.66.
        /// </summary>
        public double CIRC
        {
            get
            {
                double dblCIRC = 0;
                if (radius != null)
                {
                    int count = radius.Length;
                    double interval = 360.0 / count;
                    double angle = 0;
                    for (int i = 0; i < count; ++i)
                    {
                        // j wraps to 0, so the last point joins back to the first.
                        int j = i < count - 1 ? i + 1 : 0;
                        double rad1 = Math.PI * angle / 180;
                        double rad2 = Math.PI * (angle + interval) / 180;
                        // Each radius is turned into a Cartesian point at its angle before
                        // distances are taken.
                        double x1 = radius[i] * Math.Cos(rad1);
                        double y1 = radius[i] * Math.Sin(rad1);
                        double x2 = radius[j] * Math.Cos(rad2);
                        double y2 = radius[j] * Math.Sin(rad2);
                        dblCIRC += Math.Sqrt(Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2)) / 100;
                        angle += interval;
                    }
                }
                return dblCIRC;
            }
        }
        public bool DrawExtras { get; set; }
        /// <summary>
        /// Returns null unless Size is non-empty and radii are set; the caller owns the returned
        /// bitmap.
        /// </summary>
        public Bitmap ScaledImage
        {
            get
            {
                if (!Size.IsEmpty && radius != null)
                {
                    int count = radius.Length;
                    double interval = 360.0 / count;
                    double angle = 0.0;
                    // Centre of the bitmap; y is subtracted below, so positive angles go upward on
                    // screen.
                    double x0 = (Size.Width - 1) / 2.0;
                    double y0 = (Size.Height - 1) / 2.0;
                    int maxRadius = 0;
                    for (int i = 0; i < count; ++i)
                    {
                        if (radius[i] > maxRadius)
                        {
                            maxRadius = radius[i];
                        }
                    }
                    // The largest radius maps to half the shorter side, less one pen width at each
                    // edge. Example: Size 200x100, Pen1 width 2 and largest radius 500 give (100 -
                    // 4) / 2 / 500 = 0.096 pixels per hundredth.
                    double scale = Size.Width > Size.Height
                        ? (Size.Height - 2.0 * (double)Pen1.Width) / 2.0 / maxRadius
                        : (Size.Width - 2.0 * (double)Pen1.Width) / 2.0 / maxRadius;
                    double minX = double.MaxValue, minY = double.MaxValue;
                    double maxX = double.MinValue, maxY = double.MinValue;
                    using (Bitmap bmpFrame = new Bitmap(Size.Width, Size.Height, PixelFormat.Format24bppRgb))
                    using (Graphics g = Graphics.FromImage(bmpFrame))
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.Clear(BackColor);
                        // Adds count - 1 segments; CloseFigure then adds the segment from the last
                        // point back to the first.
                        for (int i = 0; i < count - 1; ++i)
                        {
                            double rad1 = Math.PI * angle / 180;
                            double rad2 = Math.PI * (angle + interval) / 180;
                            double r1 = radius[i] * scale;
                            double r2 = radius[i + 1] * scale;
                            // Each sample becomes a pixel point around the centre at the scaled
                            // radius.
                            PointD pt1 = new PointD(x0 + r1 * Math.Cos(rad1), y0 - r1 * Math.Sin(rad1));
                            PointD pt2 = new PointD(x0 + r2 * Math.Cos(rad2), y0 - r2 * Math.Sin(rad2));
                            minX = Math.Min(pt1.X, minX);
                            minY = Math.Min(pt1.Y, minY);
                            maxX = Math.Max(pt1.X, maxX);
                            maxY = Math.Max(pt1.Y, maxY);
                            path.AddLine(pt1.ToPointF(), pt2.ToPointF());
                            angle += interval;
                        }
                        path.CloseFigure();
                        // A null Brush leaves the outline unfilled.
                        if (Brush != null)
                        {
                            g.FillPath(Brush, path);
                        }
                        g.DrawPath(Pen1, path);
                        // The extras are the circle of the largest radius, drawn with Pen2, and
                        // the axis-aligned bounding rectangle, drawn with Pen3. box is set here,
                        // and dividing by scale turns the pixel extents back into hundredths.
                        if (DrawExtras)
                        {
                            path.Reset();
                            path.AddEllipse(new RectangleD(x0 - maxRadius * scale, y0 - maxRadius * scale, 2 * maxRadius * scale - 1, 2 * maxRadius * scale - 1).ToRectangleF());
                            g.DrawPath(Pen2, path);
                            path.Reset();
                            box = new SizeD((maxX - minX) / scale, (maxY - minY) / scale);
                            path.AddRectangle(new RectangleD(minX, minY, maxX - minX, maxY - minY).ToRectangleF());
                            g.DrawPath(Pen3, path);
                        }
                        // A copy is returned because the using block disposes bmpFrame.
                        return new Bitmap(bmpFrame);
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Draws the outline at Scale pixels per unit on a bitmap sized to the bounding box plus
        /// one Pen1 width, and updates fed and box on the way.
        /// </summary>
        public Bitmap UnscaledImage
        {
            get
            {
                if (radius != null)
                {
                    int count = radius.Length;
                    double interval = 360.0 / count;
                    double minX = double.MaxValue, minY = double.MaxValue;
                    double maxX = double.MinValue, maxY = double.MinValue;
                    double angle = 0.0;
                    int maxRadius = 0;
                    // Records the largest radius and its angle; because the test is strictly
                    // greater, a tie keeps the earlier angle.
                    for (int i = 0; i < count; ++i)
                    {
                        if (radius[i] > maxRadius)
                        {
                            maxRadius = radius[i];
                            // FED here is the diameter of the largest single radius, in units,
                            // that is, divided by 100, as in Frame and CalcBox.
                            fed.Value = 2 * maxRadius / 100.0;
                            fed.Angle = angle;
                        }
                        angle += interval;
                    }
                    angle = 0.0;
                    // Finds the bounding box of all sample points. The maxRadius offset moves
                    // every point equally, so the extents do not depend on it.
                    for (int i = 0; i < count; ++i)
                    {
                        double rad = Math.PI * angle / 180;
                        // Same angle convention as the drawing: y is subtracted, so positive
                        // angles point up.
                        PointD pt = new PointD(maxRadius + radius[i] * Math.Cos(rad), maxRadius - radius[i] * Math.Sin(rad));
                        minX = Math.Min(pt.X, minX);
                        minY = Math.Min(pt.Y, minY);
                        maxX = Math.Max(pt.X, maxX);
                        maxY = Math.Max(pt.Y, maxY);
                        angle += interval;
                    }
                    box = new SizeD(maxX - minX, maxY - minY);

                    // Example: an extent of 400 hundredths with Scale 50 and pen width 2 gives 400
                    // / 100 * 50 + 2 = 202 pixels.
                    int width = Convert.ToInt32((maxX - minX) / 100 * Scale + Pen1.Width);
                    int height = Convert.ToInt32((maxY - minY) / 100 * Scale + Pen1.Width);
                    angle = 0;
                    // The radius origin is placed at the bitmap centre.
                    double x0 = (width - 1) / 2.0F;
                    double y0 = (height - 1) / 2.0F;
                    using (Bitmap bmpFrame = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                    using (Graphics g = Graphics.FromImage(bmpFrame))
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.Clear(BackColor);
                        for (int i = 0; i < count - 1; ++i)
                        {
                            double rad1 = Math.PI * angle / 180;
                            double rad2 = Math.PI * (angle + interval) / 180;
                            // Hundredths are divided by 100 and then multiplied by Scale to give
                            // pixels.
                            double r1 = radius[i] / 100D * Scale;
                            double r2 = radius[i + 1] / 100D * Scale;
                            PointD pt1 = new PointD(x0 + r1 * Math.Cos(rad1), y0 - r1 * Math.Sin(rad1));
                            PointD pt2 = new PointD(x0 + r2 * Math.Cos(rad2), y0 - r2 * Math.Sin(rad2));
                            path.AddLine(pt1.ToPointF(), pt2.ToPointF());
                            angle += interval;
                        }
                        path.CloseFigure();
                        g.DrawPath(Pen1, path);

                        return new Bitmap(bmpFrame);
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Builds a mask as large as the bounding box at Scale, without pen margin. The outline's
        /// interior is filled with BackColor and then made transparent, leaving a black surround.
        /// fed and box are updated as in UnscaledImage.
        /// </summary>
        public Bitmap UnscaledMask
        {
            get
            {
                if (radius != null)
                {
                    int count = radius.Length;
                    double interval = 360.0 / count;
                    double minX = double.MaxValue, minY = double.MaxValue;
                    double maxX = double.MinValue, maxY = double.MinValue;
                    double angle = 0.0;
                    int maxRadius = 0;
                    for (int i = 0; i < count; ++i)
                    {
                        if (radius[i] > maxRadius)
                        {
                            maxRadius = radius[i];
                            fed.Value = 2 * maxRadius / 100.0;
                            fed.Angle = angle;
                        }
                        angle += interval;
                    }
                    angle = 0.0;
                    for (int i = 0; i < count; ++i)
                    {
                        double rad = Math.PI * angle / 180;
                        PointD pt = new PointD(maxRadius + radius[i] * Math.Cos(rad), maxRadius - radius[i] * Math.Sin(rad));
                        minX = Math.Min(pt.X, minX);
                        minY = Math.Min(pt.Y, minY);
                        maxX = Math.Max(pt.X, maxX);
                        maxY = Math.Max(pt.Y, maxY);
                        angle += interval;
                    }
                    box = new SizeD(maxX - minX, maxY - minY);

                    int width = Convert.ToInt32((maxX - minX) / 100 * Scale);
                    int height = Convert.ToInt32((maxY - minY) / 100 * Scale);
                    angle = 0;
                    double x0 = (width - 1) / 2.0F;
                    double y0 = (height - 1) / 2.0F;
                    using (Bitmap bmpFrame = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                    using (Graphics g = Graphics.FromImage(bmpFrame))
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // The background starts black; below, only pixels exactly equal to
                        // BackColor become transparent.
                        g.Clear(Color.Black);
                        for (int i = 0; i < count - 1; ++i)
                        {
                            double rad1 = Math.PI * angle / 180;
                            double rad2 = Math.PI * (angle + interval) / 180;
                            double r1 = radius[i] / 100D * Scale;
                            double r2 = radius[i + 1] / 100D * Scale;
                            PointD pt1 = new PointD(x0 + r1 * Math.Cos(rad1), y0 - r1 * Math.Sin(rad1));
                            PointD pt2 = new PointD(x0 + r2 * Math.Cos(rad2), y0 - r2 * Math.Sin(rad2));
                            path.AddLine(pt1.ToPointF(), pt2.ToPointF());
                            angle += interval;
                        }
                        path.CloseFigure();
                        g.FillPath(new SolidBrush(BackColor), path);
                        // Only the filled interior matches BackColor, so only the interior becomes
                        // transparent.
                        bmpFrame.MakeTransparent(BackColor);
                        return new Bitmap(bmpFrame);
                    }
                }
                return null;
            }
        }
        public Pen Pen1 { get; set; } = new Pen(new SolidBrush(Color.Black), 2.0f);
        public Pen Pen2 { get; set; } = new Pen(new SolidBrush(Color.Black), 1.0f);
        public Pen Pen3 { get; set; } = new Pen(new SolidBrush(Color.Black), 1.0f);
        public Brush Brush { get; set; } = new SolidBrush(Color.WhiteSmoke);
        public double Scale { get; set; } = 1;
        public Color BackColor { get; set; } = Color.White;

        public FrameShape()
        {
        }
        /// <summary>
        /// Sets only Size, which ScaledImage needs; radii must still be assigned through Radius.
        /// </summary>
        public FrameShape(Size size)
        {
            Size = size;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases the three pens once; the disposed flag makes later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Pen1.Dispose();
                    Pen2.Dispose();
                    Pen3.Dispose();
                }
                disposed = true;
            }
        }
        /// <summary>
        /// Draws the outline twice side by side, the second copy mirrored left to right, separated
        /// by a gap of dbl units times Scale, or DEFAULT_DBL when dbl is null. fed and box are
        /// updated as in UnscaledImage. Returns null while no radii are set.
        /// </summary>
        public Bitmap Frame(double? dbl, bool outline = false)
        {
            if (radius != null)
            {
                int count = radius.Length;
                double interval = 360.0 / count;
                double minX = double.MaxValue, minY = double.MaxValue;
                double maxX = double.MinValue, maxY = double.MinValue;
                double angle = 0.0;
                int maxRadius = 0;
                for (int i = 0; i < count; ++i)
                {
                    if (radius[i] > maxRadius)
                    {
                        maxRadius = radius[i];
                        // As in the image properties, the FED here is in units, that is, divided
                        // by 100.
                        fed.Value = 2 * maxRadius / 100.0;
                        fed.Angle = angle;
                    }
                    angle += interval;
                }
                angle = 0.0;
                for (int i = 0; i < count; ++i)
                {
                    double rad = Math.PI * angle / 180;
                    PointD pt = new PointD(maxRadius + radius[i] * Math.Cos(rad), maxRadius - radius[i] * Math.Sin(rad));
                    minX = Math.Min(pt.X, minX);
                    minY = Math.Min(pt.Y, minY);
                    maxX = Math.Max(pt.X, maxX);
                    maxY = Math.Max(pt.Y, maxY);
                    angle += interval;
                }
                box = new SizeD(maxX - minX, maxY - minY);

                double width = (maxX - minX) / 100.0 * Scale;
                double height = (maxY - minY) / 100.0 * Scale;
                // Example: a null dbl with Scale 2 gives a step of 36 pixels.
                double step = (dbl ?? DEFAULT_DBL) * Scale;
                // Leaves room for two shapes, each with a pen margin, plus the gap. Example: width
                // 100, Pen1 width 2 and step 36 give (100 + 2) * 2 + 36 = 240.
                int bmpWidth = Convert.ToInt32((width + Pen1.Width) * 2 + step);
                int bmpHeight = Convert.ToInt32(height + Pen1.Width);
                // x1 and x2 are the radius origins of the left and right copies; x2 lies one shape
                // width plus the gap to the right of x1.
                double x1 = width / 2.0 + Pen1.Width;
                double x2 = width / 2.0 * 3.0 + step + Pen1.Width;
                double y0 = (height + Pen1.Width) / 2.0;
                using (Bitmap bmpFrame = new Bitmap(bmpWidth, bmpHeight, PixelFormat.Format24bppRgb))
                using (Graphics g = Graphics.FromImage(bmpFrame))
                using (GraphicsPath path1 = new GraphicsPath())
                using (GraphicsPath path2 = new GraphicsPath())
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    // Both paths are built from the same radii at the same angles, and differ only
                    // in origin.
                    g.Clear(BackColor);
                    angle = 0.0;
                    for (int i = 0; i < count - 1; ++i)
                    {
                        double rad1 = Math.PI * angle / 180;
                        double rad2 = Math.PI * (angle + interval) / 180;
                        double r1 = radius[i] / 100D * Scale;
                        double r2 = radius[i + 1] / 100D * Scale;
                        PointD pt11 = new PointD(x1 + r1 * Math.Cos(rad1), y0 - r1 * Math.Sin(rad1));
                        PointD pt12 = new PointD(x1 + r2 * Math.Cos(rad2), y0 - r2 * Math.Sin(rad2));
                        PointD pt21 = new PointD(x2 + r1 * Math.Cos(rad1), y0 - r1 * Math.Sin(rad1));
                        PointD pt22 = new PointD(x2 + r2 * Math.Cos(rad2), y0 - r2 * Math.Sin(rad2));
                        path1.AddLine(pt11.ToPointF(), pt12.ToPointF());
                        path2.AddLine(pt21.ToPointF(), pt22.ToPointF());
                        angle += interval;
                    }
                    path1.CloseFigure();
                    path2.CloseFigure();
                    // The matrix maps x to dx - x. dx is chosen so that x2 maps onto itself, which
                    // mirrors the second copy about its own origin. With the numbers above, dx =
                    // 240 + 100 + 36 = 376 and x2 = 188, and 376 - 188 = 188.
                    path2.Transform(new Matrix(-1.0f, 0.0f, 0.0f, 1.0f, (float)(bmpWidth + width + step), 0.0f));
                    g.DrawPath(Pen1, path1);
                    g.DrawPath(Pen1, path2);
                    // Widening each path with a one-pixel pen and filling it with BackColor paints
                    // over the middle of each Pen1 stroke.
                    if (outline)
                    {
                        Pen pen = new Pen(BackColor, 1.0f);
                        path1.Widen(pen);
                        path2.Widen(pen);
                        g.FillPath(new SolidBrush(BackColor), path1);
                        g.FillPath(new SolidBrush(BackColor), path2);
                    }
                    return new Bitmap(bmpFrame);
                }
            }
            return null;
        }
        /// <summary>
        /// Stretches the outline so that its bounding size matches box, which the Box setter has
        /// just written. x and y are scaled separately for each sample, and the result is then
        /// resampled back onto the original equal angle steps. At the end, fed is set from the
        /// largest sum of opposite radii.
        /// </summary>
        private void ResizeTrace()
        {
            if (radius != null)
            {
                int count = radius.Length;
                double interval = 360.0 / count;
                double minX = double.MaxValue, minY = double.MaxValue;
                double maxX = double.MinValue, maxY = double.MinValue;
                double angle = 0.0;
                int maxRadius = 0;
                // Only maxRadius is used from this loop; it offsets the points below, which does
                // not change the extents.
                for (int i = 0; i < count; ++i)
                {
                    if (radius[i] > maxRadius)
                    {
                        maxRadius = radius[i];
                    }
                    angle += interval;
                }
                angle = 0.0;
                for (int i = 0; i < count; ++i)
                {
                    double rad = Math.PI * angle / 180;
                    PointD pt = new PointD(maxRadius + radius[i] * Math.Cos(rad), maxRadius - radius[i] * Math.Sin(rad));
                    minX = Math.Min(pt.X, minX);
                    minY = Math.Min(pt.Y, minY);
                    maxX = Math.Max(pt.X, maxX);
                    maxY = Math.Max(pt.Y, maxY);
                    angle += interval;
                }
                SizeD realBox = new SizeD(maxX - minX, maxY - minY);
                // The sizes are compared after truncation to integers, so a difference below one
                // hundredth leaves the radii unchanged.
                if ((int)box.Width != (int)realBox.Width ||
                    (int)box.Height != (int)realBox.Height)
                {
                    // Example: a real box of 200 by 100 with a target of 300 by 100 gives xScale
                    // 1.5 and yScale 1; a sample at 0 degrees with radius 100 moves to x = 150 and
                    // keeps angle 0.
                    double xScale = box.Width / realBox.Width;
                    double yScale = box.Height / realBox.Height;
                    double[] new_angles = new double[count];
                    int[] new_radius = new int[count];
                    // Scale
                    angle = 0.0;
                    for (int i1 = 0; i1 < count; ++i1)
                    {
                        // Scale shape
                        double rad = Math.PI * angle / 180;
                        double x = radius[i1] * Math.Cos(rad) * xScale;
                        double y = radius[i1] * Math.Sin(rad) * yScale;
                        // The scaled point's radius and angle are written back. The angles from
                        // Atan3 are in radians in [0, 2π) and are no longer evenly spaced.
                        radius[i1] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        new_angles[i1] = MathUtility.Atan3(y, x);
                        angle += interval;
                    }
                    // Normalize
                    angle = 0.0;
                    // For each original angle, looks for two neighbouring new angles that bracket
                    // it and interpolates linearly between their radii. When no pair brackets it,
                    // j ends at count - 1 and the wrap-around branch blends the last and first
                    // radii.
                    for (int i1 = 0; i1 < count; ++i1)
                    {
                        double rad = Math.PI * angle / 180;
                        double angle1 = 0.0;
                        double angle2 = 0.0;
                        int j = 0;
                        bool found = false;
                        // The search stops at the first bracketing pair, so with duplicate angles
                        // the earlier pair wins.
                        while (j < count - 1 && !found)
                        {
                            angle1 = new_angles[j];
                            angle2 = new_angles[j + 1];
                            if (rad >= angle1 && rad <= angle2)
                            {
                                found = true;
                            }
                            else
                            {
                                ++j;
                            }
                        }
                        if (j < count - 1)
                        {
                            double t1 = rad - angle1;
                            double t2 = angle2 - rad;
                            // Each radius is weighted by the distance to the other end. Example:
                            // an angle halfway between angle1 and angle2 gives t1 = t2, so the new
                            // radius is the mean of radius[j] and radius[j + 1].
                            new_radius[i1] = Convert.ToInt32((radius[j] * t2 + radius[j + 1] * t1) / (t1 + t2));
                        }
                        else
                        {
                            double t1 = rad - angle2;
                            double t2 = rad - angle1;
                            new_radius[i1] = Convert.ToInt32((radius[count - 1] * t2 + radius[0] * t1) / (t1 + t2));
                        }
                        angle += interval;
                    }
                    // The interpolated radii replace the array only after all of them are
                    // computed, because the loop above reads radius throughout.
                    radius = new int[count];
                    Array.Copy(new_radius, radius, count);
                }
                angle = 0.0;
                maxRadius = 0;
                // Pairs each radius in the first half with the one n places later. For an even
                // count that radius lies 180 degrees away, so each sum is a width across the
                // centre.
                int n = count / 2;
                for (int i = 0; i < n; ++i)
                {
                    int v = radius[i] + radius[n + i];
                    if (v > maxRadius)
                    {
                        maxRadius = v;
                        // Example: opposite radii of 150 and 130 give a sum of 280 and a fed value
                        // of 2.8.
                        fed.Value = v / 100.0;
                        fed.Angle = angle;
                    }
                    angle += interval;
                }
            }
        }
        /// <summary>
        /// Recomputes fed as the largest sum of opposite radii and box as the bounding size of the
        /// sample points, both in units.
        /// </summary>
        private void CalcBox()
        {
            if (radius != null)
            {
                int count = radius.Length;
                double interval = 360.0 / count;
                double minX = double.MaxValue, minY = double.MaxValue;
                double maxX = double.MinValue, maxY = double.MinValue;
                int n = count / 2;
                double angle = 0.0;
                int maxRadius = 0;
                for (int i = 0; i < n; ++i)
                {
                    // Example: with 8 samples n is 4, so index 1 at 45 degrees pairs with index 5
                    // at 225 degrees.
                    int r = radius[i] + radius[n + i];
                    if (r > maxRadius)
                    {
                        maxRadius = r;
                        fed.Value = r / 100.0;
                        fed.Angle = angle;
                    }
                    else
                    {
                        Console.WriteLine();
                    }
                    angle += interval;
                }
                angle = 0.0;
                for (int i = 0; i < count; ++i)
                {
                    double rad = Math.PI * angle / 180;
                    // Here maxRadius holds a sum of two radii, but it only offsets the points and
                    // so leaves the extents unchanged.
                    PointD pt = new PointD(maxRadius + radius[i] * Math.Cos(rad), maxRadius - radius[i] * Math.Sin(rad));
                    minX = Math.Min(pt.X, minX);
                    minY = Math.Min(pt.Y, minY);
                    maxX = Math.Max(pt.X, maxX);
                    maxY = Math.Max(pt.Y, maxY);
                    angle += interval;
                }
                // Dividing by 100 puts box in units, unlike the image members, which store
                // hundredths.
                box = new SizeD((maxX - minX) / 100.0, (maxY - minY) / 100.0);
            }
        }
        /// <summary>
        /// Interpolates new radii linearly by their position along the old array, keeping the first
        /// and last samples. Example: going from 4 radii to 3 points gives gap 0.5; the middle
        /// point has x = 0.5 * 1 * 4 = 2, so it takes radius[2], while the ends take radius[0] and
        /// radius[3].
        /// </summary>
        private void ResampleTrace(int numPoints)
        {
            if (radius != null)
            {
                int[] new_radius = new int[numPoints];
                int size = radius.Length;
                double gap = 1.0 / ((double)numPoints - 1);
                new_radius[0] = radius[0];
                for (int i = 1; i < numPoints - 1; ++i)
                {
                    // Maps output index i to a fractional position in the old array.
                    double x = gap * i * size;
                    int slope1 = (int)Math.Floor(x);
                    // The modulo wraps the upper index to 0 when x reaches the end of the array.
                    int slope2 = (int)Math.Ceiling(x) % size;
                    double k = x - (double)slope1;
                    new_radius[i] = Convert.ToInt32(k * radius[slope2] + (1.0 - k) * radius[slope1]);
                }
                // The last old sample is copied as is, not interpolated.
                new_radius[numPoints - 1] = radius[size - 1];
                radius = new int[numPoints];
                Array.Copy(new_radius, radius, numPoints);
            }
        }
    }
}
