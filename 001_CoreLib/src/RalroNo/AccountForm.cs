using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The account dialog of the licence gate: shows and edits the business and customer data kept
    /// in account.xml, registers the account with the registration service (License and
    /// WaitConfirmForm) and activates a licence serial (LicenseForm). The stored status is never
    /// raised here: only the service's answer, through those classes, changes it.
    /// </summary>
    public partial class AccountForm : Form
    {
        #region Constructor

        public AccountForm()
        {
            InitializeComponent();

            this.EnableTabletModeKeyBoard();
        }

        #endregion Constructor

        #region Events Methods

        private void Form_Load(object sender, EventArgs e)
        {
            countryComboBox.DisplayMember = "Name";
            countryComboBox.DataSource = CountriesDataSource.DataSource;

            Account account = new Account();
            AccountData data = account.AccountData;

            businessNameTextBox.Text = data.Business.Name;
            businessEmailTextBox.Text = data.Business.Email;
            branchTextBox.Text = data.Business.Branch;

            custNameTextBox.Text = data.Customer.Name;
            addressTextBox.Text = data.Customer.Address;
            cityTextBox.Text = data.Customer.City;
            zipTextBox.Text = data.Customer.Zip;
            stateTextBox.Text = data.Customer.State;
            // An empty code picks the country of the installed culture.
            countryComboBox.SelectedItem = CountriesDataSource.GetDataSource(data.Customer.Country);
            phoneTextBox.Text = data.Customer.Phone;
            mobileTextBox.Text = data.Customer.Mobile;
            custEmailTextBox.Text = data.Customer.Email;

            ShowLicense(account);
        }

        /// <summary>
        /// Only the data is saved: the licence and the status stay as they are in the file.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            SaveAccount();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves the data, sends the registration request and, when the service accepts it, waits
        /// in WaitConfirmForm for the service to confirm it. WaitConfirmForm alone raises the
        /// status to active, on the service's yes.
        /// </summary>
        private void RegisterButton_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            AccountData data = SaveAccount().AccountData;

            RegistrationParams regParams = new RegistrationParams
            {
                ApiKey = "YOUR_API_KEY",
                RazonSocial = data.Business.Name,
                RazonSocialEmail = data.Business.Email,
                Sucursal = data.Business.Branch,
                Nombre = data.Customer.Name,
                Direccion = data.Customer.Address,
                Localidad = data.Customer.City,
                CodigoPostal = data.Customer.Zip,
                Provincia = data.Customer.State,
                Pais = data.Customer.Country,
                Telefono = data.Customer.Phone,
                Celular = data.Customer.Mobile,
                Email = data.Customer.Email,
                IPDispositivo = string.Empty,
                Idioma = 2,
                NombreDispositivo = Environment.MachineName,
            };

            // The registration request goes out through License, off the UI thread since License
            // waits on its own awaits; a refusal shows the service's answer, and only a
            // registration the service accepted waits for the e-mail confirmation.
            Cursor = Cursors.WaitCursor;
            License license = new License { AccountData = data };
            bool confirmed = Task.Run(() => license.IsLicenseActivated).Result;
            Cursor = Cursors.Default;

            if (license.Answer == null || !license.Answer.IsOk)
            {
                MessageDlg.Show(license.Answer == null ? Properties.Resources.MsgNoInternetConnection : license.Answer.Texto, Text, MessageBoxButtons.OK);
                return;
            }

            if (!confirmed)
            {
                MessageDlg.Show(Properties.Resources.MsgRegistrationConfirm, Text, MessageBoxButtons.OK);
            }

            using (WaitConfirmForm form = new WaitConfirmForm { RegParams = regParams, AccData = data })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    MessageDlg.Show(Properties.Resources.MsgRegistrationOK, Text, MessageBoxButtons.OK);
                }
            }

            ShowLicense(new Account());
        }

        /// <summary>
        /// The data is saved first, since LicenseForm sends the account's e-mails with the serial.
        /// </summary>
        private void ActivateButton_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
            {
                return;
            }

            SaveAccount();

            using (LicenseForm form = new LicenseForm())
            {
                form.ShowDialog(this);
            }

            ShowLicense(new Account());
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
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

        #endregion Events Methods

        #region Methods

        /// <summary>
        /// Shows the serial and the account status: active, days left of the trial, or the
        /// registration request once the trial is over.
        /// </summary>
        private void ShowLicense(Account account)
        {
            serialTextBox.Text = account.AccountData.License.Serial;

            bool active = account.ActivationStatus() == Account.ACC_STATUS_ACTIVE;
            long days = account.TrialDays();

            if (active)
            {
                statusLabel.Text = Properties.Resources.ColumnActive;
            }
            else if ((account.ActivationStatus() == Account.ACC_STATUS_TRIAL) && (days > 0))
            {
                statusLabel.Text = String.Format(Properties.Resources.MsgRegistrationDaysToActivate, days);
            }
            else
            {
                statusLabel.Text = Properties.Resources.MsgSoftwareRegistration;
            }

            registerButton.Enabled = !active;
        }

        /// <summary>
        /// The business name and the customer name are required, and both e-mails must be valid.
        /// </summary>
        private bool CheckValidation()
        {
            errorProvider.Clear();

            Control first = null;

            foreach (TextBox textBox in new TextBox[] { businessNameTextBox, businessEmailTextBox, custNameTextBox, custEmailTextBox })
            {
                textBox.Text = textBox.Text.Trim();

                if (string.IsNullOrEmpty(textBox.Text))
                {
                    errorProvider.SetError(textBox, Properties.Resources.MsgFieldRequired);
                }
                else if (((textBox == businessEmailTextBox) || (textBox == custEmailTextBox)) && !Utils.IsValidEmail(textBox.Text))
                {
                    errorProvider.SetError(textBox, Properties.Resources.MsgErrorCustEmail);
                }
                else
                {
                    continue;
                }

                if (first == null)
                {
                    first = textBox;
                }
            }

            first?.Focus();

            return first == null;
        }

        /// <summary>
        /// Writes the fields over a fresh read of account.xml, so a serial or status written
        /// meanwhile by LicenseForm or WaitConfirmForm is kept.
        /// </summary>
        private Account SaveAccount()
        {
            Account account = new Account();
            AccountData data = account.AccountData;

            data.Business.Name = businessNameTextBox.Text.Trim();
            data.Business.Email = businessEmailTextBox.Text.Trim();
            data.Business.Branch = branchTextBox.Text.Trim();

            data.Customer.Name = custNameTextBox.Text.Trim();
            data.Customer.Address = addressTextBox.Text.Trim();
            data.Customer.City = cityTextBox.Text.Trim();
            data.Customer.Zip = zipTextBox.Text.Trim();
            data.Customer.State = stateTextBox.Text.Trim();
            data.Customer.Country = (countryComboBox.SelectedItem as CountryDataSource)?.Code;
            data.Customer.Phone = phoneTextBox.Text.Trim();
            data.Customer.Mobile = mobileTextBox.Text.Trim();
            data.Customer.Email = custEmailTextBox.Text.Trim();

            // Setting AccountData writes account.xml.
            account.AccountData = data;

            return account;
        }

        #endregion Methods
    }
}
