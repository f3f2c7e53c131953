namespace RalroNo
{
    partial class CalculatorForm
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
            this.sphLabel = new System.Windows.Forms.Label();
            this.sphTextBox = new System.Windows.Forms.TextBox();
            this.cylLabel = new System.Windows.Forms.Label();
            this.cylTextBox = new System.Windows.Forms.TextBox();
            this.axisLabel = new System.Windows.Forms.Label();
            this.axisTextBox = new System.Windows.Forms.TextBox();
            this.addLabel = new System.Windows.Forms.Label();
            this.addTextBox = new System.Windows.Forms.TextBox();
            this.vertexLabel = new System.Windows.Forms.Label();
            this.vertexTextBox = new System.Windows.Forms.TextBox();
            this.transposedLabel = new System.Windows.Forms.Label();
            this.transposedValueLabel = new System.Windows.Forms.Label();
            this.seLabel = new System.Windows.Forms.Label();
            this.seValueLabel = new System.Windows.Forms.Label();
            this.nearLabel = new System.Windows.Forms.Label();
            this.nearValueLabel = new System.Windows.Forms.Label();
            this.corneaLabel = new System.Windows.Forms.Label();
            this.corneaValueLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // sphLabel
            // 
            this.sphLabel.AutoSize = true;
            this.sphLabel.Location = new System.Drawing.Point(12, 12);
            this.sphLabel.Text = "Sphere";
            this.sphLabel.Name = "sphLabel";
            // 
            // sphTextBox
            // 
            this.sphTextBox.Location = new System.Drawing.Point(12, 32);
            this.sphTextBox.Size = new System.Drawing.Size(70, 23);
            this.sphTextBox.TabIndex = 0;
            this.sphTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sphTextBox.Name = "sphTextBox";
            this.sphTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.sphTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // cylLabel
            // 
            this.cylLabel.AutoSize = true;
            this.cylLabel.Location = new System.Drawing.Point(98, 12);
            this.cylLabel.Text = "Cylinder";
            this.cylLabel.Name = "cylLabel";
            // 
            // cylTextBox
            // 
            this.cylTextBox.Location = new System.Drawing.Point(98, 32);
            this.cylTextBox.Size = new System.Drawing.Size(70, 23);
            this.cylTextBox.TabIndex = 1;
            this.cylTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cylTextBox.Name = "cylTextBox";
            this.cylTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.cylTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // axisLabel
            // 
            this.axisLabel.AutoSize = true;
            this.axisLabel.Location = new System.Drawing.Point(184, 12);
            this.axisLabel.Text = "Axis";
            this.axisLabel.Name = "axisLabel";
            // 
            // axisTextBox
            // 
            this.axisTextBox.Location = new System.Drawing.Point(184, 32);
            this.axisTextBox.Size = new System.Drawing.Size(70, 23);
            this.axisTextBox.TabIndex = 2;
            this.axisTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.axisTextBox.Name = "axisTextBox";
            this.axisTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.axisTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // addLabel
            // 
            this.addLabel.AutoSize = true;
            this.addLabel.Location = new System.Drawing.Point(270, 12);
            this.addLabel.Text = "Addition";
            this.addLabel.Name = "addLabel";
            // 
            // addTextBox
            // 
            this.addTextBox.Location = new System.Drawing.Point(270, 32);
            this.addTextBox.Size = new System.Drawing.Size(70, 23);
            this.addTextBox.TabIndex = 3;
            this.addTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.addTextBox.Name = "addTextBox";
            this.addTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.addTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // vertexLabel
            // 
            this.vertexLabel.AutoSize = true;
            this.vertexLabel.Location = new System.Drawing.Point(356, 12);
            this.vertexLabel.Text = "Vertex (mm)";
            this.vertexLabel.Name = "vertexLabel";
            // 
            // vertexTextBox
            // 
            this.vertexTextBox.Location = new System.Drawing.Point(356, 32);
            this.vertexTextBox.Size = new System.Drawing.Size(70, 23);
            this.vertexTextBox.TabIndex = 4;
            this.vertexTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.vertexTextBox.Name = "vertexTextBox";
            this.vertexTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.vertexTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // transposedLabel
            // 
            this.transposedLabel.AutoSize = true;
            this.transposedLabel.Location = new System.Drawing.Point(12, 82);
            this.transposedLabel.Text = "Transposed:";
            this.transposedLabel.Name = "transposedLabel";
            // 
            // transposedValueLabel
            // 
            this.transposedValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.transposedValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.transposedValueLabel.Location = new System.Drawing.Point(200, 78);
            this.transposedValueLabel.Size = new System.Drawing.Size(226, 24);
            this.transposedValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.transposedValueLabel.Text = "";
            this.transposedValueLabel.Name = "transposedValueLabel";
            // 
            // seLabel
            // 
            this.seLabel.AutoSize = true;
            this.seLabel.Location = new System.Drawing.Point(12, 114);
            this.seLabel.Text = "Spherical equivalent:";
            this.seLabel.Name = "seLabel";
            // 
            // seValueLabel
            // 
            this.seValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.seValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.seValueLabel.Location = new System.Drawing.Point(200, 110);
            this.seValueLabel.Size = new System.Drawing.Size(226, 24);
            this.seValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.seValueLabel.Text = "";
            this.seValueLabel.Name = "seValueLabel";
            // 
            // nearLabel
            // 
            this.nearLabel.AutoSize = true;
            this.nearLabel.Location = new System.Drawing.Point(12, 146);
            this.nearLabel.Text = "Near (sphere + addition):";
            this.nearLabel.Name = "nearLabel";
            // 
            // nearValueLabel
            // 
            this.nearValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nearValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.nearValueLabel.Location = new System.Drawing.Point(200, 142);
            this.nearValueLabel.Size = new System.Drawing.Size(226, 24);
            this.nearValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nearValueLabel.Text = "";
            this.nearValueLabel.Name = "nearValueLabel";
            // 
            // corneaLabel
            // 
            this.corneaLabel.AutoSize = true;
            this.corneaLabel.Location = new System.Drawing.Point(12, 178);
            this.corneaLabel.Text = "At the cornea (vertex 0 mm):";
            this.corneaLabel.Name = "corneaLabel";
            // 
            // corneaValueLabel
            // 
            this.corneaValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.corneaValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.corneaValueLabel.Location = new System.Drawing.Point(200, 174);
            this.corneaValueLabel.Size = new System.Drawing.Size(226, 24);
            this.corneaValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.corneaValueLabel.Text = "";
            this.corneaValueLabel.Name = "corneaValueLabel";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(326, 222);
            this.closeButton.Size = new System.Drawing.Size(100, 32);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Name = "closeButton";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // CalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(440, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calculator";
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.corneaValueLabel);
            this.Controls.Add(this.corneaLabel);
            this.Controls.Add(this.nearValueLabel);
            this.Controls.Add(this.nearLabel);
            this.Controls.Add(this.seValueLabel);
            this.Controls.Add(this.seLabel);
            this.Controls.Add(this.transposedValueLabel);
            this.Controls.Add(this.transposedLabel);
            this.Controls.Add(this.vertexTextBox);
            this.Controls.Add(this.vertexLabel);
            this.Controls.Add(this.addTextBox);
            this.Controls.Add(this.addLabel);
            this.Controls.Add(this.axisTextBox);
            this.Controls.Add(this.axisLabel);
            this.Controls.Add(this.cylTextBox);
            this.Controls.Add(this.cylLabel);
            this.Controls.Add(this.sphTextBox);
            this.Controls.Add(this.sphLabel);
            this.Name = "CalculatorForm";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label sphLabel;
        private System.Windows.Forms.TextBox sphTextBox;
        private System.Windows.Forms.Label cylLabel;
        private System.Windows.Forms.TextBox cylTextBox;
        private System.Windows.Forms.Label axisLabel;
        private System.Windows.Forms.TextBox axisTextBox;
        private System.Windows.Forms.Label addLabel;
        private System.Windows.Forms.TextBox addTextBox;
        private System.Windows.Forms.Label vertexLabel;
        private System.Windows.Forms.TextBox vertexTextBox;
        private System.Windows.Forms.Label transposedLabel;
        private System.Windows.Forms.Label transposedValueLabel;
        private System.Windows.Forms.Label seLabel;
        private System.Windows.Forms.Label seValueLabel;
        private System.Windows.Forms.Label nearLabel;
        private System.Windows.Forms.Label nearValueLabel;
        private System.Windows.Forms.Label corneaLabel;
        private System.Windows.Forms.Label corneaValueLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
