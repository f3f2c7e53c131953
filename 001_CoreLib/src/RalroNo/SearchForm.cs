/*
 * Shows a small search dialog that raises TextChangedEvent on every edit of its box, so the caller
 * can filter while the user types, and exposes the final text through TypedText. Pressing Return
 * in the box closes the dialog. Its only button and the Escape key close it with a Cancel result.
 */
using CoreLib.Controls;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class SearchForm : Form
    {
        #region Events

        public event EventHandler<TextChangedEventArgs> TextChangedEvent;
        protected virtual void OnTextChanged(TextChangedEventArgs e)
        {
            TextChangedEvent?.Invoke(this, e);
        }

        #endregion Events

        #region Properties

        public string TypedText
        {
            get { return searchTextBox.Text; }
        }

        #endregion Properties

        #region Constructor

        public SearchForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
        }

        #endregion Constructor

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Events Methods

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps the text box from handling Return itself before
                // the form closes.
                e.SuppressKeyPress = true;
                Close();
            }
        }
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // The text is copied into a new args object on every change, including a change that
            // leaves the box empty.
            var args = new TextChangedEventArgs();
            args.Text = searchTextBox.Text;
            OnTextChanged(args);
        }

        #endregion Events Methods
    }
}
