/*
 * Dialog that lists customers and lets the user pick one, returning its ID through CustID. The
 * caller sets CustID before showing it; selecting a row stores that row's Tag in newCustID, OK is
 * enabled only when it differs from CustID, and the OK click copies it into CustID while Cancel
 * leaves CustID as it was. Typing a digit or letter in the list opens a small overlay text box
 * that jumps to the first row whose number or name starts with the typed text, and a search button
 * opens a SearchForm whose text events select matching rows.
 */
using CoreLib;
using CoreLib.Controls;
using RalroNo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace RalroNo
{
    public class ChgMeasForm : Form
    {
        #region Variables
        private string fileName;
        /// <summary>
        /// custID is the ID given to and returned from the dialog; newCustID holds the ID of the
        /// row last selected and reaches custID only on OK.
        /// </summary>
        private int custID, newCustID;
        /// <summary>
        /// True while the overlay box searches the customer number column, false while it searches
        /// names; set from the first typed character in CustListView_KeyPress.
        /// </summary>
        private bool searchByID;

        // Designer
        private System.ComponentModel.IContainer components = null;
        private Label custLabel;
        private ListView custListView;
        private ColumnHeader custNumberColumnHeader;
        private ColumnHeader custNameColumnHeader;
        private ColumnHeader genderColumnHeader;
        private ColumnHeader birthDateColumnHeader;
        private ColumnHeader addressColumnHeader;
        private ColumnHeader cityColumnHeader;
        private ColumnHeader zipColumnHeader;
        private ColumnHeader phoneColumnHeader;
        private ColumnHeader emailColumnHeader;
        private Button okButton;
        private Button cancelButton;
        private TextBox searchTextBox;
        private Button searchCustButton;
        #endregion

        #region Properties
        public int CustID { get => custID; set => custID = value; }
        #endregion

        public ChgMeasForm()
        {
            InitializeComponent();
        }

        #region Protected
        private void Form_Load(object sender, EventArgs e)
        {
            // Customers

            ListViewColumnSorter lvSorter = new ListViewColumnSorter();
            // The sorter is attached before the customers are loaded, and CustListView_ColumnClick
            // later reads it back through this property.
            custListView.ListViewItemSorter = lvSorter;

            // The Data folder under StorageFolder is created if missing, so the customers.xml path
            // built next points into an existing folder.
            string folder = Path.Combine(MyApp.StorageFolder, "Data");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            fileName = Path.Combine(folder, "customers.xml");
            LoadCustomers();
        }

        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke in the overlay box and selects only the first matching row
            // in current display order; with MultiSelect off, that selection replaces the previous
            // one.
            if (searchTextBox.Visible)
            {
                string searchStr = searchTextBox.Text.Trim();
                foreach (ListViewItem item in custListView.Items)
                {
                    if (searchByID)
                    {
                        // Number search is a plain prefix match on column 1, so typing 12 matches
                        // 12 and 1203 but not 312.
                        if (item.SubItems[1].Text.StartsWith(searchStr))
                        {
                            item.Selected = true;
                            item.EnsureVisible();
                            break;
                        }
                    }
                    else
                    {
                        // Name search compares upper-cased prefixes, so typing "an" finds "Anna".
                        if (item.SubItems[0].Text.ToUpper().StartsWith(searchStr.ToUpper()))
                        {
                            item.Selected = true;
                            item.EnsureVisible();
                            break;
                        }
                    }
                }
            }
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the Return key press keeps it from reaching the text box as a character;
            // the focus move happens in Control_KeyUp.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Moving focus forward out of the search box raises its Leave event, which hides
                // and clears it.
                SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        private void SearchTextBox_Leave(object sender, EventArgs e)
        {
            // Hiding comes before clearing, so the TextChanged raised by the emptied text finds
            // the box invisible and runs no search.
            searchTextBox.Visible = false;
            searchTextBox.Text = string.Empty;
        }

        private void CustListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selection change also fires on deselection, so the count check skips the moment when
            // no row is selected; OK keeps its enabled state then.
            if (custListView.SelectedItems.Count > 0)
            {
                ListViewItem item = custListView.SelectedItems[0];
                // Tag holds the CustID set in LoadCustomers, so selecting the current customer's
                // row disables OK again.
                newCustID = Convert.ToInt32(item.Tag);
                okButton.Enabled = custID != newCustID;
            }
        }

        private void CustListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filter numbers and letters
            if (string.IsNullOrWhiteSpace(searchTextBox.Text))
            {
                // The overlay opens only while its text is empty: a digit places it over the
                // number column, at the list's left edge plus the name column width, and a letter
                // places it over the name column; the key becomes the box's first character with
                // the caret after it, so later keys append.
                if (char.IsDigit(e.KeyChar))
                {
                    searchByID = true;
                    searchTextBox.Left = custListView.Left + custListView.Columns[0].Width + 2;
                    searchTextBox.Width = custListView.Columns[1].Width;
                    searchTextBox.Visible = true;
                    searchTextBox.Text = e.KeyChar.ToString();
                    searchTextBox.Focus();
                    searchTextBox.SelectionStart = 1;
                }
                else if (char.IsLetter(e.KeyChar))
                {
                    searchByID = false;
                    searchTextBox.Left = custListView.Left + 2;
                    searchTextBox.Width = custListView.Columns[0].Width;
                    searchTextBox.Visible = true;
                    searchTextBox.Text = e.KeyChar.ToString();
                    searchTextBox.Focus();
                    searchTextBox.SelectionStart = 1;
                }
                // Every key pressed while the box is empty is marked handled, including ones that
                // are neither digit nor letter, so none reaches the list's default key handling.
                e.Handled = true;
            }
        }

        private void CustListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var sorter = custListView.ListViewItemSorter as ListViewColumnSorter;
            if (sorter != null)
            {
                // Clicking the sorted column again flips its order, and clicking another column
                // starts it ascending: column 2 ascending, then column 2 descending, then column 4
                // ascending.
                if (e.Column == sorter.SortColumn)
                {
                    if (sorter.Order == SortOrder.Ascending)
                    {
                        sorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        sorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    sorter.SortColumn = e.Column;
                    sorter.Order = SortOrder.Ascending;
                }
                custListView.Sort();
            }
        }

        private void SearchCustButton_Click(object sender, EventArgs e)
        {
            CustSearch();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes after this handler and the
            // caller can read CustID.
            custID = newCustID;
        }
        #endregion

        #region Help methods
        private void LoadCustomers()
        {
            Cursor = Cursors.WaitCursor;
            custListView.Items.Clear();
            using (CustomersDetList custList = new CustomersDetList())
            {
                if (custList != null)
                {
                    // Customers are sorted by name with null names first, e.g. null, "Al", "Bea";
                    // string.CompareTo compares using the current culture.
                    custList.List.Sort(delegate (CustomerDet custDet1, CustomerDet custDet2)
                    {
                        if (custDet1.Name == null && custDet2.Name == null) return 0;
                        else if (custDet1.Name == null) return -1;
                        else if (custDet2.Name == null) return 1;
                        else return custDet1.Name.CompareTo(custDet2.Name);
                    });
                    foreach (CustomerDet item in custList.List)
                    {
                        // Text and SubItems follow the column order set in InitializeComponent
                        // (name, number, gender, birth date, address, city, zip, phone, email),
                        // and the search code relies on name at index 0 and number at index 1; any
                        // gender other than Female gets the male caption.
                        ListViewItem lvItem = new ListViewItem
                        {
                            // Sort by Name
                            Text = item.Name,

                            // CustID
                            Tag = item.CustID
                        };

                        // Customer ID (Cust. N°)
                        lvItem.SubItems.Add(string.Format("{0}", item.CustNumber));

                        // Gender
                        lvItem.SubItems.Add(item.Gender == GenderEnum.Female ? Resources.GenderFemale : Resources.GenderMale);

                        // Birth Date
                        lvItem.SubItems.Add(Utils.FormatDate(string.Format("{0:d}", item.BirthDate)));

                        // Address
                        lvItem.SubItems.Add(item.Address);

                        // City
                        lvItem.SubItems.Add(item.City);

                        // Zip
                        lvItem.SubItems.Add(item.Zip);

                        // Phone
                        lvItem.SubItems.Add(item.Phone);

                        // Email
                        lvItem.SubItems.Add(item.Email);

                        // Add customer
                        custListView.Items.Add(lvItem);
                    }
                }
            }
            Cursor = Cursors.Default;
        }

        private void OnTextSearch(object sender, TextChangedEventArgs e)
        {
            // Selects and scrolls to whatever row FindItemContainingText returns for the trimmed
            // text; a null result changes nothing.
            ListViewItem item = custListView.FindItemContainingText(e.Text.Trim(), true, 0);
            if (item != null)
            {
                item.Selected = true;
                item.EnsureVisible();
            }
        }

        private void CustSearch()
        {
            using (var searchForm = new SearchForm())
            {
                // The handler is attached to a new SearchForm each time, and that form is disposed
                // when its modal dialog closes.
                searchForm.TextChangedEvent += OnTextSearch;
                searchForm.ShowDialog();
            }
        }
        #endregion

        #region Windows Form designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here must match the SubItems order in LoadCustomers and the
        /// column widths used to place the search box; sizes, texts and positions come from the
        /// form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChgMeasForm));
            this.custLabel = new System.Windows.Forms.Label();
            this.custListView = new System.Windows.Forms.ListView();
            this.custNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.custNumberColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.genderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.birthDateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.addressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.cityColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.zipColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.phoneColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchCustButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // custLabel
            // 
            resources.ApplyResources(this.custLabel, "custLabel");
            this.custLabel.Name = "custLabel";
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
            this.phoneColumnHeader,
            this.emailColumnHeader});
            this.custListView.FullRowSelect = true;
            this.custListView.HideSelection = false;
            this.custListView.MultiSelect = false;
            this.custListView.Name = "custListView";
            this.custListView.UseCompatibleStateImageBehavior = false;
            this.custListView.View = System.Windows.Forms.View.Details;
            this.custListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.CustListView_ColumnClick);
            this.custListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.CustListView_ItemSelectionChanged);
            this.custListView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CustListView_KeyPress);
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
            // phoneColumnHeader
            // 
            resources.ApplyResources(this.phoneColumnHeader, "phoneColumnHeader");
            // 
            // emailColumnHeader
            // 
            resources.ApplyResources(this.emailColumnHeader, "emailColumnHeader");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::RalroNo.Properties.Resources.Accept2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OKButton_Click);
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
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TabStop = false;
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.searchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
            this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            // 
            // searchCustButton
            // 
            resources.ApplyResources(this.searchCustButton, "searchCustButton");
            this.searchCustButton.Image = global::RalroNo.Properties.Resources.Search;
            this.searchCustButton.Name = "searchCustButton";
            this.searchCustButton.TabStop = false;
            this.searchCustButton.UseVisualStyleBackColor = true;
            this.searchCustButton.Click += new System.EventHandler(this.SearchCustButton_Click);
            // 
            // ChgMeasForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.searchCustButton);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.custLabel);
            this.Controls.Add(this.custListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChgMeasForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
