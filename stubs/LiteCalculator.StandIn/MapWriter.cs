// Stand-in for the lens design engine litecalculator.exe: writes the map files of one lens (the
// CSV grids, the pictures and the OBJ model) that the lens calculator and the thickness tool read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace LiteCalculator.StandIn
{
    internal sealed class MapWriter
    {
        #region Constants

        /// <summary>
        /// Picture scale (pixels per millimetre).
        /// </summary>
        private const int SCALE = 5;

        private const int LEGEND_WIDTH = 60;

        #endregion

        #region Fields

        private readonly LensDesign lens;

        #endregion

        #region Constructor

        public MapWriter(LensDesign lens)
        {
            this.lens = lens;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes every map file of the lens of one side ("R" or "L") of a job.
        /// </summary>
        public void WriteAll(string folder, string side, string job)
        {
            Func<string, string> name = mask => Path.Combine(folder, string.Format(mask, side, job));
            WriteGrid(name("M-PH-{0}-{1}.CSV"), lens.MeanPower);
            WriteGrid(name("M-A-{0}-{1}.CSV"), lens.Astigmatism);
            WriteGrid(name("M-THK-{0}-{1}.CSV"), lens.Thickness);
            WriteMap(name("GRAPH-PH-{0}-{1}.png"), lens.MeanPower, "D");
            WriteMap(name("GRAPH-A-{0}-{1}.png"), lens.Astigmatism, "D");
            WriteMap(name("GRAPH-THK-{0}-{1}.png"), lens.Thickness, "mm");
            WriteCrossSection(name("THKS-{0}-{1}.PNG"));
            WriteAreaModel(name("FRAME-{0}-{1}.PNG"));
            WriteModel(name("MODEL-{0}-{1}.OBJ"));
        }

        /// <summary>
        /// About one value per millimetre over a square the lens diameter wide centred on the pupil
        /// (as Measure lays the grid over the picture): a line per row from the top, values from
        /// the left as seen on the picture, separated by ','; NaN where the lens is outside the
        /// frame outline.
        /// </summary>
        private void WriteGrid(string fileName, Func<double, double, double> value)
        {
            double diameter = lens.MapDiameter;
            int cells = Math.Max(1, (int)Math.Round(diameter));
            double step = diameter / cells;
            PointF pupil = lens.Pupil;
            var sb = new StringBuilder();
            for (int row = 0; row < cells; row++)
            {
                double y = pupil.Y + diameter / 2 - (row + 0.5) * step;
                sb.AppendLine(string.Join(",", Enumerable.Range(0, cells).Select(column =>
                {
                    double x = pupil.X - diameter / 2 + (column + 0.5) * step;
                    return lens.Inside(x, y) ? value(x, y).ToString("0.000", CultureInfo.InvariantCulture) : "NaN";
                })));
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// The map as a picture: each pixel inside the frame outline coloured from blue (lowest)
        /// to red (highest), the outline in black, and the colour scale with its values beside it.
        /// </summary>
        private void WriteMap(string fileName, Func<double, double, double> value, string unit)
        {
            int width = (int)Math.Ceiling(lens.HBox * SCALE) + 1;
            int height = (int)Math.Ceiling(lens.VBox * SCALE) + 1;
            var values = new double?[width, height];
            double min = double.MaxValue;
            double max = double.MinValue;
            for (int py = 0; py < height; py++)
            {
                for (int px = 0; px < width; px++)
                {
                    double x = (double)px / SCALE - lens.HBox / 2;
                    double y = lens.VBox / 2 - (double)py / SCALE;
                    if (lens.Inside(x, y))
                    {
                        double v = value(x, y);
                        values[px, py] = v;
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
            }
            if (max - min < 0.01)
            {
                max = min + 0.01;
            }
            using (var bitmap = new Bitmap(width + LEGEND_WIDTH, height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                }
                for (int py = 0; py < height; py++)
                {
                    for (int px = 0; px < width; px++)
                    {
                        if (values[px, py].HasValue)
                        {
                            bitmap.SetPixel(px, py, Scale((values[px, py].Value - min) / (max - min)));
                        }
                    }
                }
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawPolygon(Pens.Black, Outline());
                    for (int py = 10; py < height - 10; py++)
                    {
                        using (var pen = new Pen(Scale(1 - (double)(py - 10) / (height - 20))))
                        {
                            g.DrawLine(pen, width + 5, py, width + 15, py);
                        }
                    }
                    g.DrawString(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", max), font, Brushes.Black, width + 17, 4);
                    g.DrawString(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", min), font, Brushes.Black, width + 17, height - 18);
                    g.DrawString(unit, font, Brushes.Black, width + 17, height / 2 - 6);
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// The horizontal cross-section of the edged lens through the prism reference point, front
        /// surface up, with its centre and edge thicknesses written on it.
        /// </summary>
        private void WriteCrossSection(string fileName)
        {
            double y = lens.Prp.Y;
            List<double> crossings = new List<double>();
            for (double x = -lens.HBox / 2; x <= lens.HBox / 2; x += 0.1)
            {
                if (lens.Inside(x, y))
                {
                    crossings.Add(x);
                }
            }
            if (crossings.Count < 2)
            {
                crossings = new List<double> { -lens.HBox / 2, lens.HBox / 2 };
            }
            double left = crossings.First();
            double right = crossings.Last();
            double top = Math.Min(lens.FrontSag(left, y), lens.FrontSag(right, y));
            var front = new List<PointF>();
            var back = new List<PointF>();
            const int scale = 6;
            const int margin = 30;
            for (double x = left; x <= right + 1e-6; x += 0.5)
            {
                double zf = lens.FrontSag(x, y) - Math.Min(top, 0);
                front.Add(new PointF((float)(margin + (x - left) * scale), (float)(margin + zf * scale)));
                back.Add(new PointF((float)(margin + (x - left) * scale), (float)(margin + (zf + lens.Thickness(x, y)) * scale)));
            }
            back.Reverse();
            float bottom = back.Concat(front).Max(p => p.Y);
            using (var bitmap = new Bitmap((int)((right - left) * scale) + 2 * margin, (int)bottom + margin, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFamily.GenericSansSerif, 8))
                using (var fill = new SolidBrush(Color.FromArgb(170, 210, 240)))
                {
                    g.Clear(Color.White);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    PointF[] section = front.Concat(back).ToArray();
                    g.FillPolygon(fill, section);
                    g.DrawPolygon(Pens.Navy, section);
                    var format = CultureInfo.InvariantCulture;
                    g.DrawString(string.Format(format, "{0:0.0}", lens.Thickness(left, y)), font, Brushes.Black, 2, bottom / 2);
                    g.DrawString(string.Format(format, "{0:0.0}", lens.Thickness(right, y)), font, Brushes.Black, bitmap.Width - margin + 2, bottom / 2);
                    g.DrawString(string.Format(format, "{0:0.0} mm", lens.CentreThickness), font, Brushes.Black, (float)(margin + (lens.Prp.X - left) * scale) - 15, 4);
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// The area model: the frame shape with the zones of clear vision (unwanted astigmatism
        /// below 0.5 D) in green, 0.5 to 1 D in yellow and above in red.
        /// </summary>
        private void WriteAreaModel(string fileName)
        {
            int width = (int)Math.Ceiling(lens.HBox * SCALE) + 1;
            int height = (int)Math.Ceiling(lens.VBox * SCALE) + 1;
            using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                }
                for (int py = 0; py < height; py++)
                {
                    for (int px = 0; px < width; px++)
                    {
                        double x = (double)px / SCALE - lens.HBox / 2;
                        double y = lens.VBox / 2 - (double)py / SCALE;
                        if (lens.Inside(x, y))
                        {
                            double a = lens.Astigmatism(x, y);
                            bitmap.SetPixel(px, py, a < 0.5 ? Color.FromArgb(120, 200, 120) : a < 1 ? Color.FromArgb(240, 220, 100) : Color.FromArgb(230, 110, 100));
                        }
                    }
                }
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.DrawPolygon(Pens.Black, Outline());
                }
                bitmap.Save(fileName, ImageFormat.Png);
            }
        }

        /// <summary>
        /// The edged lens as a Wavefront OBJ mesh (mm, z towards the eye): the front and back
        /// surfaces on rings from the prism reference point out to the outline, and the edge.
        /// </summary>
        private void WriteModel(string fileName)
        {
            const int sectors = 72;
            const int rings = 8;
            var sb = new StringBuilder();
            var format = CultureInfo.InvariantCulture;
            PointF prp = lens.Prp;
            for (int surface = 0; surface < 2; surface++)
            {
                for (int k = 0; k < sectors; k++)
                {
                    PointF edge = lens.Contour[k * lens.Contour.Count / sectors];
                    for (int r = 1; r <= rings; r++)
                    {
                        double x = prp.X + (edge.X - prp.X) * r / rings;
                        double y = prp.Y + (edge.Y - prp.Y) * r / rings;
                        double z = lens.FrontSag(x, y) + (surface == 1 ? lens.Thickness(x, y) : 0);
                        sb.AppendFormat(format, "v {0:0.000} {1:0.000} {2:0.000}\n", x, y, z);
                    }
                }
                sb.AppendFormat(format, "v {0:0.000} {1:0.000} {2:0.000}\n", prp.X, prp.Y, surface == 1 ? lens.CentreThickness : 0);
            }
            int perSurface = sectors * rings + 1;
            Func<int, int, int, int> vertex = (surface, k, r) => r == 0 ? (surface + 1) * perSurface : surface * perSurface + (k % sectors) * rings + r;
            for (int surface = 0; surface < 2; surface++)
            {
                for (int k = 0; k < sectors; k++)
                {
                    for (int r = 0; r < rings; r++)
                    {
                        int a = vertex(surface, k, r);
                        int b = vertex(surface, k, r + 1);
                        int c = vertex(surface, k + 1, r + 1);
                        int d = vertex(surface, k + 1, r);
                        sb.AppendLine(r == 0 ? string.Format("f {0} {1} {2}", a, b, c) : string.Format("f {0} {1} {2} {3}", a, b, c, d));
                    }
                }
            }
            for (int k = 0; k < sectors; k++)
            {
                sb.AppendLine(string.Format("f {0} {1} {2} {3}", vertex(0, k, rings), vertex(1, k, rings), vertex(1, k + 1, rings), vertex(0, k + 1, rings)));
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// The frame outline in picture pixels.
        /// </summary>
        private PointF[] Outline()
        {
            return lens.Contour.Select(p => new PointF((float)((p.X + lens.HBox / 2) * SCALE), (float)((lens.VBox / 2 - p.Y) * SCALE))).ToArray();
        }

        /// <summary>
        /// Colour scale from blue (0) through cyan, green and yellow to red (1).
        /// </summary>
        private static Color Scale(double t)
        {
            t = Math.Max(0, Math.Min(1, t)) * 4;
            int band = Math.Min(3, (int)t);
            int f = (int)((t - band) * 255);
            switch (band)
            {
                case 0:
                    return Color.FromArgb(0, f, 255);
                case 1:
                    return Color.FromArgb(0, 255, 255 - f);
                case 2:
                    return Color.FromArgb(f, 255, 0);
                default:
                    return Color.FromArgb(255, 255 - f, 0);
            }
        }

        #endregion
    }
}
