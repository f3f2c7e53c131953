/*
 * A ToolStripRenderer that paints a dark theme. Strips get a vertical grey-to-near-black gradient
 * with a dark grey bottom line. Buttons and menu items get highlight fills when selected or
 * checked, and text is white when selected and light grey otherwise. Separators are drawn as two
 * offset one-pixel lines in the gradient's two colors. Each override paints its own part and then
 * calls a base renderer method, except for ToolStripSeparator items, which are drawn entirely
 * here.
 */
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members.
    /// </summary>
    [DebuggerStepThrough]
    public class CustomRenderer : ToolStripRenderer
    {
        readonly Color gradientColorStart = Color.FromArgb(255, 72, 72, 72);
        readonly Color gradientColorEnd = Color.FromArgb(255, 16, 16, 16);

        /// <summary>
        /// Alpha 64 makes the selection fill translucent, so the strip gradient shows through.
        /// </summary>
        readonly Color selectedGradientColorStart = Color.FromArgb(64, 255, 255, 255);
        readonly Color selectedGradientColorEnd = Color.FromArgb(64, 192, 192, 192);

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                // The fill is inset by one pixel on each side. A button that is both selected and
                // checked gets the translucent fill twice, which makes it more opaque.
                Rectangle rc = new Rectangle(1, 1, e.Item.Width - 2, e.Item.Height - 2);

                e.Graphics.FillRectangle(new LinearGradientBrush(rc, selectedGradientColorStart,
                    selectedGradientColorEnd, LinearGradientMode.Vertical), rc);
            }

            // Checked buttons also get a slate grey one-pixel border around the same inset
            // rectangle.
            if ((e.Item as ToolStripButton).Checked)
            {
                Rectangle rc = new Rectangle(1, 1, e.Item.Width - 2, e.Item.Height - 2);
                e.Graphics.FillRectangle(new LinearGradientBrush(rc, selectedGradientColorStart, selectedGradientColorEnd, LinearGradientMode.Vertical), rc);
                e.Graphics.DrawRectangle(new Pen(Color.SlateGray, 1), rc);
            }
            base.OnRenderButtonBackground(e);
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            Rectangle rc = new Rectangle(0, e.ToolStrip.Height - 1, e.ToolStrip.Width, 1);

            // AffectedBounds is filled with the gradient, and then the strip's last pixel row is
            // overdrawn in dark grey as a bottom edge.
            e.Graphics.FillRectangle(new LinearGradientBrush(e.AffectedBounds, gradientColorStart, gradientColorEnd,
                LinearGradientMode.Vertical), e.AffectedBounds);
            e.Graphics.FillRectangle(new SolidBrush(Color.DarkGray), new Rectangle(0, e.ToolStrip.Height - 1, e.ToolStrip.Width, 1));

            base.OnRenderToolStripBackground(e);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                // TextColor is set before the base call, so the base renderer draws the text in
                // that color.
                e.TextColor = Color.White;
            }
            else
            {
                e.TextColor = Color.LightGray;
            }
            base.OnRenderItemText(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // Only real ToolStripSeparator items get the custom drawing; anything else falls back
            // to the base renderer.
            if (!(e.Item is ToolStripSeparator))
            {
                base.OnRenderSeparator(e);
                return;
            }

            if (e.Vertical)
            {
                var rc = new Rectangle(Point.Empty, e.Item.Size);
                // Trims 3 px from each end, clamped at 0, and then 2 px more when at least 4
                // remain. For an item height of 25, y becomes 3 and height 19, then y becomes 5
                // and height 15, so the lines span 5 to 19.
                rc.Y += 3;
                rc.Height = System.Math.Max(0, rc.Height - 6);
                if (rc.Height >= 4)
                {
                    rc.Inflate(0, -2);
                }
                // The lighter line sits at the centre, and the darker one sits one pixel to the
                // right and one pixel lower.
                int x = rc.Width / 2;
                using (Pen p = new Pen(gradientColorStart))
                {
                    e.Graphics.DrawLine(p, x, rc.Top, x, rc.Bottom - 1);
                }
                using (Pen p = new Pen(gradientColorEnd))
                {
                    e.Graphics.DrawLine(p, x + 1, rc.Top + 1, x + 1, rc.Bottom);
                }
            }
            else
            {
                var rc = new Rectangle(Point.Empty, e.Item.Size);
                // The same trimming is applied along the width, and the line pair sits at half the
                // item height.
                rc.X += 3;
                rc.Width = System.Math.Max(0, rc.Width - 6);
                if (rc.Width >= 4)
                {
                    rc.Inflate(-2, 0);
                }
                int y = rc.Height / 2;
                using (Pen p = new Pen(gradientColorStart))
                {
                    e.Graphics.DrawLine(p, rc.Left, y, rc.Right, y);
                }
                using (Pen p = new Pen(gradientColorEnd))
                {
                    e.Graphics.DrawLine(p, rc.Left + 1, y + 1, rc.Right + 1, y + 1);
                }
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                // Selected items are filled with the system highlight color inside a one-pixel
                // inset before the generic item background call.
                Rectangle rc = new Rectangle(1, 1, e.Item.Width - 2, e.Item.Height - 2);
                e.Graphics.FillRectangle(new SolidBrush(SystemColors.Highlight), rc);
            }
            base.OnRenderItemBackground(e);
        }
    }
}
