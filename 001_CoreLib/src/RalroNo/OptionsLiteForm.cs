using CoreLib.OneDrive;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// The launcher's options: language, start with Windows and the OneDrive storage. OK writes
    /// them to dc.ini through Config and applies them; Cancel leaves the file as it was.
    /// </summary>
    public partial class OptionsLiteForm : Form
    {
        #region Constructor

        public OptionsLiteForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Events Methods

        /// <summary>
        /// OneDrive can be turned on only where its folder is found; a setting already on can
        /// always be turned off.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            languageComboBox.DisplayMember = "Country";
            languageComboBox.DataSource = LanguagesDataSource.DataSource;
            languageComboBox.SelectedIndex = LanguagesDataSource.GetIndex(Config.Culture);

            startWithWindowsCheckBox.Checked = Config.StartWithWindows;

            string folder = OneDriveHelper.GetOneDriveFolder();
            oneDriveCheckBox.Checked = Config.IsOneDriveEnabled;
            oneDriveCheckBox.Enabled = oneDriveCheckBox.Checked || !string.IsNullOrEmpty(folder);
            oneDriveFolderLabel.Text = folder ?? string.Empty;
        }

        /// <summary>
        /// The language takes effect for the windows opened from now on.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Config.Culture = (languageComboBox.SelectedItem as LanguageDataSource)?.Code ?? string.Empty;
            Config.StartWithWindows = startWithWindowsCheckBox.Checked;
            Config.IsOneDriveEnabled = oneDriveCheckBox.Checked;
            Config.SaveChanges();

            MyApp.StartWithWindows(Config.StartWithWindows);
            MyApp.SetLanguage();

            DialogResult = DialogResult.OK;
        }

        #endregion Events Methods
    }
}
