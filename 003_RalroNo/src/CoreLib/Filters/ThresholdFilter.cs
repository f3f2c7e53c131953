using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CoreLib.Filters
{
    /// <summary>
    /// Turns a bitmap into black and white. The threshold is either the fixed Threshold or, when
    /// AutoThreshold is set, one computed from histogram peaks, using a BT.709 gray level or, with
    /// GreenTarget, a green-keyed level. Pixel data is read as BGR, so the source must have at
    /// least three bytes per pixel.
    /// </summary>
    public sealed class ThresholdFilter
    {
        #region FIELDS START

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD
        /// </summary>
        private const int THRESHOLD = 80;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-RED-COLOR-COEF
        /// </summary>
        private const double RED_COLOR_COEF = 0.2125;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-GREEN-COLOR-COEF
        /// </summary>
        private const double GREEN_COLOR_COEF = 0.7154;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-BLUE-COLOR-COEF
        /// </summary>
        private const double BLUE_COLOR_COEF = 0.0721;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-BLACK-COLOR
        /// </summary>
        private const byte BLACK = 0;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-WHITE-COLOR
        /// </summary>
        private const byte WHITE = 255;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-RED-COLOR-INDEX
        /// </summary>
        private const int RED_IDX = 2;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-GREEN-COLOR-INDEX
        /// </summary>
        private const int GREEN_IDX = 1;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-BLUE-COLOR-INDEX
        /// </summary>
        private const int BLUE_IDX = 0;

        /// <summary>
        /// PRIVATE :: CONSTANT :: UI-OPTICAL-DISTORTION-LAYER-GRAY-LEVELS-COUNT
        /// </summary>
        private const int GRAY_LEVELS = 256;
        #endregion

        #region PROPERTIES START

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-VALUE-CURRENT
        /// </summary>
        public int CurrThreshold { get; private set; }

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-VALUE to DEFAULT=80
        /// </summary>
        public int Threshold { get; set; } = THRESHOLD;

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-VALUE-MAXIMUM-LIMIT
        /// </summary>
        public int MaxThreshold { get; set; } = GRAY_LEVELS - 1;

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-SEARCH-AREA to DEFAULT=32
        /// </summary>
        public int Margin { get; set; } = 32;

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-SEARCH-AREA-TO-ATTACH-DETECTING-LIMIT-FILTERING-AN-IMAGE to DEFAULT=100
        /// </summary>
        public int ROI { get; set; } = 100;

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-CHARACTERISTIC
        /// </summary>
        public bool AutoThreshold { get; set; }

        /// <summary>
        /// PUBLIC :: PROPERTY :: UI-OPTICAL-DISTORTION-LAYER-ATTACH-COLORATION-TARGET
        /// </summary>
        public bool GreenTarget { get; set; }

        #endregion

        #region CONSTRUCTORS START

        /// <summary>
        /// PUBLIC :: DEFAULT-CONSTRUCTOR :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-INSTANCE
        /// </summary>
        public ThresholdFilter() { }

        /// <summary>
        /// PUBLIC :: DEFAULT-CONSTRUCTOR :: UI-OPTICAL-DISTORTION-LAYER-THRESHOLD-VALUE-INSTANCE
        /// </summary>
        /// <param name="threshold"></param>
        public ThresholdFilter(int threshold)
        {
            // The value is not range-checked; with 0 every pixel turns white, and above 255 every
            // pixel turns black.
            Threshold = threshold;
        }
        #endregion

        #region METHODS START

        /// <summary>
        /// PUBLIC :: A-SIMPLE-INSTANCE :: THRESHOLD-FILTER-UI-OPTICAL-LAYER APPLY-SOURCE-FOR-BMP-IP
        /// </summary>
        /// <param name="srcBmp"></param>
        /// <returns></returns>
        public Bitmap Apply(Bitmap srcBmp)
        {
            // Returns null for a null source; otherwise a new bitmap the caller must dispose. The
            // source itself is left unchanged.
            Bitmap dstBmp = null;

            if (srcBmp != null)
            {
                // GreenTarget selects the green-keyed conversion; AutoThreshold is honoured in
                // both paths.
                if (!GreenTarget)
                    ProcessFilter(srcBmp, out dstBmp);
                else
                    ProcessGreenFilter(srcBmp, out dstBmp);
            }

            return dstBmp;
        }

        /// <summary>
        /// PUBLIC :: A-SIMPLE-INSTANCE :: THRESHOLD-FILTER-UI-OPTICAL-LAYER APPLY-SOURCE-FOR-BMP-IP-IN-PLACE
        /// </summary>
        /// <param name="srcBmp"></param>
        public void ApplyInPlace(ref Bitmap srcBmp)
        {
            // Replaces the caller's reference with a filtered copy. The old bitmap is not disposed
            // here, so the caller keeps ownership of it.
            if (srcBmp != null)
            {
                Bitmap dstBmp;

                if (!GreenTarget)
                    ProcessFilter(srcBmp, out dstBmp);
                else
                    ProcessGreenFilter(srcBmp, out dstBmp);

                // The clone is taken before dstBmp is disposed, so the returned bitmap stays valid
                // after the working copy is released.
                srcBmp = (dstBmp.Clone() as Bitmap);

                if (dstBmp != null)
                    dstBmp.Dispose();
            }
        }

        /// <summary>
        /// Computes CurrThreshold, then writes every pixel of srcBmp into dstBmp as pure black or
        /// white, keeping the source pixel format.
        /// </summary>
        private void ProcessFilter(Bitmap srcBmp, out Bitmap dstBmp)
        {
            if (AutoThreshold)
            {
                /* поиск и выделение области интереса */
                Rectangle rect = new Rectangle(0, 0, srcBmp.Width, srcBmp.Height);

                // Shrinks the rectangle to the central ROI percent. Example: width 640 and ROI 100
                // give an inset of 0 per side; ROI 50 gives 640*50/100/2 = 160 per side, leaving
                // 320 columns.
                rect.Inflate(
                    -(srcBmp.Width * (100 - ROI) / 100) / 2,
                    -(srcBmp.Height * (100 - ROI) / 100) / 2);

                // Cloning to 24bpp fixes the histogram stride at three bytes per pixel, whatever
                // the source format.
                using (Bitmap image = srcBmp.Clone(rect, PixelFormat.Format24bppRgb))
                {
                    BitmapData srcBmpd = image.LockBits(
                        new Rectangle(0, 0, image.Width, image.Height),
                        ImageLockMode.ReadOnly, image.PixelFormat);

                    if (srcBmpd != null)
                    {
                        int pixelSize = Image.GetPixelFormatSize(image.PixelFormat) / 8;
                        // Rows are copied one by one, so the Stride padding (Stride can exceed
                        // Width*3 when Width*3 is not a multiple of 4) is left out.
                        int srcLength = image.Width * image.Height * pixelSize;
                        byte[] srcData = new byte[srcLength];
                        ReadRows(srcBmpd, srcData, image.Width * pixelSize);

                        int[] hist = new int[GRAY_LEVELS];

                        for (int i = 0; i < srcData.Length; i += pixelSize)
                        {
                            byte gray = ConvertToGrayscaleBT709(srcData, i);

                            hist[gray]++;
                        }

                        /* Improved algorithm for global thresholding */

                        int A1 = 0, m1 = 0;

                        // The main peak m1 is searched only over levels 1..254, so pure-black and
                        // pure-white pixels (often clipped areas) cannot become the dominant peak.
                        for (int i = 1; i < hist.Length - 1; i++)
                        {
                            if (hist[i] > A1)
                            {
                                A1 = hist[i];
                                m1 = i;
                            }
                        }

                        int A2 = 0, m2 = 0;

                        // The second peak is searched at least Margin levels above m1. Example: m1
                        // = 100 and Margin = 32 mean the search starts at 132; if m1 + Margin
                        // reaches 256, A2 stays 0.
                        if (m1 + Margin < hist.Length)
                        {
                            for (int i = m1 + Margin; i < hist.Length; i++)
                            {
                                if (hist[i] > A2)
                                {
                                    A2 = hist[i];
                                    m2 = i;
                                }
                            }
                        }

                        int A0 = 0, m0 = 0;

                        // The third peak is searched below m1 - Margin; when m1 < Margin the loop
                        // never runs and A0 stays 0.
                        for (int i = 0; i < m1 - Margin; i++)
                        {
                            if (hist[i] > A0)
                            {
                                A0 = hist[i];
                                m0 = i;
                            }
                        }

                        // The threshold is the midpoint between the main peak and the taller side
                        // peak. Example: m1 = 60 and m2 = 180 give 120. If both side searches find
                        // nothing, m0 stays 0 and the result is m1/2.
                        if (A2 > A0)
                            CurrThreshold = (m1 + m2) / 2;
                        else
                            CurrThreshold = (m1 + m0) / 2;

                        // MaxThreshold defaults to 255, the highest gray level.
                        if (CurrThreshold > MaxThreshold)
                            CurrThreshold = MaxThreshold;
                    }
                    else
                        CurrThreshold = Threshold;

                    image.UnlockBits(srcBmpd);
                }
            }
            else
                CurrThreshold = Threshold;

            /* создание целевого изображения */
            dstBmp = new Bitmap(srcBmp.Width, srcBmp.Height, srcBmp.PixelFormat);

            /* блокирование бит в памяти */
            BitmapData srcBmpData = srcBmp.LockBits(
                new Rectangle(0, 0, srcBmp.Width, srcBmp.Height),
                ImageLockMode.ReadOnly, srcBmp.PixelFormat);
            BitmapData dstBmpData = dstBmp.LockBits(
                new Rectangle(0, 0, dstBmp.Width, dstBmp.Height),
                ImageLockMode.ReadWrite, dstBmp.PixelFormat);

            /* установка - перевод основного изображения (Src) в бинарную матрицу с использованием THRESHOLD-ATTITUDE-RATIO */
            if (srcBmpData != null)
            {
                // The source is read with its own pixel format, again row by row by Stride.
                int pixelSize = Image.GetPixelFormatSize(srcBmp.PixelFormat) / 8;
                int srcLength = srcBmp.Width * srcBmp.Height * pixelSize;
                byte[] srcData = new byte[srcLength];

                /* копия byte[] */
                ReadRows(srcBmpData, srcData, srcBmp.Width * pixelSize);

                for (int i = 0; i < srcData.Length; i += pixelSize)
                {
                    var gray = ConvertToGrayscaleBT709(srcData, i);

                    // All three channels get the same value, so the output is grayscale-coded
                    // black or white in the source format; any fourth byte such as alpha is copied
                    // unchanged.
                    srcData[i + RED_IDX] = srcData[i + GREEN_IDX] = srcData[i + BLUE_IDX] = gray >= CurrThreshold ? WHITE : BLACK;
                }

                /* копия byte[] */
                WriteRows(srcData, dstBmpData, srcBmp.Width * pixelSize);
            }

            /* разблокирование бит в памяти */
            srcBmp.UnlockBits(srcBmpData);
            dstBmp.UnlockBits(dstBmpData);
        }

        /// <summary>
        /// Same flow as ProcessFilter, but the gray level comes from ConvertToGreenscale and the
        /// histogram covers the whole image rather than a ROI.
        /// </summary>
        private void ProcessGreenFilter(Bitmap srcBmp, out Bitmap dstBmp)
        {
            /* создание целевого изображения */
            dstBmp = new Bitmap(srcBmp.Width, srcBmp.Height, srcBmp.PixelFormat);

            /* блокирование бит в памяти */
            BitmapData bitmapSrcData = srcBmp.LockBits(
                new Rectangle(0, 0, srcBmp.Width, srcBmp.Height),
                ImageLockMode.ReadOnly,
                srcBmp.PixelFormat);

            BitmapData bitmapDstData = dstBmp.LockBits(
                new Rectangle(0, 0, dstBmp.Width, dstBmp.Height),
                ImageLockMode.ReadWrite,
                dstBmp.PixelFormat);

            /* установка - перевод основного изображения (Src) в бинарную матрицу с использованием THRESHOLD-ATTITUDE-RATIO */
            if (bitmapSrcData != null)
            {
                int pixelSize = Image.GetPixelFormatSize(srcBmp.PixelFormat) / 8;
                int srcLength = srcBmp.Width * srcBmp.Height * pixelSize;
                byte[] srcData = new byte[srcLength];

                /* копия byte[] */
                ReadRows(bitmapSrcData, srcData, srcBmp.Width * pixelSize);

                // Unlike ProcessFilter, the histogram here is built from the full frame, so the
                // ROI setting has no effect in green mode.
                if (AutoThreshold)
                {
                    int[] hist = new int[GRAY_LEVELS];

                    for (int i = 0; i < srcData.Length; i += pixelSize)
                    {
                        var gray = ConvertToGreenscale(srcData, i);

                        hist[gray]++;
                    }

                    /* Improved algorithm for global thresholding */

                    int A1 = 0, m1 = 0;

                    // Same peak search as the BT.709 path: the main peak excludes levels 0 and
                    // 255.
                    for (int i = 1; i < hist.Length - 1; i++)
                    {
                        if (hist[i] > A1)
                        {
                            A1 = hist[i];
                            m1 = i;
                        }
                    }

                    int A2 = 0, m2 = 0;

                    if (m1 + Margin < hist.Length)
                    {
                        for (int i = m1 + Margin; i < hist.Length; i++)
                        {
                            if (hist[i] > A2)
                            {
                                A2 = hist[i];
                                m2 = i;
                            }
                        }
                    }

                    int A0 = 0, m0 = 0;

                    for (int i = 0; i < m1 - Margin; i++)
                    {
                        if (hist[i] > A0)
                        {
                            A0 = hist[i];
                            m0 = i;
                        }
                    }

                    // The midpoint rule matches ProcessFilter, including the clamp to
                    // MaxThreshold, which defaults to 255.
                    if (A2 > A0)
                        CurrThreshold = (m1 + m2) / 2;
                    else
                        CurrThreshold = (m1 + m0) / 2;

                    if (CurrThreshold > MaxThreshold)
                        CurrThreshold = MaxThreshold;
                }
                else
                    CurrThreshold = Threshold;

                // Pixels with a green-dominant colour score low and turn black; neutral or
                // non-green pixels score 255 and turn white.
                for (int i = 0; i < srcData.Length; i += pixelSize)
                {
                    var gray = ConvertToGreenscale(srcData, i);

                    srcData[i + RED_IDX] = srcData[i + GREEN_IDX] = srcData[i + BLUE_IDX] = gray >= CurrThreshold ? WHITE : BLACK;
                }

                /* копия byte[] */
                WriteRows(srcData, bitmapDstData, srcBmp.Width * pixelSize);
            }

            /* разблокирование бит в памяти */
            srcBmp.UnlockBits(bitmapSrcData);
            dstBmp.UnlockBits(bitmapDstData);
        }

        /// <summary>Copies the rows of locked bits into a packed array, leaving out the Stride padding.</summary>
        private static void ReadRows(BitmapData data, byte[] pixels, int rowLength)
        {
            for (int y = 0; y < data.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * rowLength, rowLength);
        }

        /// <summary>Copies a packed array into the rows of locked bits, each at its Stride.</summary>
        private static void WriteRows(byte[] pixels, BitmapData data, int rowLength)
        {
            for (int y = 0; y < data.Height; y++)
                Marshal.Copy(pixels, y * rowLength, data.Scan0 + y * data.Stride, rowLength);
        }

        #endregion

        #region GRAYSCALE-METHODS START

        /// <summary>
        /// RGB to Grayscale BT709-STANDARD-COEF (TV). To convert RGB to grayscale you must make an average of 3 color channels
        /// and make color of the pixel as the average. The best way is to help special coefficients. The most common way
        /// to transform RGB colors to grayscale is the BT709-STANDARD-COEF (TV):
        /// https://stackoverflow.com/questions/687261/converting-rgb-to-grayscale-intensity
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="idx"></param>
        private byte ConvertToGrayscaleBT709(byte[] rgb, int idx)
        {
            // Weights sum to 1.0, so the result stays within 0..255; Convert.ToByte rounds to
            // nearest, so for example 127.5 becomes 128.
            return Convert.ToByte(
                    RED_COLOR_COEF * rgb[idx + RED_IDX] +
                    GREEN_COLOR_COEF * rgb[idx + GREEN_IDX] +
                    BLUE_COLOR_COEF * rgb[idx + BLUE_IDX]);
        }

        /// <summary>
        /// An Innovative Approach of Computing Grayscale Images from Colored Images:
        /// https://arxiv.org/ftp/arxiv/papers/1711/1711.03426.pdf
        /// </summary>
        /// <param name="rgb"></param>
        /// <param name="idx"></param>
        private byte ConvertToGreenscale(byte[] rgb, int idx)
        {
            // Each delta measures how far green exceeds red or blue; a negative value means that
            // channel is not green-dominant and is clamped to 0.
            int deltaRG = rgb[(idx + GREEN_IDX)] - rgb[(idx + RED_IDX)], deltaGB = rgb[(idx + GREEN_IDX)] - rgb[(idx + BLUE_IDX)];

            if (deltaRG < 0)
                deltaRG = 0;
            if (deltaGB < 0)
                deltaGB = 0;

            // Integer division truncates before the subtraction: deltaRG*deltaGB/(G²+1) uses an
            // int product over a double, so it divides as double. Example: G = 200, R = B = 0
            // gives 40000/40001 ≈ 1, so the result is about 0; pure gray gives 255.
            return Convert.ToByte((1 - ((deltaRG * deltaGB) / (((Math.Pow(rgb[(idx + GREEN_IDX)], 2)) + 1))) * 255d));
        }

        #endregion
    }
}
