using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace System.Windows.Forms;

/// <summary>
/// A checkable ToolStrip button that acts as a radio button: checking it unchecks the other
/// ToolStripRadioButtons of the same strip with the same RadioButtonGroupId. A checked button is
/// painted with a gradient from CheckedColor1 to CheckedColor2.
/// </summary>
[DebuggerStepThrough]
[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
public class ToolStripRadioButton : ToolStripButton
{
    public byte RadioButtonGroupId { get; set; }

    public Color CheckedColor1 { get; set; } = Color.Gray;

    public Color CheckedColor2 { get; set; } = Color.DimGray;

    protected override void OnCheckedChanged(EventArgs e)
    {
        if (Checked && Parent != null)
        {
            foreach (ToolStripItem item in Parent.Items)
            {
                if (item != this && item is ToolStripRadioButton other && other.RadioButtonGroupId == RadioButtonGroupId)
                {
                    other.Checked = false;
                }
            }
        }
        base.OnCheckedChanged(e);
    }

    protected override void OnClick(EventArgs e)
    {
        // A checked radio button stays checked when clicked again.
        if (Checked && CheckOnClick)
        {
            CheckOnClick = false;
            base.OnClick(e);
            CheckOnClick = true;
            return;
        }
        base.OnClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (Checked && Width > 0 && Height > 0)
        {
            using (var brush = new LinearGradientBrush(new Rectangle(Point.Empty, Size), CheckedColor1, CheckedColor2, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, Size));
            }
        }
        base.OnPaint(e);
    }
}
