/*
 * Shows a non-modal window holding one message and removes it again, through one shared static
 * form. Show replaces any frame still open and returns at once, so the caller must call Hide
 * later.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Dialogs
{
    public static class MessageFrame
    {
        private static Form form;

        /// <summary>
        /// Disposes any earlier frame first, so at most one frame is open at a time.
        /// </summary>
        public static void Show(string message, bool topMost = true)
        {
            if (form != null)
            {
                form.Dispose();
            }

            form = new Form();
            Label label = new Label();

            form.SuspendLayout();

            // 
            // label
            // 
            label.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label.Location = new Point(24, 24);
            label.AutoSize = true;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = message;
            // 
            // form
            // 
            form.AutoScaleDimensions = new SizeF(96F, 96F);
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.ClientSize = new Size(300, 68);
            form.ControlBox = false;
            form.Controls.Add(label);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            // When topMost is true (the default), the frame stays above other windows.
            form.TopMost = topMost;
            form.ShowInTaskbar = false;

            form.ResumeLayout(false);
            form.PerformLayout();

            form.Show();
        }

        /// <summary>
        /// Nulling the field makes later Hide calls do nothing and lets Show skip the dispose step.
        /// </summary>
        public static void Hide()
        {
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
        }
    }
}
