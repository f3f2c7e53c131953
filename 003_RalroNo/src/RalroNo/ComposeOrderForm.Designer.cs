namespace RalroNo
{
    partial class ComposeOrderForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComposeOrderForm));
            this.bodyTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.sendButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.changeSenderButton = new System.Windows.Forms.Button();
            this.changeSupplierButton = new System.Windows.Forms.Button();
            this.senderLabel = new System.Windows.Forms.Label();
            this.senderTextBox = new System.Windows.Forms.TextBox();
            this.supplierComboBox = new Core.ComboBox();
            this.supplierLabel = new System.Windows.Forms.Label();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bodyTextBox
            // 
            resources.ApplyResources(this.bodyTextBox, "bodyTextBox");
            this.bodyTextBox.Name = "bodyTextBox";
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Controls.Add(this.sendButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Name = "bottomPanel";
            // 
            // sendButton
            // 
            resources.ApplyResources(this.sendButton, "sendButton");
            this.sendButton.Image = global::RalroNo.Properties.Resources.Send2;
            this.sendButton.Name = "sendButton";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // changeSenderButton
            // 
            resources.ApplyResources(this.changeSenderButton, "changeSenderButton");
            this.changeSenderButton.Name = "changeSenderButton";
            this.changeSenderButton.TabStop = false;
            this.changeSenderButton.UseVisualStyleBackColor = true;
            this.changeSenderButton.Click += new System.EventHandler(this.ChangeSenderButton_Click);
            // 
            // changeSupplierButton
            // 
            resources.ApplyResources(this.changeSupplierButton, "changeSupplierButton");
            this.changeSupplierButton.Name = "changeSupplierButton";
            this.changeSupplierButton.TabStop = false;
            this.changeSupplierButton.UseVisualStyleBackColor = true;
            this.changeSupplierButton.Click += new System.EventHandler(this.ChangeSupplierButton_Click);
            // 
            // senderLabel
            // 
            resources.ApplyResources(this.senderLabel, "senderLabel");
            this.senderLabel.Name = "senderLabel";
            // 
            // senderTextBox
            // 
            resources.ApplyResources(this.senderTextBox, "senderTextBox");
            this.senderTextBox.Name = "senderTextBox";
            this.senderTextBox.ReadOnly = true;
            this.senderTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.senderTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // supplierComboBox
            // 
            resources.ApplyResources(this.supplierComboBox, "supplierComboBox");
            this.supplierComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.supplierComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.supplierComboBox.Name = "supplierComboBox";
            this.supplierComboBox.TabletMode = false;
            this.supplierComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.supplierComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // supplierLabel
            // 
            resources.ApplyResources(this.supplierLabel, "supplierLabel");
            this.supplierLabel.Name = "supplierLabel";
            // 
            // subjectLabel
            // 
            resources.ApplyResources(this.subjectLabel, "subjectLabel");
            this.subjectLabel.Name = "subjectLabel";
            // 
            // subjectTextBox
            // 
            resources.ApplyResources(this.subjectTextBox, "subjectTextBox");
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.subjectTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // ComposeOrderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ControlBox = false;
            this.Controls.Add(this.subjectTextBox);
            this.Controls.Add(this.subjectLabel);
            this.Controls.Add(this.bodyTextBox);
            this.Controls.Add(this.changeSupplierButton);
            this.Controls.Add(this.supplierComboBox);
            this.Controls.Add(this.supplierLabel);
            this.Controls.Add(this.changeSenderButton);
            this.Controls.Add(this.senderTextBox);
            this.Controls.Add(this.senderLabel);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComposeOrderForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Core.ComboBox supplierComboBox;
        private System.Windows.Forms.Button changeSenderButton;
        private System.Windows.Forms.Button changeSupplierButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Label senderLabel;
        private System.Windows.Forms.Label supplierLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.TextBox bodyTextBox;
        private System.Windows.Forms.TextBox senderTextBox;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.TextBox subjectTextBox;
    }
}
