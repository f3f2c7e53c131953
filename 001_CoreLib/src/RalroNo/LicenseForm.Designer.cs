namespace RalroNo
{
    partial class LicenseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseForm));
            this.closeButton = new System.Windows.Forms.Button();
            this.activateButton = new System.Windows.Forms.Button();
            this.serialLabel = new System.Windows.Forms.Label();
            this.serialTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.keyLabel = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.buyLicenseLabel = new System.Windows.Forms.LinkLabel();
            this.linkMobileLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // activateButton
            // 
            resources.ApplyResources(this.activateButton, "activateButton");
            this.activateButton.Image = global::RalroNo.Properties.Resources.Unlock;
            this.activateButton.Name = "activateButton";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.ActivateButton_Click);
            // 
            // serialLabel
            // 
            resources.ApplyResources(this.serialLabel, "serialLabel");
            this.serialLabel.Name = "serialLabel";
            // 
            // serialTextBox
            // 
            resources.ApplyResources(this.serialTextBox, "serialTextBox");
            this.serialTextBox.Name = "serialTextBox";
            this.serialTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.serialTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.serialTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.serialTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.serialTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // keyLabel
            // 
            resources.ApplyResources(this.keyLabel, "keyLabel");
            this.keyLabel.Name = "keyLabel";
            // 
            // keyTextBox
            // 
            resources.ApplyResources(this.keyTextBox, "keyTextBox");
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.ReadOnly = true;
            this.keyTextBox.TabStop = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.activateButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // buyLicenseLabel
            // 
            resources.ApplyResources(this.buyLicenseLabel, "buyLicenseLabel");
            this.buyLicenseLabel.Name = "buyLicenseLabel";
            this.buyLicenseLabel.TabStop = true;
            this.buyLicenseLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BuyLicenseLabel_LinkClicked);
            // 
            // linkMobileLinkLabel
            // 
            resources.ApplyResources(this.linkMobileLinkLabel, "linkMobileLinkLabel");
            this.linkMobileLinkLabel.Name = "linkMobileLinkLabel";
            this.linkMobileLinkLabel.TabStop = true;
            this.linkMobileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMobileLinkLabel_LinkClicked);
            // 
            // LicenseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ControlBox = false;
            this.Controls.Add(this.linkMobileLinkLabel);
            this.Controls.Add(this.buyLicenseLabel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.serialTextBox);
            this.Controls.Add(this.serialLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LicenseForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Label serialLabel;
        private System.Windows.Forms.TextBox serialTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.LinkLabel buyLicenseLabel;
        private System.Windows.Forms.LinkLabel linkMobileLinkLabel;
    }
}
