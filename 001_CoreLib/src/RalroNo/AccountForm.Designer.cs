namespace RalroNo
{
    partial class AccountForm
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
            this.businessGroupBox = new System.Windows.Forms.GroupBox();
            this.businessNameLabel = new System.Windows.Forms.Label();
            this.businessNameTextBox = new System.Windows.Forms.TextBox();
            this.businessEmailLabel = new System.Windows.Forms.Label();
            this.businessEmailTextBox = new System.Windows.Forms.TextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.branchTextBox = new System.Windows.Forms.TextBox();
            this.customerGroupBox = new System.Windows.Forms.GroupBox();
            this.custNameLabel = new System.Windows.Forms.Label();
            this.custNameTextBox = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.zipLabel = new System.Windows.Forms.Label();
            this.zipTextBox = new System.Windows.Forms.TextBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.stateTextBox = new System.Windows.Forms.TextBox();
            this.countryLabel = new System.Windows.Forms.Label();
            this.countryComboBox = new System.Windows.Forms.ComboBox();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.phoneTextBox = new System.Windows.Forms.TextBox();
            this.mobileLabel = new System.Windows.Forms.Label();
            this.mobileTextBox = new System.Windows.Forms.TextBox();
            this.custEmailLabel = new System.Windows.Forms.Label();
            this.custEmailTextBox = new System.Windows.Forms.TextBox();
            this.licenseGroupBox = new System.Windows.Forms.GroupBox();
            this.serialLabel = new System.Windows.Forms.Label();
            this.serialTextBox = new System.Windows.Forms.TextBox();
            this.activateButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.registerButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.businessGroupBox.SuspendLayout();
            this.customerGroupBox.SuspendLayout();
            this.licenseGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // businessGroupBox
            // 
            this.businessGroupBox.Controls.Add(this.businessNameLabel);
            this.businessGroupBox.Controls.Add(this.businessNameTextBox);
            this.businessGroupBox.Controls.Add(this.businessEmailLabel);
            this.businessGroupBox.Controls.Add(this.businessEmailTextBox);
            this.businessGroupBox.Controls.Add(this.branchLabel);
            this.businessGroupBox.Controls.Add(this.branchTextBox);
            this.businessGroupBox.Location = new System.Drawing.Point(12, 12);
            this.businessGroupBox.Size = new System.Drawing.Size(496, 110);
            this.businessGroupBox.TabIndex = 0;
            this.businessGroupBox.Text = "Business";
            this.businessGroupBox.Name = "businessGroupBox";
            // 
            // businessNameLabel
            // 
            this.businessNameLabel.AutoSize = true;
            this.businessNameLabel.Location = new System.Drawing.Point(10, 25);
            this.businessNameLabel.Text = "Name:";
            this.businessNameLabel.Name = "businessNameLabel";
            // 
            // businessNameTextBox
            // 
            this.businessNameTextBox.Location = new System.Drawing.Point(110, 22);
            this.businessNameTextBox.Size = new System.Drawing.Size(356, 23);
            this.businessNameTextBox.TabIndex = 0;
            this.businessNameTextBox.Name = "businessNameTextBox";
            this.businessNameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.businessNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.businessNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // businessEmailLabel
            // 
            this.businessEmailLabel.AutoSize = true;
            this.businessEmailLabel.Location = new System.Drawing.Point(10, 53);
            this.businessEmailLabel.Text = "E-mail:";
            this.businessEmailLabel.Name = "businessEmailLabel";
            // 
            // businessEmailTextBox
            // 
            this.businessEmailTextBox.Location = new System.Drawing.Point(110, 50);
            this.businessEmailTextBox.Size = new System.Drawing.Size(356, 23);
            this.businessEmailTextBox.TabIndex = 1;
            this.businessEmailTextBox.Name = "businessEmailTextBox";
            this.businessEmailTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.businessEmailTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.businessEmailTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // branchLabel
            // 
            this.branchLabel.AutoSize = true;
            this.branchLabel.Location = new System.Drawing.Point(10, 81);
            this.branchLabel.Text = "Branch:";
            this.branchLabel.Name = "branchLabel";
            // 
            // branchTextBox
            // 
            this.branchTextBox.Location = new System.Drawing.Point(110, 78);
            this.branchTextBox.Size = new System.Drawing.Size(356, 23);
            this.branchTextBox.TabIndex = 2;
            this.branchTextBox.Name = "branchTextBox";
            this.branchTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.branchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.branchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // customerGroupBox
            // 
            this.customerGroupBox.Controls.Add(this.custNameLabel);
            this.customerGroupBox.Controls.Add(this.custNameTextBox);
            this.customerGroupBox.Controls.Add(this.addressLabel);
            this.customerGroupBox.Controls.Add(this.addressTextBox);
            this.customerGroupBox.Controls.Add(this.cityLabel);
            this.customerGroupBox.Controls.Add(this.cityTextBox);
            this.customerGroupBox.Controls.Add(this.zipLabel);
            this.customerGroupBox.Controls.Add(this.zipTextBox);
            this.customerGroupBox.Controls.Add(this.stateLabel);
            this.customerGroupBox.Controls.Add(this.stateTextBox);
            this.customerGroupBox.Controls.Add(this.countryLabel);
            this.customerGroupBox.Controls.Add(this.countryComboBox);
            this.customerGroupBox.Controls.Add(this.phoneLabel);
            this.customerGroupBox.Controls.Add(this.phoneTextBox);
            this.customerGroupBox.Controls.Add(this.mobileLabel);
            this.customerGroupBox.Controls.Add(this.mobileTextBox);
            this.customerGroupBox.Controls.Add(this.custEmailLabel);
            this.customerGroupBox.Controls.Add(this.custEmailTextBox);
            this.customerGroupBox.Location = new System.Drawing.Point(12, 128);
            this.customerGroupBox.Size = new System.Drawing.Size(496, 200);
            this.customerGroupBox.TabIndex = 1;
            this.customerGroupBox.Text = "Customer";
            this.customerGroupBox.Name = "customerGroupBox";
            // 
            // custNameLabel
            // 
            this.custNameLabel.AutoSize = true;
            this.custNameLabel.Location = new System.Drawing.Point(10, 25);
            this.custNameLabel.Text = "Name:";
            this.custNameLabel.Name = "custNameLabel";
            // 
            // custNameTextBox
            // 
            this.custNameTextBox.Location = new System.Drawing.Point(110, 22);
            this.custNameTextBox.Size = new System.Drawing.Size(356, 23);
            this.custNameTextBox.TabIndex = 0;
            this.custNameTextBox.Name = "custNameTextBox";
            this.custNameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.custNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.custNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(10, 53);
            this.addressLabel.Text = "Address:";
            this.addressLabel.Name = "addressLabel";
            // 
            // addressTextBox
            // 
            this.addressTextBox.Location = new System.Drawing.Point(110, 50);
            this.addressTextBox.Size = new System.Drawing.Size(356, 23);
            this.addressTextBox.TabIndex = 1;
            this.addressTextBox.Name = "addressTextBox";
            this.addressTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.addressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.addressTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // cityLabel
            // 
            this.cityLabel.AutoSize = true;
            this.cityLabel.Location = new System.Drawing.Point(10, 81);
            this.cityLabel.Text = "City:";
            this.cityLabel.Name = "cityLabel";
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new System.Drawing.Point(110, 78);
            this.cityTextBox.Size = new System.Drawing.Size(150, 23);
            this.cityTextBox.TabIndex = 2;
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.cityTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.cityTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // zipLabel
            // 
            this.zipLabel.AutoSize = true;
            this.zipLabel.Location = new System.Drawing.Point(266, 81);
            this.zipLabel.Text = "Zip:";
            this.zipLabel.Name = "zipLabel";
            // 
            // zipTextBox
            // 
            this.zipTextBox.Location = new System.Drawing.Point(320, 78);
            this.zipTextBox.Size = new System.Drawing.Size(146, 23);
            this.zipTextBox.TabIndex = 3;
            this.zipTextBox.Name = "zipTextBox";
            this.zipTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.zipTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.zipTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // stateLabel
            // 
            this.stateLabel.AutoSize = true;
            this.stateLabel.Location = new System.Drawing.Point(10, 109);
            this.stateLabel.Text = "State:";
            this.stateLabel.Name = "stateLabel";
            // 
            // stateTextBox
            // 
            this.stateTextBox.Location = new System.Drawing.Point(110, 106);
            this.stateTextBox.Size = new System.Drawing.Size(150, 23);
            this.stateTextBox.TabIndex = 4;
            this.stateTextBox.Name = "stateTextBox";
            this.stateTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.stateTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.stateTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // countryLabel
            // 
            this.countryLabel.AutoSize = true;
            this.countryLabel.Location = new System.Drawing.Point(266, 109);
            this.countryLabel.Text = "Country:";
            this.countryLabel.Name = "countryLabel";
            // 
            // countryComboBox
            // 
            this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.countryComboBox.FormattingEnabled = true;
            this.countryComboBox.Location = new System.Drawing.Point(320, 106);
            this.countryComboBox.Size = new System.Drawing.Size(146, 23);
            this.countryComboBox.TabIndex = 5;
            this.countryComboBox.Name = "countryComboBox";
            this.countryComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.countryComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(10, 137);
            this.phoneLabel.Text = "Phone:";
            this.phoneLabel.Name = "phoneLabel";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.Location = new System.Drawing.Point(110, 134);
            this.phoneTextBox.Size = new System.Drawing.Size(150, 23);
            this.phoneTextBox.TabIndex = 6;
            this.phoneTextBox.Name = "phoneTextBox";
            this.phoneTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.phoneTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.phoneTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // mobileLabel
            // 
            this.mobileLabel.AutoSize = true;
            this.mobileLabel.Location = new System.Drawing.Point(266, 137);
            this.mobileLabel.Text = "Mobile:";
            this.mobileLabel.Name = "mobileLabel";
            // 
            // mobileTextBox
            // 
            this.mobileTextBox.Location = new System.Drawing.Point(320, 134);
            this.mobileTextBox.Size = new System.Drawing.Size(146, 23);
            this.mobileTextBox.TabIndex = 7;
            this.mobileTextBox.Name = "mobileTextBox";
            this.mobileTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.mobileTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.mobileTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // custEmailLabel
            // 
            this.custEmailLabel.AutoSize = true;
            this.custEmailLabel.Location = new System.Drawing.Point(10, 165);
            this.custEmailLabel.Text = "E-mail:";
            this.custEmailLabel.Name = "custEmailLabel";
            // 
            // custEmailTextBox
            // 
            this.custEmailTextBox.Location = new System.Drawing.Point(110, 162);
            this.custEmailTextBox.Size = new System.Drawing.Size(356, 23);
            this.custEmailTextBox.TabIndex = 8;
            this.custEmailTextBox.Name = "custEmailTextBox";
            this.custEmailTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.custEmailTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.custEmailTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // licenseGroupBox
            // 
            this.licenseGroupBox.Controls.Add(this.serialLabel);
            this.licenseGroupBox.Controls.Add(this.serialTextBox);
            this.licenseGroupBox.Controls.Add(this.activateButton);
            this.licenseGroupBox.Controls.Add(this.statusLabel);
            this.licenseGroupBox.Location = new System.Drawing.Point(12, 334);
            this.licenseGroupBox.Size = new System.Drawing.Size(496, 82);
            this.licenseGroupBox.TabIndex = 2;
            this.licenseGroupBox.Text = "License";
            this.licenseGroupBox.Name = "licenseGroupBox";
            // 
            // serialLabel
            // 
            this.serialLabel.AutoSize = true;
            this.serialLabel.Location = new System.Drawing.Point(10, 25);
            this.serialLabel.Text = "Serial:";
            this.serialLabel.Name = "serialLabel";
            // 
            // serialTextBox
            // 
            this.serialTextBox.Location = new System.Drawing.Point(110, 22);
            this.serialTextBox.Size = new System.Drawing.Size(226, 23);
            this.serialTextBox.ReadOnly = true;
            this.serialTextBox.TabStop = false;
            this.serialTextBox.Name = "serialTextBox";
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(342, 20);
            this.activateButton.Size = new System.Drawing.Size(124, 27);
            this.activateButton.TabIndex = 0;
            this.activateButton.Text = "Activate...";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Name = "activateButton";
            this.activateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Location = new System.Drawing.Point(10, 53);
            this.statusLabel.Size = new System.Drawing.Size(474, 20);
            this.statusLabel.Text = "";
            this.statusLabel.Name = "statusLabel";
            // 
            // registerButton
            // 
            this.registerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.registerButton.Location = new System.Drawing.Point(12, 428);
            this.registerButton.Size = new System.Drawing.Size(130, 32);
            this.registerButton.TabIndex = 3;
            this.registerButton.Text = "Register...";
            this.registerButton.UseVisualStyleBackColor = true;
            this.registerButton.Name = "registerButton";
            this.registerButton.Click += new System.EventHandler(this.RegisterButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okButton.Location = new System.Drawing.Point(296, 428);
            this.okButton.Size = new System.Drawing.Size(100, 32);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(408, 428);
            this.cancelButton.Size = new System.Drawing.Size(100, 32);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Name = "cancelButton";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // AccountForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(520, 472);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account";
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.registerButton);
            this.Controls.Add(this.licenseGroupBox);
            this.Controls.Add(this.customerGroupBox);
            this.Controls.Add(this.businessGroupBox);
            this.Name = "AccountForm";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.businessGroupBox.ResumeLayout(false);
            this.businessGroupBox.PerformLayout();
            this.customerGroupBox.ResumeLayout(false);
            this.customerGroupBox.PerformLayout();
            this.licenseGroupBox.ResumeLayout(false);
            this.licenseGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox businessGroupBox;
        private System.Windows.Forms.Label businessNameLabel;
        private System.Windows.Forms.TextBox businessNameTextBox;
        private System.Windows.Forms.Label businessEmailLabel;
        private System.Windows.Forms.TextBox businessEmailTextBox;
        private System.Windows.Forms.Label branchLabel;
        private System.Windows.Forms.TextBox branchTextBox;
        private System.Windows.Forms.GroupBox customerGroupBox;
        private System.Windows.Forms.Label custNameLabel;
        private System.Windows.Forms.TextBox custNameTextBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label cityLabel;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.Label zipLabel;
        private System.Windows.Forms.TextBox zipTextBox;
        private System.Windows.Forms.Label stateLabel;
        private System.Windows.Forms.TextBox stateTextBox;
        private System.Windows.Forms.Label countryLabel;
        private System.Windows.Forms.ComboBox countryComboBox;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.TextBox phoneTextBox;
        private System.Windows.Forms.Label mobileLabel;
        private System.Windows.Forms.TextBox mobileTextBox;
        private System.Windows.Forms.Label custEmailLabel;
        private System.Windows.Forms.TextBox custEmailTextBox;
        private System.Windows.Forms.GroupBox licenseGroupBox;
        private System.Windows.Forms.Label serialLabel;
        private System.Windows.Forms.TextBox serialTextBox;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
