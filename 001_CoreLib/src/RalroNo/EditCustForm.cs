using System;
using System.Linq;
using System.Windows.Forms;
using CoreLib.Controls;

namespace RalroNo
{
    /// <summary>
    ///     Class EditCustForm.
    /// </summary>
    public partial class EditCustForm : Form
    {
        /// <summary>
        /// Number the record held when ID was last set; CheckCustNumber lets an edited customer
        /// keep this number even though it already exists in the list.
        /// </summary>
        private string oldID = string.Empty;

        /// <summary>
        ///     Initializes a new instance of the <see cref="EditCustForm" /> class.
        /// </summary>
        public EditCustForm()
        {
            InitializeComponent();

            this.EnableTabletModeKeyBoard();

            // Turns the culture's short date pattern into a mask: backslash, hyphen and dot become
            // "/", every letter becomes a required digit "0". For example "dd.MM.yyyy" gives
            // "00/00/0000" and "yyyy-MM-dd" gives "0000/00/00".
            string f = System.Text.RegularExpressions.Regex.Replace(
                System.Text.RegularExpressions.Regex.Replace(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, @"(\\|-|\.)", "/"),
                "[a-zA-Z]", "0");
            // Patterns with one-letter day or month ("M/d/yyyy" gives "0/0/0000") are widened to
            // two digits so that days and months above 9 fit the mask.
            switch (f)
            {
                case "0/0/0000":
                    this.birthDateMaskedTextBox.Mask = "00/00/0000";
                    break;
                case "0000/0/0":
                    this.birthDateMaskedTextBox.Mask = "0000/00/00";
                    break;
                default:
                    // Any other shape is used as the mask exactly as derived.
                    this.birthDateMaskedTextBox.Mask = f;
                    break;
            }

            // ValueMember is set before DataSource so the binding uses it from the start.
            this.countryComboBox.ValueMember = "Name";
            this.countryComboBox.DataSource = CountriesDataSource.DataSource;
            // Set the default value of your County Code
            string defCountryCode = new Account().AccountData.Customer.Country;
            // FirstOrDefault gives null when the account's country code is not in the list, and
            // the selection is then left as it is.
            CountryDataSource ds = CountriesDataSource.DataSource.FirstOrDefault(c => c.Code == defCountryCode);
            if (null != ds)
                this.countryComboBox.SelectedItem = ds;
        }

        /// <summary>
        ///     Gets or sets the name of the cust.
        /// </summary>
        /// <value>The name of the cust.</value>
        public string CustName
        {
            get => this.nameTextBox.Text;
            set => this.nameTextBox.Text = value;
        }

