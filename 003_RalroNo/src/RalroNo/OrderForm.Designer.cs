namespace RalroNo
{
    partial class OrderForm
    {
        private System.ComponentModel.IContainer components = null;

        private Spire.PdfViewer.Forms.PdfDocumentViewer pdfViewer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton sendButton;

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
            this.pdfViewer = new Spire.PdfViewer.Forms.PdfDocumentViewer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.sendButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdfViewer
            // 
            this.pdfViewer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfViewer.Location = new System.Drawing.Point(0, 0);
            this.pdfViewer.MultiPagesThreshold = 60;
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Size = new System.Drawing.Size(934, 586);
            this.pdfViewer.TabIndex = 0;
            this.pdfViewer.Threshold = 60;
            this.pdfViewer.ZoomMode = Spire.PdfViewer.Forms.ZoomMode.Default;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.toolStripSeparator,
            this.printButton,
            this.sendButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 586);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(934, 75);
            this.toolStrip.TabIndex = 1;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeButton.AutoSize = false;
            this.closeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 72);
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 75);
            // 
            // printButton
            // 
            this.printButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.printButton.AutoSize = false;
            this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printButton.Image = global::RalroNo.Properties.Resources.Print;
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(72, 72);
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // sendButton
            // 
            this.sendButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sendButton.AutoSize = false;
            this.sendButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sendButton.Image = global::RalroNo.Properties.Resources.Send;
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(72, 72);
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // OrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(934, 661);
            this.Controls.Add(this.pdfViewer);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Order";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
