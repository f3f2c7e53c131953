/*
 * Displays a PDF file, named by FileName before the form is shown, in a Spire viewer with a
 * toolbar for zooming, fitting, printing and exporting. The form opens maximized at no less than
 * the primary screen's working area, and on screens narrower than 1440 pixels its toolbar buttons
 * are enlarged. Manual zoom is tracked as a percentage in the zoom field, while the fit modes are
 * applied directly to the viewer without changing that field.
 */
using Spire.PdfViewer.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Automation;
using System.Windows.Forms;

namespace RalroNo
{
    public class ViewerForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private Spire.PdfViewer.Forms.PdfDocumentViewer pdfViewer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton zoomInButton;
        private System.Windows.Forms.ToolStripButton zoomOutButton;
        private System.Windows.Forms.ToolStripButton actualSizeButton;
        private System.Windows.Forms.ToolStripButton fitPageButton;
        private System.Windows.Forms.ToolStripButton fitWidthButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private System.Windows.Forms.SaveFileDialog exportFileDialog;

        /// <summary>
        /// Zooming in steps up by 10 and zooming out steps down by 5, so from 100 one zoom-in then
        /// one zoom-out gives 110 and then 105.
        /// </summary>
        private const int ZOOM_IN_DELTA = 10;
        private const int ZOOM_OUT_DELTA = 5;
        private const int ZOOM = 100;
        private const int ZOOM_MAX = 1000;

        public string FileName { get; set; }
        /// <summary>
        /// Starts at 100 and is not reset by Form_Load's fit-to-page, so the first zoom-in after
        /// loading goes to 110 percent.
        /// </summary>
        private int zoom = ZOOM;

        public ViewerForm()
        {
            this.InitializeComponent();
            // Reading Handle creates the window handle at this point.
            AutomationElement.FromHandle(this.Handle);

            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;

            this.toolStrip.Renderer = new CoreLib.Controls.CustomRenderer();
            // Width is checked after MinimumSize is set, so it reflects at least the working-area
            // width; below 1440 each button and radio button on the toolbar is resized to 56 by
            // 56.
            if (Width < 1440)
            {
                foreach (var item in this.toolStrip.Items)
                {
                    if (item is ToolStripRadioButton)
                    {
                        (item as ToolStripRadioButton).Size = new System.Drawing.Size(56, 56);
                    }
                    else if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new System.Drawing.Size(56, 56);
                    }
                }
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Loading happens on Load, so FileName must be set before the form is shown.
            this.pdfViewer.LoadFromFile(this.FileName);
            this.pdfViewer.ZoomTo(ZoomMode.FitPage);
            Cursor = Cursors.Default;

            this.exportFileDialog.FileName = "*.pdf";
            this.exportFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.exportFileDialog.Filter = "PDF Files|*.pdf";
            this.exportFileDialog.FilterIndex = 1;
        }

        private void ZoomInButton_Click(object sender, EventArgs e)
        {
            // Without loaded pages the click does nothing and the stored percentage is left as it
            // was.
            if (this.pdfViewer.PageCount > 0)
            {
                this.zoom += ZOOM_IN_DELTA;
                if (this.zoom > ZOOM_MAX)
                {
                    this.zoom = ZOOM_MAX;
                }
                this.pdfViewer.ZoomTo(this.zoom);
            }
        }

        private void ZoomOutButton_Click(object sender, EventArgs e)
        {
            if (this.pdfViewer.PageCount > 0)
            {
                // Clamped at 0, so repeated clicks from 100 reach 0 after twenty steps and stay
                // there.
                this.zoom -= ZOOM_OUT_DELTA;
                if (this.zoom < 0)
                {
                    this.zoom = 0;
                }
                this.pdfViewer.ZoomTo(this.zoom);
            }
        }

        private void ActualSizeButton_Click(object sender, EventArgs e)
        {
            // The percentage is reset even when no document is loaded, so later zoom steps start
            // from 100.
            this.zoom = ZOOM;
            if (this.pdfViewer.PageCount > 0)
            {
                this.pdfViewer.ZoomTo(this.zoom);
            }
        }

        private void FitPageButton_Click(object sender, EventArgs e)
        {
            if (this.pdfViewer.PageCount > 0)
            {
                this.pdfViewer.ZoomTo(ZoomMode.FitPage);
            }
        }

        private void FitWidthButton_Click(object sender, EventArgs e)
        {
            if (this.pdfViewer.PageCount > 0)
            {
                this.pdfViewer.ZoomTo(ZoomMode.FitWidth);
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (this.exportFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Export copies the source file itself to the chosen path rather than saving
                // anything from the viewer.
                CoreLib.Utils.CopyFile(this.FileName, this.exportFileDialog.FileName);
            }
            Cursor = Cursors.Default;
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            this.pdfViewer.PrintDoc();
            Cursor = Cursors.Default;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerForm));
            this.pdfViewer = new Spire.PdfViewer.Forms.PdfDocumentViewer();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInButton = new System.Windows.Forms.ToolStripButton();
            this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.actualSizeButton = new System.Windows.Forms.ToolStripButton();
            this.fitPageButton = new System.Windows.Forms.ToolStripButton();
            this.fitWidthButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdfViewer
            // 
            this.pdfViewer.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.pdfViewer, "pdfViewer");
            this.pdfViewer.MultiPagesThreshold = 60;
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.Threshold = 60;
            this.pdfViewer.ZoomMode = Spire.PdfViewer.Forms.ZoomMode.Default;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.toolStripSeparator2,
            this.printButton,
            this.zoomInButton,
            this.zoomOutButton,
            this.actualSizeButton,
            this.fitPageButton,
            this.fitWidthButton,
            this.exportButton});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // printButton
            // 
            this.printButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Image = global::RalroNo.Properties.Resources.Print;
            this.printButton.Name = "printButton";
            this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // zoomInButton
            // 
            resources.ApplyResources(this.zoomInButton, "zoomInButton");
            this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInButton.Image = global::RalroNo.Properties.Resources.ZoomIn2;
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.Click += new System.EventHandler(this.ZoomInButton_Click);
            // 
            // zoomOutButton
            // 
            resources.ApplyResources(this.zoomOutButton, "zoomOutButton");
            this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutButton.Image = global::RalroNo.Properties.Resources.ZoomOut2;
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.Click += new System.EventHandler(this.ZoomOutButton_Click);
            // 
            // actualSizeButton
            // 
            resources.ApplyResources(this.actualSizeButton, "actualSizeButton");
            this.actualSizeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.actualSizeButton.Image = global::RalroNo.Properties.Resources.ActualSize2;
            this.actualSizeButton.Name = "actualSizeButton";
            this.actualSizeButton.Click += new System.EventHandler(this.ActualSizeButton_Click);
            // 
            // fitPageButton
            // 
            resources.ApplyResources(this.fitPageButton, "fitPageButton");
            this.fitPageButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitPageButton.Image = global::RalroNo.Properties.Resources.FitPage2;
            this.fitPageButton.Name = "fitPageButton";
            this.fitPageButton.Click += new System.EventHandler(this.FitPageButton_Click);
            // 
            // fitWidthButton
            // 
            resources.ApplyResources(this.fitWidthButton, "fitWidthButton");
            this.fitWidthButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fitWidthButton.Image = global::RalroNo.Properties.Resources.FitWidth2;
            this.fitWidthButton.Name = "fitWidthButton";
            this.fitWidthButton.Click += new System.EventHandler(this.FitWidthButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportButton.Image = global::RalroNo.Properties.Resources.Export2;
            this.exportButton.Name = "exportButton";
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pdfViewer);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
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
