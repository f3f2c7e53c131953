using CoreLib.Controls;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Edits the address of one social network link and whether its button is shown. The ID,
    /// which ties the entry to its button, and the name stay as they are. OK writes the changes
    /// into the entry handed in, which SocialNetwork returns.
    /// </summary>
    public partial class EditSocialNetworkForm : Form
    {
        #region Constructor

        public EditSocialNetworkForm(SocialNetwork socialNetwork)
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();

            SocialNetwork = socialNetwork;

            nameTextBox.Text = socialNetwork.Name;
            urlTextBox.Text = socialNetwork.URL;
            activeCheckBox.Checked = socialNetwork.Active;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The entry being edited; it holds the new values once OK was pressed.
        /// </summary>
        public SocialNetwork SocialNetwork { get; private set; }

        #endregion Properties

        #region Events Methods

        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        /// <summary>
        /// An empty address is allowed: the launcher then opens nothing for this button.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            SocialNetwork.URL = urlTextBox.Text.Trim();
            SocialNetwork.Active = activeCheckBox.Checked;
        }

        #endregion Events Methods
    }
}
