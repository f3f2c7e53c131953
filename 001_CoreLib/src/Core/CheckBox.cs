/*
 * Draws a checkbox entirely by hand, either as a square box with a caption or, when Appearance is
 * Slider, as a pill-shaped track with a round thumb. The checked state, caption, colours and
 * alignment live in private fields. Every property setter stores its value and calls Invalidate,
 * so OnPaint redraws with it. A mouse click or the Space key flips the state, repaints and raises
 * CheckedChanged, while setting Checked in code repaints but raises no event. Focus changes are
 * kept in a field so both painters can add a focus rectangle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core;

[DebuggerStepThrough]
[DefaultEvent("CheckedChanged")]
[DefaultProperty("Check")]
[ToolboxBitmap(typeof(CheckBox))]
public class CheckBox : Control
{
    /// <summary>
    /// Because this delegate is nested, CheckedChanged uses it rather than System.EventHandler; the
    /// signature is the same.
    /// </summary>
    public delegate void EventHandler(object sender, EventArgs e);

    private const int PEN_SIZE = 2;

    private Color thumbColor = Color.LightGray;

    private Color selectedColor = Color.LimeGreen;

    private Color unSelectedColor = Color.White;

    /// <summary>
    /// Backs Checked; OnClick and OnKeyDown flip it directly.
    /// </summary>
    private bool state;

    /// <summary>
    /// Caption drawn by both painters; the Text override reads and writes only this field.
    /// </summary>
    private string text = string.Empty;

    private bool focused;

    private ContentAlignment checkAlign = ContentAlignment.MiddleLeft;

    private Appearance appearance;

    [DefaultValue(Appearance.Normal)]
    public Appearance Appearance
    {
        get
        {
            return appearance;
        }
        set
        {
            appearance = value;
            Invalidate();
        }
    }

    [DefaultValue(ContentAlignment.MiddleLeft)]
    public ContentAlignment CheckAlign
    {
        get
        {
            return checkAlign;
        }
        set
        {
            checkAlign = value;
            Invalidate();
        }
    }

    [DefaultValue(typeof(Color), "Transparent")]
    public override Color BackColor
    {
        get
        {
            return base.BackColor;
        }
        set
        {
            base.BackColor = value;
            Invalidate();
        }
    }

    [DefaultValue(false)]
    public bool Checked
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
            Invalidate();
        }
    }

    [DefaultValue(typeof(Color), "LimeGreen")]
    public Color SelectedColor
    {
        get
        {
            return selectedColor;
        }
        set
        {
            selectedColor = value;
            Invalidate();
        }
    }

    [DefaultValue(typeof(Color), "White")]
    public Color UnSelectedColor
    {
        get
        {
            return unSelectedColor;
        }
        set
        {
            unSelectedColor = value;
            Invalidate();
        }
    }

    public override string Text
    {
        get
        {
            return text;
        }
        set
        {
            text = value;
            Invalidate();
        }
    }

    [DefaultValue(typeof(Color), "LightGray")]
    public Color ThumbColor
    {
        get
        {
            return thumbColor;
        }
        set
        {
            thumbColor = value;
            Invalidate();
        }
    }

    public event EventHandler CheckedChanged;

    public CheckBox()
    {
        // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make OnPaint the only,
        // double-buffered drawing path. ResizeRedraw repaints on every size change, Selectable
        // lets the control take focus so it can receive Space, and SupportsTransparentBackColor
        // permits a Transparent BackColor.
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    protected virtual void OnCheckedChanged(EventArgs e)
    {
        CheckedChanged?.Invoke(this, e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (Appearance == Appearance.Slider)
        {
            DrawSlider(e.Graphics);
        }
        else
        {
            DrawNormal(e.Graphics);
        }
    }

    protected override void OnClick(EventArgs e)
    {
        // The order is toggle, repaint, then notify, so CheckedChanged handlers already see the
        // new Checked value.
        state = !state;
        Invalidate();
        OnCheckedChanged(new EventArgs());
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        focused = true;
        Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        focused = false;
        Invalidate();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Only Space toggles; every other key is ignored here.
        if (e.KeyCode == Keys.Space)
        {
            state = !state;
            Invalidate();
            OnCheckedChanged(new EventArgs());
        }
    }

    private void DrawNormal(Graphics g)
    {
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        // The box side is the height of "H", the text starts one "H" width past the box, and the
        // width of "I" serves as the inset from the edges. Example: Width 100, Height 30, "H"
        // measuring 12 by 18 and "I" 8 wide. MiddleLeft puts an 18-pixel box at (8, 6) and the
        // text at (30, 6). MiddleRight moves the box to (74, 6) and the text to x = 8.
        Size size = g.MeasureString("H", Font).ToSize();
        Size size2 = g.MeasureString(text, Font).ToSize();
        int width = g.MeasureString("I", Font).ToSize().Width;
        Rectangle rect = new Rectangle(0, 0, size.Height, size.Height);
        Point point = new Point(size.Width + size.Height, (Height - size.Height) / 2);
        // The text stays vertically centred for every alignment. The Center cases also centre it
        // horizontally, the Right cases move it to the left edge, and the Left cases keep the
        // default X.
        switch (checkAlign)
        {
            case ContentAlignment.BottomCenter:
                rect.Location = new Point((Width - size.Height) / 2, Height - size.Height - width);
                point.X = (Width - size2.Width) / 2;
                break;
            case ContentAlignment.BottomLeft:
                rect.Location = new Point(width, Height - size.Height - width);
                break;
            case ContentAlignment.BottomRight:
                rect.Location = new Point(Width - size.Height - width, Height - size.Height - width);
                point.X = 2;
                break;
            case ContentAlignment.MiddleCenter:
                rect.Location = new Point((Width - size.Height) / 2, (Height - size.Height) / 2);
                point.X = (Width - size2.Width) / 2;
                break;
            case ContentAlignment.MiddleLeft:
                rect.Location = new Point(width, (Height - size.Height) / 2);
                break;
            case ContentAlignment.MiddleRight:
                rect.Location = new Point(Width - size.Height - width, (Height - size.Height) / 2);
                point.X = width;
                break;
            case ContentAlignment.TopCenter:
                rect.Location = new Point((Width - size.Height) / 2, width);
                point.X = (Width - size2.Width) / 2;
                break;
            case ContentAlignment.TopLeft:
                rect.Location = new Point(width, width);
                break;
            case ContentAlignment.TopRight:
                rect.Location = new Point(Width - size.Height - width, width);
                point.X = width;
                break;
        }

        // Both branches outline the box in thumbColor with a 2-pixel pen; they differ only in the
        // fill colour.
        if (state)
        {
            g.FillRectangle(new SolidBrush(selectedColor), rect);
            g.DrawRectangle(new Pen(thumbColor, 2f), rect);
        }
        else
        {
            g.FillRectangle(new SolidBrush(unSelectedColor), rect);
            g.DrawRectangle(new Pen(thumbColor, 2f), rect);
        }

        g.DrawString(text, Font, new SolidBrush(ForeColor), point);
        if (focused)
        {
            // The focus rectangle is drawn over the box itself, not around the caption.
            ControlPaint.DrawFocusRectangle(g, rect);
        }
    }

    private void DrawSlider(Graphics g)
    {
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        // d = Height - 1 is both the track height and the thumb diameter. The left half-circle in
        // (0, 0, d, d) and the right half-circle in (d, 0, d, d), joined by CloseFigure, form a
        // pill 2d wide. Example: Height 21 gives d = 20, a track from x 0 to 40, and a thumb at x
        // 0 when unchecked or x 19 when checked.
        float single1 = Height - 1;
        float height = g.MeasureString(text, Font).Height;
        float width = g.MeasureString("I", Font).Width;
        using (GraphicsPath graphicsPath = new GraphicsPath())
        {
            graphicsPath.AddArc(0f, 0f, single1, single1, 90f, 180f);
            graphicsPath.AddArc(single1, 0f, single1, single1, -90f, 180f);
            graphicsPath.CloseFigure();
            RectangleF rect = new RectangleF(0f, 0f, single1, single1);
            // Only the track fill changes with state; the thumb is always filled with
            // unSelectedColor.
            if (state)
            {
                g.FillPath(new SolidBrush(selectedColor), graphicsPath);
                g.DrawPath(new Pen(thumbColor, 1f), graphicsPath);
                rect.X = single1 - 1f;
                g.FillEllipse(new SolidBrush(unSelectedColor), rect);
                g.DrawEllipse(new Pen(thumbColor, 2f), rect);
            }
            else
            {
                g.FillPath(new SolidBrush(unSelectedColor), graphicsPath);
                g.DrawPath(new Pen(thumbColor, 1f), graphicsPath);
                g.FillEllipse(new SolidBrush(unSelectedColor), rect);
                g.DrawEllipse(new Pen(thumbColor, 2f), rect);
            }
        }

        // The caption starts one "I" width past the 2d-wide track and is vertically centred on the
        // track height.
        g.DrawString(text, Font, new SolidBrush(ForeColor), single1 * 2f + width, (single1 - height) / 2f);
        if (focused)
        {
            // Covers a 2·Height by Height area from the origin, enclosing the track but not the
            // caption.
            ControlPaint.DrawFocusRectangle(g, new Rectangle(0, 0, Height * 2, Height));
        }
    }
}
