using System.Windows.Forms;

using RalroNo.Properties;

namespace RalroNo
{
    partial class ShapeForm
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
            if (disposing)
            {
                shapePictureBox.Image?.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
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
            mainPanel = new System.Windows.Forms.Panel();
            shapesListBox = new System.Windows.Forms.ListBox();
            shapePictureBox = new System.Windows.Forms.PictureBox();
            infoLabel = new System.Windows.Forms.Label();
            bottomPanel = new System.Windows.Forms.Panel();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(shapePictureBox)).BeginInit();
            bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(shapePictureBox);
            mainPanel.Controls.Add(infoLabel);
            mainPanel.Controls.Add(shapesListBox);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new System.Windows.Forms.Padding(8);
            mainPanel.Size = new System.Drawing.Size(584, 321);
            mainPanel.TabIndex = 0;
            // 
            // shapesListBox
            // 
            shapesListBox.Dock = System.Windows.Forms.DockStyle.Left;
            shapesListBox.FormattingEnabled = true;
            shapesListBox.IntegralHeight = false;
            shapesListBox.Location = new System.Drawing.Point(8, 8);
            shapesListBox.Name = "shapesListBox";
            shapesListBox.Size = new System.Drawing.Size(180, 305);
            shapesListBox.TabIndex = 0;
            shapesListBox.SelectedIndexChanged += new System.EventHandler(ShapesListBox_SelectedIndexChanged);
            shapesListBox.DoubleClick += new System.EventHandler(ShapesListBox_DoubleClick);
            // 
            // shapePictureBox
            // 
            shapePictureBox.BackColor = System.Drawing.Color.White;
            shapePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            shapePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            shapePictureBox.Location = new System.Drawing.Point(188, 8);
            shapePictureBox.Name = "shapePictureBox";
            shapePictureBox.Size = new System.Drawing.Size(388, 281);
            shapePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            shapePictureBox.TabIndex = 1;
            shapePictureBox.TabStop = false;
            shapePictureBox.Resize += new System.EventHandler(ShapePictureBox_Resize);
            // 
            // infoLabel
            // 
            infoLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            infoLabel.Location = new System.Drawing.Point(188, 289);
            infoLabel.Name = "infoLabel";
            infoLabel.Size = new System.Drawing.Size(388, 24);
            infoLabel.TabIndex = 2;
            infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(0, 321);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new System.Drawing.Size(584, 48);
            bottomPanel.TabIndex = 1;
            // 
            // okButton
            // 
            okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            okButton.BackColor = System.Drawing.Color.Transparent;
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Image = Resources.Accept2;
            okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            okButton.Location = new System.Drawing.Point(372, 8);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(100, 32);
            okButton.TabIndex = 0;
            okButton.Text = "OK";
            okButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            okButton.UseVisualStyleBackColor = false;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            cancelButton.BackColor = System.Drawing.Color.Transparent;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Image = Resources.Close;
            cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cancelButton.Location = new System.Drawing.Point(476, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(100, 32);
            cancelButton.TabIndex = 1;
            cancelButton.Text = "Cancel";
            cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // ShapeForm
            // 
            this.AcceptButton = okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 369);
            this.Controls.Add(mainPanel);
            this.Controls.Add(bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShapeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frame shape";
            this.Load += new System.EventHandler(this.Form_Load);
            mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(shapePictureBox)).EndInit();
            bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.ListBox shapesListBox;
        private System.Windows.Forms.PictureBox shapePictureBox;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
