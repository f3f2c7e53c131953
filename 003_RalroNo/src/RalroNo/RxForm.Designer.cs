namespace RalroNo
{
    partial class RxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RxForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.calculateButton = new System.Windows.Forms.Button();
            this.lensGroupBox = new System.Windows.Forms.GroupBox();
            this.subModelComboBox = new Core.ComboBox();
            this.lensBrandComboBox = new Core.ComboBox();
            this.lensTypeLabel = new System.Windows.Forms.Label();
            this.preinstalledCheckBox = new Core.CheckBox();
            this.lensBrandLabel = new System.Windows.Forms.Label();
            this.lensTypeComboBox = new Core.ComboBox();
            this.customLensBrandTextBox = new System.Windows.Forms.TextBox();
            this.materialGroupBox = new System.Windows.Forms.GroupBox();
            this.materialsComboBox = new Core.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.refractionTabPage = new System.Windows.Forms.TabPage();
            this.mbaseLabel = new System.Windows.Forms.Label();
            this.leftMBASETextBox = new System.Windows.Forms.TextBox();
            this.rightMBASETextBox = new System.Windows.Forms.TextBox();
            this.thinningCheckBox = new Core.CheckBox();
            this.leftPRVATextBox = new System.Windows.Forms.TextBox();
            this.rightPRVATextBox = new System.Windows.Forms.TextBox();
            this.prvaLabel = new System.Windows.Forms.Label();
            this.leftPRVMTextBox = new System.Windows.Forms.TextBox();
            this.rightPRVMTextBox = new System.Windows.Forms.TextBox();
            this.prvmLabel = new System.Windows.Forms.Label();
            this.wearFitCheckBox = new Core.CheckBox();
            this.sphLabel = new System.Windows.Forms.Label();
            this.cylLabel = new System.Windows.Forms.Label();
            this.axLabel = new System.Windows.Forms.Label();
            this.addLabel = new System.Windows.Forms.Label();
            this.refractionRightLabel = new System.Windows.Forms.Label();
            this.leftADDTextBox = new System.Windows.Forms.TextBox();
            this.refractionLeftLabel = new System.Windows.Forms.Label();
            this.leftAXTextBox = new System.Windows.Forms.TextBox();
            this.rightSPHTextBox = new System.Windows.Forms.TextBox();
            this.leftCYLTextBox = new System.Windows.Forms.TextBox();
            this.rightCYLTextBox = new System.Windows.Forms.TextBox();
            this.leftSPHTextBox = new System.Windows.Forms.TextBox();
            this.rightAXTextBox = new System.Windows.Forms.TextBox();
            this.rightADDTextBox = new System.Windows.Forms.TextBox();
            this.blendingTabPage = new System.Windows.Forms.TabPage();
            this.blendingLeftLabel = new System.Windows.Forms.Label();
            this.blendingRightLabel = new System.Windows.Forms.Label();
            this.leftLTWIDTHTextBox = new System.Windows.Forms.TextBox();
            this.rightLTWIDTHTextBox = new System.Windows.Forms.TextBox();
            this.leftLTDIATextBox = new System.Windows.Forms.TextBox();
            this.rightLTDIATextBox = new System.Windows.Forms.TextBox();
            this.ltwidthLabel = new System.Windows.Forms.Label();
            this.ltframeELabel = new System.Windows.Forms.Label();
            this.ltdiaLabel = new System.Windows.Forms.Label();
            this.ltlvlLabel = new System.Windows.Forms.Label();
            this.leftLTFRAMECheckBox = new Core.CheckBox();
            this.rightLTFRAMECheckBox = new Core.CheckBox();
            this.leftLTLVLComboBox = new Core.ComboBox();
            this.rightLTLVLComboBox = new Core.ComboBox();
            this.treatmentsTabPage = new System.Windows.Forms.TabPage();
            this.others2Label = new System.Windows.Forms.Label();
            this.others1Label = new System.Windows.Forms.Label();
            this.polyLabel = new System.Windows.Forms.Label();
            this.photoLabel = new System.Windows.Forms.Label();
            this.colorsLabel = new System.Windows.Forms.Label();
            this.arLabel = new System.Windows.Forms.Label();
            this.hcLabel = new System.Windows.Forms.Label();
            this.descTextBox = new System.Windows.Forms.TextBox();
            this.others2TextBox = new System.Windows.Forms.TextBox();
            this.others1TextBox = new System.Windows.Forms.TextBox();
            this.polyTextBox = new System.Windows.Forms.TextBox();
            this.photoTextBox = new System.Windows.Forms.TextBox();
            this.colorsTextBox = new System.Windows.Forms.TextBox();
            this.arTextBox = new System.Windows.Forms.TextBox();
            this.hcTextBox = new System.Windows.Forms.TextBox();
            this.others2CheckBox = new Core.CheckBox();
            this.others1CheckBox = new Core.CheckBox();
            this.polyCheckBox = new Core.CheckBox();
            this.photoCheckBox = new Core.CheckBox();
            this.arCheckBox = new Core.CheckBox();
            this.colorsCheckBox = new Core.CheckBox();
            this.hcCheckBox = new Core.CheckBox();
            this.notesTabPage = new System.Windows.Forms.TabPage();
            this.doctorTextBox = new System.Windows.Forms.TextBox();
            this.frameTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.frameTypeComboBox = new Core.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.lensGroupBox.SuspendLayout();
            this.materialGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.refractionTabPage.SuspendLayout();
            this.blendingTabPage.SuspendLayout();
            this.treatmentsTabPage.SuspendLayout();
            this.notesTabPage.SuspendLayout();
            this.frameTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // calculateButton
            // 
            resources.ApplyResources(this.calculateButton, "calculateButton");
            this.calculateButton.Image = global::RalroNo.Properties.Resources.Calculate;
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new System.EventHandler(this.CalculateButton_Click);
            // 
            // lensGroupBox
            // 
            this.lensGroupBox.Controls.Add(this.subModelComboBox);
            this.lensGroupBox.Controls.Add(this.lensBrandComboBox);
            this.lensGroupBox.Controls.Add(this.lensTypeLabel);
            this.lensGroupBox.Controls.Add(this.preinstalledCheckBox);
            this.lensGroupBox.Controls.Add(this.lensBrandLabel);
            this.lensGroupBox.Controls.Add(this.lensTypeComboBox);
            this.lensGroupBox.Controls.Add(this.customLensBrandTextBox);
            resources.ApplyResources(this.lensGroupBox, "lensGroupBox");
            this.lensGroupBox.Name = "lensGroupBox";
            this.lensGroupBox.TabStop = false;
            // 
            // subModelComboBox
            // 
            this.subModelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.subModelComboBox, "subModelComboBox");
            this.subModelComboBox.Name = "subModelComboBox";
            this.subModelComboBox.ShowScrollBar = true;
            this.subModelComboBox.TabletMode = false;
            // 
            // lensBrandComboBox
            // 
            this.lensBrandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.lensBrandComboBox, "lensBrandComboBox");
            this.lensBrandComboBox.Name = "lensBrandComboBox";
            this.lensBrandComboBox.ShowScrollBar = true;
            this.lensBrandComboBox.TabletMode = false;
            this.lensBrandComboBox.SelectedIndexChanged += new System.EventHandler(this.LensBrandComboBox_SelectedIndexChanged);
            this.lensBrandComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.lensBrandComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // lensTypeLabel
            // 
            resources.ApplyResources(this.lensTypeLabel, "lensTypeLabel");
            this.lensTypeLabel.Name = "lensTypeLabel";
            // 
            // preinstalledCheckBox
            // 
            this.preinstalledCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.preinstalledCheckBox.Checked = true;
            resources.ApplyResources(this.preinstalledCheckBox, "preinstalledCheckBox");
            this.preinstalledCheckBox.Name = "preinstalledCheckBox";
            this.preinstalledCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.PreinstalledCheckBox_CheckedChanged);
            // 
            // lensBrandLabel
            // 
            resources.ApplyResources(this.lensBrandLabel, "lensBrandLabel");
            this.lensBrandLabel.Name = "lensBrandLabel";
            // 
            // lensTypeComboBox
            // 
            this.lensTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.lensTypeComboBox, "lensTypeComboBox");
            this.lensTypeComboBox.Name = "lensTypeComboBox";
            this.lensTypeComboBox.ShowScrollBar = true;
            this.lensTypeComboBox.TabletMode = false;
            this.lensTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.LensTypeComboBox_SelectedIndexChanged);
            this.lensTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.lensTypeComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.lensTypeComboBox.Validated += new System.EventHandler(this.LensTypeComboBox_Validated);
            // 
            // customLensBrandTextBox
            // 
            resources.ApplyResources(this.customLensBrandTextBox, "customLensBrandTextBox");
            this.customLensBrandTextBox.Name = "customLensBrandTextBox";
            this.customLensBrandTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.customLensBrandTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.customLensBrandTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.customLensBrandTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.customLensBrandTextBox.Validated += new System.EventHandler(this.CustomLensBrandsTextBox_Validated);
            // 
            // materialGroupBox
            // 
            this.materialGroupBox.Controls.Add(this.materialsComboBox);
            resources.ApplyResources(this.materialGroupBox, "materialGroupBox");
            this.materialGroupBox.Name = "materialGroupBox";
            this.materialGroupBox.TabStop = false;
            // 
            // materialsComboBox
            // 
            this.materialsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.materialsComboBox, "materialsComboBox");
            this.materialsComboBox.Name = "materialsComboBox";
            this.materialsComboBox.ShowScrollBar = true;
            this.materialsComboBox.TabletMode = false;
            this.materialsComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.materialsComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.refractionTabPage);
            this.tabControl.Controls.Add(this.blendingTabPage);
            this.tabControl.Controls.Add(this.treatmentsTabPage);
            this.tabControl.Controls.Add(this.notesTabPage);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // refractionTabPage
            // 
            this.refractionTabPage.Controls.Add(this.mbaseLabel);
            this.refractionTabPage.Controls.Add(this.leftMBASETextBox);
            this.refractionTabPage.Controls.Add(this.rightMBASETextBox);
            this.refractionTabPage.Controls.Add(this.thinningCheckBox);
            this.refractionTabPage.Controls.Add(this.leftPRVATextBox);
            this.refractionTabPage.Controls.Add(this.rightPRVATextBox);
            this.refractionTabPage.Controls.Add(this.prvaLabel);
            this.refractionTabPage.Controls.Add(this.leftPRVMTextBox);
            this.refractionTabPage.Controls.Add(this.rightPRVMTextBox);
            this.refractionTabPage.Controls.Add(this.prvmLabel);
            this.refractionTabPage.Controls.Add(this.wearFitCheckBox);
            this.refractionTabPage.Controls.Add(this.sphLabel);
            this.refractionTabPage.Controls.Add(this.cylLabel);
            this.refractionTabPage.Controls.Add(this.axLabel);
            this.refractionTabPage.Controls.Add(this.addLabel);
            this.refractionTabPage.Controls.Add(this.refractionRightLabel);
            this.refractionTabPage.Controls.Add(this.leftADDTextBox);
            this.refractionTabPage.Controls.Add(this.refractionLeftLabel);
            this.refractionTabPage.Controls.Add(this.leftAXTextBox);
            this.refractionTabPage.Controls.Add(this.rightSPHTextBox);
            this.refractionTabPage.Controls.Add(this.leftCYLTextBox);
            this.refractionTabPage.Controls.Add(this.rightCYLTextBox);
            this.refractionTabPage.Controls.Add(this.leftSPHTextBox);
            this.refractionTabPage.Controls.Add(this.rightAXTextBox);
            this.refractionTabPage.Controls.Add(this.rightADDTextBox);
            resources.ApplyResources(this.refractionTabPage, "refractionTabPage");
            this.refractionTabPage.Name = "refractionTabPage";
            // 
            // mbaseLabel
            // 
            resources.ApplyResources(this.mbaseLabel, "mbaseLabel");
            this.mbaseLabel.Name = "mbaseLabel";
            // 
            // leftMBASETextBox
            // 
            resources.ApplyResources(this.leftMBASETextBox, "leftMBASETextBox");
            this.leftMBASETextBox.Name = "leftMBASETextBox";
            this.leftMBASETextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftMBASETextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftMBASETextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MBASETextBox_KeyPress);
            this.leftMBASETextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftMBASETextBox.Validated += new System.EventHandler(this.MBASETextBox_Validated);
            // 
            // rightMBASETextBox
            // 
            resources.ApplyResources(this.rightMBASETextBox, "rightMBASETextBox");
            this.rightMBASETextBox.Name = "rightMBASETextBox";
            this.rightMBASETextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightMBASETextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightMBASETextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MBASETextBox_KeyPress);
            this.rightMBASETextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightMBASETextBox.Validated += new System.EventHandler(this.MBASETextBox_Validated);
            // 
            // thinningCheckBox
            // 
            this.thinningCheckBox.Appearance = Core.Appearance.Slider;
            this.thinningCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.thinningCheckBox, "thinningCheckBox");
            this.thinningCheckBox.Name = "thinningCheckBox";
            this.thinningCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.thinningCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // leftPRVATextBox
            // 
            resources.ApplyResources(this.leftPRVATextBox, "leftPRVATextBox");
            this.leftPRVATextBox.Name = "leftPRVATextBox";
            this.leftPRVATextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftPRVATextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftPRVATextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftPRVATextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PRVATextBox_KeyPress);
            this.leftPRVATextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftPRVATextBox.Validated += new System.EventHandler(this.PRVATextBox_Validated);
            // 
            // rightPRVATextBox
            // 
            resources.ApplyResources(this.rightPRVATextBox, "rightPRVATextBox");
            this.rightPRVATextBox.Name = "rightPRVATextBox";
            this.rightPRVATextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightPRVATextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightPRVATextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightPRVATextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PRVATextBox_KeyPress);
            this.rightPRVATextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightPRVATextBox.Validated += new System.EventHandler(this.PRVATextBox_Validated);
            // 
            // prvaLabel
            // 
            resources.ApplyResources(this.prvaLabel, "prvaLabel");
            this.prvaLabel.Name = "prvaLabel";
            // 
            // leftPRVMTextBox
            // 
            resources.ApplyResources(this.leftPRVMTextBox, "leftPRVMTextBox");
            this.leftPRVMTextBox.Name = "leftPRVMTextBox";
            this.leftPRVMTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftPRVMTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftPRVMTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftPRVMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PRVMTextBox_KeyPress);
            this.leftPRVMTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftPRVMTextBox.Validated += new System.EventHandler(this.PRVMTextBox_Validated);
            // 
            // rightPRVMTextBox
            // 
            resources.ApplyResources(this.rightPRVMTextBox, "rightPRVMTextBox");
            this.rightPRVMTextBox.Name = "rightPRVMTextBox";
            this.rightPRVMTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightPRVMTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightPRVMTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightPRVMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PRVMTextBox_KeyPress);
            this.rightPRVMTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightPRVMTextBox.MouseHover += new System.EventHandler(this.TextBox_MouseHover);
            this.rightPRVMTextBox.Validated += new System.EventHandler(this.PRVMTextBox_Validated);
            // 
            // prvmLabel
            // 
            resources.ApplyResources(this.prvmLabel, "prvmLabel");
            this.prvmLabel.Name = "prvmLabel";
            // 
            // wearFitCheckBox
            // 
            this.wearFitCheckBox.Appearance = Core.Appearance.Slider;
            this.wearFitCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.wearFitCheckBox, "wearFitCheckBox");
            this.wearFitCheckBox.Name = "wearFitCheckBox";
            this.wearFitCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.wearFitCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // sphLabel
            // 
            resources.ApplyResources(this.sphLabel, "sphLabel");
            this.sphLabel.Name = "sphLabel";
            // 
            // cylLabel
            // 
            resources.ApplyResources(this.cylLabel, "cylLabel");
            this.cylLabel.Name = "cylLabel";
            // 
            // axLabel
            // 
            resources.ApplyResources(this.axLabel, "axLabel");
            this.axLabel.Name = "axLabel";
            // 
            // addLabel
            // 
            resources.ApplyResources(this.addLabel, "addLabel");
            this.addLabel.Name = "addLabel";
            // 
            // refractionRightLabel
            // 
            resources.ApplyResources(this.refractionRightLabel, "refractionRightLabel");
            this.refractionRightLabel.Name = "refractionRightLabel";
            // 
            // leftADDTextBox
            // 
            this.leftADDTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftADDTextBox, "leftADDTextBox");
            this.leftADDTextBox.Name = "leftADDTextBox";
            this.leftADDTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftADDTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftADDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftADDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ADDTextBox_KeyPress);
            this.leftADDTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftADDTextBox.Validated += new System.EventHandler(this.ADDTextBox_Validated);
            // 
            // refractionLeftLabel
            // 
            resources.ApplyResources(this.refractionLeftLabel, "refractionLeftLabel");
            this.refractionLeftLabel.Name = "refractionLeftLabel";
            // 
            // leftAXTextBox
            // 
            this.leftAXTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftAXTextBox, "leftAXTextBox");
            this.leftAXTextBox.Name = "leftAXTextBox";
            this.leftAXTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftAXTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftAXTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftAXTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
            this.leftAXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftAXTextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
            // 
            // rightSPHTextBox
            // 
            this.rightSPHTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightSPHTextBox, "rightSPHTextBox");
            this.rightSPHTextBox.Name = "rightSPHTextBox";
            this.rightSPHTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightSPHTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightSPHTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightSPHTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
            this.rightSPHTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightSPHTextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
            // 
            // leftCYLTextBox
            // 
            this.leftCYLTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftCYLTextBox, "leftCYLTextBox");
            this.leftCYLTextBox.Name = "leftCYLTextBox";
            this.leftCYLTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftCYLTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftCYLTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftCYLTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
            this.leftCYLTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftCYLTextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
            // 
            // rightCYLTextBox
            // 
            this.rightCYLTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightCYLTextBox, "rightCYLTextBox");
            this.rightCYLTextBox.Name = "rightCYLTextBox";
            this.rightCYLTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightCYLTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightCYLTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightCYLTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
            this.rightCYLTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightCYLTextBox.Validated += new System.EventHandler(this.CYLTextBox_Validated);
            // 
            // leftSPHTextBox
            // 
            this.leftSPHTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.leftSPHTextBox, "leftSPHTextBox");
            this.leftSPHTextBox.Name = "leftSPHTextBox";
            this.leftSPHTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftSPHTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftSPHTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftSPHTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SPHCYLTextBox_KeyPress);
            this.leftSPHTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftSPHTextBox.Validated += new System.EventHandler(this.SPHTextBox_Validated);
            // 
            // rightAXTextBox
            // 
            this.rightAXTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightAXTextBox, "rightAXTextBox");
            this.rightAXTextBox.Name = "rightAXTextBox";
            this.rightAXTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightAXTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightAXTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightAXTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AXTextBox_KeyPress);
            this.rightAXTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightAXTextBox.Validated += new System.EventHandler(this.AXTextBox_Validated);
            // 
            // rightADDTextBox
            // 
            this.rightADDTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rightADDTextBox, "rightADDTextBox");
            this.rightADDTextBox.Name = "rightADDTextBox";
            this.rightADDTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightADDTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightADDTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightADDTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ADDTextBox_KeyPress);
            this.rightADDTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightADDTextBox.Validated += new System.EventHandler(this.ADDTextBox_Validated);
            // 
            // blendingTabPage
            // 
            this.blendingTabPage.Controls.Add(this.blendingLeftLabel);
            this.blendingTabPage.Controls.Add(this.blendingRightLabel);
            this.blendingTabPage.Controls.Add(this.leftLTWIDTHTextBox);
            this.blendingTabPage.Controls.Add(this.rightLTWIDTHTextBox);
            this.blendingTabPage.Controls.Add(this.leftLTDIATextBox);
            this.blendingTabPage.Controls.Add(this.rightLTDIATextBox);
            this.blendingTabPage.Controls.Add(this.ltwidthLabel);
            this.blendingTabPage.Controls.Add(this.ltframeELabel);
            this.blendingTabPage.Controls.Add(this.ltdiaLabel);
            this.blendingTabPage.Controls.Add(this.ltlvlLabel);
            this.blendingTabPage.Controls.Add(this.leftLTFRAMECheckBox);
            this.blendingTabPage.Controls.Add(this.rightLTFRAMECheckBox);
            this.blendingTabPage.Controls.Add(this.leftLTLVLComboBox);
            this.blendingTabPage.Controls.Add(this.rightLTLVLComboBox);
            resources.ApplyResources(this.blendingTabPage, "blendingTabPage");
            this.blendingTabPage.Name = "blendingTabPage";
            // 
            // blendingLeftLabel
            // 
            resources.ApplyResources(this.blendingLeftLabel, "blendingLeftLabel");
            this.blendingLeftLabel.Name = "blendingLeftLabel";
            // 
            // blendingRightLabel
            // 
            resources.ApplyResources(this.blendingRightLabel, "blendingRightLabel");
            this.blendingRightLabel.Name = "blendingRightLabel";
            // 
            // leftLTWIDTHTextBox
            // 
            resources.ApplyResources(this.leftLTWIDTHTextBox, "leftLTWIDTHTextBox");
            this.leftLTWIDTHTextBox.Name = "leftLTWIDTHTextBox";
            this.leftLTWIDTHTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftLTWIDTHTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftLTWIDTHTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftLTWIDTHTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._LTWIDTHTextBox_KeyPress);
            this.leftLTWIDTHTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftLTWIDTHTextBox.Validated += new System.EventHandler(this._LTWIDTHTextBox_Validated);
            // 
            // rightLTWIDTHTextBox
            // 
            resources.ApplyResources(this.rightLTWIDTHTextBox, "rightLTWIDTHTextBox");
            this.rightLTWIDTHTextBox.Name = "rightLTWIDTHTextBox";
            this.rightLTWIDTHTextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightLTWIDTHTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightLTWIDTHTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightLTWIDTHTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._LTWIDTHTextBox_KeyPress);
            this.rightLTWIDTHTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightLTWIDTHTextBox.Leave += new System.EventHandler(this.Right_LTWIDTHTextBox_Leave);
            this.rightLTWIDTHTextBox.Validated += new System.EventHandler(this._LTWIDTHTextBox_Validated);
            // 
            // leftLTDIATextBox
            // 
            resources.ApplyResources(this.leftLTDIATextBox, "leftLTDIATextBox");
            this.leftLTDIATextBox.Name = "leftLTDIATextBox";
            this.leftLTDIATextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.leftLTDIATextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.leftLTDIATextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftLTDIATextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._LTDIATextBox_KeyPress);
            this.leftLTDIATextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.leftLTDIATextBox.Validated += new System.EventHandler(this._LTDIATextBox_Validated);
            // 
            // rightLTDIATextBox
            // 
            resources.ApplyResources(this.rightLTDIATextBox, "rightLTDIATextBox");
            this.rightLTDIATextBox.Name = "rightLTDIATextBox";
            this.rightLTDIATextBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseClick);
            this.rightLTDIATextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.rightLTDIATextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightLTDIATextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._LTDIATextBox_KeyPress);
            this.rightLTDIATextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.rightLTDIATextBox.Leave += new System.EventHandler(this.Right_LTDIATextBox_Leave);
            this.rightLTDIATextBox.Validated += new System.EventHandler(this._LTDIATextBox_Validated);
            // 
            // ltwidthLabel
            // 
            resources.ApplyResources(this.ltwidthLabel, "ltwidthLabel");
            this.ltwidthLabel.Name = "ltwidthLabel";
            // 
            // ltframeELabel
            // 
            resources.ApplyResources(this.ltframeELabel, "ltframeELabel");
            this.ltframeELabel.Name = "ltframeELabel";
            // 
            // ltdiaLabel
            // 
            resources.ApplyResources(this.ltdiaLabel, "ltdiaLabel");
            this.ltdiaLabel.Name = "ltdiaLabel";
            // 
            // ltlvlLabel
            // 
            resources.ApplyResources(this.ltlvlLabel, "ltlvlLabel");
            this.ltlvlLabel.Name = "ltlvlLabel";
            // 
            // leftLTFRAMECheckBox
            // 
            this.leftLTFRAMECheckBox.Appearance = Core.Appearance.Slider;
            this.leftLTFRAMECheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.leftLTFRAMECheckBox, "leftLTFRAMECheckBox");
            this.leftLTFRAMECheckBox.Name = "leftLTFRAMECheckBox";
            // 
            // rightLTFRAMECheckBox
            // 
            this.rightLTFRAMECheckBox.Appearance = Core.Appearance.Slider;
            this.rightLTFRAMECheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.rightLTFRAMECheckBox, "rightLTFRAMECheckBox");
            this.rightLTFRAMECheckBox.Name = "rightLTFRAMECheckBox";
            this.rightLTFRAMECheckBox.Leave += new System.EventHandler(this.Right_LTFRAMECheckBox_Leave);
            // 
            // leftLTLVLComboBox
            // 
            this.leftLTLVLComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.leftLTLVLComboBox, "leftLTLVLComboBox");
            this.leftLTLVLComboBox.Name = "leftLTLVLComboBox";
            this.leftLTLVLComboBox.ShowScrollBar = true;
            this.leftLTLVLComboBox.TabletMode = false;
            this.leftLTLVLComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.leftLTLVLComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // rightLTLVLComboBox
            // 
            this.rightLTLVLComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.rightLTLVLComboBox, "rightLTLVLComboBox");
            this.rightLTLVLComboBox.Name = "rightLTLVLComboBox";
            this.rightLTLVLComboBox.ShowScrollBar = true;
            this.rightLTLVLComboBox.TabletMode = false;
            this.rightLTLVLComboBox.SelectedIndexChanged += new System.EventHandler(this.Right_LTLVLComboBox_SelectedIndexChanged);
            this.rightLTLVLComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.rightLTLVLComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // treatmentsTabPage
            // 
            resources.ApplyResources(this.treatmentsTabPage, "treatmentsTabPage");
            this.treatmentsTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.treatmentsTabPage.Controls.Add(this.others2Label);
            this.treatmentsTabPage.Controls.Add(this.others1Label);
            this.treatmentsTabPage.Controls.Add(this.polyLabel);
            this.treatmentsTabPage.Controls.Add(this.photoLabel);
            this.treatmentsTabPage.Controls.Add(this.colorsLabel);
            this.treatmentsTabPage.Controls.Add(this.arLabel);
            this.treatmentsTabPage.Controls.Add(this.hcLabel);
            this.treatmentsTabPage.Controls.Add(this.descTextBox);
            this.treatmentsTabPage.Controls.Add(this.others2TextBox);
            this.treatmentsTabPage.Controls.Add(this.others1TextBox);
            this.treatmentsTabPage.Controls.Add(this.polyTextBox);
            this.treatmentsTabPage.Controls.Add(this.photoTextBox);
            this.treatmentsTabPage.Controls.Add(this.colorsTextBox);
            this.treatmentsTabPage.Controls.Add(this.arTextBox);
            this.treatmentsTabPage.Controls.Add(this.hcTextBox);
            this.treatmentsTabPage.Controls.Add(this.others2CheckBox);
            this.treatmentsTabPage.Controls.Add(this.others1CheckBox);
            this.treatmentsTabPage.Controls.Add(this.polyCheckBox);
            this.treatmentsTabPage.Controls.Add(this.photoCheckBox);
            this.treatmentsTabPage.Controls.Add(this.arCheckBox);
            this.treatmentsTabPage.Controls.Add(this.colorsCheckBox);
            this.treatmentsTabPage.Controls.Add(this.hcCheckBox);
            this.treatmentsTabPage.Name = "treatmentsTabPage";
            // 
            // others2Label
            // 
            resources.ApplyResources(this.others2Label, "others2Label");
            this.others2Label.Name = "others2Label";
            // 
            // others1Label
            // 
            resources.ApplyResources(this.others1Label, "others1Label");
            this.others1Label.Name = "others1Label";
            // 
            // polyLabel
            // 
            resources.ApplyResources(this.polyLabel, "polyLabel");
            this.polyLabel.Name = "polyLabel";
            // 
            // photoLabel
            // 
            resources.ApplyResources(this.photoLabel, "photoLabel");
            this.photoLabel.Name = "photoLabel";
            // 
            // colorsLabel
            // 
            resources.ApplyResources(this.colorsLabel, "colorsLabel");
            this.colorsLabel.Name = "colorsLabel";
            // 
            // arLabel
            // 
            resources.ApplyResources(this.arLabel, "arLabel");
            this.arLabel.Name = "arLabel";
            // 
            // hcLabel
            // 
            resources.ApplyResources(this.hcLabel, "hcLabel");
            this.hcLabel.Name = "hcLabel";
            // 
            // descTextBox
            // 
            resources.ApplyResources(this.descTextBox, "descTextBox");
            this.descTextBox.Name = "descTextBox";
            this.descTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.descTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.descTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // others2TextBox
            // 
            resources.ApplyResources(this.others2TextBox, "others2TextBox");
            this.others2TextBox.Name = "others2TextBox";
            this.others2TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.others2TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.others2TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // others1TextBox
            // 
            resources.ApplyResources(this.others1TextBox, "others1TextBox");
            this.others1TextBox.Name = "others1TextBox";
            this.others1TextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.others1TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.others1TextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // polyTextBox
            // 
            resources.ApplyResources(this.polyTextBox, "polyTextBox");
            this.polyTextBox.Name = "polyTextBox";
            this.polyTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.polyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.polyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // photoTextBox
            // 
            resources.ApplyResources(this.photoTextBox, "photoTextBox");
            this.photoTextBox.Name = "photoTextBox";
            this.photoTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.photoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.photoTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // colorsTextBox
            // 
            resources.ApplyResources(this.colorsTextBox, "colorsTextBox");
            this.colorsTextBox.Name = "colorsTextBox";
            this.colorsTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.colorsTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.colorsTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // arTextBox
            // 
            resources.ApplyResources(this.arTextBox, "arTextBox");
            this.arTextBox.Name = "arTextBox";
            this.arTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.arTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.arTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // hcTextBox
            // 
            resources.ApplyResources(this.hcTextBox, "hcTextBox");
            this.hcTextBox.Name = "hcTextBox";
            this.hcTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.hcTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.hcTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // others2CheckBox
            // 
            this.others2CheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.others2CheckBox, "others2CheckBox");
            this.others2CheckBox.Name = "others2CheckBox";
            this.others2CheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.others2CheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.others2CheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // others1CheckBox
            // 
            this.others1CheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.others1CheckBox, "others1CheckBox");
            this.others1CheckBox.Name = "others1CheckBox";
            this.others1CheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.others1CheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.others1CheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // polyCheckBox
            // 
            this.polyCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.polyCheckBox, "polyCheckBox");
            this.polyCheckBox.Name = "polyCheckBox";
            this.polyCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.polyCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.polyCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // photoCheckBox
            // 
            this.photoCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.photoCheckBox, "photoCheckBox");
            this.photoCheckBox.Name = "photoCheckBox";
            this.photoCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.photoCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.photoCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // arCheckBox
            // 
            this.arCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.arCheckBox, "arCheckBox");
            this.arCheckBox.Name = "arCheckBox";
            this.arCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.arCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.arCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // colorsCheckBox
            // 
            this.colorsCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.colorsCheckBox, "colorsCheckBox");
            this.colorsCheckBox.Name = "colorsCheckBox";
            this.colorsCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.colorsCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.colorsCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // hcCheckBox
            // 
            this.hcCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.hcCheckBox, "hcCheckBox");
            this.hcCheckBox.Name = "hcCheckBox";
            this.hcCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.TreatmentsCheckBox_CheckedChanged);
            this.hcCheckBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.hcCheckBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // notesTabPage
            // 
            this.notesTabPage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.notesTabPage.Controls.Add(this.doctorTextBox);
            resources.ApplyResources(this.notesTabPage, "notesTabPage");
            this.notesTabPage.Name = "notesTabPage";
            // 
            // doctorTextBox
            // 
            resources.ApplyResources(this.doctorTextBox, "doctorTextBox");
            this.doctorTextBox.Name = "doctorTextBox";
            // 
            // frameTypeGroupBox
            // 
            this.frameTypeGroupBox.Controls.Add(this.frameTypeComboBox);
            resources.ApplyResources(this.frameTypeGroupBox, "frameTypeGroupBox");
            this.frameTypeGroupBox.Name = "frameTypeGroupBox";
            this.frameTypeGroupBox.TabStop = false;
            // 
            // frameTypeComboBox
            // 
            this.frameTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.frameTypeComboBox, "frameTypeComboBox");
            this.frameTypeComboBox.Name = "frameTypeComboBox";
            this.frameTypeComboBox.ShowScrollBar = true;
            this.frameTypeComboBox.TabletMode = false;
            this.frameTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.frameTypeComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            this.applyButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.applyButton.Name = "applyButton";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // RxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.frameTypeGroupBox);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.materialGroupBox);
            this.Controls.Add(this.lensGroupBox);
            this.Controls.Add(this.calculateButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RxForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.lensGroupBox.ResumeLayout(false);
            this.lensGroupBox.PerformLayout();
            this.materialGroupBox.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.refractionTabPage.ResumeLayout(false);
            this.refractionTabPage.PerformLayout();
            this.blendingTabPage.ResumeLayout(false);
            this.blendingTabPage.PerformLayout();
            this.treatmentsTabPage.ResumeLayout(false);
            this.treatmentsTabPage.PerformLayout();
            this.notesTabPage.ResumeLayout(false);
            this.notesTabPage.PerformLayout();
            this.frameTypeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button calculateButton;
        private System.Windows.Forms.GroupBox lensGroupBox;
		private System.Windows.Forms.GroupBox materialGroupBox;
        private System.Windows.Forms.Label lensTypeLabel;
		private System.Windows.Forms.Label lensBrandLabel;
        private Core.ComboBox materialsComboBox;
        private Core.ComboBox lensBrandComboBox;
        private Core.ComboBox lensTypeComboBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage refractionTabPage;
        private System.Windows.Forms.TabPage blendingTabPage;
        private System.Windows.Forms.Label sphLabel;
        private System.Windows.Forms.Label cylLabel;
        private System.Windows.Forms.Label axLabel;
        private System.Windows.Forms.Label addLabel;
        private System.Windows.Forms.Label refractionRightLabel;
        private System.Windows.Forms.TextBox leftADDTextBox;
        private System.Windows.Forms.Label refractionLeftLabel;
        private System.Windows.Forms.TextBox leftAXTextBox;
        private System.Windows.Forms.TextBox rightSPHTextBox;
        private System.Windows.Forms.TextBox leftCYLTextBox;
        private System.Windows.Forms.TextBox rightCYLTextBox;
        private System.Windows.Forms.TextBox leftSPHTextBox;
        private System.Windows.Forms.TextBox rightAXTextBox;
        private System.Windows.Forms.TextBox rightADDTextBox;
        private Core.CheckBox wearFitCheckBox;
        private System.Windows.Forms.Label ltlvlLabel;
        private System.Windows.Forms.Label ltdiaLabel;
        private System.Windows.Forms.Label ltwidthLabel;
        private System.Windows.Forms.Label ltframeELabel;
        private Core.ComboBox leftLTLVLComboBox;
        private Core.ComboBox rightLTLVLComboBox;
        private System.Windows.Forms.TextBox leftLTWIDTHTextBox;
        private System.Windows.Forms.TextBox rightLTWIDTHTextBox;
        private Core.CheckBox leftLTFRAMECheckBox;
        private Core.CheckBox rightLTFRAMECheckBox;
        private System.Windows.Forms.TextBox leftLTDIATextBox;
        private System.Windows.Forms.TextBox rightLTDIATextBox;
        private System.Windows.Forms.Label blendingLeftLabel;
        private System.Windows.Forms.Label blendingRightLabel;
        private System.Windows.Forms.Label prvmLabel;
        private System.Windows.Forms.TextBox rightPRVMTextBox;
        private System.Windows.Forms.TextBox leftPRVMTextBox;
        private System.Windows.Forms.Label prvaLabel;
        private System.Windows.Forms.TextBox rightPRVATextBox;
        private System.Windows.Forms.TextBox leftPRVATextBox;
        private Core.CheckBox thinningCheckBox;
        private System.Windows.Forms.GroupBox frameTypeGroupBox;
        private Core.ComboBox frameTypeComboBox;
        private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.TabPage treatmentsTabPage;
		private Core.CheckBox hcCheckBox;
		private Core.CheckBox polyCheckBox;
		private Core.CheckBox photoCheckBox;
		private Core.CheckBox arCheckBox;
		private Core.CheckBox colorsCheckBox;
		private Core.CheckBox others2CheckBox;
        private Core.CheckBox others1CheckBox;
		private System.Windows.Forms.TextBox hcTextBox;
		private System.Windows.Forms.TextBox arTextBox;
		private System.Windows.Forms.TextBox colorsTextBox;
		private System.Windows.Forms.TextBox photoTextBox;
		private System.Windows.Forms.TextBox polyTextBox;
		private System.Windows.Forms.TextBox others1TextBox;
		private System.Windows.Forms.TextBox others2TextBox;
		private System.Windows.Forms.TextBox descTextBox;
		private System.Windows.Forms.Label hcLabel;
		private System.Windows.Forms.Label colorsLabel;
		private System.Windows.Forms.Label arLabel;
		private System.Windows.Forms.Label photoLabel;
		private System.Windows.Forms.Label others2Label;
		private System.Windows.Forms.Label others1Label;
		private System.Windows.Forms.Label polyLabel;
		private System.Windows.Forms.Label mbaseLabel;
		private System.Windows.Forms.TextBox leftMBASETextBox;
		private System.Windows.Forms.TextBox rightMBASETextBox;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.TextBox customLensBrandTextBox;
		private Core.CheckBox preinstalledCheckBox;
		private Core.ComboBox subModelComboBox;
        private System.Windows.Forms.TabPage notesTabPage;
        private System.Windows.Forms.TextBox doctorTextBox;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
