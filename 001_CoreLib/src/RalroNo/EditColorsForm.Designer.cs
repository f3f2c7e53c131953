namespace RalroNo
{
    partial class EditColorsForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.foregroundLabel = new System.Windows.Forms.Label();
            this.foregroundPanel = new System.Windows.Forms.Panel();
            this.foregroundButton = new System.Windows.Forms.Button();
            this.backgroundLabel = new System.Windows.Forms.Label();
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this.backgroundButton = new System.Windows.Forms.Button();
            this.previewLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // foregroundLabel
            // 
            this.foregroundLabel.AutoSize = true;
            this.foregroundLabel.Location = new System.Drawing.Point(12, 19);
            this.foregroundLabel.Name = "foregroundLabel";
            this.foregroundLabel.TabIndex = 0;
            this.foregroundLabel.Text = "Foreground";
            // 
            // foregroundPanel
            // 
            this.foregroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.foregroundPanel.Location = new System.Drawing.Point(150, 12);
            this.foregroundPanel.Name = "foregroundPanel";
            this.foregroundPanel.Size = new System.Drawing.Size(120, 34);
            this.foregroundPanel.TabIndex = 1;
            // 
            // foregroundButton
            // 
            this.foregroundButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.foregroundButton.Location = new System.Drawing.Point(280, 10);
            this.foregroundButton.Name = "foregroundButton";
            this.foregroundButton.Size = new System.Drawing.Size(48, 38);
            this.foregroundButton.TabIndex = 2;
            this.foregroundButton.UseVisualStyleBackColor = true;
            this.foregroundButton.Click += new System.EventHandler(this.ForegroundButton_Click);
            // 
            // backgroundLabel
            // 
            this.backgroundLabel.AutoSize = true;
            this.backgroundLabel.Location = new System.Drawing.Point(12, 63);
            this.backgroundLabel.Name = "backgroundLabel";
            this.backgroundLabel.TabIndex = 3;
            this.backgroundLabel.Text = "Background";
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backgroundPanel.Location = new System.Drawing.Point(150, 56);
            this.backgroundPanel.Name = "backgroundPanel";
            this.backgroundPanel.Size = new System.Drawing.Size(120, 34);
            this.backgroundPanel.TabIndex = 4;
            // 
            // backgroundButton
            // 
            this.backgroundButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.backgroundButton.Location = new System.Drawing.Point(280, 54);
            this.backgroundButton.Name = "backgroundButton";
            this.backgroundButton.Size = new System.Drawing.Size(48, 38);
            this.backgroundButton.TabIndex = 5;
            this.backgroundButton.UseVisualStyleBackColor = true;
            this.backgroundButton.Click += new System.EventHandler(this.BackgroundButton_Click);
            // 
            // previewLabel
            // 
            this.previewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.previewLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewLabel.Location = new System.Drawing.Point(12, 104);
            this.previewLabel.Name = "previewLabel";
            this.previewLabel.Size = new System.Drawing.Size(316, 44);
            this.previewLabel.TabIndex = 6;
            this.previewLabel.Text = "Aa Bb Cc 123";
            this.previewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 160);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(340, 56);
            this.bottomPanel.TabIndex = 7;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okButton.Location = new System.Drawing.Point(92, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(115, 40);
            this.okButton.TabIndex = 0;
            this.okButton.Text = global::RalroNo.Properties.Resources.ButtonOK;
            this.okButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(213, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(115, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = global::RalroNo.Properties.Resources.ButtonCancel;
            this.cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // EditColorsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(340, 216);
            this.ControlBox = false;
            this.Controls.Add(this.previewLabel);
            this.Controls.Add(this.backgroundButton);
            this.Controls.Add(this.backgroundPanel);
            this.Controls.Add(this.backgroundLabel);
            this.Controls.Add(this.foregroundButton);
            this.Controls.Add(this.foregroundPanel);
            this.Controls.Add(this.foregroundLabel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditColorsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Colors";
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label foregroundLabel;
        private System.Windows.Forms.Panel foregroundPanel;
        private System.Windows.Forms.Button foregroundButton;
        private System.Windows.Forms.Label backgroundLabel;
        private System.Windows.Forms.Panel backgroundPanel;
        private System.Windows.Forms.Button backgroundButton;
        private System.Windows.Forms.Label previewLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
