/*
 * Gathers what an order mail needs: a sender, a supplier from a list loaded from disk, a subject
 * and a body. On load it fills the read-only sender box and binds the supplier list, and each
 * change button opens a sub-dialog and refreshes its part if that dialog returns OK. Send copies
 * the chosen supplier and body into properties and sets DialogResult to OK, which closes the
 * dialog so the caller can read them.
 */
using System;
using System.Windows.Forms;
using System.Windows.Automation;
using System.IO;
using RalroNo.Properties;

namespace RalroNo
{
    public partial class ComposeOrderForm : Form
    {
        private SuppliersDataSource ds;

        /// <summary>
        /// Set only in SendButton_Click; it is null if the selected item is not a Supplier.
        /// </summary>
        public Supplier Supplier { get; private set; }
        public string SenderName { get; private set; }
        public string SenderEmail { get; private set; }
        public string MailBody { get; private set; }
        /// <summary>
        /// Unlike the other results, this reads and writes the text box directly, so a caller can
        /// preset it before showing the dialog.
        /// </summary>
        public string Subject
        {
            get { return subjectTextBox.Text; }
            set { subjectTextBox.Text = value; }
        }

        public ComposeOrderForm()
        {
            InitializeComponent();
            AutomationElement.FromHandle(this.Handle);
            bool tabletMode = Config.WorkingMode == WorkingModeEnum.Tablet;
            supplierComboBox.TabletMode = tabletMode;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            UpdateSender();
            UpdateSupplier();
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Swallowing the Enter key press keeps it from reaching the control; focus moves on
            // KeyUp instead.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Moves forward to the next tab stop, searching nested controls and wrapping past
                // the last one.
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            Supplier = supplierComboBox.SelectedItem as Supplier;
            MailBody = bodyTextBox.Text;
            DialogResult = DialogResult.OK;
        }

        private void ChangeSenderButton_Click(object sender, EventArgs e)
        {
            // No DialogResult on the change buttons: Mono would close this dialog as they are clicked.
            using (SenderForm dlg = new SenderForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateSender();
                }
            }
        }

        private void ChangeSupplierButton_Click(object sender, EventArgs e)
        {
            using (SuppliersForm dlg = new SuppliersForm(false))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    UpdateSupplier();
                }
            }
        }

        private void UpdateSender()
        {
            SenderName = Config.SenderName;
            SenderEmail = Config.SenderEmail;
            // A null or empty configured value falls back to the account's business details, and
            // each fallback builds its own Account.
            if (string.IsNullOrEmpty(SenderName))
            {
                SenderName = new Account().AccountData.Business.Name;
            }
            if (string.IsNullOrEmpty(SenderEmail))
            {
                SenderEmail = new Account().AccountData.Business.Email;
            }
            senderTextBox.Text = String.Format("{0} [{1}]", SenderName, SenderEmail);
        }

        private void UpdateSupplier()
        {
            // The supplier file is read again on every call, so changes saved through
            // SuppliersForm show up after it closes.
            ds = new SuppliersDataSource(Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml"));
            if (ds.List.Count > 0)
            {
                supplierComboBox.DataSource = ds.List;
                supplierComboBox.DisplayMember = "CompanyName";
                supplierComboBox.ValueMember = "CompanyName";
                sendButton.Enabled = true;
                supplierComboBox.Enabled = true;
            }
            else
            {
                // DataSource is cleared first because a bound ComboBox does not allow its Items to
                // be changed; with no suppliers, Send is disabled.
                supplierComboBox.DataSource = null;
                supplierComboBox.Items.Clear();
                sendButton.Enabled = false;
                supplierComboBox.Enabled = false;
            }
        }

    }
}
