/*
 * Bitmap helpers built on GDI+. Color inversion and opacity changes share MatrixFilter, which
 * redraws a source through a ColorMatrix into a new bitmap. The rest encode to and decode from
 * byte arrays, rotate in place, copy onto a canvas of a given size and load a file into a detached
 * bitmap. The filtering and copying helpers return new bitmaps, while RotateImage changes and
 * returns the bitmap it is given.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CoreLib.Drawing
{
    [DebuggerStepThrough]
    public static class Imaging
    {
        public static Bitmap InvertColors(Bitmap source)
        {
            // Each color channel becomes 1 - c: the diagonal scales by -1 and row 4 adds 1, while
            // alpha is kept. A channel value of 64 out of 255 becomes 191, and 255 becomes 0.
            var colorMatrix = new ColorMatrix
            {
                Matrix00 = -1,
                Matrix11 = -1,
                Matrix22 = -1,
                Matrix33 = 1,
                Matrix40 = 1,
                Matrix41 = 1,
                Matrix42 = 1,
                Matrix44 = 1
            };

            return MatrixFilter(source, colorMatrix);
        }

        /// <summary>
        /// Encodes the bitmap into memory in the given format; any failure returns null.
        /// </summary>
        public static byte[] ConvertImageToByteArray(this Bitmap bmp, ImageFormat formatOfImage)
        {
            byte[] byteArray = null;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Format.Bmp, Format.Gif, Format.Icon, Format.Jpeg, Format.Png, Format.Tiff, Format.Wmf
                    bmp.Save(stream, formatOfImage);
                    byteArray = stream.ToArray();
                    return byteArray;
                }
            }
            catch
            {

            }

            return byteArray;
        }
        public static Bitmap ConvertByteArrayToImage(this byte[] array)
        {
            Bitmap image = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(array))
                {
                    // The decoded image is copied into a new Bitmap before the stream closes,
                    // because an image read from a stream needs that stream kept open. Failures,
                    // including a null array, return null.
                    image = new Bitmap(Image.FromStream(ms));
                }
                return image;

            }
            catch
            {
                
            }

            return image;


        }
        /// <summary>
        /// Rotates the contents of the given bitmap by angle degrees around p and returns the same
        /// instance. A clone holds the pixels while the target is cleared to transparent.
        /// Translating to p, rotating and translating back makes p the pivot. Pixels rotated past
        /// the edges are lost.
        /// </summary>
        public static Bitmap RotateImage(Bitmap bitmap, float angle, Point p)
        {
             using (var original = (Bitmap)bitmap.Clone())
             using (var bitmapGraphic = Graphics.FromImage(bitmap))
             {
                bitmapGraphic.Clear(Color.Transparent);
                bitmapGraphic.TranslateTransform(p.X, p.Y);
                bitmapGraphic.RotateTransform(angle);
                bitmapGraphic.TranslateTransform(-p.X, -p.Y);
                bitmapGraphic.DrawImageUnscaled(original, new Point(0, 0));
             }

            return bitmap;
        }

        public static Bitmap CopyImage(Size size, Bitmap srcBmp)
        {
            // Draws the source at the origin onto a transparent 32-bit canvas of the requested
            // size, so a larger source is cut off and a smaller one leaves transparent margins. A
            // clone is returned because the canvas is disposed.
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics graph = Graphics.FromImage(bitmap))
                {
                    graph.DrawImage(srcBmp, 0, 0);

                    return bitmap.Clone() as Bitmap;
                }
            }
        }

        public static Bitmap LoadFromFile(string fileName)
        {
            // Image.FromFile keeps the file open while the image lives. Copying it and disposing
            // the original releases the file before the method returns.
            using (Image image = Image.FromFile(fileName))
            using (Bitmap bitmap = new Bitmap(image))
            {
                return bitmap.Clone() as Bitmap;
            }
        }

        private static Bitmap MatrixFilter(Bitmap source, ColorMatrix colorMatrix)
        {
            // The output has the source's size and the default 32-bit ARGB format. A clone is
            // returned because the working bitmap is disposed.
            using (Bitmap bitmap = new Bitmap(source.Width, source.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    var colorMatrixObject = new ImageAttributes();
                    colorMatrixObject.SetColorMatrix(colorMatrix);
                    graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, colorMatrixObject);
                    return bitmap.Clone() as Bitmap;
                }
            }
        }
        public class ImageTransparency
        {
            /// <summary>
            /// Starting from the identity matrix, Matrix33 scales alpha only. For example, 0.4
            /// turns alpha 255 into 102 and leaves the colors unchanged.
            /// </summary>
            public static Bitmap ChangeOpacity(Bitmap source, float opacityValue)
            {
                var colorMatrix = new ColorMatrix
                {
                    Matrix33 = opacityValue
                };
                return MatrixFilter(source, colorMatrix);
            }
        }
    }
}
