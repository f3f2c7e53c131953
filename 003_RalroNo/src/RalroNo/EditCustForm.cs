/*
 * Dialog that edits one customer record. The caller fills the public properties, shows the form,
 * and reads the properties back after OK; each property reads or writes a control directly. The
 * constructor sets a birth-date mask from the current culture and loads the country list.
 * Validated handlers on the name, ID, email and date boxes mark bad input with the shared error
 * provider and send focus back to the field. All of them except the email handler then call
 * CheckValidation, which enables OK only when the ID is a nonzero number and both names are
 * filled. The ID check searches the Clients list, and oldID lets an edited customer keep its own
 * number.
 */
using CoreLib;
using CoreLib.Controls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace RalroNo
{
    public  class EditCustForm : Form
    {
        /// <summary>
        /// Owns the error provider, so disposing the form through Dispose also disposes that
        /// provider.
        /// </summary>
        private IContainer components;
        private Button okButton;
        private Button cancelButton;
        private Label lastNameLabel;
        private Label idLabel;
        private Label birthDateLabel;
        private Label addressLabel;
        private Label cityLabel;
        private Label eMailLabel;
        private TextBox lastNameTextBox;
        private TextBox idTextBox;
        /// <summary>
        /// The constructor sets this box's mask from the current culture's short date pattern, not
        /// the designer.
        /// </summary>
        private MaskedTextBox birthDateMaskedTextBox;
        private TextBox addressTextBox;
        private TextBox cityTextBox;
        private TextBox emailTextBox;
        /// <summary>
        /// One provider is shared by every validator, and its Clear call removes the error marks
        /// from all controls, not only the field just checked.
        /// </summary>
        private ErrorProvider errorProvider;
        private TextBox phoneTextBox;
        private Label phoneLabel;
        private TextBox zipTextBox;
        private Label zipLabel;
        private GroupBox genderGroupBox;
        private RadioButton femaleRadioButton;
        private RadioButton maleRadioButton;
        private TextBox mobileTextBox;
        private Label mobileLabel;
        private TextBox stateTextBox;
        private Label stateLabel;
        private ComboBox countryComboBox;
        private Label countryLabel;
        private TextBox firstNameTextBox;
        private Label firstNameLabel;
        private Label docNumLabel;
        private TextBox docNumTextBox;
        private Label professionLabel;
        private TextBox professionTextBox;

        /// <summary>
        /// Holds the ID exactly as the caller set it through the ID property. CheckCustNumber uses
        /// it to accept a number that matches the customer's own existing one.
        /// </summary>
        private string oldID = string.Empty;

        /// <summary>
        /// Client list.
        /// </summary>
        public BindingList<Client> Clients { get; set; }

        #region Public members.

        /// <summary>
        /// Last name.
        /// </summary>
        public string CustLastName { get => lastNameTextBox.Text; set => lastNameTextBox.Text = value; }

        /// <summary>
        /// First name.
        /// </summary>
        public string CustFirstName { get => firstNameTextBox.Text; set => firstNameTextBox.Text = value; }

        /// <summary>
        /// Whole name, as the local customer list keeps it: "LastName, FirstName", the form the
        /// programs also show a cloud client's name in. The setter splits at the first ", "; a name
        /// without it goes whole into the last name.
        /// </summary>
        public string CustName
        {
            // A blank first name gives the last name alone. "Doe" and "John" give "Doe, John", and
            // the setter below splits that text back into the same two boxes.
            get => string.IsNullOrWhiteSpace(firstNameTextBox.Text) ? lastNameTextBox.Text : $"{lastNameTextBox.Text}, {firstNameTextBox.Text}";
            set
            {
                // A null value is treated as an empty name, so both boxes end up empty.
                var name = value ?? string.Empty;
                var idx = name.IndexOf(", ", StringComparison.Ordinal);
                lastNameTextBox.Text = idx < 0 ? name : name.Substring(0, idx);
                firstNameTextBox.Text = idx < 0 ? string.Empty : name.Substring(idx + 2);
            }
        }

        /// <summary>
        /// Gender.
        /// </summary>
        public GenderEnum Gender
        {
            // Anything other than a checked female button reads as Male.
            get => femaleRadioButton.Checked ? GenderEnum.Female : GenderEnum.Male;
            set
            {
                // The two buttons share one group box, so checking one unchecks the other, and any
                // non-Female value selects male.
                if (value == GenderEnum.Female)
                    femaleRadioButton.Checked = true;
                else
                    maleRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Flag to indicate if we are addign a new customer.
        /// </summary>
        public bool NewCustomer { get; set; } = false;

        /// <summary>
        /// ID.
        /// </summary>
        public string ID
        {
            get => idTextBox.Text;
            set
            {
                idTextBox.Text = value;
                // Remembers the starting ID so that a later edit can be compared with it. Set this
                // property before the user edits the ID.
                oldID = value;
            }
        }

        /// <summary>
        /// Birth date.
        /// </summary>
        public string BirthDate
        {
            // Returns null when the mask holds no date. Otherwise it returns the box's text.
            get => Utils.IsEmptyDate(birthDateMaskedTextBox.Text) ? null : string.Format("{0:d}", birthDateMaskedTextBox.Text);
            set => birthDateMaskedTextBox.Text = Utils.FormatDate(value);
        }

        /// <summary>
        /// Profession.
        /// </summary>
        public string Profession { get => professionTextBox.Text; set => professionTextBox.Text = value; }

        /// <summary>
        /// Document number.
        /// </summary>
        public string DocNum { get => docNumTextBox.Text; set => docNumTextBox.Text = value; }

        /// <summary>
        /// Address.
        /// </summary>
        public string Address { get => addressTextBox.Text; set => addressTextBox.Text = value; }

        /// <summary>
        /// City.
        /// </summary>
        public string City { get => cityTextBox.Text; set => cityTextBox.Text = value; }

        /// <summary>
        /// ZIP.
        /// </summary>
        public string Zip { get => zipTextBox.Text; set => zipTextBox.Text = value; }

        /// <summary>
        /// State.
        /// </summary>
        public string State { get => stateTextBox.Text; set => stateTextBox.Text = value; }

        /// <summary>
        /// Country ID.
        /// </summary>
        public int CountryID
        {
            get
            {
                // Maps the selected list entry to its numeric ID. The combo box must be filled
                // first, which the constructor does.
                return CountriesDataSource.GetCountryID(countryComboBox.SelectedItem as CountryDataSource);
            }
            set
            {
                // Zero falls back to the country of the account's own customer, read from a new
                // Account object on each set.
                if (value == 0)
                    countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(new Account().AccountData.Customer.Country);
                else
                    countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(value);
            }
        }

        /// <summary>
        /// Country code, as the local customer list keeps it. An empty code shows the country of
        /// the account's own customer.
        /// </summary>
        public string Country
        {
            // Reads the code of the selected entry, so the value reflects whatever list item the
            // user picked.
            get => CountriesDataSource.GetCode(countryComboBox.SelectedItem as CountryDataSource);
            set
            {
                if (string.IsNullOrEmpty(value))
                    countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(new Account().AccountData.Customer.Country);
                else
                    countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(value);
            }
        }

        /// <summary>
        /// Phone.
        /// </summary>
        public string Phone { get => phoneTextBox.Text; set => phoneTextBox.Text = value; }

        /// <summary>
        /// Mobile.
        /// </summary>
        public string Mobile { get => mobileTextBox.Text; set => mobileTextBox.Text = value; }

        /// <summary>
        /// Email.
        /// </summary>
        public string Email { get => emailTextBox.Text; set => emailTextBox.Text = value; }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public EditCustForm()
        {
            // Must run first, because every later line and every property works on controls
            // created here.
            InitializeComponent();

            this.EnableTabletModeKeyBoard();

            // Set format for birth date.
            var pattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // Turns backslash, hyphen and dot separators into "/", which MaskedTextBox shows as
            // the culture's date separator. For example, "dd.MM.yyyy" becomes "dd/MM/yyyy".
            pattern = System.Text.RegularExpressions.Regex.Replace(pattern, "(\\\\|-|\\.)", "/");
            // Every letter becomes the mask digit 0. For example, "M/d/yyyy" becomes "0/0/0000",
            // and "dd/MM/yyyy" becomes "00/00/0000".
            pattern = System.Text.RegularExpressions.Regex.Replace(pattern, "[a-zA-Z]", "0");
            // Patterns with one-letter day or month fields would allow only one digit. The two
            // cases widen them to two digits each, and any other pattern is used as it is.
            switch (pattern)
            {
                case "0/0/0000":
                    birthDateMaskedTextBox.Mask = "00/00/0000";
                    break;

                case "0000/0/0":
                    birthDateMaskedTextBox.Mask = "0000/00/00";
                    break;

                default:
                    birthDateMaskedTextBox.Mask = pattern;
                    break;
            }

            // Load country list.
            countryComboBox.ValueMember = "Name";
            // ValueMember is set before DataSource so the list binds with it from the start.
            countryComboBox.DataSource = CountriesDataSource.DataSource;
            // Selects "AR" by default when the list has it. The Country and CountryID setters
            // replace this choice when the caller sets them after construction.
            var countryCode = "AR";
            var country = CountriesDataSource.DataSource.FirstOrDefault(c => c.Code == countryCode);
            if (country != null)
                countryComboBox.SelectedItem = country;
        }

        #region Private members.

        /// <summary>
        /// Form load event handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">Event data.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // The caller fills the fields before the form shows, so this sets the OK button's
            // starting state from those values.
            CheckValidation();
        }

        /// <summary>
        /// If TextBox has "Return" key pressed supress it to avoid notification sound.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyUp below then moves focus on the same Return key.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }


        /// <summary>
        /// In the KeyUp event of the control reacts.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            // Moves forward to the next tab stop, searching nested controls and wrapping from the
            // last control to the first, so Return acts like Tab.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// TextBox enter event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry means typing replaces the whole value. This handler is
            // attached only to TextBoxes.
            if (sender != null)
                (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// TextBox mouse click event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking also selects all, because a click would otherwise place the caret and drop
            // the selection made on Enter.
            if (sender != null)
                (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// TextBox validated event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBox_Validated(object sender, EventArgs e)
        {
            // Attached to both name boxes. Blank text, or text holding a character invalid in file
            // names, is marked and keeps focus. Otherwise the text is trimmed and all error marks
            // are cleared.
            var text = (sender as TextBox).Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                // Sending focus back keeps the user in the rejected field.
                errorProvider.SetError((sender as Control), Properties.Resources.MsgErrorCustName);
                ((Control)sender).Focus();
            }
            else if (text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
            {
                errorProvider.SetError((sender as TextBox), Properties.Resources.MsgErrorCustName);
                (sender as TextBox).Focus();
            }
            else
            {
                var textBox = sender as TextBox;
                // Writing the trimmed text back means the name properties return it without
                // surrounding spaces.
                textBox.Text = text.Trim();
                errorProvider.Clear();
            }
            CheckValidation();
        }

        /// <summary>
        /// Cust. number TextBox validation event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void IDTextBox_Validated(object sender, EventArgs e)
        {
            // A blank ID, or one that CheckCustNumber rejects, is marked and keeps focus. An
            // accepted ID is trimmed.
            var text = idTextBox.Text;

            if (string.IsNullOrWhiteSpace(text))
            {
                errorProvider.SetError(idTextBox, Properties.Resources.MsgErrorCustNumber);
                idTextBox.Focus();
            }
            else if (!CheckCustNumber())
            {
                errorProvider.SetError(idTextBox, Properties.Resources.MsgErrorCustNumber);
                idTextBox.Focus();
            }
            else
            {
                idTextBox.Text = text.Trim();
                errorProvider.Clear();
            }
            CheckValidation();
        }

        /// <summary>
        /// Date TextBox enter event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBoxDate_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as MaskedTextBox).Focus();
                (sender as MaskedTextBox).SelectAll();
            }
        }

        /// <summary>
        /// TextBoxDate mouse click event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBoxDate_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender != null)
                (sender as MaskedTextBox).SelectAll();
        }

        /// <summary>
        /// TextBox key press event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBoxNumericKeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digit characters reach the ID box.
            if (char.IsDigit(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// TextBox email valiadation event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void EmailTextBox_Validated(object sender, EventArgs e)
        {
            var text = emailTextBox.Text;

            // Email is optional. A blank entry is emptied, clears the marks, and skips the format
            // check.
            if (string.IsNullOrWhiteSpace(text))
            {
                emailTextBox.Text = string.Empty;
                errorProvider.Clear();
                return;
            }

            // The format check is left to Utils.IsValidEmail. A failure returns before trimming,
            // so the text stays as typed.
            if (!Utils.IsValidEmail(text))
            {
                errorProvider.SetError(emailTextBox, Properties.Resources.MsgErrorCustEmail);
                emailTextBox.Focus();
                return;
            }

            emailTextBox.Text = text.Trim();
            errorProvider.Clear();
        }

        /// <summary>
        /// Date TextBox validated event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void TextBoxDate_Validated(object sender, EventArgs e)
        {
            var text = birthDateMaskedTextBox.Text;

            // An empty mask is left alone and does not call CheckValidation.
            if (!Utils.IsEmptyDate(text))
            {
                // Parses with the current culture. On success, the text is rewritten in
                // Utils.FormatDate's form.
                if (DateTime.TryParse(text, out DateTime date))
                {
                    errorProvider.Clear();
                    birthDateMaskedTextBox.Text = Utils.FormatDate(text);
                }
                else
                {
                    errorProvider.SetError(birthDateMaskedTextBox, Properties.Resources.MsgErrorDate);
                    birthDateMaskedTextBox.Focus();
                }

                CheckValidation();
            }
        }

        /// <summary>
        /// ComboBox validated event handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event data.</param>
        private void ComboBox_Validated(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex < 0)
            {
                errorProvider.SetError((sender as Control), Properties.Resources.MsgErrorGender);
                (sender as Control).Focus();
            }
            else
                errorProvider.Clear();
        }

        /// <summary>
        /// Check the field validation.
        /// </summary>
        private void CheckValidation()
        {
            // Disables first, so every early return leaves OK disabled. It is enabled only if all
            // checks below pass.
            okButton.Enabled = false;

            // The ID must parse as a nonzero integer. For example, "0" or "" keeps OK disabled,
            // while "7" with both names filled enables it.
            if (int.TryParse(idTextBox.Text, out int num))
            {
                if (num == 0)
                    return;
            }
            else
                return;

            if (string.IsNullOrEmpty(firstNameTextBox.Text))
                return;

            if (string.IsNullOrWhiteSpace(lastNameTextBox.Text))
                return;

            okButton.Enabled = true;
        }

        /// <summary>
        /// Check if the customer number already exists.
        /// </summary>
        /// <returns>Return true if the customer number already exists otherwise false.</returns>
        private bool CheckCustNumber()
        {
            // Returns false only when another client already has the typed number. If Clients is
            // null, or either ID does not parse as an integer, the number is accepted.
            if (Clients != null)
            {
                if (int.TryParse(oldID, out int old))
                {
                    if (int.TryParse(idTextBox.Text, out int newID))
                    {
                        foreach (Client cust in Clients)
                        {
                            // Client numbers are compared as integers, so "007" and "7" count as
                            // the same number. Entries that do not parse are skipped.
                            if (int.TryParse(cust.CustNumber, out int num))
                            {
                                if (num == newID)
                                {
                                    // A new customer may not reuse any existing number. An edited
                                    // customer passes only when the match is its own starting ID.
                                    // For example, if oldID is "12", typing 12 passes, but typing
                                    // 15 when another client has 15 fails.
                                    if (NewCustomer)
                                        return false;
                                    else
                                        return (newID == old) ? true : false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the container, and with it the error provider, before the base Form disposes
            // the controls.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Init component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCustForm));
            okButton = new Button();
            cancelButton = new Button();
            lastNameLabel = new Label();
            idLabel = new Label();
            birthDateLabel = new Label();
            addressLabel = new Label();
            cityLabel = new Label();
            eMailLabel = new Label();
            lastNameTextBox = new TextBox();
            idTextBox = new TextBox();
            birthDateMaskedTextBox = new MaskedTextBox();
            addressTextBox = new TextBox();
            cityTextBox = new TextBox();
            emailTextBox = new TextBox();
            errorProvider = new ErrorProvider(components);
            phoneLabel = new Label();
            phoneTextBox = new TextBox();
            zipLabel = new Label();
            zipTextBox = new TextBox();
            genderGroupBox = new GroupBox();
            femaleRadioButton = new RadioButton();
            maleRadioButton = new RadioButton();
            mobileTextBox = new TextBox();
            mobileLabel = new Label();
            stateTextBox = new TextBox();
            stateLabel = new Label();
            countryComboBox = new ComboBox();
            countryLabel = new Label();
            firstNameTextBox = new TextBox();
            firstNameLabel = new Label();
            docNumTextBox = new TextBox();
            docNumLabel = new Label();
            professionTextBox = new TextBox();
            professionLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.genderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 

            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // lastNameLabel
            // 
            resources.ApplyResources(this.lastNameLabel, "lastNameLabel");
            this.lastNameLabel.Name = "lastNameLabel";
            // 
            // idLabel
            // 
            resources.ApplyResources(this.idLabel, "idLabel");
            this.idLabel.Name = "idLabel";
            // 
            // birthDateLabel
            // 
            resources.ApplyResources(this.birthDateLabel, "birthDateLabel");
            this.birthDateLabel.Name = "birthDateLabel";
            // 
            // addressLabel
            // 
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.addressLabel.Name = "addressLabel";
            // 
            // cityLabel
            // 
            resources.ApplyResources(this.cityLabel, "cityLabel");
            this.cityLabel.Name = "cityLabel";
            // 
            // eMailLabel
            // 
            resources.ApplyResources(this.eMailLabel, "eMailLabel");
            this.eMailLabel.Name = "eMailLabel";
            // 
            // lastNameTextBox
            // 
            resources.ApplyResources(this.lastNameTextBox, "lastNameTextBox");
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.lastNameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.lastNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.lastNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.lastNameTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // idTextBox
            // 
            resources.ApplyResources(this.idTextBox, "idTextBox");
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.idTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.idTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.idTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumericKeyPress);
            this.idTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.idTextBox.Validated += new System.EventHandler(this.IDTextBox_Validated);
            // 
            // birthDateMaskedTextBox
            // 
            resources.ApplyResources(this.birthDateMaskedTextBox, "birthDateMaskedTextBox");
            this.birthDateMaskedTextBox.Name = "birthDateMaskedTextBox";
            this.birthDateMaskedTextBox.ValidatingType = typeof(System.DateTime);
            this.birthDateMaskedTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBoxDate_MouseClick);
            this.birthDateMaskedTextBox.Enter += new System.EventHandler(this.TextBoxDate_Enter);
            this.birthDateMaskedTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.birthDateMaskedTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.birthDateMaskedTextBox.Validated += new System.EventHandler(this.TextBoxDate_Validated);
            // 
            // addressTextBox
            // 
            resources.ApplyResources(this.addressTextBox, "addressTextBox");
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.addressTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.addressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.addressTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // cityTextBox
            // 
            resources.ApplyResources(this.cityTextBox, "cityTextBox");
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.cityTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.cityTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.cityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // emailTextBox
            // 
            resources.ApplyResources(this.emailTextBox, "emailTextBox");
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.emailTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.emailTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.emailTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.emailTextBox.Validated += new System.EventHandler(this.EmailTextBox_Validated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // phoneLabel
            // 
            resources.ApplyResources(this.phoneLabel, "phoneLabel");
            this.phoneLabel.Name = "phoneLabel";
            // 
            // phoneTextBox
            // 
            resources.ApplyResources(this.phoneTextBox, "phoneTextBox");
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.phoneTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.phoneTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.phoneTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // zipLabel
            // 
            resources.ApplyResources(this.zipLabel, "zipLabel");
            this.zipLabel.Name = "zipLabel";
            // 
            // zipTextBox
            // 
            resources.ApplyResources(this.zipTextBox, "zipTextBox");
            this.zipTextBox.Name = "zipTextBox";
            this.zipTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.zipTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.zipTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.zipTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // genderGroupBox
            // 
            resources.ApplyResources(this.genderGroupBox, "genderGroupBox");
            this.genderGroupBox.Controls.Add(this.femaleRadioButton);
            this.genderGroupBox.Controls.Add(this.maleRadioButton);
            this.genderGroupBox.Name = "genderGroupBox";
            this.genderGroupBox.TabStop = false;
            // 
            // femaleRadioButton
            // 
            resources.ApplyResources(this.femaleRadioButton, "femaleRadioButton");
            this.femaleRadioButton.Name = "femaleRadioButton";
            this.femaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // maleRadioButton
            // 
            resources.ApplyResources(this.maleRadioButton, "maleRadioButton");
            this.maleRadioButton.Checked = true;
            this.maleRadioButton.Name = "maleRadioButton";
            this.maleRadioButton.TabStop = true;
            this.maleRadioButton.UseVisualStyleBackColor = true;
            // 
            // mobileTextBox
            // 
            resources.ApplyResources(this.mobileTextBox, "mobileTextBox");
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.mobileTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.mobileTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.mobileTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // mobileLabel
            // 
            resources.ApplyResources(this.mobileLabel, "mobileLabel");
            this.mobileLabel.Name = "mobileLabel";
            // 
            // stateTextBox
            // 
            resources.ApplyResources(this.stateTextBox, "stateTextBox");
            this.stateTextBox.Name = "stateTextBox";
            this.stateTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.stateTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.stateTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.stateTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // stateLabel
            // 
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.Name = "stateLabel";
            // 
            // countryComboBox
            // 
            this.countryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.countryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.countryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.countryComboBox, "countryComboBox");
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.countryComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // countryLabel
            // 
            resources.ApplyResources(this.countryLabel, "countryLabel");
            this.countryLabel.Name = "countryLabel";
            // 
            // firstNameTextBox
            // 
            resources.ApplyResources(this.firstNameTextBox, "firstNameTextBox");
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.firstNameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.firstNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.firstNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.firstNameTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // firstNameLabel
            // 
            resources.ApplyResources(this.firstNameLabel, "firstNameLabel");
            this.firstNameLabel.Name = "firstNameLabel";
            // 
            // docNumTextBox
            // 
            resources.ApplyResources(this.docNumTextBox, "docNumTextBox");
            this.docNumTextBox.Name = "docNumTextBox";
            this.docNumTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.docNumTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.docNumTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.docNumTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // docNumLabel
            // 
            resources.ApplyResources(this.docNumLabel, "docNumLabel");
            this.docNumLabel.Name = "docNumLabel";
            // 
            // professionTextBox
            // 
            resources.ApplyResources(this.professionTextBox, "professionTextBox");
            this.professionTextBox.Name = "professionTextBox";
            this.professionTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.professionTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.professionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.professionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // professionLabel
            // 
            resources.ApplyResources(this.professionLabel, "professionLabel");
            this.professionLabel.Name = "professionLabel";
            // 
            // EditCustForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.professionLabel);
            this.Controls.Add(this.professionTextBox);
            this.Controls.Add(this.docNumLabel);
            this.Controls.Add(this.docNumTextBox);
            this.Controls.Add(this.firstNameLabel);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.countryLabel);
            this.Controls.Add(this.countryComboBox);
            this.Controls.Add(this.stateTextBox);
            this.Controls.Add(this.stateLabel);
            this.Controls.Add(this.mobileLabel);
            this.Controls.Add(this.mobileTextBox);
            this.Controls.Add(this.genderGroupBox);
            this.Controls.Add(this.zipTextBox);
            this.Controls.Add(this.zipLabel);
            this.Controls.Add(this.phoneTextBox);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.birthDateMaskedTextBox);
            this.Controls.Add(this.idTextBox);
            this.Controls.Add(this.lastNameTextBox);
            this.Controls.Add(this.eMailLabel);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.birthDateLabel);
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.lastNameLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCustForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.genderGroupBox.ResumeLayout(false);
            this.genderGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
