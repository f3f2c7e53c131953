using System.Windows.Forms;

namespace RalroNo
{
    public partial class OpenMeasForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenMeasForm));
            this.custListView = new System.Windows.Forms.ListView();
            this.custNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.custNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.genderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.birthDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.addressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.cityColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.zipColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.stateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.countryColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.phoneColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mobileColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.custContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.custEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.custDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.custToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.custCanceltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.custLabel = new System.Windows.Forms.Label();
            this.measListView = new System.Windows.Forms.ListView();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.jobColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.alignmentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightSPHColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftSPHColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightCYLColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftCYLColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightADDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftADDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightIPDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftIPDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.rightSEGHTColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.leftSEGHTColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.appColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.measLabel = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.measContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.measChangeCustOwnerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.measDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.measCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCustButton = new System.Windows.Forms.Button();
            this.editCustButton = new System.Windows.Forms.Button();
            this.deleteMeasButton = new System.Windows.Forms.Button();
            this.chgCustButton = new System.Windows.Forms.Button();
            this.searchTextBox = new Core.ButtonTextBox();
            this.newCustButton = new System.Windows.Forms.Button();
            this.custContextMenuStrip.SuspendLayout();
            this.measContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // custListView
            // 
            resources.ApplyResources(this.custListView, "custListView");
            this.custListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.custNameColumnHeader,
            this.custNumberColumnHeader,
            this.genderColumnHeader,
            this.birthDateColumnHeader,
            this.addressColumnHeader,
            this.cityColumnHeader,
            this.zipColumnHeader,
            this.stateColumnHeader,
            this.countryColumnHeader,
            this.phoneColumnHeader,
            this.mobileColumnHeader,
            this.emailColumnHeader});
            this.custListView.FullRowSelect = true;
            this.custListView.HideSelection = false;
            this.custListView.MultiSelect = false;
            this.custListView.Name = "custListView";
            this.custListView.UseCompatibleStateImageBehavior = false;
            this.custListView.View = System.Windows.Forms.View.Details;
            this.custListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.CustListView_ColumnClick);
            this.custListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.CustListView_ItemSelectionChanged);
            this.custListView.Click += new System.EventHandler(this.CustListView_Click);
            this.custListView.Enter += new System.EventHandler(this.CustListView_Enter);
            this.custListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustListView_KeyDown);
            this.custListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustListView_MouseDown);
            // 
            // custNameColumnHeader
            // 
            resources.ApplyResources(this.custNameColumnHeader, "custNameColumnHeader");
            // 
            // custNumberColumnHeader
            // 
            resources.ApplyResources(this.custNumberColumnHeader, "custNumberColumnHeader");
            // 
            // genderColumnHeader
            // 
            resources.ApplyResources(this.genderColumnHeader, "genderColumnHeader");
            // 
            // birthDateColumnHeader
            // 
            resources.ApplyResources(this.birthDateColumnHeader, "birthDateColumnHeader");
            // 
            // addressColumnHeader
            // 
            resources.ApplyResources(this.addressColumnHeader, "addressColumnHeader");
            // 
            // cityColumnHeader
            // 
            resources.ApplyResources(this.cityColumnHeader, "cityColumnHeader");
            // 
            // zipColumnHeader
            // 
            resources.ApplyResources(this.zipColumnHeader, "zipColumnHeader");
            // 
            // stateColumnHeader
            // 
            resources.ApplyResources(this.stateColumnHeader, "stateColumnHeader");
            // 
            // countryColumnHeader
            // 
            resources.ApplyResources(this.countryColumnHeader, "countryColumnHeader");
            // 
            // phoneColumnHeader
            // 
            resources.ApplyResources(this.phoneColumnHeader, "phoneColumnHeader");
            // 
            // mobileColumnHeader
            // 
            resources.ApplyResources(this.mobileColumnHeader, "mobileColumnHeader");
            // 
            // emailColumnHeader
            // 
            resources.ApplyResources(this.emailColumnHeader, "emailColumnHeader");
            // 
            // custContextMenuStrip
            // 
            resources.ApplyResources(this.custContextMenuStrip, "custContextMenuStrip");
            this.custContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.custEditToolStripMenuItem,
            this.custDeleteToolStripMenuItem,
            this.custToolStripSeparator,
            this.custCanceltoolStripMenuItem});
            this.custContextMenuStrip.Name = "custContextMenuStrip";
            // 
            // custEditToolStripMenuItem
            // 
            this.custEditToolStripMenuItem.Name = "custEditToolStripMenuItem";
            resources.ApplyResources(this.custEditToolStripMenuItem, "custEditToolStripMenuItem");
            this.custEditToolStripMenuItem.Click += new System.EventHandler(this.CustEditToolStripMenuItem_Click);
            // 
            // custDeleteToolStripMenuItem
            // 
            this.custDeleteToolStripMenuItem.Name = "custDeleteToolStripMenuItem";
            resources.ApplyResources(this.custDeleteToolStripMenuItem, "custDeleteToolStripMenuItem");
            this.custDeleteToolStripMenuItem.Click += new System.EventHandler(this.CustDeleteToolStripMenuItem_Click);
            // 
            // custToolStripSeparator
            // 
            this.custToolStripSeparator.Name = "custToolStripSeparator";
            resources.ApplyResources(this.custToolStripSeparator, "custToolStripSeparator");
            // 
            // custCanceltoolStripMenuItem
            // 
            this.custCanceltoolStripMenuItem.Name = "custCanceltoolStripMenuItem";
            resources.ApplyResources(this.custCanceltoolStripMenuItem, "custCanceltoolStripMenuItem");
            // 
            // custLabel
            // 
            resources.ApplyResources(this.custLabel, "custLabel");
            this.custLabel.Name = "custLabel";
            // 
            // measListView
            // 
            resources.ApplyResources(this.measListView, "measListView");
            this.measListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumnHeader,
            this.jobColumnHeader,
            this.alignmentColumnHeader,
            this.rightSPHColumnHeader,
            this.leftSPHColumnHeader,
            this.rightCYLColumnHeader,
            this.leftCYLColumnHeader,
            this.rightADDColumnHeader,
            this.leftADDColumnHeader,
            this.rightIPDColumnHeader,
            this.leftIPDColumnHeader,
            this.rightSEGHTColumnHeader,
            this.leftSEGHTColumnHeader,
            this.appColumnHeader});
            this.measListView.FullRowSelect = true;
            this.measListView.HideSelection = false;
            this.measListView.MultiSelect = false;
            this.measListView.Name = "measListView";
            this.measListView.UseCompatibleStateImageBehavior = false;
            this.measListView.View = System.Windows.Forms.View.Details;
            this.measListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.MeasListView_ColumnClick);
            this.measListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.MeasListView_ItemSelectionChanged);
            this.measListView.Click += new System.EventHandler(this.MeasListView_Click);
            this.measListView.DoubleClick += new System.EventHandler(this.MeasListView_DoubleClick);
            this.measListView.Enter += new System.EventHandler(this.MeasListView_Enter);
            this.measListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MeasListView_MouseDown);
            // 
            // dateColumnHeader
            // 
            resources.ApplyResources(this.dateColumnHeader, "dateColumnHeader");
            // 
            // jobColumnHeader
            // 
            resources.ApplyResources(this.jobColumnHeader, "jobColumnHeader");
            // 
            // alignmentColumnHeader
            // 
            resources.ApplyResources(this.alignmentColumnHeader, "alignmentColumnHeader");
            // 
            // rightSPHColumnHeader
            // 
            resources.ApplyResources(this.rightSPHColumnHeader, "rightSPHColumnHeader");
            // 
            // leftSPHColumnHeader
            // 
            resources.ApplyResources(this.leftSPHColumnHeader, "leftSPHColumnHeader");
            // 
            // rightCYLColumnHeader
            // 
            resources.ApplyResources(this.rightCYLColumnHeader, "rightCYLColumnHeader");
            // 
            // leftCYLColumnHeader
            // 
            resources.ApplyResources(this.leftCYLColumnHeader, "leftCYLColumnHeader");
            // 
            // rightADDColumnHeader
            // 
            resources.ApplyResources(this.rightADDColumnHeader, "rightADDColumnHeader");
            // 
            // leftADDColumnHeader
            // 
            resources.ApplyResources(this.leftADDColumnHeader, "leftADDColumnHeader");
            // 
            // rightIPDColumnHeader
            // 
            resources.ApplyResources(this.rightIPDColumnHeader, "rightIPDColumnHeader");
            // 
            // leftIPDColumnHeader
            // 
            resources.ApplyResources(this.leftIPDColumnHeader, "leftIPDColumnHeader");
            // 
            // rightSEGHTColumnHeader
            // 
            resources.ApplyResources(this.rightSEGHTColumnHeader, "rightSEGHTColumnHeader");
            // 
            // leftSEGHTColumnHeader
            // 
            resources.ApplyResources(this.leftSEGHTColumnHeader, "leftSEGHTColumnHeader");
            // 
            // appColumnHeader
            // 
            resources.ApplyResources(this.appColumnHeader, "appColumnHeader");
            // 
            // measLabel
            // 
            resources.ApplyResources(this.measLabel, "measLabel");
            this.measLabel.Name = "measLabel";
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.openButton.Image = global::RalroNo.Properties.Resources.Open;
            this.openButton.Name = "openButton";
            this.openButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // measContextMenuStrip
            // 
            resources.ApplyResources(this.measContextMenuStrip, "measContextMenuStrip");
            this.measContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measChangeCustOwnerToolStripMenuItem,
            this.measToolStripSeparator1,
            this.measDeleteToolStripMenuItem,
            this.measToolStripSeparator2,
            this.measCancelToolStripMenuItem});
            this.measContextMenuStrip.Name = "measurementsContextMenuStrip";
            // 
            // measChangeCustOwnerToolStripMenuItem
            // 
            this.measChangeCustOwnerToolStripMenuItem.Name = "measChangeCustOwnerToolStripMenuItem";
            resources.ApplyResources(this.measChangeCustOwnerToolStripMenuItem, "measChangeCustOwnerToolStripMenuItem");
            this.measChangeCustOwnerToolStripMenuItem.Click += new System.EventHandler(this.MeasChangeCustOwnerToolStripMenuItem_Click);
            // 
            // measToolStripSeparator1
            // 
            this.measToolStripSeparator1.Name = "measToolStripSeparator1";
            resources.ApplyResources(this.measToolStripSeparator1, "measToolStripSeparator1");
            // 
            // measDeleteToolStripMenuItem
            // 
            this.measDeleteToolStripMenuItem.Name = "measDeleteToolStripMenuItem";
            resources.ApplyResources(this.measDeleteToolStripMenuItem, "measDeleteToolStripMenuItem");
            this.measDeleteToolStripMenuItem.Click += new System.EventHandler(this.MeasDeleteToolStripMenuItem_Click);
            // 
            // measToolStripSeparator2
            // 
            this.measToolStripSeparator2.Name = "measToolStripSeparator2";
            resources.ApplyResources(this.measToolStripSeparator2, "measToolStripSeparator2");
            // 
            // measCancelToolStripMenuItem
            // 
            this.measCancelToolStripMenuItem.Name = "measCancelToolStripMenuItem";
            resources.ApplyResources(this.measCancelToolStripMenuItem, "measCancelToolStripMenuItem");
            // 
            // deleteCustButton
            // 
            resources.ApplyResources(this.deleteCustButton, "deleteCustButton");
            this.deleteCustButton.Image = global::RalroNo.Properties.Resources.Delete;
            this.deleteCustButton.Name = "deleteCustButton";
            this.deleteCustButton.TabStop = false;
            this.deleteCustButton.UseVisualStyleBackColor = true;
            this.deleteCustButton.Click += new System.EventHandler(this.DeleteCustButton_Click);
            // 
            // editCustButton
            // 
            resources.ApplyResources(this.editCustButton, "editCustButton");
            this.editCustButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.editCustButton.Name = "editCustButton";
            this.editCustButton.TabStop = false;
            this.editCustButton.UseVisualStyleBackColor = true;
            this.editCustButton.Click += new System.EventHandler(this.EditCustButton_Click);
            // 
            // deleteMeasButton
            // 
            resources.ApplyResources(this.deleteMeasButton, "deleteMeasButton");
            this.deleteMeasButton.Image = global::RalroNo.Properties.Resources.Delete;
            this.deleteMeasButton.Name = "deleteMeasButton";
            this.deleteMeasButton.TabStop = false;
            this.deleteMeasButton.UseVisualStyleBackColor = true;
            this.deleteMeasButton.Click += new System.EventHandler(this.DeleteMeasButton_Click);
            // 
            // chgCustButton
            // 
            resources.ApplyResources(this.chgCustButton, "chgCustButton");
            this.chgCustButton.Image = global::RalroNo.Properties.Resources.CustChg;
            this.chgCustButton.Name = "chgCustButton";
            this.chgCustButton.TabStop = false;
            this.chgCustButton.UseVisualStyleBackColor = true;
            this.chgCustButton.Click += new System.EventHandler(this.ChgCustButton_Click);
            // 
            // searchTextBox
            // 
            this.searchTextBox.ClearButtonImage = ((System.Drawing.Image)(resources.GetObject("searchTextBox.ClearButtonImage")));
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.SearchButtonImage = ((System.Drawing.Image)(resources.GetObject("searchTextBox.SearchButtonImage")));
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.searchTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.searchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            // 
            // newCustButton
            // 
            resources.ApplyResources(this.newCustButton, "newCustButton");
            this.newCustButton.Image = global::RalroNo.Properties.Resources.CustNew;
            this.newCustButton.Name = "newCustButton";
            this.newCustButton.TabStop = false;
            this.newCustButton.UseVisualStyleBackColor = true;
            this.newCustButton.Click += new System.EventHandler(this.NewCustButton_Click);
            // 
            // OpenMeasForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.newCustButton);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.deleteMeasButton);
            this.Controls.Add(this.chgCustButton);
            this.Controls.Add(this.deleteCustButton);
            this.Controls.Add(this.editCustButton);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.measLabel);
            this.Controls.Add(this.measListView);
            this.Controls.Add(this.custLabel);
            this.Controls.Add(this.custListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenMeasForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.custContextMenuStrip.ResumeLayout(false);
            this.measContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListView custListView;
        private ColumnHeader custNumberColumnHeader;
        private ColumnHeader custNameColumnHeader;
        private ColumnHeader birthDateColumnHeader;
        private ColumnHeader addressColumnHeader;
        private ColumnHeader cityColumnHeader;
        private ColumnHeader phoneColumnHeader;
        private ColumnHeader zipColumnHeader;
        private ColumnHeader emailColumnHeader;
        private Label custLabel;
        private ListView measListView;
        private Label measLabel;
        private ColumnHeader dateColumnHeader;
        private ColumnHeader jobColumnHeader;
        private Button openButton;
        private Button cancelButton;
        private ColumnHeader genderColumnHeader;
        private ContextMenuStrip custContextMenuStrip;
        private ToolStripMenuItem custEditToolStripMenuItem;
        private ToolStripMenuItem custDeleteToolStripMenuItem;
        private ToolStripSeparator custToolStripSeparator;
        private ToolStripMenuItem custCanceltoolStripMenuItem;
        private ContextMenuStrip measContextMenuStrip;
        private ToolStripMenuItem measChangeCustOwnerToolStripMenuItem;
        private ToolStripSeparator measToolStripSeparator1;
        private ToolStripMenuItem measDeleteToolStripMenuItem;
        private ToolStripSeparator measToolStripSeparator2;
        private ToolStripMenuItem measCancelToolStripMenuItem;
        private ColumnHeader rightSPHColumnHeader;
        private ColumnHeader leftSPHColumnHeader;
        private ColumnHeader rightCYLColumnHeader;
        private ColumnHeader leftCYLColumnHeader;
        private ColumnHeader rightADDColumnHeader;
        private ColumnHeader leftADDColumnHeader;
        private ColumnHeader rightIPDColumnHeader;
        private ColumnHeader leftIPDColumnHeader;
        private ColumnHeader rightSEGHTColumnHeader;
        private ColumnHeader leftSEGHTColumnHeader;
        private Button deleteCustButton;
        private Button editCustButton;
        private Button deleteMeasButton;
        private Button chgCustButton;
        private ColumnHeader alignmentColumnHeader;
        private ColumnHeader appColumnHeader;
        private ColumnHeader stateColumnHeader;
        private ColumnHeader countryColumnHeader;
        private ColumnHeader mobileColumnHeader;
        private Core.ButtonTextBox searchTextBox;
        private Button newCustButton;
    }
}
