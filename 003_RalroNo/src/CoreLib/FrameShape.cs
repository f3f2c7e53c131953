/*
 * Stores a closed outline as polar samples: integer radii in hundredths of the units the setters
 * take, and optionally matching angles in hundredths of a degree; without angles, sample i lies at
 * i*360/n degrees from 0. Setting Box, X1, X2, Y1, Y2, Rotation or Points reshapes the radius
 * array through the private trace helpers, which convert samples to x/y, stretch or shift them,
 * and interpolate back onto evenly spaced angles. Several helpers and the image builders also
 * rewrite the shared fed and box fields as a side effect. The bitmap properties and Frame read the
 * same arrays and draw them as GDI+ paths centred on the polar origin.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

using CoreLib.Drawing;

namespace CoreLib {
    /// <summary>
    /// Encapsulates the traces for printing.
    /// </summary>
    public class FrameShape : IDisposable {
        // MEMBERS
        private struct RadAng {
            /// <summary>
            /// Pairs one radius with its angle so that RadiusEven and EvenizeAngles can sort both
            /// together by angle and keep them matched.
            /// </summary>
            public int R { get; set; }
            public int A { get; set; }
        }
        /// <summary>
        /// Gap used by Frame when its dbl argument is null; like the shape widths it is multiplied
        /// by Scale before it becomes pixels.
        /// </summary>
        private const double DEFAULT_DBL = 18.0;
        /// <summary>
        /// Captions drawn by ScaledImage next to the dimension arrows; the Flipped layout swaps
        /// where the first two appear.
        /// </summary>
        private readonly string[] labels = new string[] { "X1", "X2", "Y1", "Y2" };
        // STATE
        private double x1 = 0;
        /// <summary>
        /// With x1, y1 and y2, holds the last value given to the matching property; each setter
        /// passes the new value itself to ScaleTrace, so the trace is scaled by that value every
        /// time, not by the difference from the previous one.
        /// </summary>
        private double x2 = 0;
        private double y1 = 0;
        private double y2 = 0;
        /// <summary>
        /// Radii in hundredths of a unit: setters and results divide or multiply by 100 to convert.
        /// Null until Radius is assigned; most members test it and return null, 0 or do nothing
        /// while it is null.
        /// </summary>
        private int[] radius;
        /// <summary>
        /// Optional sample angles in hundredths of a degree, parallel to radius; when null, the
        /// drawing code spaces samples evenly from 0 degrees. The Box and Points setters clear it
        /// after the trace has been re-sampled onto even angles.
        /// </summary>
        private int[] angles;
        /// <summary>
        /// Shared size field with mixed scale: CalcBox stores units rounded to two decimals, the
        /// image builders and Frame store raw trace units, and the Box setter stores the requested
        /// size times 100 so ResizeTrace can compare it with measured trace bounds.
        /// </summary>
        private SizeD box;
        /// <summary>
        /// Overwritten as a side effect by CalcBox, ResizeTrace, ScaleTrace, UnscaledImage,
        /// UnscaledMask and Frame with twice the largest radius divided by 100 and the even-spacing
        /// angle where that radius sits.
        /// </summary>
        private FED fed;
        /// <summary>
        /// Last value assigned to Rotation, in degrees; other reshaping does not reset it.
        /// </summary>
        private double angle = 0.0;
        /// <summary>
        /// Makes Dispose idempotent: the pens are released on the first call only.
        /// </summary>
        private bool disposed = false;
        // PROPERTIES
        public Pen Pen1 { get; set; } = new Pen(new SolidBrush(Color.Black), 2);
        /// <summary>
        /// Pen for the bounding circle drawn by ScaledImage when DrawBounds is set.
        /// </summary>
        public Pen Pen2 { get; set; } = new Pen(new SolidBrush(Color.Black), 1);
        /// <summary>
        /// Pen for the bounding rectangle and the solid dimension arrows; ScaledImage replaces its
        /// start and end caps while drawing quotes.
        /// </summary>
        public Pen Pen3 { get; set; } = new Pen(new SolidBrush(Color.Black), 1);
        /// <summary>
        /// Wide stroke that UnscaledImage draws the outline with before painting its centre back to
        /// BackColor.
        /// </summary>
        public Pen Pen4 { get; set; } = new Pen(new SolidBrush(Color.Blue), 16);
        /// <summary>
        /// Fill of the shape in ScaledImage; setting it to null skips the fill and leaves only the
        /// outline.
        /// </summary>
        public Brush Brush { get; set; } = new SolidBrush(Color.WhiteSmoke);
        /// <summary>
        /// Clears every bitmap this class builds except the mask, and is the colour the mask fills
        /// and then makes transparent.
        /// </summary>
        public Color BackColor { get; set; } = Color.White;
        /// <summary>
        /// Pixel size of ScaledImage; while it is empty that property returns null.
        /// </summary>
        public Size Size { get; set; }
        /// <summary>
        /// Set of radii that define Frame shape (x 100)
        /// </summary>
        public int[] Radius {
            // Returns the internal array itself, so a caller that edits it edits the shape; after
            // any helper replaces the array, a previously obtained reference no longer tracks the
            // shape.
            get {
                return radius;
            }
            set {
                // A null value is ignored and keeps the previous trace; otherwise the caller's
                // array is copied so later edits to it do not reach this object.
                if (value != null) {
                    radius = new int[value.Length];
                    Array.Copy(value, radius, value.Length);
                }
            }
        }
        /// <summary>
        /// Reverses each half of the radius array separately, keeping its angles untouched.
        /// </summary>
        public int[] RadiusMirrored {
            get {
                if (radius != null) {
                    int numPoints = radius.Length,
                        halfpts = numPoints / 2;
                    int[] result = new int[numPoints];
                    // With 8 radii r0..r7 the loop produces r3, r2, r1, r0, r7, r6, r5, r4: the
                    // first half is filled from the first half reversed and the second half from
                    // the second half reversed.
                    for (int i = 0; i < halfpts; i++) {
                        result[i] = radius[halfpts - i - 1];
                        result[i + halfpts] = radius[numPoints - i - 1];
                    }
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Set of angles (degrees*100) where frame is sampled
        /// </summary>
        public int[] Angles {
            get {
                return angles;
            }
            set {
                if (value != null) {
                    angles = new int[value.Length];
                    Array.Copy(value, angles, value.Length);
                }
            }
        }
        /// <summary>
        /// Applies the same half-by-half reversal as RadiusMirrored to the angle values; the angle
        /// numbers themselves are not changed.
        /// </summary>
        public int[] AnglesMirrored {
            get {
                if (angles != null) {
                    int numPoints = angles.Length,
                        halfpts = numPoints / 2;
                    int[] result = new int[numPoints];
                    for (int i = 0; i < halfpts; i++) {
                        result[i] = angles[halfpts - i - 1];
                        result[i + halfpts] = angles[numPoints - i - 1];
                    }
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Interpolates frame evenly along the circle
        /// </summary>
        public int[] RadiusEven {
            // Without angles the trace is already evenly spaced and the radius array itself is
            // returned. With angles, the pairs are sorted by angle and the sorted order is written
            // back into the radius and angles fields, so reading this property reorders them; the
            // returned array is a new interpolation at n evenly spaced positions.
            get {
                if (angles != null) {
                    int numPoints = radius.Length;
                    // Evenize angles and radius[]
                    var radAngs = new RadAng[numPoints];
                    for (int i = 0; i < numPoints; i++) {
                        radAngs[i].R = radius[i];
                        radAngs[i].A = angles[i];
                    }
                    var sorted = radAngs.OrderBy(x => x.A).ToList();
                    for (int i = 0; i < numPoints; i++) {
                        radius[i] = sorted[i].R;
                        angles[i] = sorted[i].A;
                    }
                    // The sweep starts from the smallest sorted angle and advances by 360/n for
                    // each output sample.
                    double angle = Math.PI * angles[0] / 18000;
                    double incr = 360.0 / numPoints;
                    var result = new int[numPoints];
                    for (int i = 0; i < numPoints; i++) {
                        double radians = Math.PI * angle / 180;
                        double a1 = 0, a2 = 0;
                        int j = 0;
                        bool done = false;
                        // Scans consecutive sorted angles for the first pair that brackets the
                        // target; j stays at n-1 when none does.
                        while (j < numPoints - 1 && !done) {
                            a1 = Math.PI * angles[j] / 18000;
                            a2 = Math.PI * angles[j + 1] / 18000;
                            if (radians >= a1 && radians <= a2)
                                done = true;
                            else j++;
                        }
                        // Linear interpolation weighted by distance to each bracket end: with
                        // bracket ends 0 and 10, target 2.5, and radii 2000 and 2400, d1 = 2.5 and
                        // d2 = 7.5, giving (2000*7.5 + 2400*2.5)/10 = 2100.
                        if (j < numPoints - 1) {
                            double d1 = radians - a1,
                                   d2 = a2 - radians;
                            result[i] = Convert.ToInt32((radius[j] * d2 + radius[j + 1] * d1) / (d1 + d2));
                        }
                        else {
                            double d1 = radians - a2,
                                   d2 = radians - a1;
                            result[i] = Convert.ToInt32((radius[numPoints - 1] * d2 + radius[0] * d1) / (d1 + d2));
                        }
                        angle += incr;
                    }
                    return result;
                }
                return radius;
            }
        }
        /// <summary>
        /// Get number of points in frame
        /// </summary>
        public int Points {
            // Number of samples in the trace, or 0 when there is none.
            get {
                if (radius != null) {
                    int result = 0;
                    result = radius.Length;
                    return result;
                }
                return 0;
            }
            // Re-samples the trace to the new count; angles are cleared because ResampleTrace
            // produces evenly spaced samples. Without a trace the value is ignored.
            set {
                if (radius != null) {
                    ResampleTrace(value);
                    angles = null;
                }
            }
        }
        /// <summary>
        /// Get / Set bounding rectangle size of frame in Metric
        /// </summary>
        public SizeD Box {
            // Recomputed on every read through CalcBox, which also refreshes fed; the result is
            // the rounded bounding width and height in units. Without a trace, whatever box last
            // held is returned.
            get {
                CalcBox();
                return box;
            }
            set {
                // Stored in trace units for ResizeTrace: a request of 50 by 40 becomes 5000 by
                // 4000.
                box = new SizeD(value.Width * 100.00, value.Height * 100.00);
                ResizeTrace();
                // ResizeTrace has already evened the samples, so the old angles no longer describe
                // them.
                angles = null;
            }
        }
        /// <summary>
        /// Get FED of frame in Metric
        /// </summary>
        public FED FED {
            // fed is recomputed only when box is empty; otherwise the value left by whichever
            // member last touched fed is returned.
            get {
                if (box.IsEmpty)
                    CalcBox();
                return fed;
            }
        }
        /// <summary>
        /// Computes circumference of frame
        /// </summary>
        public double CIRC {
            // Treats samples as evenly spaced regardless of angles; with four radii of 1000 the
            // points sit at 0, 90, 180 and 270 degrees, each chord is 1000*sqrt(2)/100 = 14.14 and
            // the result is 56.57.
            get {  // sum straight distances between points
                double result = 0.0;
                if (radius != null) {
                    int numPoints = radius.Length;
                    double incr = 360.00 / numPoints;
                    double angle = 0.00;
                    for (int i = 0; i < numPoints; i++) {
                        // The last sample connects back to the first, closing the outline.
                        int j = (i < numPoints - 1) ? i + 1 : 0;
                        double radians1 = Math.PI * angle / 180.00;
                        double radians2 = Math.PI * (angle + incr) / 180.00;
                        double x1 = radius[i] * Math.Cos(radians1);
                        double y1 = radius[i] * Math.Sin(radians1);
                        double x2 = radius[j] * Math.Cos(radians2);
                        double y2 = radius[j] * Math.Sin(radians2);
                        // Dividing by 100 returns the length in units rather than trace units.
                        result += Math.Sqrt(Math.Pow(x1 - x2, 2.0) + Math.Pow(y1 - y2, 2.0)) / 100.0;
                        angle += incr;
                    }
                }
                return Math.Round(result, 2);
            }
        }
        /// <summary>
        /// Get / Set flag to draw a box around frame shape
        /// </summary>
        public bool DrawBounds { get; set; }
        /// <summary>
        /// Chooses the dimension layout ScaledImage draws; values other than Normal and Flipped
        /// draw no dimensions.
        /// </summary>
        public QuoteEnum DrawQuotes { get; set; }
        /// <summary>
        /// Get / Set pixel / metric scale of image
        /// </summary>
        public double Scale { get; set; } = 1.00;
        /// <summary>
        /// Converts frame set of points into an image scaled to Size
        /// </summary>
        public Bitmap ScaledImage {
            // Fits the shape into Size around the bitmap centre, fills and outlines it, then
            // optionally adds bounds and dimension lines. Returns null without a trace or with an
            // empty Size. The result is a new bitmap copied from the working one, because the
            // working bitmap is disposed when the using block ends.
            get {
                if (!Size.IsEmpty && radius != null) {
                    int numPoints = radius.Length;
                    double incr = 360.00 / numPoints;
                    double angle = 0.00;
                    // Centre of the bitmap in pixels; a 201 by 101 Size gives dw = 100 and dh =
                    // 50.
                    double dw = (Size.Width - 1) / 2.0;
                    double dh = (Size.Height - 1) / 2.0;
                    // Determine minimum distance from center(Using currently exhisting distances)
                    int r = 0;
                    // r ends as the largest radius; it sets the scale and the radius of the bounds
                    // circle.
                    for (int i = 0; i < numPoints; i++) {
                        if (radius[i] > r)
                            r = radius[i];
                    }
                    // The largest radius is fitted into half of the smaller side less the pen
                    // width on each edge: Size 300 by 200, Pen1 width 2 and r = 2500 give (200 -
                    // 4)/2/2500 = 0.0392 pixels per trace unit.
                    double scale = (Size.Width > Size.Height) ? ((Size.Height - 2.0 * Pen1.Width) / 2) / r : ((Size.Width - 2.0 * Pen1.Width) / 2) / r;
                    // Pixel y grows downward, so top collects the largest y and bottom the
                    // smallest; the rectangle drawn later uses bottom as its y origin.
                    double left = double.MaxValue,
                           right = double.MinValue,
                           top = double.MinValue,
                           bottom = double.MaxValue;
                    using (Bitmap i = new Bitmap(Size.Width, Size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb)) {
                        using (Graphics g = Graphics.FromImage(i)) {
                            using (GraphicsPath p = new GraphicsPath()) {
                                g.SmoothingMode = SmoothingMode.HighQuality;
                                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                g.Clear(BackColor);
                                p.StartFigure();
                                // Without angles, segment ends are placed at even steps from 0
                                // degrees; otherwise the stored angles are converted from
                                // hundredths of a degree.
                                if (angles == null) {
                                    // Draws n-1 segments; CloseFigure later adds the one from the
                                    // last sample back to the first. Bounds are collected from
                                    // each segment's starting point.
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angle / 180;
                                        double radians2 = Math.PI * (angle + incr) / 180;
                                        double magn1 = radius[j] * scale;
                                        double magn2 = radius[j + 1] * scale;
                                        // Y is subtracted from the centre because pixel rows grow
                                        // downward, so increasing angles turn counter-clockwise on
                                        // screen.
                                        PointD p1 = new(dw + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));
                                        left = Math.Min(p1.X, left);
                                        bottom = Math.Min(p1.Y, bottom);
                                        right = Math.Max(p1.X, right);
                                        top = Math.Max(p1.Y, top);
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                        angle += incr;
                                    }
                                }
                                else {
                                    // Same construction as the even branch, but the segment ends
                                    // use the stored angles, so no running angle is needed.
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angles[j] / 18000.00;
                                        double radians2 = Math.PI * angles[j + 1] / 18000.00;
                                        double magn1 = radius[j] * scale;
                                        double magn2 = radius[j + 1] * scale;
                                        PointD p1 = new(dw + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));
                                        left = Math.Min(p1.X, left);
                                        bottom = Math.Min(p1.Y, bottom);
                                        right = Math.Max(p1.X, right);
                                        top = Math.Max(p1.Y, top);
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                    }
                                }
                                // Closing and flattening give a single polygon that FillPath and
                                // DrawPath treat as one region.
                                p.CloseFigure();
                                p.Flatten();
                                // Filling before outlining keeps the Pen1 stroke on top of the
                                // fill.
                                if (Brush != null)
                                    g.FillPath(Brush, p);
                                g.DrawPath(Pen1, p);
                                // Draws the circle of the largest radius and the rectangle of the
                                // collected bounds, resetting the path before each so earlier
                                // figures are not redrawn.
                                if (DrawBounds) {
                                    p.Reset();
                                    // The circle's square spans r*scale on each side of the
                                    // centre, so it touches the farthest sample.
                                    p.AddEllipse(new RectangleD(dw - r * scale, dh - r * scale, 2 * r * scale - 1, 2 * r * scale - 1).ToRectangleF());
                                    g.DrawPath(Pen2, p);
                                    p.Reset();
                                    p.AddRectangle(new RectangleD(left, bottom, right - left, top - bottom).ToRectangleF());
                                    g.DrawPath(Pen3, p);
                                }
                                switch (DrawQuotes) {
                                    // Horizontal dimension above the shape on screen, vertical
                                    // dimension to its right.
                                    case QuoteEnum.Normal://Default X1 - X2 - Y1 - Y2
                                        // Arrowheads four times the Pen3 width are put on both
                                        // ends of Pen3 so the solid dimension lines become
                                        // double-headed arrows.
                                        using (AdjustableArrowCap cap = new AdjustableArrowCap(Pen3.Width * 4, Pen3.Width * 4)) {
                                            using (Brush BlackBrush = new SolidBrush(Pen3.Color))
                                            using (Pen Dash = new Pen(Pen3.Color)) {
                                                Pen3.CustomStartCap = cap;
                                                Pen3.CustomEndCap = cap;
                                                Dash.Width = Pen3.Width;
                                                Dash.DashStyle = DashStyle.Dash;
                                                Font fn = SystemFonts.DefaultFont;
                                                // Height and width of one capital letter set the
                                                // offsets: the horizontal dimension sits one text
                                                // height past bottom, the vertical one a letter
                                                // width past right.
                                                Size wd = g.MeasureString("H", fn).ToSize();
                                                //Draw Lines
                                                g.DrawLine(Pen3, new PointD(left, bottom - wd.Height).ToPointF(), new PointD(dw, bottom - wd.Height).ToPointF());
                                                g.DrawLine(Pen3, new PointD(dw, bottom - wd.Height).ToPointF(), new PointD(right, bottom - wd.Height).ToPointF());
                                                // The vertical dimension is split at the centre row
                                                // in the same way, bottom to centre and centre to
                                                // top.
                                                g.DrawLine(Pen3, new PointD(right + wd.Width, bottom).ToPointF(), new PointD(right + wd.Width, dh).ToPointF());
                                                g.DrawLine(Pen3, new PointD(right + wd.Width, dh).ToPointF(), new PointD(right + wd.Width, top).ToPointF());

                                                // Dashed extension lines connect the shape's edges
                                                // and centre row or column to the arrows.
                                                g.DrawLine(Dash, new PointD(left, bottom - wd.Height).ToPointF(), new PointD(left, dh).ToPointF());
                                                g.DrawLine(Dash, new PointD(right, bottom - wd.Height).ToPointF(), new PointD(right, dh).ToPointF());
                                                g.DrawLine(Dash, new PointD(dw, bottom).ToPointF(), new PointD(right + wd.Width, bottom).ToPointF());
                                                g.DrawLine(Dash, new PointD(dw, top).ToPointF(), new PointD(right + wd.Width, top).ToPointF());
                                                //Draw Markers
                                                Size md = g.MeasureString(labels[0], fn).ToSize();
                                                g.DrawString(labels[0], fn, BlackBrush, new PointD(dw + (right - dw - md.Width) / 2F, bottom - 2 * md.Height).ToPointF());
                                                md = g.MeasureString(labels[1], fn).ToSize();
                                                g.DrawString(labels[1], fn, BlackBrush, new PointD(dw - (dw - left + md.Width) / 2F, bottom - 2 * md.Height).ToPointF());
                                                // The third and fourth captions go right of the
                                                // vertical arrows, centred on the lower-y half and
                                                // the higher-y half respectively.
                                                md = g.MeasureString(labels[2], fn).ToSize();
                                                g.DrawString(labels[2], fn, BlackBrush, new PointD(right + wd.Width, dh - (dh - bottom + md.Height) / 2F).ToPointF());
                                                md = g.MeasureString(labels[3], fn).ToSize();
                                                g.DrawString(labels[3], fn, BlackBrush, new PointD(right + wd.Width, dh + (top - dh - md.Height) / 2F).ToPointF());
                                            }
                                        }
                                        break;
                                    // Same construction as Normal, but the vertical dimension is
                                    // on the left of the shape and the first two captions trade
                                    // places.
                                    case QuoteEnum.Flipped://  X2 - X1 - Y1 - Y2
                                        using (AdjustableArrowCap cap = new AdjustableArrowCap(Pen3.Width * 4, Pen3.Width * 4)) {
                                            using (Brush BlackBrush = new SolidBrush(Pen3.Color))
                                            using (Pen Dash = new Pen(Pen3.Color)) {
                                                Pen3.CustomStartCap = cap;
                                                Pen3.CustomEndCap = cap;
                                                Dash.Width = Pen3.Width;
                                                Dash.DashStyle = DashStyle.Dash;
                                                Font fn = SystemFonts.DefaultFont;
                                                Size wd = g.MeasureString("H", fn).ToSize();
                                                //Draw Lines
                                                g.DrawLine(Pen3, new PointD(left, bottom - wd.Height).ToPointF(), new PointD(dw, bottom - wd.Height).ToPointF());
                                                g.DrawLine(Pen3, new PointD(dw, bottom - wd.Height).ToPointF(), new PointD(right, bottom - wd.Height).ToPointF());
                                                // Vertical arrows are drawn one letter width left of
                                                // left instead of right of right.
                                                g.DrawLine(Pen3, new PointD(left - wd.Width, bottom).ToPointF(), new PointD(left - wd.Width, dh).ToPointF());
                                                g.DrawLine(Pen3, new PointD(left - wd.Width, dh).ToPointF(), new PointD(left - wd.Width, top).ToPointF());

                                                g.DrawLine(Dash, new PointD(left, bottom - wd.Height).ToPointF(), new PointD(left, dh).ToPointF());
                                                g.DrawLine(Dash, new PointD(right, bottom - wd.Height).ToPointF(), new PointD(right, dh).ToPointF());
                                                g.DrawLine(Dash, new PointD(left - wd.Width, bottom).ToPointF(), new PointD(dw, bottom).ToPointF());
                                                g.DrawLine(Dash, new PointD(left - wd.Width, top).ToPointF(), new PointD(dw, top).ToPointF());
                                                //Draw Markers
                                                Size md = g.MeasureString(labels[0], fn).ToSize();
                                                g.DrawString(labels[1], fn, BlackBrush, new PointD(dw + (right - dw - md.Width) / 2F, bottom - 2 * md.Height).ToPointF());
                                                md = g.MeasureString(labels[1], fn).ToSize();
                                                g.DrawString(labels[0], fn, BlackBrush, new PointD(dw - (dw - left + md.Width) / 2F, bottom - 2 * md.Height).ToPointF());
                                                md = g.MeasureString(labels[2], fn).ToSize();
                                                // The Y captions are shifted left by their own width
                                                // so they end at the vertical arrows.
                                                g.DrawString(labels[2], fn, BlackBrush, new PointD(left - wd.Width - md.Width, dh - (dh - bottom + md.Height) / 2F).ToPointF());
                                                md = g.MeasureString(labels[3], fn).ToSize();
                                                g.DrawString(labels[3], fn, BlackBrush, new PointD(left - wd.Width - md.Width, dh + (top - dh - md.Height) / 2F).ToPointF());
                                            }
                                        }
                                        break;
                                }
                                // Copies the working bitmap so the returned image survives
                                // disposal of the original.
                                return new Bitmap(i);
                            }
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Converts frame set of points into an image not scaled 
        /// - used to make shapes
        /// </summary>
        public Bitmap UnscaledImage {
            // Sizes a bitmap from the trace bounds times Scale, draws the outline with the wide
            // Pen4 and then paints the centre of that stroke back to BackColor. Also updates fed
            // and box as side effects. Returns null without a trace.
            get {
                if (radius != null) {
                    int numPoints = radius.Length;
                    double angle = 0, incr = 360.00 / numPoints;
                    double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                    int r = 0, rsc, hsc;
                    // Finds the largest radius and records it in fed; the angle recorded assumes
                    // even spacing even when angles are set.
                    for (int i = 0; i < numPoints; i++) {
                        if (radius[i] > r) {
                            r = radius[i];
                            fed.Value = 2 * r / 100.0;
                            fed.Angle = angle;
                        }
                        angle += incr;
                    }
                    // Bounds are measured in trace units; the offset by r shifts every point
                    // equally, so only the differences right-left and top-bottom matter.
                    if (angles == null) {
                        angle = 0.00;
                        for (int i = 0; i < numPoints; i++) {
                            double radians = Math.PI * angle / 180.00;
                            PointD p = new(r + radius[i] * Math.Cos(radians),
                                                         r - radius[i] * Math.Sin(radians));
                            left = Math.Min(p.X, left);
                            bottom = Math.Min(p.Y, bottom);
                            right = Math.Max(p.X, right);
                            top = Math.Max(p.Y, top);
                            angle += incr;
                        }
                    }
                    else {
                        for (int i = 0; i < numPoints; i++) {
                            double radians = Math.PI * angles[i] / 18000.00;
                            PointD p = new(r + radius[i] * Math.Cos(radians),
                                                         r - radius[i] * Math.Sin(radians));
                            left = Math.Min(p.X, left);
                            bottom = Math.Min(p.Y, bottom);
                            right = Math.Max(p.X, right);
                            top = Math.Max(p.Y, top);
                        }
                    }
                    // Stored in raw trace units, unlike the rounded unit values CalcBox writes.
                    box = new SizeD(right - left, top - bottom);
                    // Pixel size adds the pen width so the stroke is not clipped: width 5000 trace
                    // units, Scale 4 and Pen1 width 2 give 5000/100*4 + 2 = 202 pixels.
                    rsc = Convert.ToInt32((right - left) / 100.00 * Scale + Pen1.Width);
                    hsc = Convert.ToInt32((top - bottom) / 100.00 * Scale + Pen1.Width);
                    // The polar origin is placed at the bitmap centre, so the image is centred on
                    // the origin rather than on the bounding box.
                    double dw = (rsc - 1) / 2.0;
                    double dh = (hsc - 1) / 2.0;
                    using (Bitmap i = new Bitmap(rsc, hsc, PixelFormat.Format24bppRgb)) {
                        using (Graphics g = Graphics.FromImage(i)) {
                            using (GraphicsPath p = new GraphicsPath()) {
                                // The running angle is reset because the bounds loop left it at a
                                // full turn.
                                angle = 0.00;
                                g.SmoothingMode = SmoothingMode.HighQuality;
                                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                g.Clear(BackColor);
                                p.StartFigure();
                                if (angles == null) {
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angle / 180;
                                        double radians2 = Math.PI * (angle + incr) / 180;
                                        double magn1 = radius[j] / 100.00 * Scale;
                                        double magn2 = radius[j + 1] / 100.00 * Scale;
                                        PointD p1 = new(dw + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                        angle += incr;
                                    }
                                }
                                else {
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angles[j] / 18000.00;
                                        double radians2 = Math.PI * angles[j + 1] / 18000.00;
                                        double magn1 = radius[j] / 100.0 * Scale;
                                        double magn2 = radius[j + 1] / 100.0 * Scale;
                                        PointD p1 = new(dw + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                    }
                                }
                                p.CloseFigure();
                                p.Flatten();
                                // The outline is stroked with Pen4, then the path is widened by a
                                // 1-pixel pen and filled with BackColor, which repaints a thin
                                // band along the middle of the stroke.
                                g.DrawPath(Pen4, p);
                                using (Pen w = new Pen(BackColor, 1F))
                                    p.Widen(w);
                                g.FillPath(new SolidBrush(BackColor), p);
                                // Copies the working bitmap so the result survives the using
                                // block.
                                return new Bitmap(i);
                            }
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Converts frame set of points into a mask image not scaled
        /// - used for masking making shapes
        /// </summary>
        public Bitmap UnscaledMask {
            // Builds a mask the same size as the shape's scaled bounds: black outside, shape
            // interior filled with BackColor and then made transparent. Updates fed and box like
            // UnscaledImage and returns null without a trace.
            get {
                if (radius != null) {
                    int numPoints = radius.Length;
                    double angle = 0, incr = 360.00 / numPoints;
                    double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                    int r = 0, rsc, hsc;
                    // Same largest-radius scan and fed update as UnscaledImage, with even-spacing
                    // angles.
                    for (int i = 0; i < numPoints; i++) {
                        if (radius[i] > r) {
                            r = radius[i];
                            fed.Value = 2 * r / 100.00;
                            fed.Angle = angle;
                        }
                        angle += incr;
                    }
                    if (angles == null) {
                        angle = 0.00;
                        for (int i = 0; i < numPoints; i++) {
                            double radians = Math.PI * angle / 180.00;
                            PointD p = new(r + radius[i] * Math.Cos(radians),
                                                         r - radius[i] * Math.Sin(radians));
                            left = Math.Min(p.X, left);
                            bottom = Math.Min(p.Y, bottom);
                            right = Math.Max(p.X, right);
                            top = Math.Max(p.Y, top);
                            angle += incr;
                        }
                    }
                    else {
                        for (int i = 0; i < numPoints; i++) {
                            double radians = Math.PI * angles[i] / 18000.00;
                            PointD p = new(r + radius[i] * Math.Cos(radians),
                                                         r - radius[i] * Math.Sin(radians));
                            left = Math.Min(p.X, left);
                            bottom = Math.Min(p.Y, bottom);
                            right = Math.Max(p.X, right);
                            top = Math.Max(p.Y, top);
                        }
                    }
                    // Raw trace units again, matching UnscaledImage.
                    box = new SizeD(right - left, top - bottom);
                    // No pen padding here, so with Pen1 width 2 the mask is 2 pixels narrower and
                    // shorter than UnscaledImage for the same trace and Scale.
                    rsc = Convert.ToInt32((right - left) / 100.00 * Scale);
                    hsc = Convert.ToInt32((top - bottom) / 100.00 * Scale);
                    double dw1 = (rsc - 1) / 2.0;
                    double dh1 = (hsc - 1) / 2.0;
                    // An alpha format: under Mono MakeTransparent does nothing on a 24-bit bitmap.
                    using (Bitmap i = new Bitmap(rsc, hsc, PixelFormat.Format32bppArgb)) {
                        using (Graphics g = Graphics.FromImage(i)) {
                            using (GraphicsPath p = new GraphicsPath()) {
                                // Reset because the bounds loop left the running angle at a full
                                // turn.
                                angle = 0.00;
                                // Everything outside the shape stays opaque black.
                                g.Clear(Color.Black);
                                p.StartFigure();
                                if (angles == null) {
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angle / 180;
                                        double radians2 = Math.PI * (angle + incr) / 180;
                                        double magn1 = radius[j] / 100.00 * Scale;
                                        double magn2 = radius[j + 1] / 100.00 * Scale;
                                        PointD p1 = new(dw1 + magn1 * Math.Cos(radians1), dh1 - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw1 + magn2 * Math.Cos(radians2), dh1 - magn2 * Math.Sin(radians2));
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                        angle += incr;
                                    }
                                }
                                else {
                                    for (int j = 0; j < numPoints - 1; j++) {
                                        double radians1 = Math.PI * angles[j] / 18000.00;
                                        double radians2 = Math.PI * angles[j + 1] / 18000.00;
                                        double magn1 = radius[j] / 100.00 * Scale;
                                        double magn2 = radius[j + 1] / 100.00 * Scale;
                                        PointD p1 = new(dw1 + magn1 * Math.Cos(radians1), dh1 - magn1 * Math.Sin(radians1));
                                        PointD p2 = new(dw1 + magn2 * Math.Cos(radians2), dh1 - magn2 * Math.Sin(radians2));
                                        p.AddLine(p1.ToPointF(), p2.ToPointF());
                                        angle += incr;
                                    }
                                }
                                p.CloseFigure();
                                p.Flatten();
                                // Fills only the interior with BackColor; the outline itself is
                                // not stroked.
                                g.FillPath(new SolidBrush(BackColor), p);
                                // Turns the interior transparent. If BackColor is black, the
                                // cleared area matches too and the whole mask becomes transparent.
                                i.MakeTransparent(BackColor);
                                // Copies the working bitmap so the result survives the using
                                // block.
                                return new Bitmap(i);
                            }
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Get / Set distance on the left side from FED center to slit
        /// </summary>
        public double X1 {
            get {
                return x1;
            }
            set {
                // Only a changed value triggers scaling. ScaleTrace applies X1 to the first and
                // last quarter of the samples, angles 0 to 90 and 270 to 360 degrees with even
                // spacing; the zero arguments leave the other factors at 1.
                if (value != x1) {
                    x1 = value;
                    ScaleTrace(x1, 0, 0, 0);
                }
            }
        }
        /// <summary>
        /// Get / Set distance in inches from the right side from FED center to slit
        /// </summary>
        public double X2 {
            get {
                return x2;
            }
            set {
                // X2 scales the middle two quarters of the samples, angles 90 to 270 degrees.
                if (value != x2) {
                    x2 = value;
                    ScaleTrace(0, x2, 0, 0);
                }
            }
        }
        /// <summary>
        /// Get / Set distance in inches from the top side from FED center to slit
        /// </summary>
        public double Y1 {
            get {
                return y1;
            }
            set {
                // Y1 scales the height of the first half of the samples, angles 0 to 180 degrees.
                if (value != y1) {
                    y1 = value;
                    ScaleTrace(0, 0, y1, 0);
                }
            }
        }
        /// <summary>
        /// Get / Set distance in inches from the bottom side from FED center to slit
        /// </summary>
        public double Y2 {
            get {
                return y2;
            }
            set {
                // Y2 scales the height of the second half of the samples, angles 180 to 360
                // degrees.
                if (value != y2) {
                    y2 = value;
                    ScaleTrace(0, 0, 0, y2);
                }
            }
        }
        /// <summary>
        /// Get / Set angle of rotation in degrees
        /// </summary>
        public double Rotation {
            get {
                return angle;
            }
            set {
                // Every assignment rotates the current trace by the assigned value, even when it
                // equals the previous one, so the stored value is the last request rather than the
                // total rotation.
                angle = value;
                RotateTrace(angle);
            }
        }

        /// <summary>
        /// Constructors
        /// </summary>
        public FrameShape() {
        }
        public FrameShape(Size size) {
            // Size is only read by ScaledImage.
            Size = size;
        }
        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public void Dispose() {
            // Finalization is suppressed because the pens are released here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The flag turns repeated calls into no-ops; the pens are released only on the disposing
        /// path.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!disposed) {
                if (disposing) {
                    Pen1.Dispose();
                    Pen2.Dispose();
                    Pen3.Dispose();
                    Pen4.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Creates an image from Frame shape (both sides) and returns it as a Bitmap
        /// </summary>
        /// <param name="dbl">Bridge size in inches (used to determine image width)</param>
        /// <param name="outline">Flag for whether to outline shape or not</param>
        public Bitmap Frame(double? dbl, bool outline = false) {
            // Draws the trace twice side by side, the right copy mirrored horizontally, separated
            // by the dbl gap; samples are treated as evenly spaced even when angles are set.
            // Updates fed and box. Returns null without a trace.
            if (radius != null) {
                int numPoints = radius.Length;
                double angle = 0, incr = 360.00 / numPoints;
                double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                int r = 0;
                for (int i = 0; i < numPoints; i++) {
                    if (radius[i] > r) {
                        r = radius[i];
                        fed.Value = 2 * r / 100.00;
                        fed.Angle = angle;
                    }
                    angle += incr;
                }
                angle = 0;
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180.00;
                    PointD p = new(r + radius[i] * Math.Cos(radians),
                                                 r - radius[i] * Math.Sin(radians));
                    left = Math.Min(p.X, left);
                    bottom = Math.Min(p.Y, bottom);
                    right = Math.Max(p.X, right);
                    top = Math.Max(p.Y, top);
                    angle += incr;
                }
                // Raw trace units, as in the other image builders.
                box = new SizeD(right - left, top - bottom);
                // Pixel sizes: a width of 5000 trace units, Scale 4, Pen1 width 2 and dbl null
                // give w = 200, d = 72, rsc = 202*2 + 72 = 476, centres r1 = 102 and r2 = 300 + 72
                // + 2 = 374.
                double w = (right - left) / 100.0 * Scale;
                double h = (top - bottom) / 100.0 * Scale;
                double d = (dbl ?? DEFAULT_DBL) * Scale;
                int rsc = Convert.ToInt32((w + Pen1.Width) * 2.0 + d);
                int hsc = Convert.ToInt32(h + Pen1.Width);
                double r1 = w / 2.0 + Pen1.Width;
                double r2 = w / 2.0 * 3.0 + d + Pen1.Width;
                double dh = (h + Pen1.Width) / 2.0;
                using (Bitmap i = new Bitmap(rsc, hsc, PixelFormat.Format24bppRgb)) {
                    using (Graphics g = Graphics.FromImage(i)) {
                        using (GraphicsPath p1 = new GraphicsPath())
                        using (GraphicsPath p2 = new GraphicsPath()) {
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            g.Clear(BackColor);
                            p1.StartFigure();
                            p2.StartFigure();
                            // Reset because the bounds loop left the running angle at a full turn.
                            angle = 0.0;
                            for (int j = 0; j < numPoints - 1; j++) {
                                double radians1 = Math.PI * angle / 180;
                                double radians2 = Math.PI * (angle + incr) / 180;
                                double magn1 = radius[j] / 100.00 * Scale;
                                double magn2 = radius[j + 1] / 100.0 * Scale;
                                PointD p11 = new(r1 + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                PointD p12 = new(r1 + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));

                                PointD p21 = new(r2 + magn1 * Math.Cos(radians1), dh - magn1 * Math.Sin(radians1));
                                PointD p22 = new(r2 + magn2 * Math.Cos(radians2), dh - magn2 * Math.Sin(radians2));

                                p1.AddLine(p11.ToPointF(), p12.ToPointF());
                                p2.AddLine(p21.ToPointF(), p22.ToPointF());
                                angle += incr;
                            }
                            p1.CloseFigure();
                            p2.CloseFigure();
                            p1.Flatten();
                            p2.Flatten();
                            // Flips x to (rsc + w + d) - x, which equals 2*r2 - x. With the
                            // example numbers that is 748 - x, so the centre 374 stays put and the
                            // second copy is mirrored about its own centre.
                            p2.Transform(new Matrix(-1, 0, 0, 1, Convert.ToSingle(rsc + w + d), 0));
                            g.DrawPath(Pen1, p1);
                            g.DrawPath(Pen1, p2);
                            // Widens each path with a 2-pixel BackColor pen and fills it,
                            // repainting the middle of the Pen1 stroke so only its two edges
                            // remain visible.
                            if (outline) {
                                Pen p = new Pen(BackColor, 2);
                                p1.Widen(p);
                                p2.Widen(p);
                                g.FillPath(new SolidBrush(BackColor), p1);
                                g.FillPath(new SolidBrush(BackColor), p2);
                            }
                            // Copies the working bitmap so the result survives the using block.
                            return new Bitmap(i);
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns twice the largest distance from the given point to any evenly spaced sample, in
        /// units and rounded to two decimals, or 0 without a trace. The parameters shadow the x1
        /// and y1 fields, which are not touched. A circle of radius 1000 with the point (1, 0) has
        /// its farthest sample at 180 degrees, 1100 away, giving 22.00.
        /// </summary>
        public double EffectiveDiameterFromPoint(double x1, double y1) {
            if (radius != null) {
                int numPoints = radius.Length;
                double incr = 360.00 / numPoints;
                double angle = 0.00;
                double dia = 0.00;
                // The point is converted to trace units so it can be compared with the radii.
                x1 = x1 * 100.00;
                y1 = y1 * 100.00;
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180;
                    double x0 = radius[i] * Math.Cos(radians);
                    double y0 = radius[i] * Math.Sin(radians);
                    double curr = Math.Sqrt(Math.Pow(x0 - x1, 2) + Math.Pow(y0 - y1, 2));
                    if (curr > dia)
                        dia = curr;
                    angle += incr;
                }
                return Math.Round(dia * 2.0 / 100.0, 2);
            }
            return 0.00;
        }

        /// <summary>
        /// Resizes the shape to fit the bounding box
        /// </summary>
        private void ResizeTrace() {
            // First evens out the samples, then measures the trace bounds and, if they differ from
            // box, stretches x and y separately and interpolates back onto even angles. Finally it
            // recomputes fed from the new radii.
            if (radius != null) {
                // Constants
                EvenizeAngles();
                int numPoints = radius.Length;
                double incr = 360.00 / numPoints;
                double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                // Calc current size
                double angle = 0.00;
                int r = 0;
                // Largest radius, used only to offset the bounds points; the running angle it
                // accumulates is reset before use.
                for (int i = 0; i < numPoints; i++) {
                    if (radius[i] > r)
                        r = radius[i];
                    angle += incr;
                }
                angle = 0.00;
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180.00;
                    PointD p = new(r + radius[i] * Math.Cos(radians),
                                                 r - radius[i] * Math.Sin(radians));
                    left = Math.Min(p.X, left);
                    bottom = Math.Min(p.Y, bottom);
                    right = Math.Max(p.X, right);
                    top = Math.Max(p.Y, top);
                    angle += incr;
                }
                // Current bounds in trace units, comparable with box because the Box setter
                // multiplied by 100.
                SizeD cur = new(right - left, top - bottom);
                // If the widths aren't equal
                if ((int)box.Width != (int)cur.Width || (int)box.Height != (int)cur.Height) {
                    // Constants
                    double Width = box.Width / cur.Width;
                    double Height = box.Height / cur.Height;
                    // Accumulator arrays
                    double[] angles = new double[numPoints];
                    int[] radii = new int[numPoints];
                    // Begin resizing
                    angle = 0.00;  // track current angle(s)
                    for (int i = 0; i < numPoints; i++) {
                        double radians = Math.PI * angle / 180.00;
                        double x = radius[i] * Math.Cos(radians) * Width;
                        double y = radius[i] * Math.Sin(radians) * Height;
                        radius[i] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        // The stretched points no longer sit at even angles, so their new angle is
                        // kept for the interpolation below, which searches these values in index
                        // order.
                        angles[i] = MathUtility.Atan3(y, x);
                        angle += incr;
                    }
                    angle = 0.00;
                    // Interpolates the stretched radii back onto n even angles using the same
                    // bracket search and distance weighting as RadiusEven.
                    for (int i = 0; i < numPoints; i++) { // now use angles[] to interpolate radii[]
                        double curr = Math.PI * angle / 180.00;  // angle in question
                        double pre = 0, nxt = 0;  // pre/nxt angles to interpolate
                        int j = 0;
                        bool done = false;
                        while (j < numPoints - 1 && !done) {
                            pre = angles[j];
                            nxt = angles[j + 1];
                            if (curr >= pre && curr <= nxt)
                                done = true;
                            else j++;
                        }
                        if (j < numPoints - 1) {
                            double d1 = curr - pre,
                                   d2 = nxt - curr;
                            radii[i] = Convert.ToInt32((radius[j] * d2 + radius[j + 1] * d1) / (d1 + d2));
                        }
                        else {  // j == numPoints - 1;
                            double d1 = curr - nxt,
                                   d2 = curr - pre;
                            radii[i] = Convert.ToInt32((radius[numPoints - 1] * d2 + radius[0] * d1) / (d1 + d2));
                        }
                        angle += incr;
                    }
                    // Copy resize to trace
                    radius = new int[numPoints];
                    Array.Copy(radii, radius, numPoints);
                }
                // Redo FED value
                angle = 0.00;
                r = 0;
                // Value2 is the radius half a turn from the largest: with 8 samples and the
                // largest at index 5, it uses radius[1].
                int hlf = numPoints / 2;
                for (int i = 0; i < numPoints; i++) {
                    if (radius[i] > r) {
                        r = radius[i];
                        fed.Value = 2 * r / 100.00;
                        fed.Angle = angle;
                        fed.Value1 = r / 100.00;
                        if (i < hlf)
                            fed.Value2 = radius[i + hlf] / 100.00;
                        else fed.Value2 = radius[i - hlf] / 100.00;
                    }
                    angle += incr;
                }
            }
        }
        /// <summary>
        /// Scales the trace by the amount passed in on apropriate side(x1 = left, x2 = right, y1 = top, y2 = bottom)
        /// </summary>
        /// <param name="x1">Left</param>
        /// <param name="x2">Right</param>
        /// <param name="y1">Top</param>
        /// <param name="y2">Bottom</param>
        private void ScaleTrace(double x1, double x2, double y1, double y2) {
            // Converts the offsets to trace units, measures the current bounds, scales each
            // quarter of the samples with its own width and height factors, and interpolates the
            // result back onto even angles. Each factor is (size + 2*offset)/size: a current width
            // of 5000 and x1 = 2 give (5000 + 400)/5000 = 1.08.
            if (radius != null) {
                // Constants
                int numPoints = radius.Length;
                double incr = 360.00 / numPoints;
                double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                // Convert to trace units
                x1 = x1 * 100.00;
                x2 = x2 * 100.00;
                y1 = y1 * 100.00;
                y2 = y2 * 100.00;
                // Calc original size
                double angle = 0.00;
                int r = 0;
                for (int i = 0; i < numPoints; i++) {
                    if (radius[i] > r)
                        r = radius[i];
                }
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180.00;
                    PointD p = new(r + radius[i] * Math.Cos(radians),
                                                 r - radius[i] * Math.Sin(radians));
                    left = Math.Min(p.X, left);
                    bottom = Math.Min(p.Y, bottom);
                    right = Math.Max(p.X, right);
                    top = Math.Max(p.Y, top);
                    angle += incr;
                }
                SizeD cur = new(right - left, top - bottom);
                // The setters pass a single nonzero offset; with all offsets zero, or with
                // opposite offsets that cancel in both axes, the trace is left as it is.
                if (x1 + x2 != 0 || y1 + y2 != 0) {
                    // Accumulator arrays
                    double[] angles = new double[numPoints];
                    int[] radii = new int[numPoints];
                    // Resize
                    angle = 0.00;  // track current angle(s)
                    double width = (cur.Width + x1 * 2) / cur.Width;
                    double height = (cur.Height + y1 * 2) / cur.Height;
                    int i = 0;
                    // Quarter limits use integer division: 360 samples split at 90, 180 and 270,
                    // while 10 samples split at 2, 5 and 6.
                    while (i < numPoints / 4) {
                        double radians = Math.PI * angle / 180.00;
                        double x = radius[i] * Math.Cos(radians) * width;
                        double y = radius[i] * Math.Sin(radians) * height;
                        radius[i] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        angles[i] = MathUtility.Atan3(y, x);
                        ++i;
                        angle += incr;
                    }
                    // The second quarter switches to the x2 width and keeps the y1 height factor.
                    width = (cur.Width + x2 * 2) / cur.Width;
                    while (i < numPoints / 2) {
                        double radians = Math.PI * angle / 180.00;
                        double x = radius[i] * Math.Cos(radians) * width;
                        double y = radius[i] * Math.Sin(radians) * height;
                        radius[i] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        angles[i] = MathUtility.Atan3(y, x);
                        ++i;
                        angle += incr;
                    }
                    // The third quarter keeps the x2 width and switches to the y2 height factor.
                    width = (cur.Width + x2 * 2) / cur.Width;
                    height = (cur.Height + y2 * 2) / cur.Height;
                    while (i < numPoints / 4 * 3) {
                        double radians = Math.PI * angle / 180.00;
                        double x = radius[i] * Math.Cos(radians) * width;
                        double y = radius[i] * Math.Sin(radians) * height;
                        radius[i] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        angles[i] = MathUtility.Atan3(y, x);
                        ++i;
                        angle += incr;
                    }
                    // The fourth quarter returns to the x1 width and keeps the y2 height factor.
                    width = (cur.Width + x1 * 2) / cur.Width;
                    while (i < numPoints) {
                        double radians = Math.PI * angle / 180.00;
                        double x = radius[i] * Math.Cos(radians) * width;
                        double y = radius[i] * Math.Sin(radians) * height;
                        radius[i] = Convert.ToInt32(Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)));
                        angles[i] = MathUtility.Atan3(y, x);
                        ++i;
                        angle += incr;
                    }
                    angle = 0.00;
                    // Same even-angle interpolation as in ResizeTrace, using the angles the
                    // stretched points now have.
                    for (i = 0; i < numPoints; i++) {  // now use angles[] to interpolate radii[]
                        double curr = Math.PI * angle / 180.00;  // angle in question
                        double pre = 0, nxt = 0;  // pre/nxt angles to interpolate
                        int j = 0;
                        bool done = false;
                        while (j < numPoints - 1 && !done) {
                            pre = angles[j];
                            nxt = angles[j + 1];
                            if (curr >= pre && curr <= nxt)
                                done = true;
                            else j++;
                        }
                        if (j < numPoints - 1) {
                            double d1 = curr - pre,
                                   d2 = nxt - curr;
                            radii[i] = Convert.ToInt32((radius[j] * d2 + radius[j + 1] * d1) / (d1 + d2));
                        }
                        else {  // j == numPoints - 1;
                            double d1 = curr - nxt,
                                   d2 = curr - pre;
                            radii[i] = Convert.ToInt32((radius[numPoints - 1] * d2 + radius[0] * d1) / (d1 + d2));
                        }
                        angle += incr;
                    }
                    // Copy resize to trace
                    radius = new int[numPoints];
                    Array.Copy(radii, radius, numPoints);
                }
                // r still holds the largest radius from before the scaling, so fed changes only
                // when some new radius exceeds it.
                angle = 0.00;
                for (int j = 0; j < numPoints; j++) {
                    if (radius[j] > r) {
                        r = radius[j];
                        fed.Value = 2 * r / 100.00;
                        fed.Angle = angle;
                    }
                    angle += incr;
                }
            }
        }
        /// <summary>
        /// Calculates the size of the frame image as bounding box
        /// </summary>
        private void CalcBox() {
            // Refreshes fed, including the largest radius and the radius half a turn from it, then
            // stores the bounding size in units rounded to two decimals; samples are treated as
            // evenly spaced. A circle of radius 2500 gives bounds of 5000 trace units and a box of
            // 50.00 by 50.00.
            if (radius != null) {
                int numPoints = radius.Length;
                double incr = 360.00 / numPoints;
                double left = double.MaxValue, right = double.MinValue, top = double.MinValue, bottom = double.MaxValue;
                double angle = 0.00;
                int r = 0;
                int half = numPoints / 2;
                for (int i = 0; i < numPoints; i++) {
                    if (radius[i] > r) {
                        r = radius[i];
                        fed.Value = 2 * r / 100.00;
                        fed.Angle = angle;
                        fed.Value1 = r / 100.00;
                        // Picks the sample half a turn away: in the first half add half the count,
                        // otherwise subtract it.
                        if (i < half)
                            fed.Value2 = radius[i + half] / 100.00;
                        else fed.Value2 = radius[i - half] / 100.00;
                    }
                    angle += incr;
                }
                angle = 0.00;
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180.00;
                    PointD p = new(r + radius[i] * Math.Cos(radians),
                                                 r - radius[i] * Math.Sin(radians));
                    left = Math.Min(p.X, left);
                    bottom = Math.Min(p.Y, bottom);
                    right = Math.Max(p.X, right);
                    top = Math.Max(p.Y, top);
                    angle += incr;
                }
                box = new SizeD(Math.Round((right - left) / 100.00, 2), Math.Round((top - bottom) / 100.00, 2));
            }
        }
        /// <summary>
        /// Equiangularizes radii about angles
        /// </summary>
        private void EvenizeAngles() {
            // Does nothing without angles. Otherwise it sorts the radius and angle pairs by angle,
            // writing the sorted order back into both fields, and replaces radius with n values
            // interpolated at even steps from the smallest angle. The angles field keeps the
            // sorted values, so callers clear it afterwards.
            if (angles != null) {
                int numPoints = radius.Length;
                var radAngs = new RadAng[numPoints];
                for (int i = 0; i < numPoints; i++) {
                    radAngs[i].R = radius[i];
                    radAngs[i].A = angles[i];
                }
                // OrderBy is stable, so samples with equal angles keep their original relative
                // order.
                var sorted = radAngs.OrderBy(x => x.A).ToList();
                for (int i = 0; i < numPoints; i++) {
                    radius[i] = sorted[i].R;
                    angles[i] = sorted[i].A;
                }
                double angle = Math.PI * angles[0] / 18000;
                double incr = 360.00 / numPoints;
                int[] accum = new int[numPoints];
                for (int i = 0; i < numPoints; i++) {
                    double radians = Math.PI * angle / 180;
                    double a1 = 0, a2 = 0;
                    int j = 0;
                    bool done = false;
                    // Finds the first pair of consecutive sorted angles that brackets the target;
                    // j stays at n-1 when none does.
                    while (j < numPoints - 1 && !done) {
                        a1 = Math.PI * angles[j] / 18000;
                        a2 = Math.PI * angles[j + 1] / 18000;
                        if (radians >= a1 && radians <= a2)
                            done = true;
                        else j++;
                    }
                    // Distance-weighted blend of the bracketing radii, as in RadiusEven.
                    if (j < numPoints - 1) {
                        double d1 = radians - a1,
                               d2 = a2 - radians;
                        accum[i] = Convert.ToInt32((radius[j] * d2 + radius[j + 1] * d1) / (d1 + d2));
                    }
                    else {
                        double d1 = radians - a2,
                               d2 = radians - a1;
                        accum[i] = Convert.ToInt32((radius[numPoints - 1] * d2 + radius[0] * d1) / (d1 + d2));
                    }
                    angle += incr;
                }
                radius = new int[numPoints];
                Array.Copy(accum, radius, numPoints);
            }
        }
        /// <summary>
        /// Resamples frame shape at numPoints points
        /// </summary>
        /// <param name="numPoints"></param>
        private void ResampleTrace(int numPoints) {
            // Evens out the samples, then linearly resamples by fractional index, keeping the
            // first and last radii unchanged. With 8 radii resampled to 5, inv = 0.25 and samples
            // 1 to 3 fall exactly on indices 2, 4 and 6, so the result is radius[0], [2], [4],
            // [6], [7].
            if (radius != null) {
                EvenizeAngles();
                int numPoints0 = radius.Length;
                int[] result = new int[numPoints];
                double inv = 1.00 / (numPoints - 1);
                result[0] = radius[0];
                for (int i = 1; i < numPoints - 1; i++) {
                    double num0 = inv * i * numPoints0;
                    int j1 = (int)Math.Floor(num0);
                    // The ceiling index wraps with modulo so a fraction near the end blends with
                    // the first radius instead of reading past the array.
                    int j2 = (int)Math.Ceiling(num0) % numPoints0;
                    double rem = num0 - j1;
                    // rem is the fractional part: at index 2.5 the result is half of radius[2]
                    // plus half of radius[3].
                    result[i] = Convert.ToInt32(rem * radius[j2] + (1 - rem) * radius[j1]);
                }
                result[numPoints - 1] = radius[numPoints0 - 1];
                radius = new int[numPoints];
                Array.Copy(result, radius, numPoints);
            }
        }
        /// <summary>
        /// Rotates frame about origin by the given angle
        /// </summary>
        private void RotateTrace(double angle) {
            // Treats samples as evenly spaced and, for each output angle, reads the old trace at
            // that angle minus the rotation, interpolating between neighbouring samples. With 4
            // samples and a rotation of 45, output 1 reads 45 degrees and averages radius[0] and
            // radius[1]. The result is copied into the existing array, unlike the other helpers,
            // which replace it.
            if (radius != null) {
                int numPoints = radius.Length;
                double incr = 360.00 / numPoints;
                var ang = new double[numPoints];
                var res = new int[numPoints];
                double cur = 0.00;
                for (int i = 0; i < numPoints; i++) {
                    ang[i] = cur;
                    cur += incr;
                }
                for (int i = 0; i < numPoints; i++) {
                    // Shifts the lookup angle back by the rotation and brings it into range: -45
                    // becomes 315, and 45 ends as 45 after adding and then subtracting 360.
                    double t = ang[i] - angle;
                    if (t < 360.00)
                        t += 360.00;
                    if (t > 360.00)
                        t -= 360.00;
                    bool done = false;
                    int j;
                    // Linear interpolation between the two even angles that bracket t.
                    for (j = 0; j < numPoints - 1 && !done; j++) {
                        if (ang[j] <= t && t <= ang[j + 1]) {
                            double d = (t - ang[j]) / (ang[j + 1] - ang[j]);
                            res[i] = Convert.ToInt32(d * radius[j + 1] + (1 - d) * radius[j]);
                            done = true;
                        }
                    }
                    // t lies beyond the last table angle, so the last radius is blended with
                    // radius[numPoints - j - 1], which is radius[0] when j has run to the end.
                    if (!done) {
                        double d = (t - ang[j]) / (ang[j] - ang[numPoints - j - 1]);
                        res[i] = Convert.ToInt32(d * radius[j] + (1 - d) * radius[numPoints - j - 1]);
                    }
                }
                // Results are collected in res first so every lookup reads unrotated radii.
                Array.Copy(res, radius, numPoints);
            }
        }
    }
}
