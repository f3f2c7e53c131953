/*
 * Builds a modal prompt in code on each call, with a heading label, a text box pre-filled with a
 * default, and OK and Cancel buttons set as the form's accept and cancel buttons. Show blocks in
 * ShowDialog and returns the text box contents only when the dialog closed with OK. It returns an
 * empty string otherwise, then disposes the form. The argument roles differ from their order:
 * title fills the label inside the form, caption the window title bar, and message the editable
 * text.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

namespace CoreLib.Dialogs
{
    [DebuggerStepThrough]
    public static class InputDlg
    {
        public static string Show(string message, string title, string caption)
        {
            string result = String.Empty;

            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();

            // Layout is suspended while sizes and positions are set, then resumed and performed
            // once at the end.
            form.SuspendLayout();
            // Declaring the layout at 96 DPI with Dpi scaling scales the fixed pixel sizes below
            // up proportionally on higher-DPI screens.
            form.AutoScaleDimensions = new SizeF(96F, 96F);
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.ClientSize = new Size(664, 151);

            label.AutoSize = true;
            label.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label.Location = new Point(24, 28);
            label.Size = new Size(52, 30);
            label.TabIndex = 0;
            label.Text = title;

            textBox.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The label shares tab index 0 but cannot take focus, so the text box is the first
            // focus stop, which fires the Enter handler.
            textBox.TabIndex = 0;
            textBox.Location = new Point(24, 71);
            textBox.Size = new System.Drawing.Size(622, 20);
            textBox.Text = message;
            // Selecting all the text on entry lets typing replace the pre-filled default in one
            // go.
            textBox.Enter += new EventHandler(MessageText_Enter);

            buttonOK.FlatStyle = FlatStyle.Flat;
            buttonOK.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonOK.Location = new Point(442, 109);
            buttonOK.Size = new Size(90, 30);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // A button's DialogResult closes the modal form with that result when clicked, so no
            // click handlers are needed.
            buttonOK.DialogResult = DialogResult.OK;

            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            buttonCancel.Location = new Point(556, 109);
            buttonCancel.Size = new Size(90, 30);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.DialogResult = DialogResult.Cancel;

            form.AcceptButton = buttonOK;
            form.CancelButton = buttonCancel;
            // With no control box the window shows no close button, so the user ends it with OK or
            // Cancel, which Enter and Escape also trigger.
            form.ControlBox = false;
            form.Controls.Add(textBox);
            form.Controls.Add(label);
            form.Controls.Add(buttonOK);
            form.Controls.Add(buttonCancel);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = caption;

            form.ResumeLayout(false);
            form.PerformLayout();

            form.ShowDialog();
            // Any result other than OK leaves the empty string, so a cancelled prompt and an empty
            // entry look the same to the caller.
            if (form.DialogResult == DialogResult.OK)
            {
                result = textBox.Text;
            }
            
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its text has been read.
            form.Dispose();

            return result;
        }

        private static void MessageText_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                (sender as TextBox).SelectAll();
            }
        }
    }
}
