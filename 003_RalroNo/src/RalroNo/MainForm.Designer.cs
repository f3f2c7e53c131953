namespace RalroNo
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.frameButton = new System.Windows.Forms.ToolStripButton();
            this.rxButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.orderButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.thickMapRadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.pwrMapRadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.abMapRadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.lensThicknessRadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.areaModelRadioButton = new System.Windows.Forms.ToolStripRadioButton();
            this.viewReportButton = new System.Windows.Forms.ToolStripButton();
            this.threeDButton = new System.Windows.Forms.ToolStripButton();
            this.transpSlider = new CoreLib.Controls.ColorSlider();
            this.rvdTitleLabel = new System.Windows.Forms.Label();
            this.rvdLabel = new System.Windows.Forms.Label();
            this.backPanel = new System.Windows.Forms.Panel();
            this.rxPanel = new System.Windows.Forms.Panel();
            this.leftGBASEXLabel = new System.Windows.Forms.Label();
            this.rightGBASEXLabel = new System.Windows.Forms.Label();
            this.gbasexLabel = new System.Windows.Forms.Label();
            this.frameTypeLabel = new System.Windows.Forms.Label();
            this.frameTypeTitleLabel = new System.Windows.Forms.Label();
            this.div3PictureBox = new System.Windows.Forms.PictureBox();
            this.div6PictureBox = new System.Windows.Forms.PictureBox();
            this.div5PictureBox = new System.Windows.Forms.PictureBox();
            this.div4PictureBox = new System.Windows.Forms.PictureBox();
            this.cthickTitleLabel = new System.Windows.Forms.Label();
            this.cthnpTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHIKLabel = new System.Windows.Forms.Label();
            this.leftCTHICKLabel = new System.Windows.Forms.Label();
            this.weightTitleLabel = new System.Windows.Forms.Label();
            this.rightCTHNPLabel = new System.Windows.Forms.Label();
            this.leftCTHNPLabel = new System.Windows.Forms.Label();
            this.frntTitleLabel = new System.Windows.Forms.Label();
            this.rightWEIGHTLabel = new System.Windows.Forms.Label();
            this.leftWEIGHTLabel = new System.Windows.Forms.Label();
            this.rightFRNTLabel = new System.Windows.Forms.Label();
            this.ltdiaTitleLabel = new System.Windows.Forms.Label();
            this.leftFRNTLabel = new System.Windows.Forms.Label();
            this.rightLTDIALabel = new System.Windows.Forms.Label();
            this.ltframeTitleLabel = new System.Windows.Forms.Label();
            this.leftLTDIALabel = new System.Windows.Forms.Label();
            this.ltwidthTitleLabel = new System.Windows.Forms.Label();
            this.rightLTFRAMELabel = new System.Windows.Forms.Label();
            this.leftLTFRAMELabel = new System.Windows.Forms.Label();
            this.ltlvlTitleLabel = new System.Windows.Forms.Label();
            this.rightLTWIDTHLabel = new System.Windows.Forms.Label();
            this.leftLTWIDTHLabel = new System.Windows.Forms.Label();
            this.prvmaTitleLabel = new System.Windows.Forms.Label();
            this.rightLTLVLLabel = new System.Windows.Forms.Label();
            this.leftLTLVLLabel = new System.Windows.Forms.Label();
            this.addTitleLabel = new System.Windows.Forms.Label();
            this.rightPRVMALabel = new System.Windows.Forms.Label();
            this.leftPRVMALabel = new System.Windows.Forms.Label();
            this.cylTitleLabel = new System.Windows.Forms.Label();
            this.rightADDLabel = new System.Windows.Forms.Label();
            this.leftADDLabel = new System.Windows.Forms.Label();
            this.rightCYLLabel = new System.Windows.Forms.Label();
            this.sphTitleLabel = new System.Windows.Forms.Label();
            this.leftCYLLabel = new System.Windows.Forms.Label();
            this.lensBrandTitleLabel = new System.Windows.Forms.Label();
            this.rightSPHLabel = new System.Windows.Forms.Label();
            this.leftSPHLabel = new System.Windows.Forms.Label();
            this.lensMaterialTitleLabel = new System.Windows.Forms.Label();
            this.lensBrandLabel = new System.Windows.Forms.Label();
            this.lensTypeTitleLabel = new System.Windows.Forms.Label();
            this.lensMaterialLabel = new System.Windows.Forms.Label();
            this.title5Label = new System.Windows.Forms.Label();
            this.lensTypeLabel = new System.Windows.Forms.Label();
            this.el4Label = new System.Windows.Forms.Label();
            this.er4Label = new System.Windows.Forms.Label();
            this.el3Label = new System.Windows.Forms.Label();
            this.er3Label = new System.Windows.Forms.Label();
            this.title4Label = new System.Windows.Forms.Label();
            this.title3Label = new System.Windows.Forms.Label();
            this.title6Label = new System.Windows.Forms.Label();
            this.el5Label = new System.Windows.Forms.Label();
            this.er5Label = new System.Windows.Forms.Label();
            this.measurePanel = new System.Windows.Forms.Panel();
            this.div2PictureBox = new System.Windows.Forms.PictureBox();
            this.div1PictureBox = new System.Windows.Forms.PictureBox();
            this.bvdTitleLabel = new System.Windows.Forms.Label();
            this.pantoTitleLabel = new System.Windows.Forms.Label();
            this.bvdLabel = new System.Windows.Forms.Label();
            this.ztiltTitleLabel = new System.Windows.Forms.Label();
            this.pantoLabel = new System.Windows.Forms.Label();
            this.hboxTitleLabel = new System.Windows.Forms.Label();
            this.ztiltLabel = new System.Windows.Forms.Label();
            this.rightHBOXLabel = new System.Windows.Forms.Label();
            this.vboxTitleLabel = new System.Windows.Forms.Label();
            this.leftHBOXLabel = new System.Windows.Forms.Label();
            this.fedTitleLabel = new System.Windows.Forms.Label();
            this.rightVBOXLabel = new System.Windows.Forms.Label();
            this.leftVBOXLabel = new System.Windows.Forms.Label();
            this.dblLabel = new System.Windows.Forms.Label();
            this.rightFEDLabel = new System.Windows.Forms.Label();
            this.leftFEDLabel = new System.Windows.Forms.Label();
            this.dblTitleLabel = new System.Windows.Forms.Label();
            this.ipdtLabel = new System.Windows.Forms.Label();
            this.ipdtTitleLabel = new System.Windows.Forms.Label();
            this.rightIPDLabel = new System.Windows.Forms.Label();
            this.ipdTitleLabel = new System.Windows.Forms.Label();
            this.seghtTitleLabel = new System.Windows.Forms.Label();
            this.leftIPDLabel = new System.Windows.Forms.Label();
            this.clearanceTitleLabel = new System.Windows.Forms.Label();
            this.rightSEGHTLabel = new System.Windows.Forms.Label();
            this.leftSEGHTLabel = new System.Windows.Forms.Label();
            this.mfhTitleLabel = new System.Windows.Forms.Label();
            this.rightClearanceLabel = new System.Windows.Forms.Label();
            this.leftClearanceLabel = new System.Windows.Forms.Label();
            this.mfhLabel = new System.Windows.Forms.Label();
            this.qualityPictureBox = new System.Windows.Forms.PictureBox();
            this.el2Label = new System.Windows.Forms.Label();
            this.er2Label = new System.Windows.Forms.Label();
            this.el1Label = new System.Windows.Forms.Label();
            this.er1Label = new System.Windows.Forms.Label();
            this.title2Label = new System.Windows.Forms.Label();
            this.title1Label = new System.Windows.Forms.Label();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip.SuspendLayout();
            this.backPanel.SuspendLayout();
            this.rxPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).BeginInit();
            this.measurePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeButton,
            this.frameButton,
            this.rxButton,
            this.saveButton,
            this.orderButton,
            this.toolStripSeparator1,
            this.thickMapRadioButton,
            this.pwrMapRadioButton,
            this.abMapRadioButton,
            this.lensThicknessRadioButton,
            this.areaModelRadioButton,
            this.toolStripSeparator2,
            this.viewReportButton,
            this.threeDButton});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.ShowItemToolTips = false;
            // 
            // frameButton
            // 
            resources.ApplyResources(this.frameButton, "frameButton");
            this.frameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.frameButton.Image = global::RalroNo.Properties.Resources.Frame;
            this.frameButton.Name = "frameButton";
            this.frameButton.Click += new System.EventHandler(this.FrameButton_Click);
            // 
            // rxButton
            // 
            resources.ApplyResources(this.rxButton, "rxButton");
            this.rxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rxButton.Image = global::RalroNo.Properties.Resources.Refraction;
            this.rxButton.Name = "rxButton";
            this.rxButton.Click += new System.EventHandler(this.RxButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveButton.Enabled = false;
            this.saveButton.Image = global::RalroNo.Properties.Resources.Save;
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // orderButton
            // 
            resources.ApplyResources(this.orderButton, "orderButton");
            this.orderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.orderButton.Enabled = false;
            this.orderButton.Image = global::RalroNo.Properties.Resources.Order;
            this.orderButton.Name = "orderButton";
            this.orderButton.Click += new System.EventHandler(this.OrderButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // thickMapRadioButton
            // 
            resources.ApplyResources(this.thickMapRadioButton, "thickMapRadioButton");
            this.thickMapRadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.thickMapRadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.thickMapRadioButton.CheckOnClick = true;
            this.thickMapRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.thickMapRadioButton.Enabled = false;
            this.thickMapRadioButton.Image = global::RalroNo.Properties.Resources.Thickness;
            this.thickMapRadioButton.Name = "thickMapRadioButton";
            this.thickMapRadioButton.RadioButtonGroupId = ((byte)(0));
            this.thickMapRadioButton.Click += new System.EventHandler(this.ThickMapRadioButton_Click);
            // 
            // pwrMapRadioButton
            // 
            resources.ApplyResources(this.pwrMapRadioButton, "pwrMapRadioButton");
            this.pwrMapRadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pwrMapRadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.pwrMapRadioButton.CheckOnClick = true;
            this.pwrMapRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pwrMapRadioButton.Enabled = false;
            this.pwrMapRadioButton.Image = global::RalroNo.Properties.Resources.Power;
            this.pwrMapRadioButton.Name = "pwrMapRadioButton";
            this.pwrMapRadioButton.RadioButtonGroupId = ((byte)(0));
            this.pwrMapRadioButton.Click += new System.EventHandler(this.PwrMapRadioButton_Click);
            // 
            // abMapRadioButton
            // 
            resources.ApplyResources(this.abMapRadioButton, "abMapRadioButton");
            this.abMapRadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.abMapRadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.abMapRadioButton.CheckOnClick = true;
            this.abMapRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.abMapRadioButton.Enabled = false;
            this.abMapRadioButton.Image = global::RalroNo.Properties.Resources.Aberrations;
            this.abMapRadioButton.Name = "abMapRadioButton";
            this.abMapRadioButton.RadioButtonGroupId = ((byte)(0));
            this.abMapRadioButton.Click += new System.EventHandler(this.AbMapRadioButton_Click);
            // 
            // lensThicknessRadioButton
            // 
            resources.ApplyResources(this.lensThicknessRadioButton, "lensThicknessRadioButton");
            this.lensThicknessRadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.lensThicknessRadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.lensThicknessRadioButton.CheckOnClick = true;
            this.lensThicknessRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lensThicknessRadioButton.Enabled = false;
            this.lensThicknessRadioButton.Image = global::RalroNo.Properties.Resources.LT;
            this.lensThicknessRadioButton.Name = "lensThicknessRadioButton";
            this.lensThicknessRadioButton.RadioButtonGroupId = ((byte)(0));
            this.lensThicknessRadioButton.Click += new System.EventHandler(this.LensThicknessButton_Click);
            // 
            // areaModelRadioButton
            // 
            resources.ApplyResources(this.areaModelRadioButton, "areaModelRadioButton");
            this.areaModelRadioButton.CheckedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.areaModelRadioButton.CheckedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
            this.areaModelRadioButton.CheckOnClick = true;
            this.areaModelRadioButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.areaModelRadioButton.Enabled = false;
            this.areaModelRadioButton.Image = global::RalroNo.Properties.Resources.AM;
            this.areaModelRadioButton.Name = "areaModelRadioButton";
            this.areaModelRadioButton.RadioButtonGroupId = ((byte)(0));
            this.areaModelRadioButton.Click += new System.EventHandler(this.AreaModelRadioButton_Click);
            // 
            // viewReportButton
            // 
            resources.ApplyResources(this.viewReportButton, "viewReportButton");
            this.viewReportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewReportButton.Enabled = false;
            this.viewReportButton.Image = global::RalroNo.Properties.Resources.Report;
            this.viewReportButton.Name = "viewReportButton";
            this.viewReportButton.Click += new System.EventHandler(this.ViewReportButton_Click);
            // 
            // threeDButton
            // 
            resources.ApplyResources(this.threeDButton, "threeDButton");
            this.threeDButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.threeDButton.Enabled = false;
            this.threeDButton.Image = global::RalroNo.Properties.Resources._3D;
            this.threeDButton.Name = "threeDButton";
            this.threeDButton.Click += new System.EventHandler(this.ThreeDButton_Click);
            // 
            // transpSlider
            // 
            resources.ApplyResources(this.transpSlider, "transpSlider");
            this.transpSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.transpSlider.Enabled = false;
            this.transpSlider.Minimum = 0;
            this.transpSlider.Maximum = 100;
            this.transpSlider.Value = 50;
            this.transpSlider.Name = "transpSlider";
            this.transpSlider.ValueChanged += new System.EventHandler(this.TransSlider_ValueChanged);
            // 
            // rvdTitleLabel
            // 
            this.rvdTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rvdTitleLabel, "rvdTitleLabel");
            this.rvdTitleLabel.ForeColor = System.Drawing.Color.White;
            this.rvdTitleLabel.Name = "rvdTitleLabel";
            // 
            // rvdLabel
            // 
            this.rvdLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rvdLabel, "rvdLabel");
            this.rvdLabel.ForeColor = System.Drawing.Color.White;
            this.rvdLabel.Name = "rvdLabel";
            // 
            // backPanel
            // 
            this.backPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.backPanel.Controls.Add(this.rxPanel);
            this.backPanel.Controls.Add(this.measurePanel);
            this.backPanel.Controls.Add(this.nextButton);
            this.backPanel.Controls.Add(this.prevButton);
            resources.ApplyResources(this.backPanel, "backPanel");
            this.backPanel.Name = "backPanel";
            // 
            // rxPanel
            // 
            resources.ApplyResources(this.rxPanel, "rxPanel");
            this.rxPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.rxPanel.Controls.Add(this.transpSlider);
            this.rxPanel.Controls.Add(this.leftGBASEXLabel);
            this.rxPanel.Controls.Add(this.rightGBASEXLabel);
            this.rxPanel.Controls.Add(this.gbasexLabel);
            this.rxPanel.Controls.Add(this.frameTypeLabel);
            this.rxPanel.Controls.Add(this.frameTypeTitleLabel);
            this.rxPanel.Controls.Add(this.div3PictureBox);
            this.rxPanel.Controls.Add(this.div6PictureBox);
            this.rxPanel.Controls.Add(this.div5PictureBox);
            this.rxPanel.Controls.Add(this.div4PictureBox);
            this.rxPanel.Controls.Add(this.cthickTitleLabel);
            this.rxPanel.Controls.Add(this.cthnpTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHIKLabel);
            this.rxPanel.Controls.Add(this.leftCTHICKLabel);
            this.rxPanel.Controls.Add(this.weightTitleLabel);
            this.rxPanel.Controls.Add(this.rightCTHNPLabel);
            this.rxPanel.Controls.Add(this.leftCTHNPLabel);
            this.rxPanel.Controls.Add(this.frntTitleLabel);
            this.rxPanel.Controls.Add(this.rightWEIGHTLabel);
            this.rxPanel.Controls.Add(this.leftWEIGHTLabel);
            this.rxPanel.Controls.Add(this.rightFRNTLabel);
            this.rxPanel.Controls.Add(this.ltdiaTitleLabel);
            this.rxPanel.Controls.Add(this.leftFRNTLabel);
            this.rxPanel.Controls.Add(this.rightLTDIALabel);
            this.rxPanel.Controls.Add(this.ltframeTitleLabel);
            this.rxPanel.Controls.Add(this.leftLTDIALabel);
            this.rxPanel.Controls.Add(this.ltwidthTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTFRAMELabel);
            this.rxPanel.Controls.Add(this.leftLTFRAMELabel);
            this.rxPanel.Controls.Add(this.ltlvlTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.leftLTWIDTHLabel);
            this.rxPanel.Controls.Add(this.prvmaTitleLabel);
            this.rxPanel.Controls.Add(this.rightLTLVLLabel);
            this.rxPanel.Controls.Add(this.leftLTLVLLabel);
            this.rxPanel.Controls.Add(this.addTitleLabel);
            this.rxPanel.Controls.Add(this.rightPRVMALabel);
            this.rxPanel.Controls.Add(this.leftPRVMALabel);
            this.rxPanel.Controls.Add(this.cylTitleLabel);
            this.rxPanel.Controls.Add(this.rightADDLabel);
            this.rxPanel.Controls.Add(this.leftADDLabel);
            this.rxPanel.Controls.Add(this.rightCYLLabel);
            this.rxPanel.Controls.Add(this.sphTitleLabel);
            this.rxPanel.Controls.Add(this.leftCYLLabel);
            this.rxPanel.Controls.Add(this.lensBrandTitleLabel);
            this.rxPanel.Controls.Add(this.rightSPHLabel);
            this.rxPanel.Controls.Add(this.leftSPHLabel);
            this.rxPanel.Controls.Add(this.lensMaterialTitleLabel);
            this.rxPanel.Controls.Add(this.lensBrandLabel);
            this.rxPanel.Controls.Add(this.lensTypeTitleLabel);
            this.rxPanel.Controls.Add(this.lensMaterialLabel);
            this.rxPanel.Controls.Add(this.title5Label);
            this.rxPanel.Controls.Add(this.lensTypeLabel);
            this.rxPanel.Controls.Add(this.el4Label);
            this.rxPanel.Controls.Add(this.er4Label);
            this.rxPanel.Controls.Add(this.el3Label);
            this.rxPanel.Controls.Add(this.er3Label);
            this.rxPanel.Controls.Add(this.title4Label);
            this.rxPanel.Controls.Add(this.title3Label);
            this.rxPanel.Controls.Add(this.title6Label);
            this.rxPanel.Controls.Add(this.el5Label);
            this.rxPanel.Controls.Add(this.er5Label);
            this.rxPanel.Name = "rxPanel";
            // 
            // leftGBASEXLabel
            // 
            this.leftGBASEXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftGBASEXLabel, "leftGBASEXLabel");
            this.leftGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.leftGBASEXLabel.Name = "leftGBASEXLabel";
            // 
            // rightGBASEXLabel
            // 
            this.rightGBASEXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightGBASEXLabel, "rightGBASEXLabel");
            this.rightGBASEXLabel.ForeColor = System.Drawing.Color.White;
            this.rightGBASEXLabel.Name = "rightGBASEXLabel";
            // 
            // gbasexLabel
            // 
            this.gbasexLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.gbasexLabel, "gbasexLabel");
            this.gbasexLabel.ForeColor = System.Drawing.Color.White;
            this.gbasexLabel.Name = "gbasexLabel";
            // 
            // frameTypeLabel
            // 
            this.frameTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frameTypeLabel, "frameTypeLabel");
            this.frameTypeLabel.ForeColor = System.Drawing.Color.White;
            this.frameTypeLabel.Name = "frameTypeLabel";
            // 
            // frameTypeTitleLabel
            // 
            this.frameTypeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frameTypeTitleLabel, "frameTypeTitleLabel");
            this.frameTypeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.frameTypeTitleLabel.Name = "frameTypeTitleLabel";
            // 
            // div3PictureBox
            // 
            this.div3PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div3PictureBox, "div3PictureBox");
            this.div3PictureBox.Name = "div3PictureBox";
            this.div3PictureBox.TabStop = false;
            // 
            // div6PictureBox
            // 
            this.div6PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div6PictureBox, "div6PictureBox");
            this.div6PictureBox.Name = "div6PictureBox";
            this.div6PictureBox.TabStop = false;
            // 
            // div5PictureBox
            // 
            this.div5PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div5PictureBox, "div5PictureBox");
            this.div5PictureBox.Name = "div5PictureBox";
            this.div5PictureBox.TabStop = false;
            // 
            // div4PictureBox
            // 
            this.div4PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div4PictureBox, "div4PictureBox");
            this.div4PictureBox.Name = "div4PictureBox";
            this.div4PictureBox.TabStop = false;
            // 
            // cthickTitleLabel
            // 
            this.cthickTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cthickTitleLabel, "cthickTitleLabel");
            this.cthickTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cthickTitleLabel.Name = "cthickTitleLabel";
            // 
            // cthnpTitleLabel
            // 
            this.cthnpTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cthnpTitleLabel, "cthnpTitleLabel");
            this.cthnpTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cthnpTitleLabel.Name = "cthnpTitleLabel";
            // 
            // rightCTHIKLabel
            // 
            this.rightCTHIKLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCTHIKLabel, "rightCTHIKLabel");
            this.rightCTHIKLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHIKLabel.Name = "rightCTHIKLabel";
            // 
            // leftCTHICKLabel
            // 
            this.leftCTHICKLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCTHICKLabel, "leftCTHICKLabel");
            this.leftCTHICKLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHICKLabel.Name = "leftCTHICKLabel";
            // 
            // weightTitleLabel
            // 
            this.weightTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.weightTitleLabel, "weightTitleLabel");
            this.weightTitleLabel.ForeColor = System.Drawing.Color.White;
            this.weightTitleLabel.Name = "weightTitleLabel";
            // 
            // rightCTHNPLabel
            // 
            this.rightCTHNPLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCTHNPLabel, "rightCTHNPLabel");
            this.rightCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.rightCTHNPLabel.Name = "rightCTHNPLabel";
            // 
            // leftCTHNPLabel
            // 
            this.leftCTHNPLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCTHNPLabel, "leftCTHNPLabel");
            this.leftCTHNPLabel.ForeColor = System.Drawing.Color.White;
            this.leftCTHNPLabel.Name = "leftCTHNPLabel";
            // 
            // frntTitleLabel
            // 
            this.frntTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.frntTitleLabel, "frntTitleLabel");
            this.frntTitleLabel.ForeColor = System.Drawing.Color.White;
            this.frntTitleLabel.Name = "frntTitleLabel";
            // 
            // rightWEIGHTLabel
            // 
            this.rightWEIGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightWEIGHTLabel, "rightWEIGHTLabel");
            this.rightWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightWEIGHTLabel.Name = "rightWEIGHTLabel";
            // 
            // leftWEIGHTLabel
            // 
            this.leftWEIGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftWEIGHTLabel, "leftWEIGHTLabel");
            this.leftWEIGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftWEIGHTLabel.Name = "leftWEIGHTLabel";
            // 
            // rightFRNTLabel
            // 
            this.rightFRNTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightFRNTLabel, "rightFRNTLabel");
            this.rightFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.rightFRNTLabel.Name = "rightFRNTLabel";
            // 
            // ltdiaTitleLabel
            // 
            this.ltdiaTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltdiaTitleLabel, "ltdiaTitleLabel");
            this.ltdiaTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltdiaTitleLabel.Name = "ltdiaTitleLabel";
            // 
            // leftFRNTLabel
            // 
            this.leftFRNTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftFRNTLabel, "leftFRNTLabel");
            this.leftFRNTLabel.ForeColor = System.Drawing.Color.White;
            this.leftFRNTLabel.Name = "leftFRNTLabel";
            // 
            // rightLTDIALabel
            // 
            this.rightLTDIALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTDIALabel, "rightLTDIALabel");
            this.rightLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.rightLTDIALabel.Name = "rightLTDIALabel";
            // 
            // ltframeTitleLabel
            // 
            this.ltframeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltframeTitleLabel, "ltframeTitleLabel");
            this.ltframeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltframeTitleLabel.Name = "ltframeTitleLabel";
            // 
            // leftLTDIALabel
            // 
            this.leftLTDIALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTDIALabel, "leftLTDIALabel");
            this.leftLTDIALabel.ForeColor = System.Drawing.Color.White;
            this.leftLTDIALabel.Name = "leftLTDIALabel";
            // 
            // ltwidthTitleLabel
            // 
            this.ltwidthTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltwidthTitleLabel, "ltwidthTitleLabel");
            this.ltwidthTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltwidthTitleLabel.Name = "ltwidthTitleLabel";
            // 
            // rightLTFRAMELabel
            // 
            this.rightLTFRAMELabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTFRAMELabel, "rightLTFRAMELabel");
            this.rightLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.rightLTFRAMELabel.Name = "rightLTFRAMELabel";
            // 
            // leftLTFRAMELabel
            // 
            this.leftLTFRAMELabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTFRAMELabel, "leftLTFRAMELabel");
            this.leftLTFRAMELabel.ForeColor = System.Drawing.Color.White;
            this.leftLTFRAMELabel.Name = "leftLTFRAMELabel";
            // 
            // ltlvlTitleLabel
            // 
            this.ltlvlTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ltlvlTitleLabel, "ltlvlTitleLabel");
            this.ltlvlTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ltlvlTitleLabel.Name = "ltlvlTitleLabel";
            // 
            // rightLTWIDTHLabel
            // 
            this.rightLTWIDTHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTWIDTHLabel, "rightLTWIDTHLabel");
            this.rightLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTWIDTHLabel.Name = "rightLTWIDTHLabel";
            // 
            // leftLTWIDTHLabel
            // 
            this.leftLTWIDTHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTWIDTHLabel, "leftLTWIDTHLabel");
            this.leftLTWIDTHLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTWIDTHLabel.Name = "leftLTWIDTHLabel";
            // 
            // prvmaTitleLabel
            // 
            this.prvmaTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.prvmaTitleLabel, "prvmaTitleLabel");
            this.prvmaTitleLabel.ForeColor = System.Drawing.Color.White;
            this.prvmaTitleLabel.Name = "prvmaTitleLabel";
            // 
            // rightLTLVLLabel
            // 
            this.rightLTLVLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightLTLVLLabel, "rightLTLVLLabel");
            this.rightLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.rightLTLVLLabel.Name = "rightLTLVLLabel";
            // 
            // leftLTLVLLabel
            // 
            this.leftLTLVLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftLTLVLLabel, "leftLTLVLLabel");
            this.leftLTLVLLabel.ForeColor = System.Drawing.Color.White;
            this.leftLTLVLLabel.Name = "leftLTLVLLabel";
            // 
            // addTitleLabel
            // 
            this.addTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.addTitleLabel, "addTitleLabel");
            this.addTitleLabel.ForeColor = System.Drawing.Color.White;
            this.addTitleLabel.Name = "addTitleLabel";
            // 
            // rightPRVMALabel
            // 
            this.rightPRVMALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightPRVMALabel, "rightPRVMALabel");
            this.rightPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.rightPRVMALabel.Name = "rightPRVMALabel";
            // 
            // leftPRVMALabel
            // 
            this.leftPRVMALabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftPRVMALabel, "leftPRVMALabel");
            this.leftPRVMALabel.ForeColor = System.Drawing.Color.White;
            this.leftPRVMALabel.Name = "leftPRVMALabel";
            // 
            // cylTitleLabel
            // 
            this.cylTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.cylTitleLabel, "cylTitleLabel");
            this.cylTitleLabel.ForeColor = System.Drawing.Color.White;
            this.cylTitleLabel.Name = "cylTitleLabel";
            // 
            // rightADDLabel
            // 
            this.rightADDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightADDLabel, "rightADDLabel");
            this.rightADDLabel.ForeColor = System.Drawing.Color.White;
            this.rightADDLabel.Name = "rightADDLabel";
            // 
            // leftADDLabel
            // 
            this.leftADDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftADDLabel, "leftADDLabel");
            this.leftADDLabel.ForeColor = System.Drawing.Color.White;
            this.leftADDLabel.Name = "leftADDLabel";
            // 
            // rightCYLLabel
            // 
            this.rightCYLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightCYLLabel, "rightCYLLabel");
            this.rightCYLLabel.ForeColor = System.Drawing.Color.White;
            this.rightCYLLabel.Name = "rightCYLLabel";
            // 
            // sphTitleLabel
            // 
            this.sphTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.sphTitleLabel, "sphTitleLabel");
            this.sphTitleLabel.ForeColor = System.Drawing.Color.White;
            this.sphTitleLabel.Name = "sphTitleLabel";
            // 
            // leftCYLLabel
            // 
            this.leftCYLLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftCYLLabel, "leftCYLLabel");
            this.leftCYLLabel.ForeColor = System.Drawing.Color.White;
            this.leftCYLLabel.Name = "leftCYLLabel";
            // 
            // lensBrandTitleLabel
            // 
            this.lensBrandTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensBrandTitleLabel, "lensBrandTitleLabel");
            this.lensBrandTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensBrandTitleLabel.Name = "lensBrandTitleLabel";
            // 
            // rightSPHLabel
            // 
            this.rightSPHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightSPHLabel, "rightSPHLabel");
            this.rightSPHLabel.ForeColor = System.Drawing.Color.White;
            this.rightSPHLabel.Name = "rightSPHLabel";
            // 
            // leftSPHLabel
            // 
            this.leftSPHLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftSPHLabel, "leftSPHLabel");
            this.leftSPHLabel.ForeColor = System.Drawing.Color.White;
            this.leftSPHLabel.Name = "leftSPHLabel";
            // 
            // lensMaterialTitleLabel
            // 
            this.lensMaterialTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensMaterialTitleLabel, "lensMaterialTitleLabel");
            this.lensMaterialTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensMaterialTitleLabel.Name = "lensMaterialTitleLabel";
            // 
            // lensBrandLabel
            // 
            this.lensBrandLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensBrandLabel, "lensBrandLabel");
            this.lensBrandLabel.ForeColor = System.Drawing.Color.White;
            this.lensBrandLabel.Name = "lensBrandLabel";
            // 
            // lensTypeTitleLabel
            // 
            this.lensTypeTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensTypeTitleLabel, "lensTypeTitleLabel");
            this.lensTypeTitleLabel.ForeColor = System.Drawing.Color.White;
            this.lensTypeTitleLabel.Name = "lensTypeTitleLabel";
            // 
            // lensMaterialLabel
            // 
            this.lensMaterialLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensMaterialLabel, "lensMaterialLabel");
            this.lensMaterialLabel.ForeColor = System.Drawing.Color.White;
            this.lensMaterialLabel.Name = "lensMaterialLabel";
            // 
            // title5Label
            // 
            this.title5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title5Label, "title5Label");
            this.title5Label.ForeColor = System.Drawing.Color.White;
            this.title5Label.Name = "title5Label";
            // 
            // lensTypeLabel
            // 
            this.lensTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.lensTypeLabel, "lensTypeLabel");
            this.lensTypeLabel.ForeColor = System.Drawing.Color.White;
            this.lensTypeLabel.Name = "lensTypeLabel";
            // 
            // el4Label
            // 
            this.el4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el4Label, "el4Label");
            this.el4Label.ForeColor = System.Drawing.Color.White;
            this.el4Label.Name = "el4Label";
            // 
            // er4Label
            // 
            this.er4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er4Label, "er4Label");
            this.er4Label.ForeColor = System.Drawing.Color.White;
            this.er4Label.Name = "er4Label";
            // 
            // el3Label
            // 
            this.el3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el3Label, "el3Label");
            this.el3Label.ForeColor = System.Drawing.Color.White;
            this.el3Label.Name = "el3Label";
            // 
            // er3Label
            // 
            this.er3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er3Label, "er3Label");
            this.er3Label.ForeColor = System.Drawing.Color.White;
            this.er3Label.Name = "er3Label";
            // 
            // title4Label
            // 
            this.title4Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title4Label, "title4Label");
            this.title4Label.ForeColor = System.Drawing.Color.White;
            this.title4Label.Name = "title4Label";
            // 
            // title3Label
            // 
            this.title3Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title3Label, "title3Label");
            this.title3Label.ForeColor = System.Drawing.Color.White;
            this.title3Label.Name = "title3Label";
            // 
            // title6Label
            // 
            this.title6Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title6Label, "title6Label");
            this.title6Label.ForeColor = System.Drawing.Color.White;
            this.title6Label.Name = "title6Label";
            // 
            // el5Label
            // 
            this.el5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el5Label, "el5Label");
            this.el5Label.ForeColor = System.Drawing.Color.White;
            this.el5Label.Name = "el5Label";
            // 
            // er5Label
            // 
            this.er5Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er5Label, "er5Label");
            this.er5Label.ForeColor = System.Drawing.Color.White;
            this.er5Label.Name = "er5Label";
            // 
            // measurePanel
            // 
            resources.ApplyResources(this.measurePanel, "measurePanel");
            this.measurePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.measurePanel.Controls.Add(this.rvdTitleLabel);
            this.measurePanel.Controls.Add(this.rvdLabel);
            this.measurePanel.Controls.Add(this.div2PictureBox);
            this.measurePanel.Controls.Add(this.div1PictureBox);
            this.measurePanel.Controls.Add(this.bvdTitleLabel);
            this.measurePanel.Controls.Add(this.pantoTitleLabel);
            this.measurePanel.Controls.Add(this.bvdLabel);
            this.measurePanel.Controls.Add(this.ztiltTitleLabel);
            this.measurePanel.Controls.Add(this.pantoLabel);
            this.measurePanel.Controls.Add(this.hboxTitleLabel);
            this.measurePanel.Controls.Add(this.ztiltLabel);
            this.measurePanel.Controls.Add(this.rightHBOXLabel);
            this.measurePanel.Controls.Add(this.vboxTitleLabel);
            this.measurePanel.Controls.Add(this.leftHBOXLabel);
            this.measurePanel.Controls.Add(this.fedTitleLabel);
            this.measurePanel.Controls.Add(this.rightVBOXLabel);
            this.measurePanel.Controls.Add(this.leftVBOXLabel);
            this.measurePanel.Controls.Add(this.dblLabel);
            this.measurePanel.Controls.Add(this.rightFEDLabel);
            this.measurePanel.Controls.Add(this.leftFEDLabel);
            this.measurePanel.Controls.Add(this.dblTitleLabel);
            this.measurePanel.Controls.Add(this.ipdtLabel);
            this.measurePanel.Controls.Add(this.ipdtTitleLabel);
            this.measurePanel.Controls.Add(this.rightIPDLabel);
            this.measurePanel.Controls.Add(this.ipdTitleLabel);
            this.measurePanel.Controls.Add(this.seghtTitleLabel);
            this.measurePanel.Controls.Add(this.leftIPDLabel);
            this.measurePanel.Controls.Add(this.clearanceTitleLabel);
            this.measurePanel.Controls.Add(this.rightSEGHTLabel);
            this.measurePanel.Controls.Add(this.leftSEGHTLabel);
            this.measurePanel.Controls.Add(this.mfhTitleLabel);
            this.measurePanel.Controls.Add(this.rightClearanceLabel);
            this.measurePanel.Controls.Add(this.leftClearanceLabel);
            this.measurePanel.Controls.Add(this.mfhLabel);
            this.measurePanel.Controls.Add(this.qualityPictureBox);
            this.measurePanel.Controls.Add(this.el2Label);
            this.measurePanel.Controls.Add(this.er2Label);
            this.measurePanel.Controls.Add(this.el1Label);
            this.measurePanel.Controls.Add(this.er1Label);
            this.measurePanel.Controls.Add(this.title2Label);
            this.measurePanel.Controls.Add(this.title1Label);
            this.measurePanel.Name = "measurePanel";
            // 
            // div2PictureBox
            // 
            this.div2PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div2PictureBox, "div2PictureBox");
            this.div2PictureBox.Name = "div2PictureBox";
            this.div2PictureBox.TabStop = false;
            // 
            // div1PictureBox
            // 
            this.div1PictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.div1PictureBox, "div1PictureBox");
            this.div1PictureBox.Name = "div1PictureBox";
            this.div1PictureBox.TabStop = false;
            // 
            // bvdTitleLabel
            // 
            this.bvdTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.bvdTitleLabel, "bvdTitleLabel");
            this.bvdTitleLabel.ForeColor = System.Drawing.Color.White;
            this.bvdTitleLabel.Name = "bvdTitleLabel";
            // 
            // pantoTitleLabel
            // 
            this.pantoTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.pantoTitleLabel, "pantoTitleLabel");
            this.pantoTitleLabel.ForeColor = System.Drawing.Color.White;
            this.pantoTitleLabel.Name = "pantoTitleLabel";
            // 
            // bvdLabel
            // 
            this.bvdLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.bvdLabel, "bvdLabel");
            this.bvdLabel.ForeColor = System.Drawing.Color.White;
            this.bvdLabel.Name = "bvdLabel";
            // 
            // ztiltTitleLabel
            // 
            this.ztiltTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ztiltTitleLabel, "ztiltTitleLabel");
            this.ztiltTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ztiltTitleLabel.Name = "ztiltTitleLabel";
            // 
            // pantoLabel
            // 
            this.pantoLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.pantoLabel, "pantoLabel");
            this.pantoLabel.ForeColor = System.Drawing.Color.White;
            this.pantoLabel.Name = "pantoLabel";
            // 
            // hboxTitleLabel
            // 
            this.hboxTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.hboxTitleLabel, "hboxTitleLabel");
            this.hboxTitleLabel.ForeColor = System.Drawing.Color.White;
            this.hboxTitleLabel.Name = "hboxTitleLabel";
            // 
            // ztiltLabel
            // 
            this.ztiltLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ztiltLabel, "ztiltLabel");
            this.ztiltLabel.ForeColor = System.Drawing.Color.White;
            this.ztiltLabel.Name = "ztiltLabel";
            // 
            // rightHBOXLabel
            // 
            this.rightHBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightHBOXLabel, "rightHBOXLabel");
            this.rightHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightHBOXLabel.Name = "rightHBOXLabel";
            // 
            // vboxTitleLabel
            // 
            this.vboxTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.vboxTitleLabel, "vboxTitleLabel");
            this.vboxTitleLabel.ForeColor = System.Drawing.Color.White;
            this.vboxTitleLabel.Name = "vboxTitleLabel";
            // 
            // leftHBOXLabel
            // 
            this.leftHBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftHBOXLabel, "leftHBOXLabel");
            this.leftHBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftHBOXLabel.Name = "leftHBOXLabel";
            // 
            // fedTitleLabel
            // 
            this.fedTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.fedTitleLabel, "fedTitleLabel");
            this.fedTitleLabel.ForeColor = System.Drawing.Color.White;
            this.fedTitleLabel.Name = "fedTitleLabel";
            // 
            // rightVBOXLabel
            // 
            this.rightVBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightVBOXLabel, "rightVBOXLabel");
            this.rightVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.rightVBOXLabel.Name = "rightVBOXLabel";
            // 
            // leftVBOXLabel
            // 
            this.leftVBOXLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftVBOXLabel, "leftVBOXLabel");
            this.leftVBOXLabel.ForeColor = System.Drawing.Color.White;
            this.leftVBOXLabel.Name = "leftVBOXLabel";
            // 
            // dblLabel
            // 
            this.dblLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.dblLabel, "dblLabel");
            this.dblLabel.ForeColor = System.Drawing.Color.White;
            this.dblLabel.Name = "dblLabel";
            // 
            // rightFEDLabel
            // 
            this.rightFEDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightFEDLabel, "rightFEDLabel");
            this.rightFEDLabel.ForeColor = System.Drawing.Color.White;
            this.rightFEDLabel.Name = "rightFEDLabel";
            // 
            // leftFEDLabel
            // 
            this.leftFEDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftFEDLabel, "leftFEDLabel");
            this.leftFEDLabel.ForeColor = System.Drawing.Color.White;
            this.leftFEDLabel.Name = "leftFEDLabel";
            // 
            // dblTitleLabel
            // 
            this.dblTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.dblTitleLabel, "dblTitleLabel");
            this.dblTitleLabel.ForeColor = System.Drawing.Color.White;
            this.dblTitleLabel.Name = "dblTitleLabel";
            // 
            // ipdtLabel
            // 
            this.ipdtLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdtLabel, "ipdtLabel");
            this.ipdtLabel.ForeColor = System.Drawing.Color.White;
            this.ipdtLabel.Name = "ipdtLabel";
            // 
            // ipdtTitleLabel
            // 
            this.ipdtTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdtTitleLabel, "ipdtTitleLabel");
            this.ipdtTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ipdtTitleLabel.Name = "ipdtTitleLabel";
            // 
            // rightIPDLabel
            // 
            this.rightIPDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightIPDLabel, "rightIPDLabel");
            this.rightIPDLabel.ForeColor = System.Drawing.Color.White;
            this.rightIPDLabel.Name = "rightIPDLabel";
            // 
            // ipdTitleLabel
            // 
            this.ipdTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.ipdTitleLabel, "ipdTitleLabel");
            this.ipdTitleLabel.ForeColor = System.Drawing.Color.White;
            this.ipdTitleLabel.Name = "ipdTitleLabel";
            // 
            // seghtTitleLabel
            // 
            this.seghtTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.seghtTitleLabel, "seghtTitleLabel");
            this.seghtTitleLabel.ForeColor = System.Drawing.Color.White;
            this.seghtTitleLabel.Name = "seghtTitleLabel";
            // 
            // leftIPDLabel
            // 
            this.leftIPDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftIPDLabel, "leftIPDLabel");
            this.leftIPDLabel.ForeColor = System.Drawing.Color.White;
            this.leftIPDLabel.Name = "leftIPDLabel";
            // 
            // clearanceTitleLabel
            // 
            this.clearanceTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.clearanceTitleLabel, "clearanceTitleLabel");
            this.clearanceTitleLabel.ForeColor = System.Drawing.Color.White;
            this.clearanceTitleLabel.Name = "clearanceTitleLabel";
            // 
            // rightSEGHTLabel
            // 
            this.rightSEGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightSEGHTLabel, "rightSEGHTLabel");
            this.rightSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.rightSEGHTLabel.Name = "rightSEGHTLabel";
            // 
            // leftSEGHTLabel
            // 
            this.leftSEGHTLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftSEGHTLabel, "leftSEGHTLabel");
            this.leftSEGHTLabel.ForeColor = System.Drawing.Color.White;
            this.leftSEGHTLabel.Name = "leftSEGHTLabel";
            // 
            // mfhTitleLabel
            // 
            this.mfhTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mfhTitleLabel, "mfhTitleLabel");
            this.mfhTitleLabel.ForeColor = System.Drawing.Color.White;
            this.mfhTitleLabel.Name = "mfhTitleLabel";
            // 
            // rightClearanceLabel
            // 
            this.rightClearanceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.rightClearanceLabel, "rightClearanceLabel");
            this.rightClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.rightClearanceLabel.Name = "rightClearanceLabel";
            // 
            // leftClearanceLabel
            // 
            this.leftClearanceLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.leftClearanceLabel, "leftClearanceLabel");
            this.leftClearanceLabel.ForeColor = System.Drawing.Color.White;
            this.leftClearanceLabel.Name = "leftClearanceLabel";
            // 
            // mfhLabel
            // 
            this.mfhLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mfhLabel, "mfhLabel");
            this.mfhLabel.ForeColor = System.Drawing.Color.White;
            this.mfhLabel.Name = "mfhLabel";
            // 
            // qualityPictureBox
            // 
            resources.ApplyResources(this.qualityPictureBox, "qualityPictureBox");
            this.qualityPictureBox.Name = "qualityPictureBox";
            this.qualityPictureBox.TabStop = false;
            // 
            // el2Label
            // 
            this.el2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el2Label, "el2Label");
            this.el2Label.ForeColor = System.Drawing.Color.White;
            this.el2Label.Name = "el2Label";
            // 
            // er2Label
            // 
            this.er2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er2Label, "er2Label");
            this.er2Label.ForeColor = System.Drawing.Color.White;
            this.er2Label.Name = "er2Label";
            // 
            // el1Label
            // 
            this.el1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.el1Label, "el1Label");
            this.el1Label.ForeColor = System.Drawing.Color.White;
            this.el1Label.Name = "el1Label";
            // 
            // er1Label
            // 
            this.er1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.er1Label, "er1Label");
            this.er1Label.ForeColor = System.Drawing.Color.White;
            this.er1Label.Name = "er1Label";
            // 
            // title2Label
            // 
            this.title2Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title2Label, "title2Label");
            this.title2Label.ForeColor = System.Drawing.Color.White;
            this.title2Label.Name = "title2Label";
            // 
            // title1Label
            // 
            this.title1Label.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.title1Label, "title1Label");
            this.title1Label.ForeColor = System.Drawing.Color.White;
            this.title1Label.Name = "title1Label";
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.nextButton.Image = global::RalroNo.Properties.Resources.Next;
            this.nextButton.Name = "nextButton";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // prevButton
            // 
            resources.ApplyResources(this.prevButton, "prevButton");
            this.prevButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.prevButton.Image = global::RalroNo.Properties.Resources.Prev;
            this.prevButton.Name = "prevButton";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.PrevButton_Click);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.imagePictureBox, "imagePictureBox");
            this.imagePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.backPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imagePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            this.rxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.div3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div4PictureBox)).EndInit();
            this.measurePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.div2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.div1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
