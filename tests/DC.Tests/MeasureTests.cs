/*
 * Drives a Measure over a PictureBox showing a plain grey 600 x 300 bitmap with four markers. The
 * tests set values in millimetres and check the values derived from them through the marker scale.
 * NewMeasure builds the same fixture for every test, and Mouse feeds it simulated left-button
 * input. That input reaches the Measure through the box's own mouse events, with no message loop,
 * so drags run synchronously inside the test.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.Measurement;
using Xunit;

namespace DC.Tests
{
    /// <summary>Measuring on the picture (PLAN job 13): CoreLib.Measurement.Measure.</summary>
    public class MeasureTests
    {
        /// <summary>
        /// A 600 x 300 picture with the markers 500 px apart; with MarkerDistHorz 100 mm that is
        /// 5 px per mm, the first marker at (50, 20).
        /// </summary>
        private static Measure NewMeasure(PictureBox box, out Bitmap picture)
        {
            // The tests pass picture pixel coordinates straight to the mouse events and compute
            // pixel positions as 20 + mm x 5, which relies on the box and the picture having the
            // same size.
            box.Size = new Size(600, 300);
            picture = new Bitmap(600, 300);
            using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.DimGray);
            // The markers are listed top-left, top-right, bottom-left, bottom-right: 500 px apart
            // across and 200 px apart down. MovingAMarker drags the one at (550, 20) by its
            // coordinates.
            Point[] markers = { new Point(50, 20), new Point(550, 20), new Point(50, 220), new Point(550, 220) };
            var measure = new Measure(box, picture, markers, Measure.SelMode.BoxNoMove);
            // Set after construction; 500 px over 100 mm gives the 5 px per mm every expected
            // value below is built on.
            measure.MarkerDistHorz = 100;
            return measure;
        }

        /// <summary>
        /// OnMouseDown, OnMouseMove and OnMouseUp are protected members of Control. Invoking them
        /// through reflection raises the box's MouseDown, MouseMove and MouseUp events as a
        /// left-button action. A name other than those three makes GetMethod return null.
        /// </summary>
        private static void Mouse(PictureBox box, string what, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void Values_ComeFromThePicture_ThroughTheMarkerScale()
        {
            using (var box = new PictureBox())
            {
                Measure measure = NewMeasure(box, out _);
                measure.DefaultBoxVertPos = 10;
                measure.RightHBOX = 40;
                measure.LeftHBOX = 40;
                measure.RightVBOX = 30;
                measure.LeftVBOX = 30;
                measure.Dbl = 20;
                measure.RightIPD = 31;
                measure.LeftIPD = 32;
                measure.RightSEGHT = 21;
                measure.LeftSEGHT = 18;
                measure.ReInvalidate();

                // 50 px at 5 px per mm is 10 mm.
                Assert.Equal(10, measure.ConvertToMM(50), 6);
                // Boxes placed on the markers' centre (50 mm), 20 mm apart, tops 10 mm down.
                Assert.Equal(0, measure.RightHBOXPos, 3);
                // The right box spans 0 to 40 mm, then the 20 mm gap, so the left box starts at 40
                // + 20 = 60. The gap's centre, 50 mm, lies on the markers' centre: x 300 px is 250
                // px, or 50 mm, past the first marker.
                Assert.Equal(60, measure.LeftHBOXPos, 3);
                // The top is DefaultBoxVertPos, 10.
                Assert.Equal(10, measure.RightVBOXPos, 3);
                Assert.Equal(20, measure.Dbl, 3);
                Assert.Equal(31, measure.RightIPD, 3);
                Assert.Equal(18, measure.LeftSEGHT, 3);
                // 30 - 21 = 9 for the right side and 30 - 18 = 12 for the left.
                Assert.Equal(9, measure.RightCLEARANCE, 3);
                Assert.Equal(12, measure.LeftCLEARANCE, 3);
                // Mfh and the two FEDAX values are compared as whole numbers, with no precision
                // argument.
                Assert.Equal(18, measure.Mfh);
                // FED along the box diagonal: 2 x 25 mm for a 40 x 30 box.
                Assert.Equal(50, measure.RightFED, 3);
                // The diagonal of a 40 x 30 box is sqrt(1600 + 900) = 50, and its angle is atan(30
                // / 40) = 36.87°, which rounds to 37. The right side reads the mirrored 180 - 37 =
                // 143.
                Assert.Equal(37, measure.LeftFEDAX);
                Assert.Equal(143, measure.RightFEDAX);
            }
        }

        [Fact]
        public void DraggingAPupil_ChangesIpdAndSeght_AndReportsAUserChange()
        {
            using (var box = new PictureBox())
            {
                Measure measure = NewMeasure(box, out _);
                measure.RightHBOX = 40;
                measure.LeftHBOX = 40;
                measure.Dbl = 20;
                measure.RightIPD = 30;
                measure.RightSEGHT = 15;
                // With a 0.5 step, the dragged value of 32.4 mm is reported as 32.5 in RightIPDc,
                // while RightIPD keeps 32.4.
                measure.PupilStep = 0.5;
                MeasureEventArgs last = null;
                // Keeps the arguments of the last Changed event, which the drag below raises.
                measure.Changed += (s, e) => last = e;

                // The right pupil is 30 mm (150 px) left of the bridge at x 300.
                float y = (float)(20 + (measure.RightVBOXPos + measure.RightVBOX - 15) * 5);
                // The press lands on the right pupil: x 300 - 30 x 5 = 150, and y is 15 mm up from
                // the box bottom, counted from the markers' top row at y 20.
                Mouse(box, "Down", 150, (int)Math.Round(y));
                // 12 px left is 2.4 mm, so the value becomes 30 + 2.4 = 32.4. 10 px up is 2 mm, so
                // the height becomes 15 + 2 = 17.
                Mouse(box, "Move", 138, (int)Math.Round(y) - 10);
                Mouse(box, "Up", 138, (int)Math.Round(y) - 10);

                Assert.NotNull(last);
                Assert.True(last.Changed);
                Assert.Equal(32.4, last.RightIPD, 1);
                Assert.Equal(32.5, last.RightIPDc, 3);
                Assert.Equal(17, last.RightSEGHT, 1);
                Assert.Equal(measure.RightVBOX - 17, last.RightCLEARANCE, 1);
                Assert.Equal(last.RightIPD + last.LeftIPD, last.TotalIPD, 6);
            }
        }

        [Fact]
        public void MovingAMarker_ChangesTheScale()
        {
            using (var box = new PictureBox())
            {
                Measure measure = NewMeasure(box, out _);
                measure.RightHBOX = 50;
                // In Markers mode a press near a marker moves that marker instead of a pupil or a
                // box.
                measure.SelectionMode = Measure.SelMode.Markers;

                // Top-left marker on the picture's right from x 550 to 450: top pair 400 px,
                // bottom pair 500 px, so 4.5 px per mm and the 250 px box reads 55.6 mm.
                Mouse(box, "Down", 550, 20);
                Mouse(box, "Move", 450, 20);
                Mouse(box, "Up", 450, 20);

                // The box stays 250 px wide (50 mm at the old 5 px per mm), so it is re-read at
                // the new scale: 250 / 4.5 = 55.56 mm.
                Assert.Equal(250 / 4.5, measure.RightHBOX, 3);
            }
        }

        [Fact]
        public void ThicknessMap_ColoursTheLensBoxes()
        {
            // DrawToBitmap needs the box laid out at the full 600 x 300, which the docked fill
            // inside a form of that client size provides.
            using (var form = new Form { ClientSize = new Size(600, 300) })
            using (var box = new PictureBox { Dock = DockStyle.Fill })
            {
                form.Controls.Add(box);
                Measure measure = NewMeasure(box, out _);
                measure.RightHBOX = 40;
                measure.LeftHBOX = 40;
                measure.Dbl = 20;
                // A ramp of 19 colours from blue (i = 0) to red (i = 18, red 234). The asserts
                // expect the thinnest value drawn with the first colour and the thickest with the
                // last.
                Color[] colors = new Color[19];
                for (int i = 0; i < 19; i++) colors[i] = Color.FromArgb(255, i * 13, 0, 255 - i * 13);
                measure.MapColors = colors;
                // 2 x 2 grid: thin on the left column, thick on the right one.
                measure.RightThicknessValues = new double[,] { { 1, 1 }, { 5, 5 } };
                measure.LeftThicknessValues = new double[,] { { 1, 1 }, { 5, 5 } };
                // The asserts compare exact ARGB values, so the map must come out without any
                // blend with the grey picture beneath it.
                measure.TransparencyMap = 0;
                measure.SelectionMode = Measure.SelMode.ThicknessMap;

                using (var shot = new Bitmap(600, 300))
                {
                    box.DrawToBitmap(shot, new Rectangle(0, 0, 600, 300));
                    // The map is centred on the right pupil (x 140): thin left of it, thick right of it.
                    int y = (int)Math.Round(20 + (measure.RightVBOXPos + measure.RightVBOX - measure.RightSEGHT) * 5) + 25;
                    // The default right value puts the pupil at 300 - 32 x 5 = 140. y is 5 mm (25
                    // px) below the pupil's height, and the samples at x 100 and x 200 fall 40 px
                    // and 60 px either side of it.
                    Assert.Equal(140, (int)Math.Round(300 - measure.RightIPD * 5));
                    Assert.Equal(colors[0].ToArgb(), shot.GetPixel(100, y).ToArgb());
                    Assert.Equal(colors[18].ToArgb(), shot.GetPixel(200, y).ToArgb());
                }
            }
        }
    }
}