        /// <summary>
        ///     Gets or sets the gender.
        /// </summary>
        /// <value>The gender.</value>
        public GenderEnum Gender
        {
            // Any value other than Female reads and writes as Male, and the designer checks the
            // male button by default.
            get { return femaleRadioButton.Checked ? GenderEnum.Female : GenderEnum.Male; }
            set
            {
                if (value == GenderEnum.Female)
                    femaleRadioButton.Checked = true;
                else
                    maleRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [new customer].
        /// </summary>
        /// <value><c>true</c> if [new customer]; otherwise, <c>false</c>.</value>
        public bool NewCustomer { get; set; } = false;

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string ID
        {
            get => this.idTextBox.Text;
            set
            {
                this.idTextBox.Text = value;
                // Editing an existing record starts here, so the starting number is remembered for
                // the uniqueness check.
                this.oldID = value;
            }
        }

        /// <summary>
        ///     Gets or sets the birth date.
        /// </summary>
        /// <value>The birth date.</value>
        public string BirthDate
        {
            // An empty mask yields null rather than a string of separators.
            get { return CoreLib.Utils.IsEmptyDate(this.birthDateMaskedTextBox.Text) ? null : $"{this.birthDateMaskedTextBox.Text:d}"; }

            set { this.birthDateMaskedTextBox.Text = CoreLib.Utils.FormatDate(value); }
        }

        /// <summary>
        ///     Gets or sets the address.
        /// </summary>
        /// <value>The address.</value>
        public string Address
        {
            get => this.addressTextBox.Text;
            set => this.addressTextBox.Text = value;
        }

        /// <summary>
        ///     Gets or sets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City
        {
            get => this.cityTextBox.Text;
            set => this.cityTextBox.Text = value;
        }

        /// <summary>
        /// Gets or sets the zip.
        /// </summary>
        /// <value>The zip.</value>
        public string Zip
        {
            get => this.zipTextBox.Text;
            set => this.zipTextBox.Text = value;
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public string State
        {
            get => this.stateTextBox.Text;
            set => this.stateTextBox.Text = value;
        }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>The country.</value>
        public string Country
        {
            get
            {
                var ds = countryComboBox.SelectedItem as CountryDataSource;
                return CountriesDataSource.GetCode(ds);
            }
            set
            {
                // A null or empty code falls back to the account's default country.
                if (string.IsNullOrEmpty(value))
                    this.countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(new Account().AccountData.Customer.Country);
                else
                    this.countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(value);
            }
        }

        /// <summary>
        /// Gets or sets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone
        {
            get => this.phoneTextBox.Text;
            set => this.phoneTextBox.Text = value;
        }

        /// <summary>
        /// Gets or sets the mobile.
        /// </summary>
        /// <value>The mobile.</value>
        public string Mobile
        {
            get => this.mobileTextBox.Text;
            set => this.mobileTextBox.Text = value;
        }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        public string Email
        {
            get => this.emailTextBox.Text;
            set => this.emailTextBox.Text = value;
        }

        #region Event handlers

        /// <summary>
        /// Handles the KeyDown event of the Control control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void Control_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Set flag so the keypress event does not occur
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Handles the KeyUp event of the Control control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next tab stop and wraps at the end; KeyDown has already
            // suppressed the key press.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                this.SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// Handles the Enter event of the TextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        /// <summary>
        /// Handles the MouseClick event of the TextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        /// <summary>
        /// Handles the Validated event of the TextBox control on validating string name that will not contain any unnecessary spaces.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TextBox_Validated(object sender, EventArgs e)
        {
            // Only the name box uses this handler. A blank name or one with any character from
            // Path.GetInvalidFileNameChars is rejected, and focus goes back to the field.
            string str = (sender as TextBox)?.Text;

            if (string.IsNullOrWhiteSpace(str))
            {
                errorProvider.SetError((sender as Control), Properties.Resources.MsgErrorCustName);
                (sender as Control)?.Focus();
            }
            else if (str.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
            {
                errorProvider.SetError((sender as TextBox), Properties.Resources.MsgErrorCustName);
                (sender as TextBox)?.Focus();
            }
            else
            {
                if (sender is TextBox) ((TextBox)sender).Text = str.Trim();
                // Clear removes the error icons of every control on the form, not only this one.
                errorProvider.Clear();
            }

            // Runs in every branch so the OK button follows the current text, even after an error.
            this.CheckValidation();
        }

        /// <summary>
        /// Handles the Validated event of the TextBox control on validating id customer.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void IDTextBox_Validated(object sender, EventArgs e)
        {
            string str = this.idTextBox.Text;

            // A blank number and a duplicate number get the same message, and both keep focus in
            // the field.
            if (string.IsNullOrWhiteSpace(str))
            {
                errorProvider.SetError(this.idTextBox, Properties.Resources.MsgErrorCustNumber);
                this.idTextBox.Focus();
            }
            else if (!CheckCustNumber())
            {
                errorProvider.SetError(this.idTextBox, Properties.Resources.MsgErrorCustNumber);
                this.idTextBox.Focus();
            }
            else
            {
                // The trimmed text is kept only after the number passes the uniqueness check.
                this.idTextBox.Text = str.Trim();
                errorProvider.Clear();
            }

            this.CheckValidation();
        }

        /// <summary>
        /// Handles the Enter event of the TextBoxDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TextBoxDate_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as MaskedTextBox)?.Focus();
                (sender as MaskedTextBox)?.SelectAll();
            }
        }

        /// <summary>
        /// Handles the MouseClick event of the TextBoxDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void TextBoxDate_MouseClick(object sender, MouseEventArgs e)
        {
            (sender as MaskedTextBox)?.SelectAll();
        }

        /// <summary>
        /// Textboxes the numeric key press.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs" /> instance containing the event data.</param>
        private void TextBoxNumericKeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // Characters other than digits are marked handled and never reach the box.
            if (char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Handles the Validated event of the emailTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void EmailTextBox_Validated(object sender, EventArgs e)
        {
            string str = this.emailTextBox.Text;

            // An e-mail address is optional, and whitespace alone is stored as an empty string.
            // The e-mail does not affect the OK button, so CheckValidation is not called here.
            if (string.IsNullOrWhiteSpace(str))
            {
                this.emailTextBox.Text = string.Empty;
                errorProvider.Clear();
            }
            else if (!CoreLib.Utils.IsValidEmail(str))
            {
                errorProvider.SetError(this.emailTextBox, Properties.Resources.MsgErrorCustEmail);
                this.emailTextBox.Focus();
            }
            else
            {
                this.emailTextBox.Text = str.Trim();
                errorProvider.Clear();
            }
        }

        /// <summary>
        /// Handles the Validated event of the TextBoxDate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TextBoxDate_Validated(object sender, EventArgs e)
        {
            string str = this.birthDateMaskedTextBox.Text;

            // An empty date is accepted without a message, and the OK state is not recomputed
            // then.
            if (!CoreLib.Utils.IsEmptyDate(str))
            {
                // TryParse uses the current culture, the same one the mask was built from in the
                // constructor.
                if (DateTime.TryParse(str, out _))
                {
                    errorProvider.Clear();
                    // The parsed text is rewritten through FormatDate so that stored dates have
                    // one format.
                    this.birthDateMaskedTextBox.Text = CoreLib.Utils.FormatDate(str);
                }
                else
                {
                    errorProvider.SetError(this.birthDateMaskedTextBox, Properties.Resources.MsgErrorDate);
                    this.birthDateMaskedTextBox.Focus();
                }
                this.CheckValidation();
            }
        }

        /// <summary>
        /// Handles the Validated event of the comboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBox_Validated(object sender, EventArgs e)
        {
            if ((sender as ComboBox)?.SelectedIndex >= 0)
            {
                errorProvider.Clear();
            }
            else
            {
                errorProvider.SetError(sender as Control, RalroNo.Properties.Resources.MsgErrorGender);
                (sender as Control)?.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Checks the validation.
        /// </summary>
        private void CheckValidation()
        {
            // OK is enabled only when the name is not blank and the number parses as an int above
            // zero. For example, "" or "0" disables it, "12" enables it, and a digit string larger
            // than int.MaxValue fails TryParse and disables it. Uniqueness is not checked again
            // here.
            bool id = false;
            if (int.TryParse(this.idTextBox.Text, out int cnum))
                id = (cnum > 0);

            this.okButton.Enabled = !string.IsNullOrWhiteSpace(this.nameTextBox.Text) && id;
        }

        /// <summary>
        /// check if customer number is  unique
        /// </summary>
        /// <returns><c>true</c> if customer number is unique, <c>false</c> otherwise.</returns>
        private bool CheckCustNumber()
        {
            // When oldID or the typed text does not parse as an int, no lookup is made and the
            // number counts as unique.
            if (int.TryParse(oldID, out int oldCust))
            {
                if (int.TryParse(this.idTextBox.Text, out int custNum))
                {
                    // The list is disposed as soon as the lookup ends.
                    using (CustomersDetList lst = new CustomersDetList())
                    {
                        if (lst != null)
                        {
                            // An empty list means no number can collide.
                            if (lst.List.Count == 0)
                                return true;

                            // The first matching record decides. A new customer may not reuse any
                            // existing number. An edited customer passes only when the match is
                            // its own starting number, so customer 7 keeping 7 passes, while
                            // customer 7 changing to an existing 9 fails.
                            foreach (CustomerDet det in lst.List)
                                if (det.CustNumber == custNum)
                                {
                                    if (NewCustomer)
                                        return false;
                                    else
                                        return custNum == oldCust;
                                }

                        }
                    }
                }
            }
            // No record holds the number, so it is unique.
            return true;
        }
    }
}
