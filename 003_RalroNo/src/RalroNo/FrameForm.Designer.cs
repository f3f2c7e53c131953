namespace RalroNo
{
    partial class FrameForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.hboxLabel = new System.Windows.Forms.Label();
            this.vboxLabel = new System.Windows.Forms.Label();
            this.fedLabel = new System.Windows.Forms.Label();
            this.dblLabel = new System.Windows.Forms.Label();
            this.hboxTextBox = new System.Windows.Forms.TextBox();
            this.vboxTextBox = new System.Windows.Forms.TextBox();
            this.fedTextBox = new System.Windows.Forms.TextBox();
            this.dblTextBox = new System.Windows.Forms.TextBox();
            this.ipdLabel = new System.Windows.Forms.Label();
            this.rightIPDTextBox = new System.Windows.Forms.TextBox();
            this.segtLabel = new System.Windows.Forms.Label();
            this.rightSEGHTTextBox = new System.Windows.Forms.TextBox();
            this.leftSEGHTTextBox = new System.Windows.Forms.TextBox();
            this.leftIPDTextBox = new System.Windows.Forms.TextBox();
            this.pantoLabel = new System.Windows.Forms.Label();
            this.pantoTextBox = new System.Windows.Forms.TextBox();
            this.ztiltLabel = new System.Windows.Forms.Label();
            this.ztiltTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.bvdLabel = new System.Windows.Forms.Label();
            this.bvdTextBox = new System.Windows.Forms.TextBox();
            this.frameBodyPictureBox = new System.Windows.Forms.PictureBox();
            this.shapeTextBox = new System.Windows.Forms.TextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectShapeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rectangularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fedaxLabel = new System.Windows.Forms.Label();
            this.fedaxTextBox = new System.Windows.Forms.TextBox();
            this.frameGroupBox = new System.Windows.Forms.GroupBox();
            this.shapePictureBox = new System.Windows.Forms.PictureBox();
            this.frameButton = new Core.MenuButton();
            this.framePropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.pdGroupBox = new System.Windows.Forms.GroupBox();
            this.leftLabel = new System.Windows.Forms.Label();
            this.rightLabel = new System.Windows.Forms.Label();
            this.rvdLabel = new System.Windows.Forms.Label();
            this.rvdTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameBodyPictureBox)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.frameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shapePictureBox)).BeginInit();
            this.framePropertiesGroupBox.SuspendLayout();
            this.pdGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // hboxLabel
            // 
            resources.ApplyResources(this.hboxLabel, "hboxLabel");
            this.hboxLabel.Name = "hboxLabel";
            // 
            // vboxLabel
            // 
            resources.ApplyResources(this.vboxLabel, "vboxLabel");
            this.vboxLabel.Name = "vboxLabel";
            // 
            // fedLabel
            // 
            resources.ApplyResources(this.fedLabel, "fedLabel");
            this.fedLabel.Name = "fedLabel";
            // 
            // dblLabel
            // 
            resources.ApplyResources(this.dblLabel, "dblLabel");
            this.dblLabel.Name = "dblLabel";
            // 
            // hboxTextBox
            // 
            this.hboxTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.hboxTextBox, "hboxTextBox");
            this.hboxTextBox.Name = "hboxTextBox";
            this.hboxTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.hboxTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.hboxTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.hboxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.hboxTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.hboxTextBox.Validated += new System.EventHandler(this.HBOXTextBox_Validated);
            // 
            // vboxTextBox
            // 
            this.vboxTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.vboxTextBox, "vboxTextBox");
            this.vboxTextBox.Name = "vboxTextBox";
            this.vboxTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.vboxTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.vboxTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.vboxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.vboxTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.vboxTextBox.Validated += new System.EventHandler(this.VBOXTextBox_Validated);
            // 
            // fedTextBox
            // 
            resources.ApplyResources(this.fedTextBox, "fedTextBox");
            this.fedTextBox.Name = "fedTextBox";
            this.fedTextBox.ReadOnly = true;
            this.fedTextBox.TabStop = false;
            // 
            // dblTextBox
            // 
            this.dblTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dblTextBox, "dblTextBox");
            this.dblTextBox.Name = "dblTextBox";
            this.dblTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.dblTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.dblTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.dblTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.dblTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.dblTextBox.Validated += new System.EventHandler(this.DBLTextBox_Validated);
            // 
            // ipdLabel
            // 
            resources.ApplyResources(this.ipdLabel, "ipdLabel");
            this.ipdLabel.Name = "ipdLabel";
            // 
            // rightIPDTextBox
            // 
            this.rightIPDTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightIPDTextBox, "rightIPDTextBox");
            this.rightIPDTextBox.Name = "rightIPDTextBox";
            this.rightIPDTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightIPDTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightIPDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightIPDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.rightIPDTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightIPDTextBox.Validated += new System.EventHandler(this.IPDTextBox_Validated);
            // 
            // segtLabel
            // 
            resources.ApplyResources(this.segtLabel, "segtLabel");
            this.segtLabel.Name = "segtLabel";
            // 
            // rightSEGHTTextBox
            // 
            this.rightSEGHTTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightSEGHTTextBox, "rightSEGHTTextBox");
            this.rightSEGHTTextBox.Name = "rightSEGHTTextBox";
            this.rightSEGHTTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightSEGHTTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightSEGHTTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightSEGHTTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.rightSEGHTTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightSEGHTTextBox.Validated += new System.EventHandler(this.SEGHTTextBox_Validated);
            // 
            // leftSEGHTTextBox
            // 
            this.leftSEGHTTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftSEGHTTextBox, "leftSEGHTTextBox");
            this.leftSEGHTTextBox.Name = "leftSEGHTTextBox";
            this.leftSEGHTTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftSEGHTTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftSEGHTTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftSEGHTTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.leftSEGHTTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftSEGHTTextBox.Validated += new System.EventHandler(this.SEGHTTextBox_Validated);
            // 
            // leftIPDTextBox
            // 
            this.leftIPDTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftIPDTextBox, "leftIPDTextBox");
            this.leftIPDTextBox.Name = "leftIPDTextBox";
            this.leftIPDTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftIPDTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftIPDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftIPDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.leftIPDTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftIPDTextBox.Validated += new System.EventHandler(this.IPDTextBox_Validated);
            // 
            // pantoLabel
            // 
            resources.ApplyResources(this.pantoLabel, "pantoLabel");
            this.pantoLabel.Name = "pantoLabel";
            // 
            // pantoTextBox
            // 
            this.pantoTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.pantoTextBox, "pantoTextBox");
            this.pantoTextBox.Name = "pantoTextBox";
            this.pantoTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.pantoTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.pantoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.pantoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.pantoTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // ztiltLabel
            // 
            resources.ApplyResources(this.ztiltLabel, "ztiltLabel");
            this.ztiltLabel.Name = "ztiltLabel";
            // 
            // ztiltTextBox
            // 
            this.ztiltTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.ztiltTextBox, "ztiltTextBox");
            this.ztiltTextBox.Name = "ztiltTextBox";
            this.ztiltTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.ztiltTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.ztiltTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.ztiltTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.ztiltTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // bvdLabel
            // 
            resources.ApplyResources(this.bvdLabel, "bvdLabel");
            this.bvdLabel.Name = "bvdLabel";
            // 
            // bvdTextBox
            // 
            this.bvdTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.bvdTextBox, "vbdTextBox");
            this.bvdTextBox.Name = "vbdTextBox";
            this.bvdTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.bvdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.bvdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.bvdTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.bvdTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // frameBodyPictureBox
            // 
            this.frameBodyPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.frameBodyPictureBox.Image = global::RalroNo.Properties.Resources.FrameBody;
            resources.ApplyResources(this.frameBodyPictureBox, "frameBodyPictureBox");
            this.frameBodyPictureBox.Name = "frameBodyPictureBox";
            this.frameBodyPictureBox.TabStop = false;
            // 
            // shapeTextBox
            // 
            resources.ApplyResources(this.shapeTextBox, "shapeTextBox");
            this.shapeTextBox.Name = "shapeTextBox";
            this.shapeTextBox.ReadOnly = true;
            this.shapeTextBox.TabStop = false;
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectShapeToolStripMenuItem,
            this.toolStripSeparator1,
            this.rectangularToolStripMenuItem,
            this.toolStripSeparator2,
            this.cancelToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // selectShapeToolStripMenuItem
            // 
            this.selectShapeToolStripMenuItem.Name = "selectShapeToolStripMenuItem";
            resources.ApplyResources(this.selectShapeToolStripMenuItem, "selectShapeToolStripMenuItem");
            this.selectShapeToolStripMenuItem.Click += new System.EventHandler(this.SelectShapeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // rectangularToolStripMenuItem
            // 
            this.rectangularToolStripMenuItem.Name = "rectangularToolStripMenuItem";
            resources.ApplyResources(this.rectangularToolStripMenuItem, "rectangularToolStripMenuItem");
            this.rectangularToolStripMenuItem.Click += new System.EventHandler(this.RectangularToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            resources.ApplyResources(this.cancelToolStripMenuItem, "cancelToolStripMenuItem");
            // 
            // fedaxLabel
            // 
            resources.ApplyResources(this.fedaxLabel, "fedaxLabel");
            this.fedaxLabel.Name = "fedaxLabel";
            // 
            // fedaxTextBox
            // 
            resources.ApplyResources(this.fedaxTextBox, "fedaxTextBox");
            this.fedaxTextBox.Name = "fedaxTextBox";
            this.fedaxTextBox.ReadOnly = true;
            this.fedaxTextBox.TabStop = false;
            // 
            // frameGroupBox
            // 
            this.frameGroupBox.Controls.Add(this.shapePictureBox);
            this.frameGroupBox.Controls.Add(this.frameButton);
            this.frameGroupBox.Controls.Add(this.shapeTextBox);
            this.frameGroupBox.Controls.Add(this.frameBodyPictureBox);
            resources.ApplyResources(this.frameGroupBox, "frameGroupBox");
            this.frameGroupBox.Name = "frameGroupBox";
            this.frameGroupBox.TabStop = false;
            // 
            // shapePictureBox
            // 
            this.shapePictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.shapePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.shapePictureBox, "shapePictureBox");
            this.shapePictureBox.Name = "shapePictureBox";
            this.shapePictureBox.TabStop = false;
            // 
            // frameButton
            // 
            resources.ApplyResources(this.frameButton, "frameButton");
            this.frameButton.Image = global::RalroNo.Properties.Resources.Shape;
            this.frameButton.Menu = this.contextMenuStrip;
            this.frameButton.Name = "frameButton";
            this.frameButton.UseVisualStyleBackColor = true;
            this.frameButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.frameButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // framePropertiesGroupBox
            // 
            this.framePropertiesGroupBox.Controls.Add(this.rvdTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.rvdLabel);
            this.framePropertiesGroupBox.Controls.Add(this.bvdLabel);
            this.framePropertiesGroupBox.Controls.Add(this.pantoTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.bvdTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.dblLabel);
            this.framePropertiesGroupBox.Controls.Add(this.ztiltTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.ztiltLabel);
            this.framePropertiesGroupBox.Controls.Add(this.hboxLabel);
            this.framePropertiesGroupBox.Controls.Add(this.fedaxTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.pantoLabel);
            this.framePropertiesGroupBox.Controls.Add(this.dblTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.fedaxLabel);
            this.framePropertiesGroupBox.Controls.Add(this.vboxLabel);
            this.framePropertiesGroupBox.Controls.Add(this.fedLabel);
            this.framePropertiesGroupBox.Controls.Add(this.fedTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.hboxTextBox);
            this.framePropertiesGroupBox.Controls.Add(this.vboxTextBox);
            resources.ApplyResources(this.framePropertiesGroupBox, "framePropertiesGroupBox");
            this.framePropertiesGroupBox.Name = "framePropertiesGroupBox";
            this.framePropertiesGroupBox.TabStop = false;
            // 
            // pdGroupBox
            // 
            this.pdGroupBox.Controls.Add(this.leftLabel);
            this.pdGroupBox.Controls.Add(this.rightLabel);
            this.pdGroupBox.Controls.Add(this.rightSEGHTTextBox);
            this.pdGroupBox.Controls.Add(this.leftIPDTextBox);
            this.pdGroupBox.Controls.Add(this.leftSEGHTTextBox);
            this.pdGroupBox.Controls.Add(this.segtLabel);
            this.pdGroupBox.Controls.Add(this.rightIPDTextBox);
            this.pdGroupBox.Controls.Add(this.ipdLabel);
            resources.ApplyResources(this.pdGroupBox, "pdGroupBox");
            this.pdGroupBox.Name = "pdGroupBox";
            this.pdGroupBox.TabStop = false;
            // 
            // leftLabel
            // 
            resources.ApplyResources(this.leftLabel, "leftLabel");
            this.leftLabel.Name = "leftLabel";
            // 
            // rightLabel
            // 
            resources.ApplyResources(this.rightLabel, "rightLabel");
            this.rightLabel.Name = "rightLabel";
            // 
            // rvdLabel
            // 
            resources.ApplyResources(this.rvdLabel, "rvdLabel");
            this.rvdLabel.Name = "rvdLabel";
            // 
            // rvdTextBox
            // 
            this.rvdTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rvdTextBox, "rvdTextBox");
            this.rvdTextBox.Name = "rvdTextBox";
            this.rvdTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rvdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rvdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.rvdTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rvdTextBox.Validated += new System.EventHandler(this.TextBox_Validated);
            // 
            // FrameForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.pdGroupBox);
            this.Controls.Add(this.framePropertiesGroupBox);
            this.Controls.Add(this.frameGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrameForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Form_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameBodyPictureBox)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.frameGroupBox.ResumeLayout(false);
            this.frameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shapePictureBox)).EndInit();
            this.framePropertiesGroupBox.ResumeLayout(false);
            this.framePropertiesGroupBox.PerformLayout();
            this.pdGroupBox.ResumeLayout(false);
            this.pdGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label vboxLabel;
        private System.Windows.Forms.Label hboxLabel;
        private System.Windows.Forms.Label fedLabel;
        private System.Windows.Forms.Label dblLabel;
        private System.Windows.Forms.TextBox fedTextBox;
        private System.Windows.Forms.TextBox vboxTextBox;
        private System.Windows.Forms.TextBox hboxTextBox;
        private System.Windows.Forms.TextBox dblTextBox;
        private System.Windows.Forms.Label ipdLabel;
        private System.Windows.Forms.TextBox rightIPDTextBox;
        private System.Windows.Forms.Label segtLabel;
        private System.Windows.Forms.TextBox rightSEGHTTextBox;
        private System.Windows.Forms.TextBox leftSEGHTTextBox;
        private System.Windows.Forms.TextBox leftIPDTextBox;
        private System.Windows.Forms.Label pantoLabel;
        private System.Windows.Forms.TextBox pantoTextBox;
        private System.Windows.Forms.Label ztiltLabel;
        private System.Windows.Forms.TextBox ztiltTextBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox bvdTextBox;
        private System.Windows.Forms.Label bvdLabel;
        private System.Windows.Forms.PictureBox frameBodyPictureBox;
        private System.Windows.Forms.TextBox shapeTextBox;
        private Core.MenuButton frameButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectShapeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rectangularToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        private System.Windows.Forms.Label fedaxLabel;
        private System.Windows.Forms.TextBox fedaxTextBox;
        private System.Windows.Forms.GroupBox frameGroupBox;
        private System.Windows.Forms.GroupBox framePropertiesGroupBox;
        private System.Windows.Forms.GroupBox pdGroupBox;
        private System.Windows.Forms.Label leftLabel;
        private System.Windows.Forms.Label rightLabel;
        private System.Windows.Forms.PictureBox shapePictureBox;
        private System.Windows.Forms.TextBox rvdTextBox;
        private System.Windows.Forms.Label rvdLabel;
    }
}
