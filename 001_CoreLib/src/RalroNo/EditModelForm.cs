using CoreLib.Controls;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Renames one lens design of the branding catalogue. The dialog works on a copy, so the
    /// design handed in stays untouched until the caller takes the name from Model after OK.
    /// </summary>
    public partial class EditModelForm : Form
    {
        #region Constructor

        public EditModelForm(DesignModel model)
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();

            Model = new DesignModel()
            {
                ID = model.ID,
                Name = model.Name,
                DisplayName = model.DisplayName,
                Active = model.Active,
                ReadOnly = model.ReadOnly,
            };

            idTextBox.Text = Model.ID;
            displayNameTextBox.Text = Model.DisplayName;
            nameTextBox.Text = Model.Name;
            CheckValidation();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The edited copy. Its Name holds the text of the name box once OK was pressed.
        /// </summary>
        public DesignModel Model { get; private set; }

        #endregion Properties

        #region Events Methods

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            CheckValidation();
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox)?.SelectAll();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Model.Name = nameTextBox.Text.Trim();
        }

        #endregion Events Methods

        #region Private Methods

        /// <summary>
        /// A blank name is refused, as in the rename of a lens type.
        /// </summary>
        private void CheckValidation()
        {
            okButton.Enabled = !string.IsNullOrWhiteSpace(nameTextBox.Text);
        }

        #endregion Private Methods
    }
}
