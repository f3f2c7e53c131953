/*
 * Shows the suppliers stored in the Data\suppliers.xml file under the application folder in a
 * read-only grid and lets the user add, edit and delete them through EditSupplierForm dialogs.
 * Each edit sets the changed flag, a successful save clears it, and closing while the flag is set
 * asks the user to confirm. Opened with selectMode, the form works as a picker: the save button
 * becomes OK and the caller reads Supplier, which follows the grid's current row.
 */
using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RalroNo
{
    public class SuppliersForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.DataGridView suppliersDataGridView;
        private System.Windows.Forms.Button deleteSupplierButton;
        private System.Windows.Forms.Button editSupplierButton;
        private System.Windows.Forms.Button newSupplierButton;
        private System.Windows.Forms.GroupBox suppliersGroupBox;
        private System.Windows.Forms.DataGridViewCheckBoxColumn defaultColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn coNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zipColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn branchColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prefixColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberColumn;

        /// <summary>
        /// Set by insert, edit and delete, cleared only by a successful save; Form_FormClosing
        /// reads it to decide whether to prompt.
        /// </summary>
        private bool changed;
        private SuppliersDataSource ds;
        /// <summary>
        /// Updated on every selection change to the current row's bound item, or null if that item
        /// is not a Supplier, so in select mode it holds the pick after the dialog closes.
        /// </summary>
        public Supplier Supplier { get; private set; }
        private bool selectMode;

        public SuppliersForm(bool selectMode = false)
        {
            this.InitializeComponent();
            this.EnableTabletModeKeyBoard();
            this.selectMode = selectMode;

            // The designer already gives saveButton a DialogResult of OK, so in both modes
            // clicking it closes the form after SaveButton_Click runs; here only its text, image
            // and the Enter/Escape keys are changed.
            if (selectMode)
            {
                this.AcceptButton = this.saveButton;
                this.saveButton.Text = Properties.Resources.ButtonOK;
                this.saveButton.Image = Properties.Resources.Accept2;
                this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;

                this.CancelButton = this.closeButton;
                this.closeButton.Text = Properties.Resources.ButtonCancel;
            }

            this.ds = new SuppliersDataSource(Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml"));

            // With automatic columns off, only the designer columns appear, each bound through its
            // DataPropertyName such as "CompanyName".
            this.suppliersDataGridView.AutoGenerateColumns = false;
            this.suppliersDataGridView.DataMember = "Suppliers";
            this.suppliersDataGridView.DataSource = this.ds.List;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no pending changes the close goes ahead without asking.
            if (this.changed)
            {
                if (MessageDlg.Show(Properties.Resources.MsgQuestionQuit, Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void SuppliersDataGridView_SelectionChanged(object sender, System.EventArgs e)
        {
            // When there is no current row, the buttons keep their previous enabled state.
            if (this.suppliersDataGridView.CurrentRow != null)
            {
                this.Supplier = this.suppliersDataGridView.CurrentRow.DataBoundItem as Supplier;
                if (this.Supplier != null)
                {
                    this.editSupplierButton.Enabled = true;
                    this.deleteSupplierButton.Enabled = true;
                }
                else
                {
                    this.editSupplierButton.Enabled = false;
                    this.deleteSupplierButton.Enabled = false;
                }
            }
        }

        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            // In select mode with nothing changed, the save is skipped and OK just closes the form
            // with the current Supplier.
            if (this.changed || !this.selectMode)
            {
                // If Save returns false, changed stays true, so the close that follows from the
                // button's DialogResult still shows the quit prompt.
                if (this.ds.Save())
                {
                    this.changed = false;
                    MessageDlg.Show(Properties.Resources.MsgSuccessSaved, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                }
            }
        }

        private void NewSupplierButton_Click(object sender, EventArgs e)
        {
            this.SuppliersInsertRow();
        }

        private void EditSupplierButton_Click(object sender, EventArgs e)
        {
            this.SuppliersEditRow();
        }

        private void DeleteSupplierButton_Click(object sender, EventArgs e)
        {
            this.SuppliersDeleteRow();
        }

        private void SuppliersInsertRow()
        {
            // The dialog receives the whole list, and the new supplier is added to ds.List only
            // when the dialog returns OK; Cancel leaves the list and the flag untouched.
            using (var f = new EditSupplierForm(ds.List))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ds.List.Add(f.Supplier);
                    this.changed = true;
                }
            }
        }

        private void SuppliersEditRow()
        {
            if (suppliersDataGridView.CurrentRow == null)
            {
                return;
            }
            var supplier = suppliersDataGridView.CurrentRow.DataBoundItem as Supplier;
            if (supplier != null)
            {
                // The dialog gets the list and the selected supplier; on OK the form is only
                // marked as changed.
                using (var f = new EditSupplierForm(ds.List, supplier))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        supplier = f.Supplier;
                        this.changed = true;
                    }
                }
            }
        }

        private void SuppliersDeleteRow()
        {
            if (suppliersDataGridView.CurrentRow == null)
            {
                return;
            }
            var index = suppliersDataGridView.CurrentRow.Index;
            var supplier = suppliersDataGridView.CurrentRow.DataBoundItem as Supplier;
            // Deletion needs a valid row index and a Supplier behind it, and then an explicit Yes
            // on a prompt that names the company.
            if (index > -1 && supplier != null)
            {
                if (MessageDlg.Show(string.Format(Properties.Resources.MsgQuestionDelete, supplier.CompanyName), this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    suppliersDataGridView.Rows.RemoveAt(index);
                    this.changed = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuppliersForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.saveButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.suppliersDataGridView = new System.Windows.Forms.DataGridView();
            this.deleteSupplierButton = new System.Windows.Forms.Button();
            this.editSupplierButton = new System.Windows.Forms.Button();
            this.newSupplierButton = new System.Windows.Forms.Button();
            this.suppliersGroupBox = new System.Windows.Forms.GroupBox();
            this.defaultColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.coNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.branchColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prefixColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.suppliersDataGridView)).BeginInit();
            this.suppliersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Controls.Add(this.saveButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Name = "bottomPanel";
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Image = global::RalroNo.Properties.Resources.Save;
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Image = global::RalroNo.Properties.Resources.Close2;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // suppliersDataGridView
            // 
            resources.ApplyResources(this.suppliersDataGridView, "suppliersDataGridView");
            this.suppliersDataGridView.AllowUserToAddRows = false;
            this.suppliersDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.suppliersDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.suppliersDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.suppliersDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.defaultColumn,
            this.coNameColumn,
            this.addressColumn,
            this.cityColumn,
            this.zipColumn,
            this.accountColumn,
            this.emailColumn,
            this.codeColumn,
            this.branchColumn,
            this.prefixColumn,
            this.numberColumn});
            this.suppliersDataGridView.MultiSelect = false;
            this.suppliersDataGridView.Name = "suppliersDataGridView";
            this.suppliersDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.suppliersDataGridView.SelectionChanged += new System.EventHandler(this.SuppliersDataGridView_SelectionChanged);
            // 
            // deleteSupplierButton
            // 
            resources.ApplyResources(this.deleteSupplierButton, "deleteSupplierButton");
            this.deleteSupplierButton.Image = global::RalroNo.Properties.Resources.Delete;
            this.deleteSupplierButton.Name = "deleteSupplierButton";
            this.deleteSupplierButton.TabStop = false;
            this.deleteSupplierButton.UseVisualStyleBackColor = true;
            this.deleteSupplierButton.Click += new System.EventHandler(this.DeleteSupplierButton_Click);
            // 
            // editSupplierButton
            // 
            resources.ApplyResources(this.editSupplierButton, "editSupplierButton");
            this.editSupplierButton.Image = global::RalroNo.Properties.Resources.Edit;
            this.editSupplierButton.Name = "editSupplierButton";
            this.editSupplierButton.TabStop = false;
            this.editSupplierButton.UseVisualStyleBackColor = true;
            this.editSupplierButton.Click += new System.EventHandler(this.EditSupplierButton_Click);
            // 
            // newSupplierButton
            // 
            resources.ApplyResources(this.newSupplierButton, "newSupplierButton");
            this.newSupplierButton.Image = global::RalroNo.Properties.Resources.Add;
            this.newSupplierButton.Name = "newSupplierButton";
            this.newSupplierButton.TabStop = false;
            this.newSupplierButton.UseVisualStyleBackColor = true;
            this.newSupplierButton.Click += new System.EventHandler(this.NewSupplierButton_Click);
            // 
            // suppliersGroupBox
            // 
            resources.ApplyResources(this.suppliersGroupBox, "suppliersGroupBox");
            this.suppliersGroupBox.Controls.Add(this.deleteSupplierButton);
            this.suppliersGroupBox.Controls.Add(this.suppliersDataGridView);
            this.suppliersGroupBox.Controls.Add(this.editSupplierButton);
            this.suppliersGroupBox.Controls.Add(this.newSupplierButton);
            this.suppliersGroupBox.Name = "suppliersGroupBox";
            this.suppliersGroupBox.TabStop = false;
            // 
            // defaultColumn
            // 
            this.defaultColumn.DataPropertyName = "Default";
            this.defaultColumn.FalseValue = "false";
            resources.ApplyResources(this.defaultColumn, "defaultColumn");
            this.defaultColumn.Name = "defaultColumn";
            this.defaultColumn.ReadOnly = true;
            this.defaultColumn.TrueValue = "true";
            // 
            // coNameColumn
            // 
            this.coNameColumn.DataPropertyName = "CompanyName";
            resources.ApplyResources(this.coNameColumn, "coNameColumn");
            this.coNameColumn.Name = "coNameColumn";
            this.coNameColumn.ReadOnly = true;
            this.coNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.coNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // addressColumn
            // 
            this.addressColumn.DataPropertyName = "Address";
            resources.ApplyResources(this.addressColumn, "addressColumn");
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.ReadOnly = true;
            // 
            // cityColumn
            // 
            this.cityColumn.DataPropertyName = "City";
            resources.ApplyResources(this.cityColumn, "cityColumn");
            this.cityColumn.Name = "cityColumn";
            this.cityColumn.ReadOnly = true;
            // 
            // zipColumn
            // 
            this.zipColumn.DataPropertyName = "Zip";
            resources.ApplyResources(this.zipColumn, "zipColumn");
            this.zipColumn.Name = "zipColumn";
            this.zipColumn.ReadOnly = true;
            // 
            // accountColumn
            // 
            this.accountColumn.DataPropertyName = "Account";
            resources.ApplyResources(this.accountColumn, "accountColumn");
            this.accountColumn.Name = "accountColumn";
            this.accountColumn.ReadOnly = true;
            // 
            // emailColumn
            // 
            this.emailColumn.DataPropertyName = "Email";
            resources.ApplyResources(this.emailColumn, "emailColumn");
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.ReadOnly = true;
            // 
            // codeColumn
            // 
            this.codeColumn.DataPropertyName = "Code";
            resources.ApplyResources(this.codeColumn, "codeColumn");
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.ReadOnly = true;
            // 
            // branchColumn
            // 
            this.branchColumn.DataPropertyName = "Branch";
            resources.ApplyResources(this.branchColumn, "branchColumn");
            this.branchColumn.Name = "branchColumn";
            this.branchColumn.ReadOnly = true;
            // 
            // prefixColumn
            // 
            this.prefixColumn.DataPropertyName = "Prefix";
            resources.ApplyResources(this.prefixColumn, "prefixColumn");
            this.prefixColumn.Name = "prefixColumn";
            this.prefixColumn.ReadOnly = true;
            // 
            // numberColumn
            // 
            this.numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberColumn, "numberColumn");
            this.numberColumn.Name = "numberColumn";
            this.numberColumn.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.closeButton;
            this.ControlBox = false;
            this.Controls.Add(this.suppliersGroupBox);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuppliersForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.suppliersDataGridView)).EndInit();
            this.suppliersGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
