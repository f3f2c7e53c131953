/*
 * Shows a fixed, maximised window whose panel hosts a WebView2 browser above a bottom tool strip
 * that holds a close button, and loads a local HTML page into the browser. The constructor builds
 * the designer controls, shrinks the tool strip buttons when the form is narrow and adds the
 * WebView2 control. The browser environment is created, and the page opened, only when the form
 * loads.
 */
using CoreLib.Dialogs;
using RalroNo.Properties;
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    public class ThreeDViewForm : Form
    {
        private Microsoft.Web.WebView2.WinForms.WebView2 webView2;
        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton closeButton;
        private Panel panel;

        public ThreeDViewForm()
        {
            InitializeComponent();
            if (Width < 1440)
            {
                // Buttons shrink from the 72 by 72 designer size to 56 by 56, and because
                // closeButton has AutoSize off, the new Size holds.
                foreach (var btn in toolStrip.Items)
                {
                    if (btn is ToolStripRadioButton) (btn as ToolStripRadioButton).Size = new System.Drawing.Size(56, 56);
                    else if (btn is ToolStripButton) (btn as ToolStripButton).Size = new System.Drawing.Size(56, 56);
                }
            }
            CreateWebView2();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            InitializeWebView2();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CreateWebView2()
        {
            webView2 = new Microsoft.Web.WebView2.WinForms.WebView2
            {
                DefaultBackgroundColor = BackColor,
                Dock = DockStyle.Fill,
            };
            panel.Controls.Add(webView2);
        }

        private async void InitializeWebView2()
        {
            string userDataFolder = Path.Combine(MyApp.AppFolder, "Data");
            string htmlFolder = Path.Combine(MyApp.AppFolder, "Data", "html");
            try
            {
                CoreWebView2EnvironmentOptions options = new CoreWebView2EnvironmentOptions(null, null, null, false);
                // A null browser folder selects the installed WebView2 runtime, and the browser
                // profile data is kept in AppFolder\Data.
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, options);
                await webView2.EnsureCoreWebView2Async(environment);
                // The virtual host name is served from the html folder, so index.html and its
                // relative files load without a web server.
                webView2.CoreWebView2.SetVirtualHostNameToFolderMapping("digital.center",
                    htmlFolder, CoreWebView2HostResourceAccessKind.Allow);
                webView2.Source = new Uri("https://digital.center/index.html");
            }
            catch (WebView2RuntimeNotFoundException ex)
            {
                // The dialog result is discarded, and the form stays open with an empty browser
                // area.
                _ = MessageDlg.Show(ex.Message, Resources.MsgError, MessageBoxButtons.OK);
            }
        }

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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.panel = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 586);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new System.Drawing.Size(934, 75);
            this.toolStrip.TabIndex = 8;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.closeButton.AutoSize = false;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 72);
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(934, 586);
            this.panel.TabIndex = 9;
            // 
            // ThreeDViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(934, 661);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ThreeDViewForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "3D View";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
