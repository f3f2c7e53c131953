using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Adds a supplier or edits one of the suppliers list. A new supplier is only built, the
    /// caller adds it to the list; an edited supplier gets the new values written into it on OK.
    /// </summary>
    public partial class EditSupplierForm : Form
    {
        #region Fields

        /// <summary>
        /// The whole list, so that a second default supplier can be refused.
        /// </summary>
        private readonly BindingList<Supplier> suppliers;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Opens the dialog for a new supplier.
        /// </summary>
        public EditSupplierForm(BindingList<Supplier> suppliers) : this(suppliers, null)
        {
        }

        /// <summary>
        /// Opens the dialog for the given supplier of the list; null means a new one.
        /// </summary>
        public EditSupplierForm(BindingList<Supplier> suppliers, Supplier supplier)
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();

            this.suppliers = suppliers;
            Supplier = supplier;

            if (supplier != null)
            {
                companyNameTextBox.Text = supplier.CompanyName;
                addressTextBox.Text = supplier.Address;
                cityTextBox.Text = supplier.City;
                zipTextBox.Text = supplier.Zip;
                emailTextBox.Text = supplier.Email;
                accountTextBox.Text = supplier.Account;
                codeTextBox.Text = supplier.Code;
                branchTextBox.Text = supplier.Branch;
                prefixTextBox.Text = supplier.Prefix.HasValue ? supplier.Prefix.Value.ToString() : string.Empty;
                numberTextBox.Text = supplier.Number.HasValue ? supplier.Number.Value.ToString() : string.Empty;
                defaultCheckBox.Checked = supplier.Default;
            }

            CheckValidation();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// After OK: the new supplier, or the edited one with its new values. Null for a new
        /// supplier before OK.
        /// </summary>
        public Supplier Supplier { get; private set; }

        #endregion Properties

        #region Events Methods

        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void CompanyNameTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckValidation();
        }

        private void CompanyNameTextBox_Validated(object sender, EventArgs e)
        {
            CheckCompanyName();
        }

        private void EmailTextBox_Validated(object sender, EventArgs e)
        {
            CheckEmail();
        }

        private void NumericTextBox_Validated(object sender, EventArgs e)
        {
            CheckNumber(sender as TextBox);
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the prefix and number boxes.
        /// </summary>
        private void TextBoxNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// A failed check keeps the dialog open, with the mark on the first wrong field.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!(CheckCompanyName() && CheckEmail() && CheckNumber(prefixTextBox) && CheckNumber(numberTextBox) && CheckDefault()))
            {
                return;
            }

            if (Supplier == null)
                Supplier = new Supplier();

            Supplier.CompanyName = companyNameTextBox.Text.Trim();
            Supplier.Address = addressTextBox.Text.Trim();
            Supplier.City = cityTextBox.Text.Trim();
            Supplier.Zip = zipTextBox.Text.Trim();
            Supplier.Email = emailTextBox.Text.Trim();
            Supplier.Account = accountTextBox.Text.Trim();
            Supplier.Code = codeTextBox.Text.Trim();
            Supplier.Branch = branchTextBox.Text.Trim();
            Supplier.Prefix = ParseNumber(prefixTextBox.Text);
            Supplier.Number = ParseNumber(numberTextBox.Text);
            Supplier.Default = defaultCheckBox.Checked;
            // Set here rather than on the button: Mono would close the form before the checks above.
            this.DialogResult = DialogResult.OK;
        }

        #endregion Events Methods

        #region Private Methods

        /// <summary>
        /// OK is enabled only when the company name holds more than white space.
        /// </summary>
        private void CheckValidation()
        {
            okButton.Enabled = !string.IsNullOrWhiteSpace(companyNameTextBox.Text);
        }

        private bool CheckCompanyName()
        {
            if (string.IsNullOrWhiteSpace(companyNameTextBox.Text))
            {
                errorProvider.SetError(companyNameTextBox, Properties.Resources.MsgFieldRequired);
                companyNameTextBox.Focus();
                return false;
            }

            errorProvider.SetError(companyNameTextBox, string.Empty);
            return true;
        }

        /// <summary>
        /// The e-mail address, where the orders are sent, may be left empty but not be malformed.
        /// </summary>
        private bool CheckEmail()
        {
            string text = emailTextBox.Text.Trim();
            if (text.Length > 0 && !Utils.IsValidEmail(text))
            {
                errorProvider.SetError(emailTextBox, Properties.Resources.MsgErrorCustEmail);
                emailTextBox.Focus();
                return false;
            }

            errorProvider.SetError(emailTextBox, string.Empty);
            return true;
        }

        /// <summary>
        /// Prefix and number may be empty; otherwise they must be whole numbers (pasted text does
        /// not pass through the key filter).
        /// </summary>
        private bool CheckNumber(TextBox textBox)
        {
            string text = textBox.Text.Trim();
            if (text.Length > 0 && !int.TryParse(text, out _))
            {
                errorProvider.SetError(textBox, Properties.Resources.MsgFieldNumericRequired);
                textBox.Focus();
                return false;
            }

            errorProvider.SetError(textBox, string.Empty);
            return true;
        }

        /// <summary>
        /// Only one supplier may be the default one. The message gets the name of the supplier
        /// that already is.
        /// </summary>
        private bool CheckDefault()
        {
            if (defaultCheckBox.Checked && suppliers != null)
            {
                foreach (Supplier other in suppliers)
                {
                    if (other != Supplier && other.Default)
                    {
                        MessageDlg.Show(string.Format(Properties.Resources.MsgErrorAlreadyDefaultSupplier, other.CompanyName), this.Text, MessageBoxButtons.OK);
                        return false;
                    }
                }
            }
            return true;
        }

        private static int? ParseNumber(string text)
        {
            int value;
            if (int.TryParse(text.Trim(), out value))
                return value;
            return null;
        }

        #endregion Private Methods
    }
}
