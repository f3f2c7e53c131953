/*
 * Finds the darkest region of a bitmap and stores its centre in Position. A 10x10 window is moved
 * in steps of 2 pixels, and the HSB brightness of its pixels is summed. The window with the
 * smallest sum wins. A null bitmap leaves Position at (0,0).
 */
using System.Drawing;

namespace CoreLib.Recognition
{
    /// <summary>
    /// Класс для вычисления позиции зрачка глаза.
    /// </summary>
    public sealed class PupilDetector
    {
        #region Свойства

        /// <summary>
        /// Показывает координаты зрачка глаза.
        /// </summary>
        public Point Position { get; private set; }

        #endregion

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр класса <see cref="PupilDetector"/>.
        /// </summary>
        /// <param name="bmp">Растровое изображение.</param>
        public PupilDetector(Bitmap bmp)
        {
            if (bmp != null)
            {
                float brightSum = 0;
                float minBright = float.MaxValue;

                int x = 0;
                int y = 0;

                // The 5-pixel margin keeps the -5..4 offsets inside the image; for width 20,
                // centres run 5..13 and read pixels 0..17.
                for (int yCounter = 5; yCounter < bmp.Height - 5; yCounter += 2)
                {
                    for (int xCounter = 5; xCounter < bmp.Width - 5; xCounter += 2)
                    {
                        brightSum = 0;
                        for (int yRectCounter = -5; yRectCounter < 5; yRectCounter++)
                        {
                            for (int xRectCounter = -5; xRectCounter < 5; xRectCounter++)
                            {
                                // Both offsets span -5..4, so the window is the same square
                                // whichever axis each is added to.
                                Color tempColor = bmp.GetPixel(xCounter + yRectCounter, yCounter + xRectCounter);
                                brightSum += tempColor.GetBrightness();
                            }
                        }
                        // Strict less-than keeps the first minimum in top-to-bottom, left-to-right
                        // order. When no window fits, x and y stay 0.
                        if (brightSum < minBright)
                        {
                            minBright = brightSum;
                            x = xCounter;
                            y = yCounter;
                        }
                    }
                }

                Position = new Point(x, y);
            }
        }

        #endregion
    }
}
