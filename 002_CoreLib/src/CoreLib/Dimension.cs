/*
 * Draws a preview bitmap of a rectangle with aspect ratio HBOX to VBOX, centred on a white canvas
 * of Size, with a diagonal from its lower-left corner to its upper-right corner. The two pens
 * belong to the instance, and Dispose releases them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CoreLib
{
    public class Dimension : IDisposable
    {
        private const float SCALE = 0.8f;
        public Size Size { get; set; }
        public float HBOX { get; set; }
        public float VBOX { get; set; }

        public void Dispose()
        {
            Pen1?.Dispose();
            Pen2?.Dispose();
        }
        public Bitmap Frame()
        {
            using (Bitmap bmp = new Bitmap(Size.Width, Size.Height))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.Clear(Color.White);
                // Fits by height first at 80% of the bitmap. Example: 100x100 with HBOX 2, VBOX 1
                // gives width 160, which is too wide, so height becomes 80*80/160 = 40 and width
                // becomes 80.
                float height = Size.Height * SCALE;
                float width = height * HBOX / VBOX;
                if (width > Size.Width)
                {
                    height *= Size.Width * SCALE / width;
                    width = Size.Width * SCALE;
                }
                float x = (Size.Width - width) / 2;
                float y = (Size.Height - height) / 2;
                // The diagonal uses Pen2 and is drawn before the border, so the border, drawn with
                // Pen1 (thicker by default), covers its ends.
                g.DrawLine(Pen2, x, y + height, x + width, y);
                g.DrawRectangle(Pen1, x, y, width, height);
                // A clone is returned because the using block disposes the drawn bitmap.
                return bmp.Clone() as Bitmap;
            }
        }


        public Pen Pen1 { get; set; } = new Pen(new SolidBrush(Color.Black), 4.0f);
        public Pen Pen2 { get; set; } = new Pen(new SolidBrush(Color.Gray), 1.0f);
    }
}
