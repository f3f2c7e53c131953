namespace RalroNo
{
    using Core;

    partial class RxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button calculateButton;
        private System.Windows.Forms.GroupBox lensGroupBox;
        private System.Windows.Forms.GroupBox materialGroupBox;
        private System.Windows.Forms.Label lensTypeLabel;
        private System.Windows.Forms.Label lensBrandLabel;
        private ComboBox materials1ComboBox;
        private ComboBox lensBrandComboBox;
        private ComboBox lensTypeComboBox;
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
        private CheckBox wearFitCheckBox;
        private System.Windows.Forms.Label ltlvlLabel;
        private System.Windows.Forms.Label ltdiaLabel;
        private System.Windows.Forms.Label ltwidthLabel;
        private System.Windows.Forms.Label ltframeELabel;
        private ComboBox leftLTLVLComboBox;
        private ComboBox rightLTLVLComboBox;
        private System.Windows.Forms.TextBox leftLTWIDTHTextBox;
        private System.Windows.Forms.TextBox rightLTWIDTHTextBox;
        private CheckBox leftLTFRAMECheckBox;
        private CheckBox rightLTFRAMECheckBox;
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
        private CheckBox thinningCheckBox;
        private System.Windows.Forms.GroupBox frameTypeGroupBox;
        private ComboBox frameTypeComboBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label mbaseLabel;
        private System.Windows.Forms.TextBox leftMBASETextBox;
        private System.Windows.Forms.TextBox rightMBASETextBox;
        private CheckBox rightLTSBCheckBox;
        private System.Windows.Forms.Label ltsbLabel;
        private CheckBox leftLTSBCheckBox;
        private ComboBox subModelComboBox;
        private ComboBox materials2ComboBox;
        private ComboBox materials3ComboBox;
        private System.Windows.Forms.Label materials3Label;
        private System.Windows.Forms.Label materials2Label;
        private System.Windows.Forms.Label materials1Label;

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
            this.lensBrandLabel = new System.Windows.Forms.Label();
            this.lensTypeComboBox = new Core.ComboBox();
            this.materialGroupBox = new System.Windows.Forms.GroupBox();
            this.materials3ComboBox = new Core.ComboBox();
            this.materials2ComboBox = new Core.ComboBox();
            this.materials1ComboBox = new Core.ComboBox();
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
            this.leftLTSBCheckBox = new Core.CheckBox();
            this.ltsbLabel = new System.Windows.Forms.Label();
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
            this.rightLTSBCheckBox = new Core.CheckBox();
            this.leftLTFRAMECheckBox = new Core.CheckBox();
            this.rightLTFRAMECheckBox = new Core.CheckBox();
            this.leftLTLVLComboBox = new Core.ComboBox();
            this.rightLTLVLComboBox = new Core.ComboBox();
            this.frameTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.frameTypeComboBox = new Core.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.materials1Label = new System.Windows.Forms.Label();
            this.materials2Label = new System.Windows.Forms.Label();
            this.materials3Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.lensGroupBox.SuspendLayout();
            this.materialGroupBox.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.refractionTabPage.SuspendLayout();
            this.blendingTabPage.SuspendLayout();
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
            this.lensGroupBox.Controls.Add(this.lensBrandLabel);
            this.lensGroupBox.Controls.Add(this.lensTypeComboBox);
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
            this.lensTypeComboBox.Validated += new System.EventHandler(this.LensTypeComboBox_Validated);
            this.lensTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.lensTypeComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // materialGroupBox
            // 
            this.materialGroupBox.Controls.Add(this.materials3Label);
            this.materialGroupBox.Controls.Add(this.materials2Label);
            this.materialGroupBox.Controls.Add(this.materials1Label);
            this.materialGroupBox.Controls.Add(this.materials3ComboBox);
            this.materialGroupBox.Controls.Add(this.materials2ComboBox);
            this.materialGroupBox.Controls.Add(this.materials1ComboBox);
            resources.ApplyResources(this.materialGroupBox, "materialGroupBox");
            this.materialGroupBox.Name = "materialGroupBox";
            this.materialGroupBox.TabStop = false;
            // 
            // materials3ComboBox
            // 
            this.materials3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.materials3ComboBox, "materials3ComboBox");
            this.materials3ComboBox.Name = "materials3ComboBox";
            this.materials3ComboBox.ShowScrollBar = true;
            this.materials3ComboBox.TabletMode = false;
            this.materials3ComboBox.SelectedIndexChanged += new System.EventHandler(this.MaterialsComboBox_SelectedIndexChanged);
            // 
            // materials2ComboBox
            // 
            this.materials2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.materials2ComboBox, "materials2ComboBox");
            this.materials2ComboBox.Name = "materials2ComboBox";
            this.materials2ComboBox.ShowScrollBar = true;
            this.materials2ComboBox.TabletMode = false;
            this.materials2ComboBox.SelectedIndexChanged += new System.EventHandler(this.MaterialsComboBox_SelectedIndexChanged);
            // 
            // materials1ComboBox
            // 
            this.materials1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.materials1ComboBox, "materials1ComboBox");
            this.materials1ComboBox.Name = "materials1ComboBox";
            this.materials1ComboBox.ShowScrollBar = true;
            this.materials1ComboBox.TabletMode = false;
            this.materials1ComboBox.SelectedIndexChanged += new System.EventHandler(this.MaterialsComboBox_SelectedIndexChanged);
            this.materials1ComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.materials1ComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.refractionTabPage);
            this.tabControl.Controls.Add(this.blendingTabPage);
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
            this.blendingTabPage.Controls.Add(this.leftLTSBCheckBox);
            this.blendingTabPage.Controls.Add(this.ltsbLabel);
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
            this.blendingTabPage.Controls.Add(this.rightLTSBCheckBox);
            this.blendingTabPage.Controls.Add(this.leftLTFRAMECheckBox);
            this.blendingTabPage.Controls.Add(this.rightLTFRAMECheckBox);
            this.blendingTabPage.Controls.Add(this.leftLTLVLComboBox);
            this.blendingTabPage.Controls.Add(this.rightLTLVLComboBox);
            resources.ApplyResources(this.blendingTabPage, "blendingTabPage");
            this.blendingTabPage.Name = "blendingTabPage";
            // 
            // leftLTSBCheckBox
            // 
            this.leftLTSBCheckBox.Appearance = Core.Appearance.Slider;
            this.leftLTSBCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.leftLTSBCheckBox, "leftLTSBCheckBox");
            this.leftLTSBCheckBox.Name = "leftLTSBCheckBox";
            this.leftLTSBCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.LeftLTSBCheckBox_CheckedChanged);
            // 
            // ltsbLabel
            // 
            resources.ApplyResources(this.ltsbLabel, "ltsbLabel");
            this.ltsbLabel.Name = "ltsbLabel";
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
            // rightLTSBCheckBox
            // 
            this.rightLTSBCheckBox.Appearance = Core.Appearance.Slider;
            this.rightLTSBCheckBox.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.rightLTSBCheckBox, "rightLTSBCheckBox");
            this.rightLTSBCheckBox.Name = "rightLTSBCheckBox";
            this.rightLTSBCheckBox.CheckedChanged += new Core.CheckBox.EventHandler(this.RightLTSBCheckBox_CheckedChanged);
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
            // materials1Label
            // 
            resources.ApplyResources(this.materials1Label, "materials1Label");
            this.materials1Label.Name = "materials1Label";
            // 
            // materials2Label
            // 
            resources.ApplyResources(this.materials2Label, "materials2Label");
            this.materials2Label.Name = "materials2Label";
            // 
            // materials3Label
            // 
            resources.ApplyResources(this.materials3Label, "materials3Label");
            this.materials3Label.Name = "materials3Label";
            // 
            // RxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.materialGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.frameTypeGroupBox);
            this.Controls.Add(this.tabControl);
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
            this.materialGroupBox.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.refractionTabPage.ResumeLayout(false);
            this.refractionTabPage.PerformLayout();
            this.blendingTabPage.ResumeLayout(false);
            this.blendingTabPage.PerformLayout();
            this.frameTypeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
