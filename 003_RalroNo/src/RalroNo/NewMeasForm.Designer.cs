namespace RalroNo
{
    partial class NewMeasForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMeasForm));
            this.custDataGridView = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.genderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.professionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dobColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobileColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custLabel = new System.Windows.Forms.Label();
            this.deleteCustButton = new System.Windows.Forms.Button();
            this.editCustButton = new System.Windows.Forms.Button();
            this.newCustButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.searchTextBox = new Core.ButtonTextBox();
            this.myStoreCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.custDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // custDataGridView
            // 
            this.custDataGridView.AllowUserToAddRows = false;
            this.custDataGridView.AllowUserToDeleteRows = false;
            this.custDataGridView.AllowUserToResizeRows = false;
            this.custDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.custDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.lastNameColumn,
            this.firstNameColumn,
            this.genderColumn,
            this.professionColumn,
            this.docNumColumn,
            this.dobColumn,
            this.addressColumn,
            this.cityColumn,
            this.zipColumn,
            this.stateColumn,
            this.countryColumn,
            this.phoneColumn,
            this.mobileColumn,
            this.emailColumn});
            resources.ApplyResources(this.custDataGridView, "custDataGridView");
            this.custDataGridView.MultiSelect = false;
            this.custDataGridView.Name = "custDataGridView";
            this.custDataGridView.ReadOnly = true;
            this.custDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.custDataGridView.ShowEditingIcon = false;
            this.custDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CustDataGridView_CellFormatting);
            this.custDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.CustDataGridView_DataError);
            this.custDataGridView.SelectionChanged += new System.EventHandler(this.CustDataGridView_SelectionChanged);
            this.custDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustDataGridView_KeyDown);
            // 
            // idColumn
            // 
            this.idColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.idColumn.DataPropertyName = "CustNumber";
            resources.ApplyResources(this.idColumn, "idColumn");
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            // 
            // lastNameColumn
            // 
            this.lastNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.lastNameColumn.DataPropertyName = "LastName";
            resources.ApplyResources(this.lastNameColumn, "lastNameColumn");
            this.lastNameColumn.Name = "lastNameColumn";
            this.lastNameColumn.ReadOnly = true;
            // 
            // firstNameColumn
            // 
            this.firstNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.firstNameColumn.DataPropertyName = "FirstName";
            resources.ApplyResources(this.firstNameColumn, "firstNameColumn");
            this.firstNameColumn.Name = "firstNameColumn";
            this.firstNameColumn.ReadOnly = true;
            // 
            // genderColumn
            // 
            this.genderColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.genderColumn.DataPropertyName = "GenderID";
            resources.ApplyResources(this.genderColumn, "genderColumn");
            this.genderColumn.Name = "genderColumn";
            this.genderColumn.ReadOnly = true;
            // 
            // professionColumn
            // 
            this.professionColumn.DataPropertyName = "Profession";
            resources.ApplyResources(this.professionColumn, "professionColumn");
            this.professionColumn.Name = "professionColumn";
            this.professionColumn.ReadOnly = true;
            // 
            // docNumColumn
            // 
            this.docNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.docNumColumn.DataPropertyName = "DocNum";
            resources.ApplyResources(this.docNumColumn, "docNumColumn");
            this.docNumColumn.Name = "docNumColumn";
            this.docNumColumn.ReadOnly = true;
            // 
            // dobColumn
            // 
            this.dobColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dobColumn.DataPropertyName = "DOB";
            resources.ApplyResources(this.dobColumn, "dobColumn");
            this.dobColumn.Name = "dobColumn";
            this.dobColumn.ReadOnly = true;
            // 
            // addressColumn
            // 
            this.addressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.addressColumn.DataPropertyName = "Address";
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.ReadOnly = true;
            // 
            // cityColumn
            // 
            this.cityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cityColumn.DataPropertyName = "City";
            resources.ApplyResources(this.cityColumn, "cityColumn");
            this.cityColumn.Name = "cityColumn";
            this.cityColumn.ReadOnly = true;
            // 
            // zipColumn
            // 
            this.zipColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.zipColumn.DataPropertyName = "ZIP";
            resources.ApplyResources(this.zipColumn, "zipColumn");
            this.zipColumn.Name = "zipColumn";
            this.zipColumn.ReadOnly = true;
            // 
            // stateColumn
            // 
            this.stateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.stateColumn.DataPropertyName = "State";
            resources.ApplyResources(this.stateColumn, "stateColumn");
            this.stateColumn.Name = "stateColumn";
            this.stateColumn.ReadOnly = true;
            // 
            // countryColumn
            // 
            this.countryColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.countryColumn.DataPropertyName = "Country";
            resources.ApplyResources(this.countryColumn, "countryColumn");
            this.countryColumn.Name = "countryColumn";
            this.countryColumn.ReadOnly = true;
            // 
            // phoneColumn
            // 
            this.phoneColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.phoneColumn.DataPropertyName = "Phone";
            resources.ApplyResources(this.phoneColumn, "phoneColumn");
            this.phoneColumn.Name = "phoneColumn";
            this.phoneColumn.ReadOnly = true;
            // 
            // mobileColumn
            // 
            this.mobileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.mobileColumn.DataPropertyName = "Mobile";
            resources.ApplyResources(this.mobileColumn, "mobileColumn");
            this.mobileColumn.Name = "mobileColumn";
            this.mobileColumn.ReadOnly = true;
            // 
            // emailColumn
            // 
            this.emailColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.emailColumn.DataPropertyName = "EMail";
            resources.ApplyResources(this.emailColumn, "emailColumn");
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.ReadOnly = true;
            // 
            // custLabel
            // 
            resources.ApplyResources(this.custLabel, "custLabel");
            this.custLabel.Name = "custLabel";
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
            // newCustButton
            // 
            resources.ApplyResources(this.newCustButton, "newCustButton");
            this.newCustButton.Image = global::RalroNo.Properties.Resources.CustNew;
            this.newCustButton.Name = "newCustButton";
            this.newCustButton.TabStop = false;
            this.newCustButton.UseVisualStyleBackColor = true;
            this.newCustButton.Click += new System.EventHandler(this.NewCustButton_Click);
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
            // myStoreCheckBox
            // 
            resources.ApplyResources(this.myStoreCheckBox, "myStoreCheckBox");
            this.myStoreCheckBox.Name = "myStoreCheckBox";
            this.myStoreCheckBox.UseVisualStyleBackColor = true;
            this.myStoreCheckBox.CheckedChanged += new System.EventHandler(this.MyStoreCheckBox_CheckedChanged);
            // 
            // NewMeasForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ControlBox = false;
            this.Controls.Add(this.myStoreCheckBox);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.deleteCustButton);
            this.Controls.Add(this.editCustButton);
            this.Controls.Add(this.newCustButton);
            this.Controls.Add(this.custLabel);
            this.Controls.Add(this.custDataGridView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewMeasForm";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.custDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.DataGridView custDataGridView;
        private System.Windows.Forms.Label custLabel;
        private System.Windows.Forms.Button deleteCustButton;
        private System.Windows.Forms.Button editCustButton;
        private System.Windows.Forms.Button newCustButton;
        private Core.ButtonTextBox searchTextBox;
        private System.Windows.Forms.CheckBox myStoreCheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn firstNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn genderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn professionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dobColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zipColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobileColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
    }
}
