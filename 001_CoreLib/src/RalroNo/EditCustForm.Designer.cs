namespace RalroNo
{
    partial class EditCustForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCustForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nameLabel = new System.Windows.Forms.Label();
            this.idLabel = new System.Windows.Forms.Label();
            this.birthDateLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.cityLabel = new System.Windows.Forms.Label();
            this.eMailLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.birthDateMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.phoneLabel = new System.Windows.Forms.Label();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.zipLabel = new System.Windows.Forms.Label();
            this.zipTextBox = new System.Windows.Forms.TextBox();
            this.genderGroupBox = new System.Windows.Forms.GroupBox();
            this.femaleRadioButton = new System.Windows.Forms.RadioButton();
            this.maleRadioButton = new System.Windows.Forms.RadioButton();
            this.mobileTextBox = new System.Windows.Forms.TextBox();
            this.mobileLabel = new System.Windows.Forms.Label();
            this.stateTextBox = new System.Windows.Forms.TextBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.countryLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.genderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.okButton, resources.GetString("okButton.Error"));
            this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.errorProvider.SetError(this.nameLabel, resources.GetString("nameLabel.Error"));
            this.errorProvider.SetIconAlignment(this.nameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.nameLabel, ((int)(resources.GetObject("nameLabel.IconPadding"))));
            this.nameLabel.Name = "nameLabel";
            // 
            // idLabel
            // 
            resources.ApplyResources(this.idLabel, "idLabel");
            this.errorProvider.SetError(this.idLabel, resources.GetString("idLabel.Error"));
            this.errorProvider.SetIconAlignment(this.idLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("idLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.idLabel, ((int)(resources.GetObject("idLabel.IconPadding"))));
            this.idLabel.Name = "idLabel";
            // 
            // birthDateLabel
            // 
            resources.ApplyResources(this.birthDateLabel, "birthDateLabel");
            this.errorProvider.SetError(this.birthDateLabel, resources.GetString("birthDateLabel.Error"));
            this.errorProvider.SetIconAlignment(this.birthDateLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("birthDateLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.birthDateLabel, ((int)(resources.GetObject("birthDateLabel.IconPadding"))));
            this.birthDateLabel.Name = "birthDateLabel";
            // 
            // addressLabel
            // 
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.errorProvider.SetError(this.addressLabel, resources.GetString("addressLabel.Error"));
            this.errorProvider.SetIconAlignment(this.addressLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addressLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.addressLabel, ((int)(resources.GetObject("addressLabel.IconPadding"))));
            this.addressLabel.Name = "addressLabel";
            // 
            // cityLabel
            // 
            resources.ApplyResources(this.cityLabel, "cityLabel");
            this.errorProvider.SetError(this.cityLabel, resources.GetString("cityLabel.Error"));
            this.errorProvider.SetIconAlignment(this.cityLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cityLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cityLabel, ((int)(resources.GetObject("cityLabel.IconPadding"))));
            this.cityLabel.Name = "cityLabel";
            // 
            // eMailLabel
            // 
            resources.ApplyResources(this.eMailLabel, "eMailLabel");
            this.errorProvider.SetError(this.eMailLabel, resources.GetString("eMailLabel.Error"));
            this.errorProvider.SetIconAlignment(this.eMailLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eMailLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.eMailLabel, ((int)(resources.GetObject("eMailLabel.IconPadding"))));
            this.eMailLabel.Name = "eMailLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.errorProvider.SetError(this.nameTextBox, resources.GetString("nameTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.nameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nameTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.nameTextBox, ((int)(resources.GetObject("nameTextBox.IconPadding"))));
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.nameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.nameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.nameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.nameTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // idTextBox
            // 
            resources.ApplyResources(this.idTextBox, "idTextBox");
            this.errorProvider.SetError(this.idTextBox, resources.GetString("idTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.idTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("idTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.idTextBox, ((int)(resources.GetObject("idTextBox.IconPadding"))));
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
            this.errorProvider.SetError(this.birthDateMaskedTextBox, resources.GetString("birthDateMaskedTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.birthDateMaskedTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("birthDateMaskedTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.birthDateMaskedTextBox, ((int)(resources.GetObject("birthDateMaskedTextBox.IconPadding"))));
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
            this.errorProvider.SetError(this.addressTextBox, resources.GetString("addressTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.addressTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addressTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.addressTextBox, ((int)(resources.GetObject("addressTextBox.IconPadding"))));
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.addressTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.addressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.addressTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // cityTextBox
            // 
            resources.ApplyResources(this.cityTextBox, "cityTextBox");
            this.errorProvider.SetError(this.cityTextBox, resources.GetString("cityTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.cityTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cityTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cityTextBox, ((int)(resources.GetObject("cityTextBox.IconPadding"))));
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.cityTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.cityTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.cityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // emailTextBox
            // 
            resources.ApplyResources(this.emailTextBox, "emailTextBox");
            this.errorProvider.SetError(this.emailTextBox, resources.GetString("emailTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.emailTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("emailTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.emailTextBox, ((int)(resources.GetObject("emailTextBox.IconPadding"))));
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
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // phoneLabel
            // 
            resources.ApplyResources(this.phoneLabel, "phoneLabel");
            this.errorProvider.SetError(this.phoneLabel, resources.GetString("phoneLabel.Error"));
            this.errorProvider.SetIconAlignment(this.phoneLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("phoneLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.phoneLabel, ((int)(resources.GetObject("phoneLabel.IconPadding"))));
            this.phoneLabel.Name = "phoneLabel";
            // 
            // phoneTextBox
            // 
            resources.ApplyResources(this.phoneTextBox, "phoneTextBox");
            this.errorProvider.SetError(this.phoneTextBox, resources.GetString("phoneTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.phoneTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("phoneTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.phoneTextBox, ((int)(resources.GetObject("phoneTextBox.IconPadding"))));
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.phoneTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.phoneTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.phoneTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // zipLabel
            // 
            resources.ApplyResources(this.zipLabel, "zipLabel");
            this.errorProvider.SetError(this.zipLabel, resources.GetString("zipLabel.Error"));
            this.errorProvider.SetIconAlignment(this.zipLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("zipLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.zipLabel, ((int)(resources.GetObject("zipLabel.IconPadding"))));
            this.zipLabel.Name = "zipLabel";
            // 
            // zipTextBox
            // 
            resources.ApplyResources(this.zipTextBox, "zipTextBox");
            this.errorProvider.SetError(this.zipTextBox, resources.GetString("zipTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.zipTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("zipTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.zipTextBox, ((int)(resources.GetObject("zipTextBox.IconPadding"))));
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
            this.errorProvider.SetError(this.genderGroupBox, resources.GetString("genderGroupBox.Error"));
            this.errorProvider.SetIconAlignment(this.genderGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("genderGroupBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.genderGroupBox, ((int)(resources.GetObject("genderGroupBox.IconPadding"))));
            this.genderGroupBox.Name = "genderGroupBox";
            this.genderGroupBox.TabStop = false;
            // 
            // femaleRadioButton
            // 
            resources.ApplyResources(this.femaleRadioButton, "femaleRadioButton");
            this.errorProvider.SetError(this.femaleRadioButton, resources.GetString("femaleRadioButton.Error"));
            this.errorProvider.SetIconAlignment(this.femaleRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("femaleRadioButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.femaleRadioButton, ((int)(resources.GetObject("femaleRadioButton.IconPadding"))));
            this.femaleRadioButton.Name = "femaleRadioButton";
            this.femaleRadioButton.UseVisualStyleBackColor = true;
            // 
            // maleRadioButton
            // 
            resources.ApplyResources(this.maleRadioButton, "maleRadioButton");
            this.maleRadioButton.Checked = true;
            this.errorProvider.SetError(this.maleRadioButton, resources.GetString("maleRadioButton.Error"));
            this.errorProvider.SetIconAlignment(this.maleRadioButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("maleRadioButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.maleRadioButton, ((int)(resources.GetObject("maleRadioButton.IconPadding"))));
            this.maleRadioButton.Name = "maleRadioButton";
            this.maleRadioButton.TabStop = true;
            this.maleRadioButton.UseVisualStyleBackColor = true;
            // 
            // mobileTextBox
            // 
            resources.ApplyResources(this.mobileTextBox, "mobileTextBox");
            this.errorProvider.SetError(this.mobileTextBox, resources.GetString("mobileTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.mobileTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mobileTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.mobileTextBox, ((int)(resources.GetObject("mobileTextBox.IconPadding"))));
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.mobileTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.mobileTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.mobileTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // mobileLabel
            // 
            resources.ApplyResources(this.mobileLabel, "mobileLabel");
            this.errorProvider.SetError(this.mobileLabel, resources.GetString("mobileLabel.Error"));
            this.errorProvider.SetIconAlignment(this.mobileLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mobileLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.mobileLabel, ((int)(resources.GetObject("mobileLabel.IconPadding"))));
            this.mobileLabel.Name = "mobileLabel";
            // 
            // stateTextBox
            // 
            resources.ApplyResources(this.stateTextBox, "stateTextBox");
            this.errorProvider.SetError(this.stateTextBox, resources.GetString("stateTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.stateTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stateTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.stateTextBox, ((int)(resources.GetObject("stateTextBox.IconPadding"))));
            this.stateTextBox.Name = "stateTextBox";
            this.stateTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.stateTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.stateTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.stateTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // stateLabel
            // 
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.errorProvider.SetError(this.stateLabel, resources.GetString("stateLabel.Error"));
            this.errorProvider.SetIconAlignment(this.stateLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("stateLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.stateLabel, ((int)(resources.GetObject("stateLabel.IconPadding"))));
            this.stateLabel.Name = "stateLabel";
            // 
            // countryComboBox
            // 
            resources.ApplyResources(this.countryComboBox, "countryComboBox");
            this.countryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.countryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.errorProvider.SetError(this.countryComboBox, resources.GetString("countryComboBox.Error"));
            this.countryComboBox.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.countryComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("countryComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.countryComboBox, ((int)(resources.GetObject("countryComboBox.IconPadding"))));
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.countryComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // countryLabel
            // 
            resources.ApplyResources(this.countryLabel, "countryLabel");
            this.errorProvider.SetError(this.countryLabel, resources.GetString("countryLabel.Error"));
            this.errorProvider.SetIconAlignment(this.countryLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("countryLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.countryLabel, ((int)(resources.GetObject("countryLabel.IconPadding"))));
            this.countryLabel.Name = "countryLabel";
            // 
            // EditCustForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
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
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.eMailLabel);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.birthDateLabel);
            this.Controls.Add(this.idLabel);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditCustForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.genderGroupBox.ResumeLayout(false);
            this.genderGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label idLabel;
        private System.Windows.Forms.Label birthDateLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label cityLabel;
        private System.Windows.Forms.Label eMailLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.MaskedTextBox birthDateMaskedTextBox;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.TextBox emailTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox phoneTextBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.TextBox zipTextBox;
        private System.Windows.Forms.Label zipLabel;
        private System.Windows.Forms.GroupBox genderGroupBox;
        private System.Windows.Forms.RadioButton femaleRadioButton;
        private System.Windows.Forms.RadioButton maleRadioButton;
        private System.Windows.Forms.TextBox mobileTextBox;
        private System.Windows.Forms.Label mobileLabel;
        private System.Windows.Forms.TextBox stateTextBox;
        private System.Windows.Forms.Label stateLabel;
        private System.Windows.Forms.ComboBox countryComboBox;
        private System.Windows.Forms.Label countryLabel;
    }
}
