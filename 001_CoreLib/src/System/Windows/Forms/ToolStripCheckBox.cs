/*
 * Hosts a standard Windows Forms CheckBox as a tool strip or status strip item and re-raises its
 * CheckedChanged with this item as the sender.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms.Design;

namespace System.Windows.Forms;

[DebuggerStepThrough]
[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
public class ToolStripCheckBox : ToolStripControlHost
{
    public CheckBox CheckBoxControl
    {
        get { return Control as CheckBox; }
    }

    public event EventHandler CheckedChanged;

    public ToolStripCheckBox() : base(new CheckBox())
    {
    }

    /// <summary>
    /// The base host calls this for the hosted control; OnUnsubscribeControlEvents removes the same
    /// handler.
    /// </summary>
    protected override void OnSubscribeControlEvents(Control c)
    {
        base.OnSubscribeControlEvents(c);
        (c as CheckBox).CheckedChanged += OnCheckChanged;
    }

    protected override void OnUnsubscribeControlEvents(Control c)
    {
        base.OnUnsubscribeControlEvents(c);
        (c as CheckBox).CheckedChanged -= OnCheckChanged;
    }

    private void OnCheckChanged(object sender, EventArgs e)
    {
        CheckedChanged?.Invoke(this, e);
    }
}
