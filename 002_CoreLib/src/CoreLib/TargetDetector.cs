/*
 * Finds the pixel of a bitmap whose surroundings look most like the centre of a two-by-two
 * checker: neighbouring quadrants differ in brightness while diagonal quadrants match. The
 * constructor locks the bitmap's bits for reading and Dispose unlocks them, so the bitmap stays
 * locked between the two. Detect copies the locked bytes and scores every pixel far enough from
 * the edges. Pixels are read as three bytes each, with red at the highest offset.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CoreLib
{
    public sealed class TargetDetector : IDisposable
    {
        private const int TARGET_SIZE = 8;
        private const double THERESHOLD = 20;
        private Bitmap bmp;
        private BitmapData bmpData;
        private byte[] rgbValues;
        private double thereshold = THERESHOLD;

        public TargetDetector(Bitmap bmp)
        {
            this.bmp = bmp;
            if (bmp != null)
            {
                bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            }
        }
        public TargetDetector(Bitmap bmp, double thereshold)
        {
            this.bmp = bmp;
            this.thereshold = thereshold;
            if (bmp != null)
            {
                bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            }
        }
        public void Dispose()
        {
            if (bmp != null && bmpData != null)
            {
                bmp.UnlockBits(bmpData);
            }
        }
        private double GrayScale(int position)
        {
            return 0.299 * rgbValues[position + 2] + 0.587 * rgbValues[position + 1] + 0.114 * rgbValues[position];
        }
        private int GetPosition(int row, int col)
        {
            // The row offset uses the absolute stride, the same value used for the byte count
            // copied in Detect.
            return row * Math.Abs(bmpData.Stride) + 3 * col;
        }
        public bool Detect(out Point position, out double value)
        {
            double maxValue = double.MinValue;
            position = new Point(0, 0);
            if (bmp != null && bmpData != null)
            {
                IntPtr ptr = bmpData.Scan0;
                int bytes = Math.Abs(bmpData.Stride) * bmp.Height;
                rgbValues = new byte[bytes];
                Marshal.Copy(ptr, rgbValues, 0, bytes);
                // Keeps TARGET_SIZE + 1 pixels clear of each edge so the quadrant blocks never
                // leave the image.
                for (int y = TARGET_SIZE + 1; y < bmp.Height - TARGET_SIZE - 1; ++y)
                {
                    for (int x = TARGET_SIZE + 1; x < bmp.Width - TARGET_SIZE - 1; ++x)
                    {
                        double v1 = 0, v2 = 0, v3 = 0, v4 = 0, n = 0;
                        // Each quadrant is the mean of a 7 by 7 block diagonal from the pixel,
                        // leaving out the pixel's own row and column.
                        for (int m = 1; m < TARGET_SIZE; ++m)
                        {
                            for (int n2 = 1; n2 < TARGET_SIZE; ++n2)
                            {
                                v1 += GrayScale(GetPosition(y - m, x - n2));
                                v2 += GrayScale(GetPosition(y + m, x - n2));
                                v3 += GrayScale(GetPosition(y - m, x + n2));
                                v4 += GrayScale(GetPosition(y + m, x + n2));
                                ++n;
                            }
                        }
                        v1 /= n;
                        v2 /= n;
                        v3 /= n;
                        v4 /= n;
                        // Skips very dark areas: the four means must sum to more than 48, that is,
                        // average above 12 on the 0 to 255 scale.
                        if (v1 + v2 + v3 + v4 > 48)
                        {
                            // Neighbouring differences go in the numerator and diagonal
                            // differences in the denominator; the added 1 keeps the divisor from
                            // being zero. Example: quadrants 200, 20, 20, 200 give 4 * 180² =
                            // 129600 over 1, whose square root is 360.
                            double value1 = (Math.Pow(v1 - v2, 2) + Math.Pow(v3 - v4, 2) + Math.Pow(v1 - v3, 2) + Math.Pow(v2 - v4, 2)) /
                                            (1 + (Math.Pow(v1 - v4, 2) + Math.Pow(v2 - v3, 2)));
                            if (value1 > maxValue)
                            {
                                maxValue = value1;
                                position = new Point(x, y);
                            }
                        }
                    }
                }
            }
            // If no pixel qualified, maxValue stays at MinValue and the square root is NaN. NaN is
            // not at or above the threshold, so the method returns false at (0,0).
            value = Math.Sqrt(maxValue);
            // The threshold is 20 by default. Example: a score of 360 passes and keeps the found
            // position.
            if (!(value >= thereshold))
            {
                position = new Point(0, 0);
                return false;
            }
            return true;
        }
    }
}
