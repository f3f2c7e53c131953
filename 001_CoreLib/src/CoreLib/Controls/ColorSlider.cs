/*
 * Horizontal slider that paints itself and maps between pixel positions and an integer Value held
 * between minimum and maximum. A left press starts dragging and converts the pointer through
 * SetFromX, moves follow it until the button is released, and the wheel and keys go through Step.
 * Both assign Value, whose setter clamps, repaints and raises ValueChanged, and both raise Scroll
 * only when the value really moved. The Minimum and Maximum setters keep minimum <= maximum and
 * re-run the clamp by reassigning Value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CoreLib.Controls
{
    /// <summary>
    /// Horizontal slider drawn in colours: a bar, the part of it up to the thumb, and the thumb.
    /// Dragging, clicking, the wheel and the arrow keys move the value between Minimum and
    /// Maximum.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    public class ColorSlider : Control
    {
        #region Variables
        /// <summary>
        /// The thumb's travel is the client width minus this, and the bar starts half of it in, so
        /// the bar's ends meet the thumb's centre at its two extremes.
        /// </summary>
        private const int THUMB_WIDTH = 10;
        private const int BAR_HEIGHT = 4;

        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        /// <summary>
        /// Set by a left press and cleared by any mouse-up; OnMouseMove follows the pointer only
        /// while it is set.
        /// </summary>
        private bool dragging;
        #endregion

        #region Events
        /// <summary>Raised whenever Value changes.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Raised when the user moves the thumb (mouse, wheel or keys).</summary>
        public event EventHandler Scroll;
        #endregion

        #region Properties
        [DefaultValue(0)]
        public int Minimum
        {
            get => minimum;
            // Reassigning Value re-clamps the current value to the new range; with value 5,
            // setting Minimum to 10 moves it to 10 and raises ValueChanged.
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                Value = this.value;
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get => maximum;
            set
            {
                // A Maximum below minimum pulls minimum down to it, so the range never inverts.
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                Value = this.value;
                Invalidate();
            }
        }

        /// <summary>Kept between Minimum and Maximum.</summary>
        [DefaultValue(0)]
        public int Value
        {
            get => value;
            set
            {
                // With range 0..100, setting 150 stores 100; an unchanged result returns early,
                // without a repaint or ValueChanged.
                int v = Math.Max(minimum, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Step of the arrow keys and the wheel.</summary>
        [DefaultValue(1)]
        public int SmallChange { get; set; } = 1;

        public Color BarColor { get; set; } = Color.DarkGray;
        public Color ElapsedColor { get; set; } = Color.SteelBlue;
        public Color ThumbColor { get; set; } = Color.White;
        public Color ThumbBorderColor { get; set; } = Color.DimGray;
        #endregion

        #region Constructors
        public ColorSlider()
        {
            // Selectable lets the control take focus so key presses reach it; ResizeRedraw is
            // needed because the thumb position depends on the width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Size = new Size(200, 24);
        }
        #endregion

        #region Methods
        /// <summary>Width the thumb can travel.</summary>
        private int Track => Math.Max(1, ClientSize.Width - THUMB_WIDTH);

        /// <summary>
        /// Value scaled linearly onto the track; with width 210 the track is 200, and value 25 of
        /// 0..100 gives 25 * 200 / 100 = 50. The long keeps the product from overflowing int.
        /// </summary>
        private int ThumbX => maximum == minimum ? 0 : (int)((long)(value - minimum) * Track / (maximum - minimum));

        private void SetFromX(int x)
        {
            // Inverse of ThumbX with half a thumb subtracted, so the pointer lands on the thumb's
            // centre; with track 200, x = 105 gives 0 + round(100 * 100 / 200) = 50. A pointer
            // past either end is clamped by Value.
            int v = maximum == minimum ? minimum : minimum + (int)Math.Round((double)(x - THUMB_WIDTH / 2) * (maximum - minimum) / Track);
            int old = value;
            Value = v;
            if (value != old) Scroll?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shared by the wheel and the keys; Value clamps the result, so a step past a bound stops
        /// at it.
        /// </summary>
        private void Step(int delta)
        {
            int old = value;
            Value = value + delta;
            if (value != old) Scroll?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int y = (ClientSize.Height - BAR_HEIGHT) / 2;
            int x = ThumbX;
            using (Brush bar = new SolidBrush(Enabled ? BarColor : SystemColors.ControlDark))
            using (Brush elapsed = new SolidBrush(Enabled ? ElapsedColor : SystemColors.ControlDark))
            using (Brush thumb = new SolidBrush(Enabled ? ThumbColor : SystemColors.Control))
            using (Pen border = new Pen(ThumbBorderColor))
            {
                g.FillRectangle(bar, THUMB_WIDTH / 2, y, Track, BAR_HEIGHT);
                // The filled part has the thumb's left edge as its width, so it ends at the
                // thumb's centre.
                g.FillRectangle(elapsed, THUMB_WIDTH / 2, y, x, BAR_HEIGHT);
                // DrawRectangle covers one pixel more than the rectangle's size, so one is taken
                // off to keep the outline inside the thumb's width.
                Rectangle t = new Rectangle(x, 2, THUMB_WIDTH - 1, ClientSize.Height - 5);
                g.FillRectangle(thumb, t);
                g.DrawRectangle(border, t);
            }
            // The focus and enabled handlers below invalidate so this frame and the disabled
            // colours appear and vanish at once.
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left) return;
            // Taking focus here lets the arrow, Home and End keys work after a click.
            Focus();
            dragging = true;
            SetFromX(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) SetFromX(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Only the sign of Delta counts, so any wheel movement steps by exactly SmallChange.
            if (Enabled) Step(Math.Sign(e.Delta) * SmallChange);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Marking Left and Right as input keys makes them reach OnKeyDown instead of moving
            // focus.
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down) Step(-SmallChange);
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) Step(SmallChange);
            else if (e.KeyCode == Keys.Home) Step(minimum - value);
            else if (e.KeyCode == Keys.End) Step(maximum - value);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
        #endregion
    }
}
