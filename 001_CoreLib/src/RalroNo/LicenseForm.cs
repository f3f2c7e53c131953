/*
 * Shows a license dialog and activates the license. On load it reads the stored account, fills in
 * the serial and the machine key, and shows the buy link or the mobile link depending on whether
 * the license already checks out. Activation posts the trimmed serial, the key and the account
 * emails as JSON. A reply whose Respuesta is OK saves the serial and sets DialogResult to OK; any
 * other reply shows its text.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib;

namespace RalroNo
{
    public partial class LicenseForm : Form
    {
        /// <summary>
        /// Set once on load; while true, CheckValidation leaves the Activate button's state
        /// untouched.
        /// </summary>
        private bool activated;
        /// <summary>
        /// Account data from load; after a successful activation its serial is updated and written
        /// back through a new Account.
        /// </summary>
        private AccountData accountData;

        public LicenseForm()
        {
            InitializeComponent();

            this.EnableTabletModeKeyBoard();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            var account = new Account();
            accountData = account.AccountData;
            activated = account.IsLicenseOK();

            serialTextBox.Text = account.AccountData.License.Serial;
            keyTextBox.Text = account.ProcessorId;

            buyLicenseLabel.Visible = !activated;
            linkMobileLinkLabel.Visible = activated;

            // Sets the Activate button's state for the serial that was just loaded.
            CheckValidation();
        }

        private async void ActivateButton_Click(object sender, EventArgs e)
        {
            var serial = serialTextBox.Text.Trim();

            Cursor = Cursors.WaitCursor;

            var client = new HttpClient();

            ActivationResponse result = null;
            var acc = new Account();
            var par = new ActivationParams
            {
                ApiKey = "YOUR_API_KEY",
                Serial = serial,
                Key = acc.ProcessorId,
                RazonSocialEmail = acc.AccountData.Business.Email,
                Email = acc.AccountData.Customer.Email,
                NombreDispositivo = Environment.MachineName,
                Idioma = 2
            };

            var json = JsonConvert.SerializeObject(par);
            var content = new StringContent(json, Encoding.UTF8, "application/json"); // CONTENT-TYPE header

            var response = await client.PostAsync(Config.ServiceUrl("http://licensing.example/api/activacionlicenciaasync"), content);
            var str = await response.Content.ReadAsStringAsync();

            // The reused json variable carries the response body into the deserializing lambdas
            // below.
            json = str;

            // On a failed status the body is read as a bare Respuesta and wrapped in an empty
            // ActivationResponse, so the IsOk check below works the same on both paths.
            if (response.IsSuccessStatusCode)
            {
                result = Task.Factory.StartNew(() => JsonConvert.DeserializeObject<ActivationResponse>(json)).Result;
            }
            else
            {
                result = new ActivationResponse();
                result.Respuesta = Task.Factory.StartNew(() => JsonConvert.DeserializeObject<Respuesta>(json)).Result;
            }

            if (result.Respuesta.IsOk)
            {
                // The trimmed serial is saved, so " AB12 " is stored as "AB12".
                accountData.License.Serial = serial;
                new Account().AccountData = accountData;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageDlg.Show(result.Respuesta.Texto, Text, MessageBoxButtons.OK);
            }

            content.Dispose();
            client.Dispose();

            Cursor = Cursors.Default;
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            // Selecting all the text on focus or click lets typing replace the old serial.
            if (sender != null)
                (sender as TextBox).SelectAll();
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return is swallowed on key down so it isn't inserted or beeped; key up then
                // moves focus.
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                SelectNextControl(sender as Control, true, true, true, true);
        }

        private void TextBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (sender != null)
                (sender as TextBox).SelectAll();
        }

        private void TextBox_Validated(object sender, EventArgs e)
        {
            var text = (sender as TextBox).Text;
            if (!string.IsNullOrWhiteSpace(text))
                (sender as TextBox).Text = text;

            // Re-checks the button each time the user leaves a field.
            CheckValidation();
        }

        private void BuyLicenseLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.ShellExecute("http://www.shop.example/buy");
        }

        private void LinkMobileLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void CheckValidation()
        {
            // Only runs before activation: a blank or whitespace-only serial such as "  " disables
            // the button.
            if (!activated)
                activateButton.Enabled = !string.IsNullOrWhiteSpace(serialTextBox.Text);
        }
    }
}
