/*
 * Builds modal message dialogs in code on a fixed 664 by 151 client area, with coordinates given
 * in 96-DPI units. Two overloads show a title, a message and one OK button and return nothing; one
 * of them adds a checkbox that reveals a read-only details box by making the form taller. The
 * third overload shows plain text with a button row chosen from MessageBoxButtons and returns the
 * result of the user's choice. Each call creates a new Form and stores it in the shared static
 * field, shows it with ShowDialog, and disposes it once it closes. The checkbox handler resizes
 * whichever form that field holds.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Dialogs
{
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these methods instead of into them.
    /// </summary>
    [DebuggerStepThrough]
    public static class MessageDlg
    {
        /// <summary>
        /// Shared by every Show call and by CheckedChanged, which reaches the dialog only through
        /// this field. Each Show overwrites it, and after Dispose it still refers to the disposed
        /// form.
        /// </summary>
        private static Form form;

        /// <summary>
        /// Shows the title, the message and one OK button, and blocks until the dialog closes. With
        /// the control box turned off, this button is the visible way to dismiss the dialog, and
        /// Escape reaches it through CancelButton.
        /// </summary>
        public static void Show(string message, string title, string caption)
        {
            form = new Form();
            // Layout stays suspended while every control and size is set, and resumes once at the
            // end.
            form.SuspendLayout();

            // With AutoScaleMode.Dpi, the form scales the 96-DPI coordinates below to the DPI of
            // the screen.
            form.AutoScaleDimensions = new SizeF(96F, 96F);
            form.AutoScaleMode = AutoScaleMode.Dpi;
            // Buttons sit at y 109 with a height of 30, so their bottom edge at 139 leaves 12 px
            // below them. The rightmost button spans x 556 to 646, which leaves 18 px to the right
            // edge.
            form.ClientSize = new Size(664, 151);

            Button okButton = new Button();
            Label titleLabel = new Label();
            Label messageLabel = new Label();

            // 
            // okButton
            // 
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            okButton.Location = new Point(556, 109);
            okButton.Size = new Size(90, 30);
            okButton.TabIndex = 0;
            okButton.Text = RalroNo.Properties.Resources.MessageDlgOK;
            okButton.UseVisualStyleBackColor = true;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(24, 28);
            titleLabel.Size = new Size(52, 30);
            titleLabel.TabIndex = 2;
            titleLabel.Text = title;
            // 
            // messageLabel
            // 
            messageLabel.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // AutoSize lets the label grow with its text, up to the MaximumSize set below.
            messageLabel.AutoSize = true;
            messageLabel.TabIndex = 3;
            messageLabel.Location = new Point(24, 71);
            messageLabel.Size = new Size(67, 20);
            // Width is the outer width of the form. It still includes the default border here,
            // because FixedDialog is set further down. The height cap of 20 limits the message to
            // the height of one line of this font.
            messageLabel.MaximumSize = new Size(form.Width - 67, 20);
            messageLabel.Text = message;
            // 
            // form
            // 
            form.CancelButton = okButton;
            // Without a control box, the title bar has no close button.
            form.ControlBox = false;
            form.Controls.Add(messageLabel);
            form.Controls.Add(titleLabel);
            form.Controls.Add(okButton);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.Text = caption;

            // ResumeLayout(false) skips the pending layout pass, and PerformLayout then runs it
            // once with every control in place.
            form.ResumeLayout(false);
            form.PerformLayout();

            // Blocks until the dialog closes; the result is not read.
            form.ShowDialog();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            form.Dispose();
        }

        /// <summary>
        /// Same dialog as the three-argument overload, plus a collapsed details section that holds
        /// the details text.
        /// </summary>
        public static void Show(string message, string title, string caption, string details)
        {
            form = new Form();
            form.SuspendLayout();

            form.AutoScaleDimensions = new SizeF(96F, 96F);
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.ClientSize = new Size(664, 151);

            Button okButton = new Button();
            Label titleLabel = new Label();
            Label messageLabel = new Label();
            // Core.CheckBox has its own EventHandler delegate type, which is used below to attach
            // CheckedChanged.
            Core.CheckBox detailsCheckBox = new Core.CheckBox();
            TextBox detailsTextBox = new TextBox();

            // 
            // okButton
            // 
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            okButton.Location = new Point(556, 109);
            okButton.Size = new Size(90, 30);
            okButton.TabIndex = 0;
            okButton.Text = RalroNo.Properties.Resources.MessageDlgOK;
            okButton.UseVisualStyleBackColor = true;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.Location = new Point(24, 28);
            titleLabel.Size = new Size(52, 30);
            titleLabel.TabIndex = 2;
            titleLabel.Text = title;
            // 
            // messageLabel
            // 
            messageLabel.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            messageLabel.AutoSize = true;
            messageLabel.TabIndex = 3;
            messageLabel.Location = new Point(24, 71);
            messageLabel.Size = new Size(67, 20);
            messageLabel.MaximumSize = new Size(form.Width - 67, 20);
            messageLabel.Text = message;
            // 
            // detailsCheckBox
            // 
            detailsCheckBox.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            detailsCheckBox.Size = new Size(100, 25);
            detailsCheckBox.TabIndex = 4;
            // At y 114 the checkbox sits level with the OK button row, so it stays visible while
            // the details are collapsed.
            detailsCheckBox.Location = new Point(24, 114);
            detailsCheckBox.Text = RalroNo.Properties.Resources.MessageDlgDetails;
            // The handler reads the static form field, so it resizes this dialog only while this
            // dialog is the one last stored there.
            detailsCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(CheckedChanged);
            // 
            // detailsTextBox
            // 
            detailsTextBox.Font = new Font(FontFamily.GenericMonospace, 10);
            detailsTextBox.Multiline = true;
            detailsTextBox.TabIndex = 5;
            // At y 163 the box starts below the initial client height of 151, so it stays out of
            // view until the checkbox grows the form.
            detailsTextBox.Location = new Point(24, 163);
            detailsTextBox.Size = new Size(616, 200);
            detailsTextBox.ReadOnly = true;
            // Both scrollbars let long or many lines be read inside the fixed 616 by 200 box.
            detailsTextBox.ScrollBars = ScrollBars.Both;
            // A read-only TextBox otherwise takes the control background color; this keeps the
            // normal window color.
            detailsTextBox.BackColor = SystemColors.Window;
            detailsTextBox.Text = details;
            // 
            // form
            // 
            form.CancelButton = okButton;
            form.ControlBox = false;
            form.Controls.Add(messageLabel);
            form.Controls.Add(titleLabel);
            form.Controls.Add(okButton);
            form.Controls.Add(detailsCheckBox);
            form.Controls.Add(detailsTextBox);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.Text = caption;

            form.ResumeLayout(false);
            form.PerformLayout();

            // Blocks while the user reads the dialog and optionally expands the details.
            form.ShowDialog();

            // Disposed here for the same reason as in the first overload, since ShowDialog leaves
            // the form undisposed.
            form.Dispose();
        }

        /// <summary>
        /// Returns the DialogResult of the button that was clicked, or the result of the
        /// CancelButton when Escape is pressed. Buttons are right-aligned in slots at x 556, 442
        /// and 328, which are 114 px apart (a width of 90 plus a gap of 24). Two-button sets use
        /// the right two slots, and three-button sets use all three. A buttons value that matches
        /// no case leaves only the label on the form.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            form = new Form();
            form.SuspendLayout();

            form.ControlBox = false;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.Text = caption;

            form.AutoScaleDimensions = new SizeF(96F, 96F);
            form.AutoScaleMode = AutoScaleMode.Dpi;
            form.ClientSize = new Size(664, 151);

            // The text starts at y 28, where the other overloads put the title, and can wrap up to
            // 80 px high. That ends it at 108, just above the button row at 109.
            Label textLabel = new Label
            {
                Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Text = text,
                AutoSize = true,
                Location = new Point(24, 28),
                Size = new Size(67, 64),
                MaximumSize = new Size(form.Width - 67, 80),
                TabIndex = 3
            };
            form.Controls.Add(textLabel);

            // Each button has its own DialogResult, so a click closes the modal form with that
            // result without any Click handler.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    Button abortButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(328, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgAbort,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Abort
                    };

                    Button retryButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(442, 109),
                        Size = new Size(90, 30),
                        TabIndex = 1,
                        Text = RalroNo.Properties.Resources.MessageDlgRetry,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Retry
                    };

                    Button ignoreButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 2,
                        Text = RalroNo.Properties.Resources.MessageDlgIgnore,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Ignore
                    };

                    // Escape returns Abort for this button set.
                    form.CancelButton = abortButton;
                    // Controls are added in a different order from how they are shown. Tab order
                    // follows TabIndex 0, 1, 2 (Abort, Retry, Ignore), not this Add order.
                    form.Controls.Add(retryButton);
                    form.Controls.Add(abortButton);
                    form.Controls.Add(ignoreButton);
                    break;

                case MessageBoxButtons.OK:
                    Button okButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgOK,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.OK
                    };

                    // This button carries DialogResult.OK, so both a click and Escape close the
                    // form through CancelButton and return DialogResult.OK.
                    form.CancelButton = okButton;
                    form.Controls.Add(okButton);
                    break;

                case MessageBoxButtons.OKCancel:
                    Button okButton2 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(442, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgOK,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.OK
                    };

                    Button cancelButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 1,
                        Text = RalroNo.Properties.Resources.MessageDlgCancel,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Cancel
                    };

                    // Escape returns Cancel.
                    form.CancelButton = cancelButton;
                    form.Controls.Add(okButton2);
                    form.Controls.Add(cancelButton);
                    break;

                case MessageBoxButtons.RetryCancel:
                    Button retryButton2 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(442, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgRetry,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Retry
                    };

                    Button cancelButton2 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 1,
                        Text = RalroNo.Properties.Resources.MessageDlgCancel,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Cancel
                    };

                    // Escape returns Cancel.
                    form.CancelButton = cancelButton2;
                    form.Controls.Add(retryButton2);
                    form.Controls.Add(cancelButton2);
                    break;

                case MessageBoxButtons.YesNo:
                    Button yesButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(442, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgYes,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Yes
                    };

                    Button noButton = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 1,
                        Text = RalroNo.Properties.Resources.MessageDlgNo,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.No
                    };

                    // YesNo has no Cancel button, so Escape maps to No.
                    form.CancelButton = noButton;
                    form.Controls.Add(yesButton);
                    form.Controls.Add(noButton);
                    break;

                case MessageBoxButtons.YesNoCancel:
                    Button yesButton2 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(328, 109),
                        Size = new Size(90, 30),
                        TabIndex = 0,
                        Text = RalroNo.Properties.Resources.MessageDlgYes,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Yes
                    };

                    Button noButton2 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(442, 109),
                        Size = new Size(90, 30),
                        TabIndex = 1,
                        Text = RalroNo.Properties.Resources.MessageDlgNo,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.No
                    };

                    Button cancelButton3 = new Button
                    {
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
                        Location = new Point(556, 109),
                        Size = new Size(90, 30),
                        TabIndex = 2,
                        Text = RalroNo.Properties.Resources.MessageDlgCancel,
                        UseVisualStyleBackColor = true,
                        DialogResult = DialogResult.Cancel
                    };

                    // Escape returns Cancel.
                    form.CancelButton = cancelButton3;
                    form.Controls.Add(yesButton2);
                    form.Controls.Add(noButton2);
                    form.Controls.Add(cancelButton3);
                    break;
            }

            form.ResumeLayout(false);
            form.PerformLayout();

            // Blocks until a button or Escape closes the form.
            form.ShowDialog();

            // The result is read before Dispose, so it is taken while the form is still intact.
            DialogResult result = form.DialogResult;

            form.Dispose();

            return result;
        }

        /// <summary>
        /// Grows the client height by 236 px when the checkbox is checked and shrinks it by the
        /// same amount when it is cleared. The width stays unchanged. Starting from 151, checking
        /// gives 387, and the details box at y 163 to 363 then has a 24 px margin below it.
        /// </summary>
        private static void CheckedChanged(object sender, EventArgs e)
        {
            form.SuspendLayout();

            // The as-cast yields null for a sender that is not a Core.CheckBox, and reading
            // Checked on null throws a NullReferenceException.
            if ((sender as Core.CheckBox).Checked)
            {
                form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height + 236);
            }
            else
            {
                form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height - 236);
            }

            form.ResumeLayout(false);
            form.PerformLayout();
        }
    }
}
