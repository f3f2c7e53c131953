/*
 * Edits the sender name and email kept in Config. When the form loads, each empty setting is
 * filled from the business details of a new Account. OK copies both boxes to Config and saves, and
 * Cancel leaves Config as it was. Restore reloads both values from Account and saves them at once,
 * so they stay saved even if the dialog is then cancelled. Each box is checked when focus leaves
 * it: a blank or badly formed value gets an error mark and focus back, and CheckValidation then
 * enables OK only while both boxes hold non-blank text.
 */
using CoreLib;
using System;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    public partial class SenderForm : Form
    {
        #region Constructor

        public SenderForm()
        {
            InitializeComponent();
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

        private void Form_Load(object sender, EventArgs e)
        {
            string senderName = Config.SenderName;
            string senderEmail = Config.SenderEmail;
            // Name and email fall back separately, so a saved name is kept even when only the
            // email is empty.
            if(string.IsNullOrEmpty(senderName))
            {
                Account account = new Account();
                senderName = account.AccountData.Business.Name;
            }
            if (string.IsNullOrEmpty(senderEmail))
            {
                Account account = new Account();
                senderEmail = account.AccountData.Business.Email;
            }
            senderNameTextBox.Text = senderName;
            senderEmailTextBox.Text = senderEmail;
        }
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is swallowed here so the text box does not act on it. The matching key-up
            // handler moves focus to the next control instead, and the form has no accept button
            // for Return to press.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }
        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void NameTextBox_Validated(object sender, EventArgs e)
        {
            string text = (sender as TextBox).Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                errorProvider.SetError(sender as Control, Properties.Resources.MsgErrorCustName);
                (sender as Control).Focus();
            }
            else
            {
                (sender as TextBox).Text = text.Trim();
                // Clear removes the error marks from every control on this provider, not only from
                // this box.
                errorProvider.Clear();
            }
            CheckValidation();
        }
        private void EmailTextBox_Validated(object sender, EventArgs e)
        {
            string text = (sender as TextBox).Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                errorProvider.SetError(sender as Control, Properties.Resources.MsgErrorCustName);
                (sender as Control).Focus();
            }
            else if (text.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                // A value that holds any character not allowed in a file name, such as a slash, is
                // rejected.
                errorProvider.SetError(sender as TextBox, Properties.Resources.MsgErrorCustEmail);
                (sender as TextBox).Focus();
            }
            else
            {
                (sender as TextBox).Text = text.Trim();
                errorProvider.Clear();
            }
            CheckValidation();
        }
        private void RestoreButton_Click(object sender, EventArgs e)
        {
            Account account = new Account();
            string senderName = account.AccountData.Business.Name;
            string senderEmail = account.AccountData.Business.Email;
            senderNameTextBox.Text = senderName;
            senderEmailTextBox.Text = senderEmail;
            // Saving here writes the restored values straight away, without waiting for OK.
            Config.SenderName = senderName;
            Config.SenderEmail = senderEmail;
            Config.SaveChanges();
        }
        private void OkButton_Click(object sender, EventArgs e)
        {
            Config.SenderName = senderNameTextBox.Text;
            Config.SenderEmail = senderEmailTextBox.Text;
            Config.SaveChanges();
        }

        #endregion Events Methods

        #region Private Methods

        private void CheckValidation()
        {
            okButton.Enabled = !string.IsNullOrWhiteSpace(senderNameTextBox.Text)
                            && !string.IsNullOrWhiteSpace(senderEmailTextBox.Text);
        }

        #endregion Private Methods
    }
}
