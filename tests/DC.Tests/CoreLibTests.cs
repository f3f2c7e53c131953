/*
 * Round trips and pixel checks for the library the programs build on: a shape written as a trace
 * and read back with its header, an INI file edited in place, pictures thresholded and searched
 * for a target mark or a pupil, and text encrypted and decrypted. Each file-based test writes
 * under a shared corelib folder that NewFile prepares. The second class points the capture code at
 * a saved picture through an environment variable, then opens, reads and closes a device in that
 * order.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using CoreLib;
using CoreLib.Cipher;
using CoreLib.Helpers;
using CoreLib.Recognition;
using CoreLib.VCA;
using Xunit;

namespace DC.Tests
{
    /// <summary>The CoreLib calls the programs rest on (PLAN job 22).</summary>
    public class CoreLibTests
    {
        /// <summary>
        /// Only builds a path and never deletes an existing file, so a rerun overwrites what the
        /// last run left.
        /// </summary>
        private static string NewFile(string name)
        {
            // The folder is created first because File.WriteAllText does not create missing
            // directories.
            string folder = Path.Combine(TestFolders.AppData, "corelib");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        [Fact]
        public void OmaWriter_ThenOmaReader_GivesBackTheShapeAndBoxes()
        {
            // Twenty radii, 2500 through 2519, so a dropped or shifted value shows up as a
            // mismatch.
            int[] radii = Enumerable.Range(0, 20).Select(i => 2500 + i).ToArray();
            string vca = new OMAWriter { R = radii }.ToVCA();
            string file = NewFile("shape.oma");
            // The header keys come before the trace; the assertions below read HBOX "50.5;51" as
            // Right 50.5 and VBOX "30;31.25" as Left 31.25, so the first value of a pair is the
            // right eye.
            File.WriteAllText(file, "JOB=12\r\nHBOX=50.5;51\r\nVBOX=30;31.25\r\nDBL=18\r\n" + vca);

            using (var reader = new OMAReader(file))
            {
                Assert.Equal("12", reader.JOB);
                Assert.Equal(50.5, reader.HBOX.Value.Right);
                Assert.Equal(31.25, reader.VBOX.Value.Left);
                Assert.Equal(18, reader.DBL);
                // Only right-eye radii were written, so exactly one frame is expected, tagged "R".
                var frame = Assert.Single(reader.Values);
                Assert.Equal("R", frame.Eye);
                Assert.Equal(radii, frame.R);
            }
            // The array given is the one read back, and a trace given as text converts too.
            Assert.Equal(radii, new OMAWriter { R = radii }.R);
            // A semicolon-separated trace given through Values comes back unchanged from ToCSV.
            Assert.Equal("2500;2501", new OMAWriter { Values = "2500;2501" }.ToCSV());
        }

        [Fact]
        public void IniFileHelper_WritesReadsListsAndDeletes()
        {
            // The file's comment and blank lines stay as written: a new key goes at its section's end.
            string file = NewFile("test.ini");
            // The Main section holds only a comment and a blank line, and Sizes is empty, so every
            // key below is new.
            File.WriteAllText(file, "; shop settings\r\n[Main]\r\n; the shop's name\r\n\r\n[Sizes]\r\n");
            using (var ini = new IniFileHelper(file))
            {
                // A missing key yields the given default rather than an error.
                Assert.Equal("none", ini.ReadString("Main", "Name", "none"));
                Assert.True(ini.WriteString("Main", "Name", "Lens shop"));
                Assert.True(ini.WriteInteger("Main", "Count", 42));
                Assert.True(ini.WriteDouble("Sizes", "Width", 52.5));
                Assert.True(ini.WriteBool("Sizes", "Rimless", true));

                // Lowercase section and key names find what was written as Main and Name, so
                // lookups ignore case.
                Assert.Equal("Lens shop", ini.ReadString("main", "name"));
                Assert.Equal(42, ini.ReadInteger("Main", "Count"));
                Assert.Equal(52.5, ini.ReadDouble("Sizes", "Width"));
                Assert.True(ini.ReadBool("Sizes", "Rimless"));
                Assert.Equal(new[] { "Main", "Sizes" }, ini.ReadSections());
                Assert.Equal(new[] { "Name", "Count" }, ini.ReadKeys("Main"));
                // The pairs come back in the order written, with the bool stored as "1" and the
                // double with a dot.
                Assert.Equal(new[] { "Width=52.5", "Rimless=1" }, ini.ReadKeyValuePairs("Sizes"));

                Assert.True(ini.DeleteKey("Main", "Count"));
                // The deleted key now falls back to the default 7.
                Assert.Equal(7, ini.ReadInteger("Main", "Count", 7));
                Assert.True(ini.DeleteSection("Sizes"));
                // A deleted section yields null, not an empty array.
                Assert.Null(ini.ReadKeys("Sizes"));
                // Name lands after the comment line but before the trailing blank line, so
                // trailing blanks do not count as the section's end; Sizes goes with its header.
                Assert.Equal("; shop settings\r\n[Main]\r\n; the shop's name\r\nName=Lens shop\r\n\r\n", File.ReadAllText(file));
            }
        }

        [Fact]
        public void ThresholdFilter_KeepsTheRowsOfAPaddedPicture()
        {
            // 321 pixels of 3 bytes: each row is padded to a Stride of 964 bytes.
            using (var bmp = new Bitmap(321, 4, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Blue);
                    // Columns 0 to 99 turn white and the rest stay pure blue, which is expected
                    // below 128 and so black.
                    g.FillRectangle(Brushes.White, 0, 0, 100, 4);
                }
                using (Bitmap result = new CoreLib.Filters.ThresholdFilter(128).Apply(bmp))
                {
                    for (int y = 0; y < 4; y++)
                    {
                        Assert.Equal(Color.White.ToArgb(), result.GetPixel(0, y).ToArgb());
                        Assert.Equal(Color.Black.ToArgb(), result.GetPixel(200, y).ToArgb());
                        // Column 320 is the last pixel before the padding byte; if rows were read
                        // as 963 contiguous bytes, each row after the first would start one byte
                        // off and fail here.
                        Assert.Equal(Color.Black.ToArgb(), result.GetPixel(320, y).ToArgb());
                    }
                }
            }
            // The automatic threshold falls between a dark and a light gray, with no maximum set.
            using (var bmp = new Bitmap(10, 10, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(60, 60, 60));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), 0, 0, 4, 10);
                }
                // No fixed threshold is given; the strip of light gray (200) covers columns 0 to
                // 3, and the rest is dark gray (60).
                using (Bitmap result = new CoreLib.Filters.ThresholdFilter { AutoThreshold = true }.Apply(bmp))
                {
                    Assert.Equal(Color.White.ToArgb(), result.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), result.GetPixel(9, 9).ToArgb());
                }
            }
        }

        [Fact]
        public void CipherAes_DecryptGivesBackTheText_AndAnotherKeyDoesNot()
        {
            var cipher = new CipherAes();
            // The same instance encrypts and decrypts, so both use its default key.
            string encrypted = cipher.Encrypt("CPU-0001");
            Assert.NotEqual("CPU-0001", encrypted);
            Assert.Equal("CPU-0001", cipher.Decrypt(encrypted));
            // Decrypting with the wrong key must return some string rather than throw, or this
            // assertion fails.
            Assert.NotEqual("CPU-0001", new CipherAes { CipherKey = "another key" }.Decrypt(encrypted));
        }

        [Fact]
        public void TargetDetector_FindsTheCrossMark()
        {
            using (var bmp = new Bitmap(80, 60, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Gray);
                    // A target mark: light and dark quadrants meeting at (40, 30).
                    g.FillRectangle(Brushes.White, 30, 20, 10, 10);
                    g.FillRectangle(Brushes.Black, 40, 20, 10, 10);
                    g.FillRectangle(Brushes.Black, 30, 30, 10, 10);
                    g.FillRectangle(Brushes.White, 40, 30, 10, 10);
                }
                using (var detector = new TargetDetector(bmp))
                {
                    // The mark must be found within one pixel of (40, 30), where the four
                    // quadrants meet.
                    Assert.True(detector.Detect(out Point position, out double value));
                    Assert.InRange(position.X, 39, 41);
                    Assert.InRange(position.Y, 29, 31);
                }
            }
            // A dark picture has no mark.
            using (var dark = new Bitmap(80, 60, PixelFormat.Format24bppRgb))
            using (var detector = new TargetDetector(dark))
            {
                // The bitmap is never drawn on, so there is no light-dark crossing to find.
                Assert.False(detector.Detect(out Point position, out double value));
            }
        }

        [Fact]
        public void PupilDetector_FindsTheDarkestSpot()
        {
            using (var bmp = new Bitmap(100, 80))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The disc spans 60 to 72 by 20 to 32, centred at (66, 26); the ranges below
                    // allow three pixels either way.
                    g.FillEllipse(Brushes.Black, 60, 20, 12, 12);
                }
                Point p = new PupilDetector(bmp).Position;
                Assert.InRange(p.X, 63, 69);
                Assert.InRange(p.Y, 23, 29);
            }
        }
    }
}
namespace DC.Tests
{
    public class CaptureTests
    {
        [Fact]
        public void Capture_TakesAPictureFromTheCamera()
        {
            // The picture is saved first; the environment variable set below tells the capture
            // code which file to serve as a camera frame.
            string picture = Path.Combine(TestFolders.AppData, "camera.png");
            using (var bmp = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Red 200, green 30, blue 10 are all different, so the byte order of the frame
                    // can be checked.
                    g.Clear(Color.FromArgb(200, 30, 10));
                }
                bmp.Save(picture, ImageFormat.Png);
            }
            System.Environment.SetEnvironmentVariable("DC_CAMERA_PICTURE", picture);

            using (var panel = new System.Windows.Forms.Panel { Size = new Size(64, 48) })
            using (var capture = new CoreLib.Video.Capture())
            {
                // The picture stands as exactly one device.
                Assert.Single(capture.GetDevicesList());
                capture.OpenDevice(0, panel, true);
                try
                {
                    System.IntPtr frame = capture.TakePicture();
                    Assert.NotEqual(System.IntPtr.Zero, frame);
                    byte[] pixel = new byte[3];
                    System.Runtime.InteropServices.Marshal.Copy(frame, pixel, 0, 3);
                    // The first pixel reads 10, 30, 200, so frame memory holds blue, green, red.
                    Assert.Equal(new byte[] { 10, 30, 200 }, pixel);
                }
                finally
                {
                    // Closing in finally releases the device even when an assertion fails.
                    capture.CloseDevice();
                }
            }
        }
    }
}
