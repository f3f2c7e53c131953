using System;
using System.Drawing;

namespace CoreLib
{
    public static class CharEx
    {
        const char CHAR_PLUS = '+';
        const char CHAR_MINUS = '-';
        const char CHAR_POINT = '.';
        /// <summary>  Проверяет, является ли указанный символ разделителем для дробной части числа </summary> 
        public static bool IsDecimalSeparator(this char ch)
        {
            // The separator depends on the thread's current culture, so the same character can
            // pass or fail on different machines.
            string ns = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            for (int i = 0; i < ns.Length; i++)
            {
                if (ns[i] == ch) return true;
            }
            return false;
        }

        /// <summary>Проверяет, является ли указанный символ знаком числа (плюс / минус)</summary>
        public static bool IsPlusOrMinus(this char ch)
        {
            return (ch == CHAR_PLUS) || (ch == CHAR_MINUS);
        }

        /// <summary>Проверяет, является ли знак + </summary>
        public static bool IsPlus(this char ch)
        {
            return (ch == CHAR_PLUS);
        }

        public static bool IsPoint(char ch)
        {
            return (ch == CHAR_POINT);
        }
    }


    /// <summary>
    /// Рамка вокруг кадра
    /// </summary>
    public class Dimension : IDisposable
    {
        public Pen Pen1 { get; set; } = new Pen( new SolidBrush(Color.Black), 4);
        public Pen Pen2 { get; set; } = new Pen(new SolidBrush(Color.Gray), 1);

        public Size Size { get; set; }

        public float HBOX { get; set; }
        public float VBOX { get; set; }

        const float SCALE = 0.8f;

        public void Dispose()
        {
            if (Pen1 != null) Pen1.Dispose();
            if (Pen2 != null) Pen2.Dispose();
        }

        public Bitmap Frame()
        {
            using (Bitmap BMP = new Bitmap(Size.Width, Size.Height))
            {
                using (Graphics g = Graphics.FromImage(BMP))
                {
                    // Гладим 
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    // очищаем
                    g.Clear(Color.White);

                    float h = Size.Height * SCALE; // стороны ограничителя
                    // The frame keeps the HBOX:VBOX proportion. When VBOX is zero the division
                    // gives infinity or NaN.
                    float w = h * HBOX / VBOX; 

                    // If the frame is too wide at 80% of the height, its width is fitted to 80% of
                    // the image width instead.
                    if (w > Size.Width)
                    {
                        // This step runs before w changes, so h shrinks by the same factor that
                        // brings w down to 80% of the image width.
                        h *= Size.Width * SCALE / w;
                        w = Size.Width * SCALE;
                    }

                    // The offsets center the frame in the image.
                    float x0 = (Size.Width - w) / 2;
                    float y0 = (Size.Height - h) / 2;

                    // The thin diagonal runs from the bottom-left corner to the top-right corner,
                    // and the thick border is drawn over it.
                    g.DrawLine(Pen2, x0, y0 + h, x0 + w, y0);
                    g.DrawRectangle(Pen1, x0, y0, w, h);
                    
                    // The bitmap is cloned because the using block disposes the original, and the
                    // caller owns the returned copy.
                    return BMP.Clone() as Bitmap;
                }

            }
        }

    }



    /// <summary>
    /// Тип данных для хранения в файле базы данных
    /// </summary>
    public struct FED
    {
        /// <summary> абсолютное боковое ускорение </summary>
        public double Value { get; set; }

        /// <summary> угол поворота датчика относительно триады </summary>
        public double Angle { get; set; }

        /// <summary> абсолютное боковое ускорение 2 -> для сценария обработки БД (исторические данные из БД) </summary>
        public double Value1 { get; set; }

        /// <summary> результирующее ускорение, здесь os = A²+B², для сценария обработки БД (исторические данные из БД) </summary>
        public double Value2 { get; set; }


        // Конструкторы: не трогать, они нужны для сохранения истории обработки данных
        public FED(double value, double angle)
        {
            Value = value;
            Angle = angle;
            Value1 = 0;
            Value2 = 0;
        }
        public FED(double value, double angle, double value1, double value2)
        {
            Value = value;
            Angle = angle;
            Value1 = value1;
            Value2 = value2;
        }

        /// <summary>
        /// Value1 and Value2 do not count, so a record with only those fields set is still empty.
        /// </summary>
        public bool IsEmpty()
        {
            return (Value == 0) && (Angle == 0);
        }

    }

}
