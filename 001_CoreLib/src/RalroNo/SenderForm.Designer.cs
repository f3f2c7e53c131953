namespace RalroNo
{
    partial class SenderForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SenderForm));
            this.senderEmailTextBox = new System.Windows.Forms.TextBox();
            this.senderNameTextBox = new System.Windows.Forms.TextBox();
            this.senderEmailLabel = new System.Windows.Forms.Label();
            this.senderNameLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.restoreButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // senderEmailTextBox
            // 
            resources.ApplyResources(this.senderEmailTextBox, "senderEmailTextBox");
            this.errorProvider.SetError(this.senderEmailTextBox, resources.GetString("senderEmailTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.senderEmailTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("senderEmailTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.senderEmailTextBox, ((int)(resources.GetObject("senderEmailTextBox.IconPadding"))));
            this.senderEmailTextBox.Name = "senderEmailTextBox";
            this.senderEmailTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.senderEmailTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.senderEmailTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.senderEmailTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.senderEmailTextBox.Validated += new System.EventHandler(this.EmailTextBox_Validated);
            // 
            // senderNameTextBox
            // 
            resources.ApplyResources(this.senderNameTextBox, "senderNameTextBox");
            this.errorProvider.SetError(this.senderNameTextBox, resources.GetString("senderNameTextBox.Error"));
            this.errorProvider.SetIconAlignment(this.senderNameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("senderNameTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.senderNameTextBox, ((int)(resources.GetObject("senderNameTextBox.IconPadding"))));
            this.senderNameTextBox.Name = "senderNameTextBox";
            this.senderNameTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.senderNameTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.senderNameTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.senderNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.senderNameTextBox.Validated += new System.EventHandler(this.NameTextBox_Validated);
            // 
            // senderEmailLabel
            // 
            resources.ApplyResources(this.senderEmailLabel, "senderEmailLabel");
            this.errorProvider.SetError(this.senderEmailLabel, resources.GetString("senderEmailLabel.Error"));
            this.errorProvider.SetIconAlignment(this.senderEmailLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("senderEmailLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.senderEmailLabel, ((int)(resources.GetObject("senderEmailLabel.IconPadding"))));
            this.senderEmailLabel.Name = "senderEmailLabel";
            // 
            // senderNameLabel
            // 
            resources.ApplyResources(this.senderNameLabel, "senderNameLabel");
            this.errorProvider.SetError(this.senderNameLabel, resources.GetString("senderNameLabel.Error"));
            this.errorProvider.SetIconAlignment(this.senderNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("senderNameLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.senderNameLabel, ((int)(resources.GetObject("senderNameLabel.IconPadding"))));
            this.senderNameLabel.Name = "senderNameLabel";
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.errorProvider.SetError(this.bottomPanel, resources.GetString("bottomPanel.Error"));
            this.errorProvider.SetIconAlignment(this.bottomPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bottomPanel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.bottomPanel, ((int)(resources.GetObject("bottomPanel.IconPadding"))));
            this.bottomPanel.Name = "bottomPanel";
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
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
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
            // restoreButton
            // 
            resources.ApplyResources(this.restoreButton, "restoreButton");
            this.errorProvider.SetError(this.restoreButton, resources.GetString("restoreButton.Error"));
            this.errorProvider.SetIconAlignment(this.restoreButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("restoreButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.restoreButton, ((int)(resources.GetObject("restoreButton.IconPadding"))));
            this.restoreButton.Image = global::RalroNo.Properties.Resources.Reset;
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.RestoreButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // SenderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.restoreButton);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.senderEmailTextBox);
            this.Controls.Add(this.senderNameTextBox);
            this.Controls.Add(this.senderEmailLabel);
            this.Controls.Add(this.senderNameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SenderForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox senderEmailTextBox;
        private System.Windows.Forms.TextBox senderNameTextBox;
        private System.Windows.Forms.Label senderEmailLabel;
        private System.Windows.Forms.Label senderNameLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button restoreButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
