using CoreLib.Controls;
using System;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Renames one marketing item of the branding catalogue. The dialog works on a copy, so the
    /// item handed in stays untouched until the caller takes the name from Item after OK.
    /// </summary>
    public partial class EditMKTForm : Form
    {
        #region Constructor

        public EditMKTForm(MKTItem item)
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();

            Item = new MKTItem()
            {
                ID = item.ID,
                Name = item.Name,
                Active = item.Active,
            };

            idTextBox.Text = Item.ID;
            nameTextBox.Text = Item.Name;
            CheckValidation();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// The edited copy. Its Name holds the text of the name box once OK was pressed.
        /// </summary>
        public MKTItem Item { get; private set; }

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
            Item.Name = nameTextBox.Text.Trim();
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
