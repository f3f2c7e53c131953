using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Controls;
using CoreLib.Dialogs;
using CoreLib.Strings;
using RalroNo.Properties;

namespace RalroNo
{
    /// <summary>
    /// Form for open a measurement.
    /// </summary>
    public partial class OpenMeasForm : Form
    {
        #region Properties

        /// <summary>
        /// Gets or sets the customer ID.
        /// </summary>
        public int? CustID { get; set; }

        /// <summary>
        /// Gets or sets the measure ID.
        /// </summary>
        public int? MeasureID { get; set; }

        /// <summary>
        /// Gets or sets the application.
        /// </summary>
        public int? App { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenMeasForm"/> class.
        /// </summary>
        public OpenMeasForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Controls ancor events

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void Form_Load(object sender, EventArgs e)
        {
            // Set column sorters.
            this.custListView.ListViewItemSorter = new ListViewColumnSorter();
            // The column-click handlers act only when these sorters are set. LoadCustomers runs
            // afterwards, so a CustID set by the caller before the dialog is shown selects that
            // customer.
            this.measListView.ListViewItemSorter = new ListViewColumnSorter();

            // Load the customers.
            this.LoadCustomers();
        }

        /// <summary>
        /// Occurs when a key is pressed while the control has focus.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Suppressing the key press keeps Return out of KeyPress and the text box; KeyUp
                // then does the focus move.
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Occurs when a key is released while the control has focus.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            // Return moves focus to the next tab-stop control, wrapping at the end. Leaving the
            // search box then runs SearchTextBox_Leave, which focuses the customer list, so Return
            // in the search box ends on the list.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Occurs when a key is pressed while the control has focus.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="KeyPressEventArgs"/> that contains the event data.</param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, white space and control characters pass, so punctuation such
            // as '@', '-' or '.' is consumed as it is typed. Ctrl+V arrives as a control
            // character, so pasted text isn't filtered here.
            if (char.IsDigit(e.KeyChar))
            {
                // Digits are OK
                e.Handled = false;
            }
            else if (char.IsWhiteSpace(e.KeyChar))
            {
                // White space is OK
                e.Handled = false;
            }
            else if (char.IsLetter(e.KeyChar))
            {
                // Letters are OK
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                // Controls are OK
                e.Handled = false;
            }
            else
            {
                // Consume this invalid key.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the search textbox.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Set wait cursor.
            Cursor = Cursors.WaitCursor;

            this.custListView.BeginUpdate();
            this.custListView.Items.Clear();

            // The customer list is read again from the store on every text change, so each
            // keystroke costs a full load.
            using (var list = new CustomersDetList())
            {
                var searchText = this.searchTextBox.Text.Trim();
                // An empty or all-blank search matches every customer. Only name, address, city,
                // zip, state, country and phone are searched; number, mobile and email are shown
                // but not matched.
                var listNew = list.List.FindAll(custDet => string.IsNullOrEmpty(searchText)
                                                      || custDet.Name.ContainsIgnoreCase(searchText)
                                                      || custDet.Address.ContainsIgnoreCase(searchText)
                                                      || custDet.City.ContainsIgnoreCase(searchText)
                                                      || custDet.Zip.ContainsIgnoreCase(searchText)
                                                      || custDet.State.ContainsIgnoreCase(searchText)
                                                      || custDet.Country.ContainsIgnoreCase(searchText)
                                                      || custDet.Phone.ContainsIgnoreCase(searchText));

                // Unlike LoadCustomers, no name sort is applied to the results here.
                foreach (CustomerDet custDet in listNew)
                {
                    // Create list item.
                    var item = new ListViewItem
                    {
                        Text = custDet.Name,
                        Tag = custDet.CustID
                    };
                    item.SubItems.Add($"{custDet.CustNumber}");
                    item.SubItems.Add(custDet.Gender == GenderEnum.Female
                        ? Resources.GenderFemale
                        : Resources.GenderMale);
                    // The "d" format is the current culture's short date, e.g. 15 March 1980 shows
                    // as "3/15/1980" under en-US. CustEdit reads this text back and parses it with
                    // DateTime.TryParse in the same culture.
                    item.SubItems.Add($"{custDet.BirthDate:d}");
                    item.SubItems.Add(custDet.Address);
                    item.SubItems.Add(custDet.City);
                    item.SubItems.Add(custDet.Zip);
                    item.SubItems.Add(custDet.State);
                    item.SubItems.Add(custDet.Country);
                    item.SubItems.Add(custDet.Phone);
                    item.SubItems.Add(custDet.Mobile);
                    item.SubItems.Add(custDet.Email);

                    this.custListView.Items.Add(item);
                }
            }

            if (this.custListView.Items.Count > 0)
            {
                // If the remembered CustID is excluded by the filter, no row is selected.
                // Otherwise selecting a row fires CustListView_ItemSelectionChanged, which sets
                // CustID and loads that customer's measurements.
                if (this.CustID.HasValue)
                {
                    foreach (ListViewItem item in this.custListView.Items)
                    {
                        // Unboxing with (int) requires the Tag to hold an int, as set by the list
                        // loaders and NewCust.
                        if ((item.Tag != null) && ((int)item.Tag == this.CustID.Value))
                        {
                            item.EnsureVisible();
                            item.Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    // With no remembered customer, the first visible row is selected, and the
                    // selection handler then sets CustID from it.
                    this.custListView.TopItem.Selected = true;
                }
            }

            this.custListView.EndUpdate();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Leaves the search textbox.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void SearchTextBox_Leave(object sender, EventArgs e)
        {
            // Focus always returns to the customer list when the search box is left, whichever
            // control was next.
            this.custListView.Focus();
        }

        /// <summary>
        /// Enters the textbox.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            // Select the text of the textbox.
            if (sender != null) (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Occurs when the user presses a key while the customer list has focus.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
        private void CustListView_KeyDown(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    // Edit customer.
                    this.CustEdit();

                    break;

                case Keys.F3:
                    // Search customer.
                    this.searchTextBox.Focus();

                    break;

                // Clearing the text fires TextChanged, which reloads the full customer list.
                case Keys.F5:
                    // Clear the search key.
                    this.searchTextBox.Clear();

                    break;

                case Keys.Delete:
                    // Delete customer.
                    this.CustDelete();

                    break;
            }
        }

        /// <summary>
        /// Occurs when the selection for an item changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="ListViewItemSelectionChangedEventArgs"/> that contains the event data.</param>
        private void CustListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged fires for deselection as well as selection, and IsSelected
            // isn't checked. Moving from customer A to customer B sets CustID to A and loads A's
            // measurements, then does the same for B, so the last event decides what is shown.
            if (e.Item.Tag != null)
            {
                this.CustID = Convert.ToInt32(e.Item.Tag);
                this.editCustButton.Enabled = true;
                this.deleteCustButton.Enabled = true;
                this.chgCustButton.Enabled = false;
                this.deleteMeasButton.Enabled = false;
                // The measurement buttons are turned off before loading. If LoadMeasurements
                // selects a row, the measurement selection handler turns them on again, so this
                // order leaves them enabled only when the customer has a listed measurement.
                this.LoadMeasurements();
            }
        }

        /// <summary>
        /// Clicks on the list.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void CustListView_Click(object sender, EventArgs e)
        {
            if (this.custListView.Items.Count > 0)
            {
                this.editCustButton.Enabled = true;
                this.deleteCustButton.Enabled = true;
                this.chgCustButton.Enabled = false;
                this.deleteMeasButton.Enabled = false;
            }
        }

        /// <summary>
        /// Occurs when the user mouse button is clicked on the ListView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
        private void CustListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click opens the menu only when a row is already selected. The menu appears at
            // the click point, converted from list coordinates to screen coordinates.
            if ((e.Button == MouseButtons.Right) && (this.custListView.SelectedItems.Count > 0))
            {
                this.custContextMenuStrip.Show(this.custListView.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// Enters the customer list view.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void CustListView_Enter(object sender, EventArgs e)
        {
            // Entering the customer list disables the measurement actions, and entering the
            // measurement list disables the customer actions, so the enabled buttons follow the
            // list that has focus.
            this.chgCustButton.Enabled = false;
            this.deleteMeasButton.Enabled = false;
        }

        /// <summary>
        /// Occurs when the user click on a column Header on the ListView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="ColumnClickEventArgs"/> that contains the event data.</param>
        private void CustListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (this.custListView.ListViewItemSorter is ListViewColumnSorter lvwColumnSorter)
            {
                // Clicking the sorted column again reverses the direction; clicking a different
                // column starts ascending.
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    lvwColumnSorter.SortColumn = e.Column;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }

                this.custListView.Sort();
            }
        }

        /// <summary>
        /// Occurs when the selection for an item changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="ListViewItemSelectionChangedEventArgs"/> that contains the event data.</param>
        private void MeasListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                // Get the measurement tag
                var measTag = e.Item.Tag as MeasureTag;
                this.MeasureID = measTag.MeasureID;
                this.App = measTag.App;

                this.chgCustButton.Enabled = true;
                this.deleteMeasButton.Enabled = true;
            }
        }

        /// <summary>
        /// Clicks on the list.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void MeasListView_Click(object sender, EventArgs e)
        {
            if (this.measListView.Items.Count > 0)
            {
                this.chgCustButton.Enabled = true;
                this.deleteMeasButton.Enabled = true;
            }
        }

        /// <summary>
        /// On the measurement ListView double click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void MeasListView_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then reads CustID,
            // MeasureID and App. Both IDs must be set, which the selection handlers do.
            if (this.CustID != null && this.MeasureID != null) this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Occurs when the user mouse button is clicked on the ListView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
        private void MeasListView_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (this.measListView.SelectedItems.Count > 0))
            {
                this.measContextMenuStrip.Show(this.measListView.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// Occurs when the user click on a column Header on the ListView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="ColumnClickEventArgs"/> that contains the event data.</param>
        private void MeasListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (this.measListView.ListViewItemSorter is ListViewColumnSorter lvwColumnSorter)
            {
                if (e.Column == lvwColumnSorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (lvwColumnSorter.Order == SortOrder.Ascending)
                    {
                        lvwColumnSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        lvwColumnSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    lvwColumnSorter.SortColumn = e.Column;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }

                this.measListView.Sort();
            }
        }

        /// <summary>
        /// On customer edit click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void CustEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CustEdit();
        }

        /// <summary>
        /// On customer delete click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void CustDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CustDelete();
        }

