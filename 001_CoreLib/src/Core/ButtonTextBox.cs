/*
 * Extends a text box with two flat child buttons placed inside its client area. One button sits at
 * the left edge and its clicks are exposed through ButtonClick. The other sits at the right edge,
 * empties the text, and is shown only while there is text. OnResize does all the layout: it sizes
 * both buttons to the client height, places them, and sends native edit-control margin messages so
 * typed text stays between them. Either button changing size re-runs that layout, and every text
 * change re-evaluates whether the clear button is visible.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Core;

[DebuggerStepThrough]
[ToolboxBitmap(typeof(TextBox))]
public class ButtonTextBox : TextBox
{
    /// <summary>
    /// Native edit-control message that sets margins. wParam picks the side (EC_LEFTMARGIN or
    /// EC_RIGHTMARGIN), and lParam carries the width in its low word for the left margin or its
    /// high word for the right margin.
    /// </summary>
    private const int EM_SETMARGINS = 0xD3;

    private const int EC_RIGHTMARGIN = 2;

    private const int EC_LEFTMARGIN = 1;

    private const int BUTTON_WIDTH = 25;

    private readonly Button _searchButton;

    private readonly Button _clearButton;

    /// <summary>
    /// Subscriptions go straight to the search button's Click, so handlers run after
    /// SearchButton_Click, which only moves focus back to the text box.
    /// </summary>
    public event EventHandler ButtonClick
    {
        add
        {
            _searchButton.Click += value;
        }
        remove
        {
            _searchButton.Click -= value;
        }
    }

    public Image SearchButtonImage
    {
        get
        {
            return _searchButton.Image;
        }
        set
        {
            _searchButton.Image = value;
        }
    }

    public Image ClearButtonImage
    {
        get
        {
            return _clearButton.Image;
        }
        set
        {
            _clearButton.Image = value;
        }
    }

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

    public ButtonTextBox()
    {
        _searchButton = new Button
        {
            Width = BUTTON_WIDTH,
            FlatStyle = FlatStyle.Flat,
            Cursor = Cursors.Default,
            TabStop = false
        };
        _searchButton.FlatAppearance.BorderSize = 0;
        _searchButton.Click += SearchButton_Click;
        // Changing a button's width re-runs OnResize, so the margins follow the new button size.
        _searchButton.SizeChanged += delegate (object? o, EventArgs e)
        {
            OnResize(e);
        };
        _clearButton = new Button
        {
            Width = BUTTON_WIDTH,
            FlatStyle = FlatStyle.Flat,
            Cursor = Cursors.Default,
            TabStop = false,
            Visible = TextLength > 0
        };
        _clearButton.FlatAppearance.BorderSize = 0;
        _clearButton.Click += ClearButton_Click;
        _clearButton.SizeChanged += delegate (object? o, EventArgs e)
        {
            OnResize(e);
        };
        base.Controls.Add(_searchButton);
        base.Controls.Add(_clearButton);
    }

    private void SearchButton_Click(object? sender, EventArgs e)
    {
        base.Focus();
    }

    private void ClearButton_Click(object? sender, EventArgs e)
    {
        // Setting Text raises OnTextChanged, which hides this button again.
        base.Text = string.Empty;
        base.Focus();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Each button is two pixels taller than the client area and starts at y = -1, so it
        // overlaps the top and bottom edges by one pixel each.
        _searchButton.Size = new Size(_searchButton.Width, base.ClientSize.Height + 2);
        _searchButton.Location = new Point(0, -1);
        _clearButton.Size = new Size(_clearButton.Width, base.ClientSize.Height + 2);
        _clearButton.Location = new Point(base.ClientSize.Width - _clearButton.Width, -1);
        SendMessage(base.Handle, EM_SETMARGINS, (IntPtr)EC_LEFTMARGIN, (IntPtr)_searchButton.Width);
        // The right margin goes in the high word: the default width 25 becomes 25 << 16 =
        // 0x190000, which sets a 25-pixel right margin and leaves the left margin alone.
        SendMessage(base.Handle, EM_SETMARGINS, (IntPtr)EC_RIGHTMARGIN, (IntPtr)(_clearButton.Width << 16));
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        _clearButton.Visible = TextLength > 0;
    }
}
