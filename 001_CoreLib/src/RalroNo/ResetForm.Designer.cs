namespace RalroNo
{
    partial class ResetForm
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
            this.textLabel = new System.Windows.Forms.Label();
            this.settingsCheckBox = new System.Windows.Forms.CheckBox();
            this.brandingCheckBox = new System.Windows.Forms.CheckBox();
            this.errorsCheckBox = new System.Windows.Forms.CheckBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Location = new System.Drawing.Point(12, 12);
            this.textLabel.Size = new System.Drawing.Size(336, 20);
            this.textLabel.Text = "Put back to their defaults:";
            this.textLabel.Name = "textLabel";
            // 
            // settingsCheckBox
            // 
            this.settingsCheckBox.AutoSize = true;
            this.settingsCheckBox.Location = new System.Drawing.Point(15, 40);
            this.settingsCheckBox.TabIndex = 0;
            this.settingsCheckBox.Text = "Settings (dc.ini)";
            this.settingsCheckBox.UseVisualStyleBackColor = true;
            this.settingsCheckBox.Name = "settingsCheckBox";
            this.settingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // brandingCheckBox
            // 
            this.brandingCheckBox.AutoSize = true;
            this.brandingCheckBox.Location = new System.Drawing.Point(15, 66);
            this.brandingCheckBox.TabIndex = 1;
            this.brandingCheckBox.Text = "Branding (branding.xml)";
            this.brandingCheckBox.UseVisualStyleBackColor = true;
            this.brandingCheckBox.Name = "brandingCheckBox";
            this.brandingCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // errorsCheckBox
            // 
            this.errorsCheckBox.AutoSize = true;
            this.errorsCheckBox.Location = new System.Drawing.Point(15, 92);
            this.errorsCheckBox.TabIndex = 2;
            this.errorsCheckBox.Text = "Error messages (errors.xml)";
            this.errorsCheckBox.UseVisualStyleBackColor = true;
            this.errorsCheckBox.Name = "errorsCheckBox";
            this.errorsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // resetButton
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetButton.Enabled = false;
            this.resetButton.Image = global::RalroNo.Properties.Resources.Reset;
            this.resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetButton.Location = new System.Drawing.Point(140, 132);
            this.resetButton.Size = new System.Drawing.Size(100, 32);
            this.resetButton.TabIndex = 3;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Name = "resetButton";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(248, 132);
            this.cancelButton.Size = new System.Drawing.Size(100, 32);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Name = "cancelButton";
            // 
            // ResetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 176);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reset";
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.errorsCheckBox);
            this.Controls.Add(this.brandingCheckBox);
            this.Controls.Add(this.settingsCheckBox);
            this.Controls.Add(this.textLabel);
            this.Name = "ResetForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label textLabel;
        private System.Windows.Forms.CheckBox settingsCheckBox;
        private System.Windows.Forms.CheckBox brandingCheckBox;
        private System.Windows.Forms.CheckBox errorsCheckBox;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