        /// <summary>
        /// On measurement change owner click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void MeasChangeCustOwnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeCustOwner();
        }

        /// <summary>
        /// Enters the measurement ListView.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void MeasListView_Enter(object sender, EventArgs e)
        {
            this.editCustButton.Enabled = false;
            this.deleteCustButton.Enabled = false;
        }

        /// <summary>
        /// On measurement delete click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void MeasDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MeasDelete();
        }

        /// <summary>
        /// New customer button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void NewCustButton_Click(object sender, EventArgs e)
        {
            this.NewCust();
        }

        /// <summary>
        /// Edit customer button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void EditCustButton_Click(object sender, EventArgs e)
        {
            this.CustEdit();
        }

        /// <summary>
        /// Delete customer button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void DeleteCustButton_Click(object sender, EventArgs e)
        {
            this.CustDelete();
        }

        /// <summary>
        /// Change customer button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void ChgCustButton_Click(object sender, EventArgs e)
        {
            this.ChangeCustOwner();
        }

        /// <summary>
        /// Delete measurement button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        private void DeleteMeasButton_Click(object sender, EventArgs e)
        {
            this.MeasDelete();
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Loads the customers.
        /// </summary>
        private void LoadCustomers()
        {
            // Set wait cursor.
            Cursor = Cursors.WaitCursor;

            this.custListView.BeginUpdate();
            this.custListView.Items.Clear();

            using (var list = new CustomersDetList())
            {
                if (list != null)
                {
                    // Customers with a null name sort first. Other names compare with
                    // String.CompareTo, which is culture-sensitive, so "adams" comes before
                    // "Baker", unlike ordinal order.
                    list.List.Sort(delegate(CustomerDet custDet1, CustomerDet custDet2)
                    {
                        if (custDet1.Name == null && custDet2.Name == null) return 0;
                        else if (custDet1.Name == null) return -1;
                        else if (custDet2.Name == null) return 1;
                        return custDet1.Name.CompareTo(custDet2.Name);
                    });

                    foreach (CustomerDet custDet in list.List)
                    {
                        // Create list item.
                        var item = new ListViewItem
                        {
                            Text = custDet.Name,
                            Tag = custDet.CustID
                        };
                        item.SubItems.Add($"{custDet.CustNumber}");
                        item.SubItems.Add(custDet.Gender == GenderEnum.Female
                            ? global::RalroNo.Properties.Resources.GenderFemale
                            : global::RalroNo.Properties.Resources.GenderMale);
                        item.SubItems.Add($"{custDet.BirthDate:d}");
                        item.SubItems.Add(custDet.Address);
                        item.SubItems.Add(custDet.City);
                        item.SubItems.Add(custDet.Zip);
                        item.SubItems.Add(custDet.State);
                        item.SubItems.Add(custDet.Country);
                        item.SubItems.Add(custDet.Phone);
                        item.SubItems.Add(custDet.Mobile);
                        item.SubItems.Add(custDet.Email);

                        this.custListView.Items.Add(item);
                    }
                }
            }

            this.custListView.EndUpdate();

            if (this.custListView.Items.Count > 0)
            {
                if (this.CustID.HasValue)
                {
                    foreach (ListViewItem item in this.custListView.Items)
                    {
                        if ((item.Tag != null) && ((int)item.Tag == this.CustID.Value))
                        {
                            item.EnsureVisible();
                            item.Selected = true;
                            break;
                        }
                    }
                }
                else
                {
                    this.custListView.TopItem.Selected = true;
                }
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a customer.
        /// </summary>
        private void NewCust()
        {
            // Get for the new customer number and ID.
            var custNumber = 0;
            // The new number and the new ID are each the current maximum plus one, computed
            // independently. With a highest number of 41 and a highest ID of 57, the new customer
            // gets 42 and 58; an empty list yields 1 and 1.
            var custID = 0;

            using (var list = new CustomersDetList())
            {
                foreach (CustomerDet custDet in list.List)
                {
                    // Customer number.
                    if (custDet.CustNumber > custNumber)
                    {
                        custNumber = custDet.CustNumber;
                    }

                    // Customer ID.
                    if (custDet.CustID > custID)
                    {
                        custID = custDet.CustID;
                    }
                }
            }

            custNumber++;
            custID++;

            // Edit the new customer.
            using (EditCustForm custForm = new EditCustForm())
            {
                // The suggested number is only a default. The saved number is whatever the dialog
                // returns in ID, converted with Convert.ToInt32, which throws on non-numeric text.
                custForm.ID = $"{custNumber}";
                custForm.NewCustomer = true;
                custForm.BirthDate = Utils.FormatDate(DateTime.Now.ToShortDateString());

                // Create the dialog box and show it as a modal dialog box with its owner.
                custForm.ShowDialog(this);

                // Determine if the OK button was clicked.
                if (custForm.DialogResult == DialogResult.OK)
                {
                    // Create the customer.
                    var custDet = new CustomerDet
                    {
                        CustID = custID,
                        CustNumber = Convert.ToInt32(custForm.ID),
                        Name = custForm.CustName,
                        Gender = custForm.Gender
                    };
                    // An unparsable birth date leaves BirthDate at the value a new CustomerDet
                    // starts with.
                    if (DateTime.TryParse(custForm.BirthDate, out DateTime bd))
                    {
                        custDet.BirthDate = bd;
                    }
                    custDet.Address = custForm.Address;
                    custDet.City = custForm.City;
                    custDet.Zip = custForm.Zip;
                    custDet.State = custForm.State;
                    custDet.Country = custForm.Country;
                    custDet.Phone = custForm.Phone;
                    custDet.Mobile = custForm.Mobile;
                    custDet.Email = custForm.Email;

                    using (var custList = new CustomersDetList())
                    {
                        custList.AddCustomer(custDet);
                    }

                    // The new row is built from the dialog's strings rather than from custDet. The
                    // birth date therefore shows as typed, not in the "d" format of loaded rows,
                    // and the row is appended without a name sort.
                    var item = new ListViewItem
                    {
                        Text = custForm.CustName
                    };
                    item.SubItems.Add(custForm.ID);
                    item.SubItems.Add(custForm.Gender == GenderEnum.Female
                        ? global::RalroNo.Properties.Resources.GenderFemale
                        : global::RalroNo.Properties.Resources.GenderMale);
                    item.SubItems.Add(custForm.BirthDate);
                    item.SubItems.Add(custForm.Address);
                    item.SubItems.Add(custForm.City);
                    item.SubItems.Add(custForm.Zip);
                    item.SubItems.Add(custForm.State);
                    item.SubItems.Add(custForm.Country);
                    item.SubItems.Add(custForm.Phone);
                    item.SubItems.Add(custForm.Mobile);
                    item.SubItems.Add(custForm.Email);
                    // The Tag must be the boxed int ID, because the selection code unboxes it with
                    // (int).
                    item.Tag = custID;

                    item.Selected = true;

                    this.custListView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Edits a customer.
        /// </summary>
        private void CustEdit()
        {
            using (EditCustForm custForm = new EditCustForm())
            {
                // Get the selected customer.
                if (this.custListView.SelectedItems.Count > 0)
                {
                    // Subitem indexes 0 to 11 follow the customer column order used by
                    // LoadCustomers, the search and NewCust: name, number, gender, birth date,
                    // address, city, zip, state, country, phone, mobile, email. If the columns or
                    // those Add calls are reordered, these indexes must change with them.
                    ListViewItem item = this.custListView.SelectedItems[0];
                    custForm.CustName = item.SubItems[0].Text;
                    custForm.ID = item.SubItems[1].Text;
                    // Gender is recovered by comparing the displayed text with the resource
                    // string, so it depends on the text written by the list loaders. Anything not
                    // shown as female comes back as male.
                    custForm.Gender = item.SubItems[2].Text == Resources.GenderFemale ? GenderEnum.Female : GenderEnum.Male;
                    custForm.BirthDate = item.SubItems[3].Text;
                    custForm.Address = item.SubItems[4].Text;
                    custForm.City = item.SubItems[5].Text;
                    custForm.Zip = item.SubItems[6].Text;
                    custForm.State = item.SubItems[7].Text;
                    custForm.Country = item.SubItems[8].Text;
                    custForm.Phone = item.SubItems[9].Text;
                    custForm.Mobile = item.SubItems[10].Text;
                    custForm.Email = item.SubItems[11].Text;

                    // Edit customer properties.
                    custForm.ShowDialog(this);

                    // Determine if the OK button was clicked.
                    if (custForm.DialogResult == DialogResult.OK)
                    {
                        item.SubItems[0].Text = custForm.CustName;
                        item.SubItems[1].Text = custForm.ID;
                        item.SubItems[2].Text = custForm.Gender == GenderEnum.Female ? global::RalroNo.Properties.Resources.GenderFemale : global::RalroNo.Properties.Resources.GenderMale;
                        item.SubItems[3].Text = custForm.BirthDate;
                        item.SubItems[4].Text = custForm.Address;
                        item.SubItems[5].Text = custForm.City;
                        item.SubItems[6].Text = custForm.Zip;
                        item.SubItems[7].Text = custForm.State;
                        item.SubItems[8].Text = custForm.Country;
                        item.SubItems[9].Text = custForm.Phone;
                        item.SubItems[10].Text = custForm.Mobile;
                        item.SubItems[11].Text = custForm.Email;

                        using (CustomersDetList list = new CustomersDetList())
                        {
                            int custID = int.Parse(item.Tag.ToString());
                            foreach (CustomerDet custDet in list.List)
                            {
                                if (custDet.CustID == custID)
                                {
                                    custDet.Name = custForm.CustName;
                                    custDet.Gender = custForm.Gender == GenderEnum.Female ? GenderEnum.Female : GenderEnum.Male;
                                    // int.Parse throws on non-numeric ID text, and by this point
                                    // the row already shows the new values.
                                    custDet.CustNumber = int.Parse(custForm.ID);
                                    // If the edited birth date text doesn't parse, the stored
                                    // birth date keeps its previous value, while the list row
                                    // shows the unparsed text.
                                    if (DateTime.TryParse(custForm.BirthDate, out DateTime bd))
                                    {
                                        custDet.BirthDate = bd;
                                    }
                                    custDet.Address = custForm.Address;
                                    custDet.City = custForm.City;
                                    custDet.Zip = custForm.Zip;
                                    custDet.State = custForm.State;
                                    custDet.Country = custForm.Country;
                                    custDet.Phone = custForm.Phone;
                                    custDet.Mobile = custForm.Mobile;
                                    custDet.Email = custForm.Email;
                                    // UpdateItem saves the changed record, and the loop stops at
                                    // the first record with this ID.
                                    list.UpdateItem(custDet);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Only the edit button is turned off here; the delete button keeps its state.
            this.editCustButton.Enabled = false;
        }

        /// <summary>
        /// Deletes a customer.
        /// </summary>
        private void CustDelete()
        {
            if (this.custListView.SelectedItems.Count > 0)
            {
                var item = this.custListView.SelectedItems[0];
                int custID = int.Parse(item.Tag.ToString());
                if (MessageDlg.Show(string.Format(Resources.MsgCustomerDelete, item.SubItems[0].Text), Resources.MsgQuestion,
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Measurements are deleted before the customer, so a failure between the two
                    // steps leaves a customer without measurements rather than measurements
                    // without a customer.
                    using (var list = new MeasurementDataList())
                    {
                        list.DeleteAllMeasures(custID);
                    }

                    using (var list = new CustomersDetList())
                    {
                        list.CustomerDelete(custID);
                    }

                    // Removing the row selects no other customer. The measurement rows are cleared
                    // right after, so the deleted customer's data doesn't stay in view.
                    item.Remove();

                    // Clear measurements.
                    this.measListView.Items.Clear();
                    this.CustID = null;
                    this.MeasureID = null;
                    this.openButton.Enabled = false;
                }
            }

            // With no customer selected, both customer buttons stay off until a row is clicked or
            // selected.
            this.editCustButton.Enabled = false;
            this.deleteCustButton.Enabled = false;
        }

        /// <summary>
        /// Loads the measurement.
        /// </summary>
        private void LoadMeasurements()
        {
            // Set wait cursor.
            Cursor = Cursors.WaitCursor;

            // Begin updating.
            this.measListView.BeginUpdate();
            this.measListView.Items.Clear();

            // List of customers with measurements
            using (MeasurementDataList list = new MeasurementDataList())
            {
                if (list != null)
                {
                    foreach (MeasurementHeader measurementHeader in list.MeasurementHeaderList)
                    {
                        // A null CustID matches no header in this int/int? comparison.
                        if (measurementHeader.CustID == this.CustID)
                        {
                            var item = new ListViewItem();

                            // Headers whose details come back null are skipped, so the list can
                            // show fewer rows than the customer has headers.
                            var measurementData = list.GetMeasurementDet(measurementHeader.CustID, measurementHeader.Job);

                            if (measurementData != null)
                            {
                                // The job number is stored as MeasureID; MeasDelete and the
                                // selection restore below treat it as the job. A null App is
                                // stored here as 0, while the App column shows it as a
                                // measurement.
                                item.Tag = new MeasureTag(measurementHeader.Job, CustID.GetValueOrDefault(), measurementData.App.GetValueOrDefault());
                                item.Text = $"{measurementHeader.MeasureDate}";
                                item.SubItems.Add($"{measurementHeader.Job}");
                                item.SubItems.Add($"{AlignmentDataSource.GetName(measurementData.ATYP)}");

                                // Subitems must be added in the designer's column order: date,
                                // job, alignment, right and left SPH, right and left CYL, right
                                // and left ADD, right and left IPD, right and left SEGHT, then
                                // app. Every branch below adds exactly two entries per right/left
                                // pair, empty strings included, so a missing value never shifts
                                // later values into the wrong column.
                                if (measurementData.SPH != null)
                                {
                                    if (measurementData.SPH.Value.Right != null)
                                    {
                                        item.SubItems.Add(Utils.FormatWithSign(((float)measurementData.SPH.Value.Right)));
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                    if (measurementData.SPH.Value.Left != null)
                                    {
                                        item.SubItems.Add(Utils.FormatWithSign(((float)measurementData.SPH.Value.Left)));
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(string.Empty);
                                    item.SubItems.Add(string.Empty);
                                }

                                if (measurementData.CYL != null)
                                {
                                    if (measurementData.AX != null)
                                    {
                                        if ((measurementData.CYL.Value.Right != null) && (measurementData.AX.Value.Right != null))
                                        {
                                            // The axis is right-aligned to two characters: 5
                                            // prints as " 5", 90 as "90" and 180 as "180". A side
                                            // shows nothing unless both its cylinder and its axis
                                            // are present.
                                            item.SubItems.Add($"{Utils.FormatWithSign(((float)measurementData.CYL.Value.Right))} (@{measurementData.AX.Value.Right,2}°)");
                                        }
                                        else
                                        {
                                            item.SubItems.Add(string.Empty);
                                        }
                                        if ((measurementData.CYL.Value.Left != null) && (measurementData.AX.Value.Left != null))
                                        {
                                            item.SubItems.Add($"{Utils.FormatWithSign(((float)measurementData.CYL.Value.Left))} (@{measurementData.AX.Value.Left,2}°)");
                                        }
                                        else
                                        {
                                            item.SubItems.Add(string.Empty);
                                        }
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                        item.SubItems.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(string.Empty);
                                    item.SubItems.Add(string.Empty);
                                }

                                if (measurementData.ADD != null)
                                {
                                    if (measurementData.ADD.Value.Right != null)
                                    {
                                        item.SubItems.Add(Utils.FormatWithSign(((float)measurementData.ADD.Value.Right)));
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                    if (measurementData.ADD.Value.Left != null)
                                    {
                                        item.SubItems.Add(Utils.FormatWithSign(((float)measurementData.ADD.Value.Left)));
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(string.Empty);
                                    item.SubItems.Add(string.Empty);
                                }

                                if (measurementData.IPD != null)
                                {
                                    if (measurementData.IPD.Value.Right != null)
                                    {
                                        // The float prints with the current culture's default
                                        // formatting, e.g. 31.5 as "31.5 mm".
                                        item.SubItems.Add($"{((float)measurementData.IPD.Value.Right)} mm");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                    if (measurementData.IPD.Value.Left != null)
                                    {
                                        item.SubItems.Add($"{((float)measurementData.IPD.Value.Left)} mm");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(string.Empty);
                                    item.SubItems.Add(string.Empty);
                                }

                                if (measurementData.SEGHT != null)
                                {
                                    if (measurementData.SEGHT.Value.Right != null)
                                    {
                                        item.SubItems.Add($"{((float)measurementData.SEGHT.Value.Right)} mm");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                    if (measurementData.SEGHT.Value.Left != null)
                                    {
                                        item.SubItems.Add($"{((float)measurementData.SEGHT.Value.Left)} mm");
                                    }
                                    else
                                    {
                                        item.SubItems.Add(string.Empty);
                                    }
                                }
                                else
                                {
                                    item.SubItems.Add(string.Empty);
                                    item.SubItems.Add(string.Empty);
                                }

                                // A measurement without an app is shown as a measurement.
                                if (measurementData.App != null)
                                {
                                    item.SubItems.Add(AppDataSource.GetName(measurementData.App));
                                }
                                else
                                {
                                    // Default is measurement.
                                    item.SubItems.Add(AppDataSource.GetName(AppEnum.Measurement));
                                }

                                this.measListView.Items.Add(item);
                            }
                        }
                    }
                }
            }

            this.measListView.EndUpdate();

            if (this.measListView.Items.Count > 0)
            {
                // The previous selection is restored by job number alone. When no row has that
                // job, the first visible row is selected.
                if (this.MeasureID != null)
                {
                    var opened = false;
                    foreach (ListViewItem item in this.measListView.Items)
                    {
                        if ((item.Tag != null) && ((MeasureTag)item.Tag).MeasureID == this.MeasureID)
                        {
                            item.EnsureVisible();
                            item.Selected = true;
                            opened = true;
                            break;
                        }
                    }

                    if (!opened)
                    {
                        this.measListView.TopItem.Selected = true;
                    }
                }
                else
                {
                    this.measListView.TopItem.Selected = true;
                }

                // openButton has DialogResult OK, so it closes the dialog. It is enabled only
                // while the customer has at least one listed measurement.
                this.openButton.Enabled = true;
            }
            else
            {
                this.openButton.Enabled = false;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Deletes a measurement from customer.
        /// </summary>
        private void MeasDelete()
        {
            // Check for valid selection.
            if ((this.custListView.SelectedItems.Count > 0) && (this.measListView.SelectedItems.Count > 0))
            {
                // Delete measurement.
                var item = this.measListView.SelectedItems[0];
                // The owner is taken from the selected customer row, not from the CustID stored in
                // the measurement tag.
                var custID = int.Parse(this.custListView.SelectedItems[0].Tag.ToString());

                // Get the job from the tag.
                int job = ((MeasureTag)item.Tag).MeasureID;

                // The confirmation shows the row's date (subitem 0) and job (subitem 1).
                if (MessageDlg.Show(string.Format(Resources.MsgMeasureDelete, item.SubItems[0].Text, item.SubItems[1].Text),
                    Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    using (var list = new MeasurementDataList())
                    {
                        list.DeleteMeasure(custID, job);
                    }

                    item.Remove();
                    this.MeasureID = null;
                    this.LoadMeasurements();
                }
            }
        }

        /// <summary>
        /// Changes a measurement from customer to another.
        /// </summary>
        private void ChangeCustOwner()
        {
            if ((this.custListView.SelectedItems.Count > 0))
            {
                var item = this.custListView.SelectedItems[0];

                using (ChgMeasForm custForm = new ChgMeasForm())
                {
                    var custID = Convert.ToInt32(item.Tag);
                    // The dialog starts with the current owner in CustID and returns the chosen
                    // target customer in the same property.
                    custForm.CustID = custID;

                    // Create the dialog box and show it as a modal dialog box with its owner.
                    custForm.ShowDialog(this);

                    // Determine if the OK button was clicked.
                    if (custForm.DialogResult == DialogResult.OK)
                    {
                        // Apply changes.
                        using (MeasurementDataList list = new MeasurementDataList())
                        {
                            // The measurement moved is the one last selected (MeasureID); with
                            // none selected, this passes 0.
                            list.ChangeOwner(custID, custForm.CustID, this.MeasureID.GetValueOrDefault());
                        }

                        // Reloading drops the moved measurement from this customer's list. Unless
                        // another listed measurement has the same job, the first row then gets
                        // selected.
                        this.LoadMeasurements();
                    }
                }
            }
        }

        #endregion
    }
}
