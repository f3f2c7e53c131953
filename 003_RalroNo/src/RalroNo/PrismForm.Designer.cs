using System.Windows.Forms;

using CoreLib.Controls;
using RalroNo.Properties;

namespace RalroNo
{
    partial class PrismForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrismForm));
            mainPanel = new System.Windows.Forms.Panel();
            pyDirLabel = new System.Windows.Forms.Label();
            pxDirLabel = new System.Windows.Forms.Label();
            rightPYLabel = new System.Windows.Forms.Label();
            rightPXLabel = new System.Windows.Forms.Label();
            leftPRVATextBox = new System.Windows.Forms.TextBox();
            leftPRVMTextBox = new System.Windows.Forms.TextBox();
            rightPRVATextBox = new System.Windows.Forms.TextBox();
            rightPRVMTextBox = new System.Windows.Forms.TextBox();
            prvaLabel = new System.Windows.Forms.Label();
            prvmLabel = new System.Windows.Forms.Label();
            leftPYComboBox = new System.Windows.Forms.ComboBox();
            leftPYTextBox = new System.Windows.Forms.TextBox();
            leftPXComboBox = new System.Windows.Forms.ComboBox();
            leftPXTextBox = new System.Windows.Forms.TextBox();
            leftPRVLabel = new System.Windows.Forms.Label();
            rightPRVLabel = new System.Windows.Forms.Label();
            rightPYComboBox = new System.Windows.Forms.ComboBox();
            rightPXComboBox = new System.Windows.Forms.ComboBox();
            rightPXTextBox = new System.Windows.Forms.TextBox();
            rightPYTextBox = new System.Windows.Forms.TextBox();
            bottomPanel = new System.Windows.Forms.Panel();
            calculateButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            mainPanel.SuspendLayout();
            bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(mainPanel, "mainPanel");
            mainPanel.Controls.Add(this.pyDirLabel);
            mainPanel.Controls.Add(this.pxDirLabel);
            mainPanel.Controls.Add(this.rightPYLabel);
            mainPanel.Controls.Add(this.rightPXLabel);
            mainPanel.Controls.Add(this.leftPRVATextBox);
            mainPanel.Controls.Add(this.leftPRVMTextBox);
            mainPanel.Controls.Add(this.rightPRVATextBox);
            mainPanel.Controls.Add(this.rightPRVMTextBox);
            mainPanel.Controls.Add(this.prvaLabel);
            mainPanel.Controls.Add(this.prvmLabel);
            mainPanel.Controls.Add(this.leftPYComboBox);
            mainPanel.Controls.Add(this.leftPYTextBox);
            mainPanel.Controls.Add(this.leftPXComboBox);
            mainPanel.Controls.Add(this.leftPXTextBox);
            mainPanel.Controls.Add(this.leftPRVLabel);
            mainPanel.Controls.Add(this.rightPRVLabel);
            mainPanel.Controls.Add(this.rightPYComboBox);
            mainPanel.Controls.Add(this.rightPXComboBox);
            mainPanel.Controls.Add(this.rightPXTextBox);
            mainPanel.Controls.Add(this.rightPYTextBox);
            mainPanel.Name = "mainPanel";
            // 
            // pyDirLabel
            // 
            resources.ApplyResources(pyDirLabel, "pyDirLabel");
            pyDirLabel.Name = "pyDirLabel";
            // 
            // pxDirLabel
            // 
            resources.ApplyResources(pxDirLabel, "pxDirLabel");
            pxDirLabel.Name = "pxDirLabel";
            // 
            // rightPYLabel
            // 
            resources.ApplyResources(rightPYLabel, "rightPYLabel");
            rightPYLabel.Name = "rightPYLabel";
            // 
            // rightPXLabel
            // 
            resources.ApplyResources(rightPXLabel, "rightPXLabel");
            rightPXLabel.Name = "rightPXLabel";
            // 
            // leftPRVATextBox
            // 
            resources.ApplyResources(leftPRVATextBox, "leftPRVATextBox");
            leftPRVATextBox.Name = "leftPRVATextBox";
            leftPRVATextBox.ReadOnly = true;
            leftPRVATextBox.TabStop = false;
            // 
            // leftPRVMTextBox
            // 
            resources.ApplyResources(leftPRVMTextBox, "leftPRVMTextBox");
            leftPRVMTextBox.Name = "leftPRVMTextBox";
            leftPRVMTextBox.ReadOnly = true;
            leftPRVMTextBox.TabStop = false;
            // 
            // rightPRVATextBox
            // 
            resources.ApplyResources(rightPRVATextBox, "rightPRVATextBox");
            rightPRVATextBox.Name = "rightPRVATextBox";
            rightPRVATextBox.ReadOnly = true;
            rightPRVATextBox.TabStop = false;
            // 
            // rightPRVMTextBox
            // 
            resources.ApplyResources(rightPRVMTextBox, "rightPRVMTextBox");
            rightPRVMTextBox.Name = "rightPRVMTextBox";
            rightPRVMTextBox.ReadOnly = true;
            rightPRVMTextBox.TabStop = false;
            // 
            // prvaLabel
            // 
            resources.ApplyResources(prvaLabel, "prvaLabel");
            prvaLabel.Name = "prvaLabel";
            // 
            // prvmLabel
            // 
            resources.ApplyResources(prvmLabel, "prvmLabel");
            prvmLabel.Name = "prvmLabel";
            // 
            // leftPYComboBox
            // 
            resources.ApplyResources(leftPYComboBox, "leftPYComboBox");
            leftPYComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            leftPYComboBox.FormattingEnabled = true;
            leftPYComboBox.Name = "leftPYComboBox";
            // 
            // leftPYTextBox
            // 
            resources.ApplyResources(leftPYTextBox, "leftPYTextBox");
            leftPYTextBox.BackColor = System.Drawing.SystemColors.Window;
            leftPYTextBox.Name = "leftPYTextBox";
            leftPYTextBox.MouseClick += TextBox_MouseClick;
            leftPYTextBox.Enter += TextBox_Enter;
            leftPYTextBox.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            leftPYTextBox.KeyPress += NumericTextBox_KeyPress;
            leftPYTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // leftPXComboBox
            // 
            resources.ApplyResources(leftPXComboBox, "leftPXComboBox");
            leftPXComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            leftPXComboBox.FormattingEnabled = true;
            leftPXComboBox.Name = "leftPXComboBox";
            // 
            // leftPXTextBox
            // 
            resources.ApplyResources(leftPXTextBox, "leftPXTextBox");
            leftPXTextBox.BackColor = System.Drawing.SystemColors.Window;
            leftPXTextBox.Name = "leftPXTextBox";
            leftPXTextBox.MouseClick += TextBox_MouseClick;
            leftPXTextBox.Enter += TextBox_Enter;
            leftPXTextBox.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            leftPXTextBox.KeyPress += NumericTextBox_KeyPress;
            leftPXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // leftPRVLabel
            // 
            resources.ApplyResources(leftPRVLabel, "leftPRVLabel");
            leftPRVLabel.Name = "leftPRVLabel";
            // 
            // rightPRVLabel
            // 
            resources.ApplyResources(rightPRVLabel, "rightPRVLabel");
            rightPRVLabel.Name = "rightPRVLabel";
            // 
            // rightPYComboBox
            // 
            resources.ApplyResources(rightPYComboBox, "rightPYComboBox");
            rightPYComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            rightPYComboBox.FormattingEnabled = true;
            rightPYComboBox.Name = "rightPYComboBox";
            // 
            // rightPXComboBox
            // 
            resources.ApplyResources(rightPXComboBox, "rightPXComboBox");
            rightPXComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            rightPXComboBox.FormattingEnabled = true;
            rightPXComboBox.Name = "rightPXComboBox";
            // 
            // rightPXTextBox
            // 
            resources.ApplyResources(rightPXTextBox, "rightPXTextBox");
            rightPXTextBox.BackColor = System.Drawing.SystemColors.Window;
            rightPXTextBox.Name = "rightPXTextBox";
            rightPXTextBox.MouseClick += TextBox_MouseClick;
            rightPXTextBox.Enter += TextBox_Enter;
            rightPXTextBox.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            rightPXTextBox.KeyPress += NumericTextBox_KeyPress;
            rightPXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // rightPYTextBox
            // 
            resources.ApplyResources(rightPYTextBox, "rightPYTextBox");
            rightPYTextBox.BackColor = System.Drawing.SystemColors.Window;
            rightPYTextBox.Name = "rightPYTextBox";
            rightPYTextBox.MouseClick += TextBox_MouseClick;
            rightPYTextBox.Enter += TextBox_Enter;
            rightPYTextBox.KeyDown += new KeyEventHandler(this.Control_KeyDown);
            rightPYTextBox.KeyPress += NumericTextBox_KeyPress;
            rightPYTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // bottomPanel
            // 
            resources.ApplyResources(bottomPanel, "bottomPanel");
            bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            bottomPanel.Controls.Add(calculateButton);
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            bottomPanel.Name = "bottomPanel";
            // 
            // calculateButton
            // 
            resources.ApplyResources(calculateButton, "calculateButton");
            calculateButton.BackColor = System.Drawing.Color.Transparent;
            calculateButton.Image = Resources.Calculate;
            calculateButton.Name = "calculateButton";
            calculateButton.UseVisualStyleBackColor = false;
            calculateButton.Click += new System.EventHandler(CalculateButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            okButton.BackColor = System.Drawing.Color.Transparent;
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Image = Resources.Accept2;
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = false;
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.BackColor = System.Drawing.Color.Transparent;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Image = Resources.Close;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // PrismForm
            // 
            this.AcceptButton = okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrismForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label pyDirLabel;
        private System.Windows.Forms.Label pxDirLabel;
        private System.Windows.Forms.Label rightPYLabel;
        private System.Windows.Forms.Label rightPXLabel;
        private System.Windows.Forms.TextBox leftPRVATextBox;
        private System.Windows.Forms.TextBox leftPRVMTextBox;
        private System.Windows.Forms.TextBox rightPRVATextBox;
        private System.Windows.Forms.TextBox rightPRVMTextBox;
        private System.Windows.Forms.Label prvaLabel;
        private System.Windows.Forms.Label prvmLabel;
        private System.Windows.Forms.ComboBox leftPYComboBox;
        private System.Windows.Forms.TextBox leftPYTextBox;
        private System.Windows.Forms.ComboBox leftPXComboBox;
        private System.Windows.Forms.TextBox leftPXTextBox;
        private System.Windows.Forms.Label leftPRVLabel;
        private System.Windows.Forms.Label rightPRVLabel;
        private System.Windows.Forms.ComboBox rightPYComboBox;
        private System.Windows.Forms.ComboBox rightPXComboBox;
        private System.Windows.Forms.TextBox rightPXTextBox;
        private System.Windows.Forms.TextBox rightPYTextBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button calculateButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
