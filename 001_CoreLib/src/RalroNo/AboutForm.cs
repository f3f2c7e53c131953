using System.Windows.Forms;
using System.ComponentModel;
using CoreLib.Helpers;

namespace RalroNo
{
    /// <summary>
    /// Форма информации о программе.
    /// </summary>
    internal class AboutForm : Form
    {
        #region Components
        private IContainer components;
        private PictureBox logoPictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Button okButton;
        private Panel bottomPanel;
        #endregion
        #region Creation
        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public AboutForm()
        {
            // Has to run first: it creates the label and text box objects that the following lines
            // write to.
            InitializeComponent();
            // AboutText is a format string, and the assembly title is passed as its argument 0.
            Text = string.Format(Properties.Resources.AboutText, AssemblyHelper.AssemblyTitle);
            labelProductName.Text = AssemblyHelper.AssemblyProduct;
            labelVersion.Text = string.Format(Properties.Resources.AboutVersion, AssemblyHelper.AssemblyVersion);
            labelCopyright.Text = AssemblyHelper.AssemblyCopyright;
            labelCompanyName.Text = AssemblyHelper.AssemblyCompany;
            textBoxDescription.Text = Properties.Resources.AboutDescription;
        }
        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Initializations the Windows Forms designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            logoPictureBox = new System.Windows.Forms.PictureBox();
            labelProductName = new System.Windows.Forms.Label();
            labelVersion = new System.Windows.Forms.Label();
            labelCopyright = new System.Windows.Forms.Label();
            labelCompanyName = new System.Windows.Forms.Label();
            textBoxDescription = new System.Windows.Forms.TextBox();
            okButton = new System.Windows.Forms.Button();
            bottomPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
            bottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // logoPictureBox
            // 
            logoPictureBox.BackColor = System.Drawing.Color.FromArgb(0, 73, 135);
            logoPictureBox.Image = global::RalroNo.Properties.Resources.DCLogo;
            resources.ApplyResources(logoPictureBox, "logoPictureBox");
            logoPictureBox.Name = "logoPictureBox";
            logoPictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            resources.ApplyResources(labelProductName, "labelProductName");
            labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(labelCopyright, "labelCopyright");
            labelCopyright.Name = "labelCopyright";
            // 
            // labelCompanyName
            // 
            resources.ApplyResources(labelCompanyName, "labelCompanyName");
            labelCompanyName.Name = "labelCompanyName";
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(textBoxDescription, "textBoxDescription");
            textBoxDescription.Name = "textBoxDescription";
            textBoxDescription.ReadOnly = true;
            textBoxDescription.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            okButton.BackColor = System.Drawing.SystemColors.Control;
            okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = false;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(okButton);
            resources.ApplyResources(bottomPanel, "bottomPanel");
            bottomPanel.Name = "bottomPanel";
            // 
            // AboutForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = okButton;
            ControlBox = false;
            Controls.Add(bottomPanel);
            Controls.Add(logoPictureBox);
            Controls.Add(labelProductName);
            Controls.Add(labelVersion);
            Controls.Add(labelCopyright);
            Controls.Add(labelCompanyName);
            Controls.Add(textBoxDescription);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
            bottomPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
