using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Helpers;
using System;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The hidden reset screen: puts the chosen files back to their defaults. The settings
    /// (dc.ini, keeping the cloud folder the registration gave and the services address), the
    /// branding (branding.xml) and the error texts (errors.xml) can be reset; the account and its
    /// licence are not touched.
    /// </summary>
    public partial class ResetForm : Form
    {
        #region Constructor

        public ResetForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events Methods

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            resetButton.Enabled = settingsCheckBox.Checked || brandingCheckBox.Checked || errorsCheckBox.Checked;
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            if (settingsCheckBox.Checked)
            {
                string cloudFolder = Config.CloudFolder;
                string servicesHost;
                using (IniFileHelper ifh = new IniFileHelper(Config.IniFileNameAndPath()))
                {
                    servicesHost = ifh.ReadString(Config.SECTION_SERVICES, Config.KEY_SERVICES_HOST, null);
                }

                // With the file gone, the next read gives the defaults, and CheckConfig writes the
                // default paths again.
                Utils.DeleteIfExists(Config.IniFileNameAndPath());
                Config.ClearInstance();
                MyApp.CheckConfig();

                Config.CloudFolder = cloudFolder;
                Config.SaveChanges();
                using (IniFileHelper ifh = new IniFileHelper(Config.IniFileNameAndPath()))
                {
                    ifh.WriteString(Config.SECTION_SERVICES, Config.KEY_SERVICES_HOST, servicesHost);
                }
            }

            if (brandingCheckBox.Checked)
            {
                string fileName = Path.Combine(MyApp.StorageFolder, "Data", "branding.xml");

                // CheckFiles writes the built-in branding to a missing file.
                Utils.DeleteIfExists(fileName);
                new BrandingDataSource(fileName).CheckFiles();
            }

            if (errorsCheckBox.Checked)
            {
                Errors.ForceUpdate();
            }

            Cursor = Cursors.Default;

            MessageDlg.Show(Properties.Resources.MsgSuccessSaved, Text, MessageBoxButtons.OK);

            DialogResult = DialogResult.OK;
        }

        #endregion Events Methods
    }
}
