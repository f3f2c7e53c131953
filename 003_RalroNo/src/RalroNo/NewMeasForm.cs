/*
 * Shows the client list from a cloud store in a dialog and hands the chosen client back to the
 * caller through the Client property. On load the form copies stored account credentials into a
 * single CloudDBStorage instance and logs in; only after a successful login is the grid bound to
 * the full client list, because the search filter, new-number calculation and delete all use that
 * list. Typing in the search box rebinds the grid to a filtered copy. Adding, editing and deleting
 * go through EditCustForm and the same storage instance, and each then refreshes either the full
 * list or the filtered view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using Core;
using CoreLib;
using CoreLib.Dialogs;
using CoreLib.Controls;

namespace RalroNo
{
    public partial class NewMeasForm : Form
    {
        public NewMeasForm()
        {
            InitializeComponent();
            this.EnableTabletModeKeyBoard();
        }

        /// <summary>
        /// The client the caller reads after the dialog closes. Selecting a row or adding a client
        /// sets it. A selection with no bound client leaves the previous value in place.
        /// </summary>
        public Client Client
        {
            get;
            private set;
        }

        /// <summary>
        /// The full list from cds. The grid is bound either to this list or to a filtered List copy
        /// made by SearchTextBox_TextChanged, and CustDelete tells the two cases apart by comparing
        /// the grid's DataSource with this reference.
        /// </summary>
        private BindingList<Client> clients;

        /// <summary>
        /// One storage object serves login, loading, add, edit and delete, so the credentials set
        /// in Form_Load apply to every later call.
        /// </summary>
        private CloudDBStorage cds = new CloudDBStorage();

        /// <summary>
        /// Shows the wait cursor for the whole login. If login fails, the form shows a message and
        /// closes without ever binding data.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            myStoreCheckBox.Checked = Config.MyStore;
            Account acc = new Account();
            if (acc.AccountData != null && acc.AccountData.Customer != null)
            {
                cds.LoginName = acc.AccountData.Customer.Email;
                cds.Password = (string)acc.AccountData.Customer.Password;
                cds.Token = acc.AccountData.Customer.Token;
            }
            // Login runs even when no account data was found, using whatever credentials cds
            // already holds.
            Response response = cds.Login();
            if (response.IsOK)
            {
                custDataGridView.DataMember = "Clients";
                LoadCustomers();
            }
            else
            {
                // An empty server message is shown as the generic no-connection text.
                if (string.IsNullOrEmpty(response.Message))
                    MessageDlg.Show(Properties.Resources.MsgNoInternetConnection, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                else
                    MessageDlg.Show(response.Message, Properties.Resources.MsgInformation, MessageBoxButtons.OK);
                this.Close();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Suppressing Return keeps the key from reaching KeyPress and the control, so the focus
        /// move in Control_KeyUp is its only effect.
        /// </summary>
        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void Control_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Moves forward to the next tab stop, including nested controls, and wraps after
                // the last one.
                this.SelectNextControl(sender as Control, true, true, true, true);
            }
        }

        /// <summary>
        /// Keeps letters, digits, whitespace and control characters such as Backspace, and drops
        /// everything else. For example, typing "a-b@c" leaves "abc".
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (char.IsWhiteSpace(e.KeyChar))
                e.Handled = false;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = false;
            else if (char.IsControl(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Selecting the existing text means the next keystroke replaces the previous search
        /// instead of adding to it.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender != null)
                (sender as TextBox).SelectAll();
        }

        /// <summary>
        /// Focuses the masked box and then selects its whole contents.
        /// </summary>
        private void TextBoxDate_Enter(object sender, EventArgs e)
        {
            if (sender != null)
            {
                (sender as MaskedTextBox).Focus();
                (sender as MaskedTextBox).SelectAll();
            }
        }

        /// <summary>
        /// Returning focus to the grid lets the Insert, F2 and Delete shortcuts in
        /// CustDataGridView_KeyDown work right after a search.
        /// </summary>
        private void SearchTextBox_Leave(object sender, EventArgs e)
        {
            custDataGridView.Focus();
        }

        /// <summary>
        /// Matches the trimmed text case-insensitively as a substring of "LastName FirstName", and
        /// empty text matches every client. With LastName "Abc" and FirstName "Def", "c d" matches,
        /// while "Def Abc" does not.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string s = searchTextBox.Text.Trim();
            List<Client> list = clients.ToList().FindAll(delegate (Client c)
            {
                if (string.IsNullOrEmpty(s) || (c.LastName + " " + c.FirstName).IndexOf(s, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
                else
                    return false;
            });

            // The grid now shows a new list rather than clients, so later changes to clients do
            // not appear until the filter runs again.
            custDataGridView.DataSource = list;
            // An empty result disables OK. Only CustDataGridView_SelectionChanged enables it
            // again.
            if (list.Count == 0)
            {
                okButton.Enabled = false;
            }
        }

        /// <summary>
        /// Insert adds, F2 edits and Delete removes through the same methods as the buttons. F3 is
        /// marked handled so the grid does nothing with it.
        /// </summary>
        private void CustDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    NewCust();
                    break;
                case Keys.F2:
                    CustEdit();
                    break;
                case Keys.F3:
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    CustDelete();
                    break;
            }
        }

        /// <summary>
        /// Enables Edit and Delete only when the current row is bound to a Client. OK is enabled
        /// either way, and any exception here is swallowed.
        /// </summary>
        private void CustDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                Client cliente = custDataGridView.CurrentRow != null ? custDataGridView.CurrentRow.DataBoundItem as Client : null;
                if (cliente != null)
                {
                    this.editCustButton.Enabled = true;
                    this.deleteCustButton.Enabled = true;
                    this.Client = cliente;
                }
                else
                {
                    this.editCustButton.Enabled = false;
                    this.deleteCustButton.Enabled = false;
                }
                this.okButton.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Column index 3 is genderColumn, the fourth column in the designer's AddRange order,
        /// which is bound to GenderID. Female shows the female text and every other value shows the
        /// male text. A value that fails the cast stays as the raw number, and moving the column
        /// changes the index this check needs.
        /// </summary>
        private void CustDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 3)
                try
                {
                    e.Value = ((GenderEnum)e.Value) == GenderEnum.Female ? Properties.Resources.GenderFemale : Properties.Resources.GenderMale;
                }
                catch { }
        }

        private void CustDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling stops the grid from showing its default error dialog for bad cell values.
            e.Cancel = true;
        }

        private void NewCustButton_Click(object sender, EventArgs e)
        {
            NewCust();
        }

        private void EditCustButton_Click(object sender, EventArgs e)
        {
            CustEdit();
        }

        private void DeleteCustButton_Click(object sender, EventArgs e)
        {
            CustDelete();
        }

        private void MyStoreCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Comparing with Config.MyStore stops Form_Load's initial assignment from reloading
            // before login. A real user change is saved to Config and reloads the list.
            if (myStoreCheckBox.Checked != Config.MyStore)
            {
                Config.MyStore = myStoreCheckBox.Checked;
                LoadCustomers();
            }
        }

        #region Métodos

        /// <summary>
        /// The new number is the highest numeric CustNumber plus one, and numbers that do not parse
        /// count as 0. For example, "3", "12" and "A7" give 13, and an empty list gives 1.
        /// </summary>
        private void NewCust()
        {
            int max = 0;
            foreach (Client c in clients)
            {
                int t = 0;
                int a;
                if (int.TryParse(c.CustNumber, out a))
                    t = a;
                if (t > max)
                    max = t;
            }
            max++;

            using (EditCustForm dlg = new EditCustForm())
            {
                dlg.Clients = clients;
                dlg.ID = string.Format("{0}", max);
                dlg.NewCustomer = true;
                // The birth date field starts at today's date.
                dlg.BirthDate = Utils.FormatDate(DateTime.Now.ToShortDateString());
                dlg.ShowDialog(this);
                if (dlg.DialogResult == DialogResult.OK)
                {
                    Client client = new Client
                    {
                        LastName = dlg.CustLastName,
                        FirstName = dlg.CustFirstName,
                        GenderID = (int)dlg.Gender,
                        CustNumber = dlg.ID,
                        Profession = dlg.Profession,
                        DocNum = dlg.DocNum,
                        Address = dlg.Address,
                        City = dlg.City,
                        Zip = dlg.Zip,
                        State = dlg.State,
                        CountryID = dlg.CountryID,
                        Phone = dlg.Phone,
                        Mobile = dlg.Mobile,
                        Email = dlg.Email
                    };

                    DateTime nac;
                    // If the birth date does not parse, DOB keeps the value the new Client was
                    // created with.
                    if (DateTime.TryParse(dlg.BirthDate, out nac))
                        client.DOB = nac;

                    Response response = cds.AddClient(client);
                    if (response.IsOK)
                    {
                        // After a successful add the full list is reloaded and rebound, which
                        // replaces any filtered view while the search text stays as it was.
                        clients = cds.Clients;
                        custDataGridView.DataSource = clients;
                        custDataGridView.Refresh();

                        foreach (DataGridViewRow row in custDataGridView.Rows)
                        {
                            // Finds the new row by comparing the first cell, idColumn bound to
                            // CustNumber, with the ID the dialog returned.
                            if (string.Compare((string)row.Cells[0].Value, dlg.ID) == 0)
                            {
                                row.Selected = true;
                                break;
                            }
                        }

                        // The client is matched by its values rather than by reference to client,
                        // since the list was just reloaded.
                        foreach (Client c in clients)
                        {
                            if (c.FirstName == client.FirstName && c.LastName == client.LastName && c.CustNumber == client.CustNumber)
                            {
                                this.Client = c;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(response.Message))
                            MessageDlg.Show(Properties.Resources.MsgErrorInternetConnection, Properties.Resources.MsgError, MessageBoxButtons.OK);
                        else
                            MessageDlg.Show(response.Message, Properties.Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the current row's client into the dialog. On OK it writes the dialog values back
        /// into that same bound object before sending it with EditClient, so the grid's object is
        /// what gets saved.
        /// </summary>
        private void CustEdit()
        {
            using (EditCustForm dlg = new EditCustForm())
            {
                Client cliente = custDataGridView.CurrentRow != null ? custDataGridView.CurrentRow.DataBoundItem as Client : null;
                if (cliente != null)
                {
                    dlg.CustLastName = cliente.LastName;
                    dlg.CustFirstName = cliente.FirstName;
                    dlg.ID = cliente.CustNumber;
                    dlg.Gender = (GenderEnum)cliente.GenderID;
                    // The d format shows DOB as a short date in the current culture.
                    dlg.BirthDate = string.Format("{0:d}", cliente.DOB);
                    dlg.DocNum = cliente.DocNum;
                    dlg.Profession = cliente.Profession;
                    dlg.Address = cliente.Address;
                    dlg.City = cliente.City;
                    dlg.Zip = cliente.Zip;
                    dlg.State = cliente.State;
                    dlg.CountryID = cliente.CountryID;
                    dlg.Phone = cliente.Phone;
                    dlg.Mobile = cliente.Mobile;
                    dlg.Email = cliente.Email;

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        cliente.LastName = dlg.CustLastName;
                        cliente.FirstName = dlg.CustFirstName;
                        cliente.CustNumber = dlg.ID;
                        cliente.GenderID = (int)dlg.Gender;

                        DateTime nac;
                        if (DateTime.TryParse(dlg.BirthDate, out nac))
                            cliente.DOB = nac;
                        cliente.DocNum = dlg.DocNum;
                        cliente.Profession = dlg.Profession;
                        cliente.Address = dlg.Address;
                        cliente.City = dlg.City;
                        cliente.Zip = dlg.Zip;
                        cliente.State = dlg.State;
                        cliente.CountryID = dlg.CountryID;
                        cliente.Phone = dlg.Phone;
                        cliente.Mobile = dlg.Mobile;
                        cliente.Email = dlg.Email;
                        Response response = cds.EditClient(cliente);
                        if (response.IsOK)
                        {
                            // The object was changed in place, so a repaint is enough to show the
                            // new values.
                            custDataGridView.Refresh();
                            return;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(response.Message))
                                MessageDlg.Show(Properties.Resources.MsgErrorInternetConnection, Properties.Resources.MsgError, MessageBoxButtons.OK);
                            else
                                MessageDlg.Show(response.Message, Properties.Resources.MsgError, MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }

        private void CustDelete()
        {
            // -1 stands for no current row, and in that case nothing is deleted.
            int index = custDataGridView.CurrentRow != null ? custDataGridView.CurrentRow.Index : -1;
            if (index > -1)
            {
                Client cliente = custDataGridView.CurrentRow.DataBoundItem as Client;
                // The confirmation text gets "LastName, FirstName" and the form title. Only Yes
                // goes on to the delete call.
                if (cliente != null && MessageDlg.Show(string.Format(Properties.Resources.MsgCustomerDelete, string.Format("{0}, {1}", cliente.LastName, cliente.FirstName), this.Text), Properties.Resources.MsgQuestion, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Response response = cds.DeleteClient(cliente);
                    if (response.IsOK)
                    {
                        // After a successful delete the client is removed from the full list. If
                        // the grid shows a filtered copy, the filter runs again to rebuild that
                        // copy without the removed client.
                        clients.Remove(cliente);
                        if (custDataGridView.DataSource != clients)
                            SearchTextBox_TextChanged(this, EventArgs.Empty);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(response.Message))
                            MessageDlg.Show(Properties.Resources.MsgErrorInternetConnection, Properties.Resources.MsgError, MessageBoxButtons.OK);
                        else
                            MessageDlg.Show(response.Message, Properties.Resources.MsgError, MessageBoxButtons.OK);
                    }
                }
            }
            // Edit and Delete are disabled after every attempt, even a cancelled one, until the
            // next selection change enables them again.
            this.editCustButton.Enabled = false;
            this.deleteCustButton.Enabled = false;
        }

        private void LoadCustomers()
        {
            // IsOwner has to be set before Clients is read so the store-only choice applies to the
            // list that comes back.
            cds.IsOwner = myStoreCheckBox.Checked;
            clients = cds.Clients;
            // With AutoGenerateColumns off, only the designer's columns appear. Binding the full
            // list drops any active search filter.
            this.custDataGridView.AutoGenerateColumns = false;
            this.custDataGridView.DataSource = clients;
        }
        #endregion
    }
}
