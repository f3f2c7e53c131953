using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Updates;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>The launcher's jobs 3 and 5-11 through its forms and the data they write.</summary>
    [Collection("Launcher")]
    public class LauncherJobsTests
    {
        private static readonly string DataFolder = Path.Combine(TestFolders.AppData, "RalroNoCloud", "Data");

        /// <summary>
        /// xUnit builds a new instance for each test, so each one starts with no customers,
        /// measurements, suppliers or measurement file.
        /// </summary>
        public LauncherJobsTests()
        {
            Directory.CreateDirectory(DataFolder);
            foreach (string file in new[] { "customers.xml", "measures.xml", "suppliers.xml", Path.Combine("F001", "00001.xml") })
            {
                File.Delete(Path.Combine(DataFolder, file));
            }
        }

        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Customer 1 with measurement job 7 (app 2), customer 2 with none.</summary>
        private static void MakeStore()
        {
            using (var customers = new CustomersDetList())
            {
                customers.AddCustomer(new CustomerDet { CustID = 1, CustNumber = 1, Name = "Ann" });
                customers.AddCustomer(new CustomerDet { CustID = 2, CustNumber = 2, Name = "Bob" });
            }
            Directory.CreateDirectory(Path.Combine(DataFolder, "F001"));
            // The measurement file holds only App 2, which OpenMeasForm reads back as App.
            File.WriteAllText(Path.Combine(DataFolder, "F001", "00001.xml"), "<MeasurementData><App>2</App></MeasurementData>");
            using (var measures = new MeasurementDataList())
            {
                // Customer 2 gets no measurement, so job 7 is the only one in the store.
                measures.AddMeasure(new MeasurementHeader { CustID = 1, Job = 7, FolderName = "F001", FileName = "00001.xml" });
            }
        }

        [Fact]
        public void WebLink_IsHandedToXdgOpen()
        {
            string bin = Path.Combine(TestFolders.AppData, "bin");
            string log = Path.Combine(bin, "opened.txt");
            Directory.CreateDirectory(bin);
            // A script named xdg-open that writes its first argument to the log. Placed first on
            // PATH below, it is the one ShellExecute runs.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + log + "\n");
            // The script must be executable to be run.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ":" is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Utils.ShellExecute("http://www.product-home.example/");
                // The launch does not wait for the script, so the test polls for the log for up to
                // 5 s (50 × 100 ms).
                for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal("http://www.product-home.example/", File.ReadAllText(log).Trim());
            }
            finally
            {
                // PATH is process-wide, so it is restored even when the assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void OpenMeas_PreselectsTheMeasurement_AndReadsItsApp()
        {
            MakeStore();
            using (var form = new OpenMeasForm { CustID = 1, MeasureID = 7 })
            {
                form.Show();
                Application.DoEvents();
                // Both customers are listed, but only job 7's measurement.
                Assert.Equal(2, Get<ListView>(form, "custListView").Items.Count);
                Assert.Single(Get<ListView>(form, "measListView").Items);
                Assert.Equal(2, form.App);
            }
        }

        [Fact]
        public void OpenMeas_DeleteWithNothingSelected_ChangesNothing()
        {
            MakeStore();
            using (var form = new OpenMeasForm())
            {
                form.Show();
                Application.DoEvents();
                Get<ListView>(form, "measListView").SelectedItems.Clear();
                Get<ListView>(form, "custListView").SelectedItems.Clear();
                // Forced on so the click handler itself must do nothing when nothing is selected.
                Get<Button>(form, "deleteMeasButton").Enabled = true;
                Get<Button>(form, "deleteMeasButton").PerformClick();
            }
            Assert.True(File.Exists(Path.Combine(DataFolder, "F001", "00001.xml")));
            using (var measures = new MeasurementDataList())
            {
                Assert.Single(measures.MeasurementHeaderList);
            }
        }

        [Fact]
        public void Measurement_MovesToAnotherCustomer_AndACustomersMeasurementsGoWithIt()
        {
            MakeStore();
            using (var measures = new MeasurementDataList())
            {
                // Moves job 7 from customer 1 to customer 2.
                measures.ChangeOwner(1, 2, 7);
            }
            // A new list rereads the stored file, so the move must have been saved.
            using (var measures = new MeasurementDataList())
            {
                Assert.Equal(2, measures.MeasurementHeaderList[0].CustID);
                Assert.NotNull(measures.GetMeasurementDet(2, 7));
                Assert.Null(measures.GetMeasurementDet(1, 7));
                measures.DeleteAllMeasures(2);
            }
            // Deleting a customer's measurements also removes their files.
            Assert.False(File.Exists(Path.Combine(DataFolder, "F001", "00001.xml")));
        }

        [Fact]
        public void Customers_AnUnreadableFileIsNotOverwritten()
        {
            string file = Path.Combine(DataFolder, "customers.xml");
            // Cut-off XML that cannot be read.
            File.WriteAllText(file, "<RalroNo><Customers><Customer><CustID>5</CustID>");
            using (var customers = new CustomersDetList())
            {
                customers.AddCustomer(new CustomerDet { CustID = 1, Name = "Ann" });
            }
            // The unreadable file is left byte for byte. Adding a customer does not replace it
            // with a new list.
            Assert.Equal("<RalroNo><Customers><Customer><CustID>5</CustID>", File.ReadAllText(file));
        }

        [Fact]
        public void Suppliers_OpenOnTheirFile_AndANewSupplierNeedsAName()
        {
            // With no supplier yet, edit and delete do nothing.
            using (var empty = new SuppliersForm(false))
            {
                empty.Show();
                // These clicks must not throw while the grid is empty.
                Get<Button>(empty, "editSupplierButton").PerformClick();
                Get<Button>(empty, "deleteSupplierButton").PerformClick();
            }

            var ds = new SuppliersDataSource(Path.Combine(DataFolder, "suppliers.xml"));
            ds.List.Add(new Supplier { CompanyName = "Acme" });
            Assert.True(ds.Save());

            using (var form = new SuppliersForm(false))
            {
                Assert.Single(Get<DataGridView>(form, "suppliersDataGridView").Rows);
            }

            var list = new SuppliersDataSource(Path.Combine(DataFolder, "suppliers.xml")).List;
            using (var edit = new EditSupplierForm(list))
            {
                // OK stays off until a company name is typed.
                Assert.False(Get<Button>(edit, "okButton").Enabled);
                Get<TextBox>(edit, "companyNameTextBox").Text = "Optica";
                Get<TextBox>(edit, "emailTextBox").Text = "order-at-nord";
                // OK on a wrong e-mail keeps the dialog open; with the e-mail mended, OK closes it.
                int clicks = 0;
                // A Forms timer ticks on the UI thread, so it runs inside ShowDialog's modal loop.
                // It is started on Shown, once the dialog is up. Tick 1 clicks OK with the bad
                // e-mail, tick 2 mends it and clicks again, and later ticks do nothing.
                using (var user = new Timer { Interval = 200 })
                {
                    user.Tick += (s, e) =>
                    {
                        if (++clicks == 2) Get<TextBox>(edit, "emailTextBox").Text = "order@nord.example";
                        if (clicks <= 2) Get<Button>(edit, "okButton").PerformClick();
                    };
                    edit.Shown += (s, e) => user.Start();
                    Assert.Equal(DialogResult.OK, edit.ShowDialog());
                }
                Assert.Equal("Optica", edit.Supplier.CompanyName);
            }
        }

        [Fact]
        public void Branding_ListsTheModelsOfTheCategory_AndExportsMyBrand()
        {
            new BrandingDataSource(Path.Combine(DataFolder, "branding.xml")).CheckFiles();
            using (var form = new BrandingForm())
            {
                form.Show();
                Application.DoEvents();
                var grid = Get<DataGridView>(form, "lensBrandsDataGridView");
                Assert.IsType<DesignModel>(grid.Rows[0].DataBoundItem);
            }

            var ds = new BrandingDataSource(Path.Combine(DataFolder, "branding.xml"));
            string mybrand = Path.Combine(TestFolders.AppData, "mybrand.xml");
            // Export and then Import of the same file must both succeed.
            Assert.True(ds.Export(mybrand));
            Assert.True(ds.Import(mybrand));

            // A file without the marketing tools gets the defaults.
            ds.DataSource.MarketingTools = null;
            ds.Pair();
            // Pair fills the marketing types from the defaults when the file has none.
            Assert.NotEmpty(ds.MarketingTypesList);
        }

        [Fact]
        public void Options_WriteDcIni_AndOneDriveMovesTheStorage()
        {
            string oneDrive = Path.Combine(TestFolders.AppData, "OneDrive");
            Directory.CreateDirectory(oneDrive);
            using (var reg = new CoreLib.Helpers.RegistryHelper { KeyName = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive" })
            {
                reg.WriteString("UserFolder", oneDrive);
            }
            try
            {
                using (var form = new OptionsLiteForm())
                {
                    form.Show();
                    Application.DoEvents();
                    Get<CheckBox>(form, "oneDriveCheckBox").Checked = true;
                    Get<Button>(form, "okButton").PerformClick();
                }
                // The OneDrive choice is written to the ini file.
                Assert.Contains("OneDrive", File.ReadAllText(Config.IniFileNameAndPath()));
                // The storage moves to RalroNo under the OneDrive folder.
                Assert.Equal(Path.Combine(oneDrive, "RalroNo"), MyApp.StorageFolder);
            }
            finally
            {
                // Switched off and saved so the ini does not keep OneDrive for the next tests.
                Config.IsOneDriveEnabled = false;
                Config.SaveChanges();
                using (var reg = new CoreLib.Helpers.RegistryHelper { KeyName = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive" })
                {
                    reg.DeleteValue("UserFolder");
                }
            }
        }

        [Fact]
        public void UpdateCheck_SeesANewerVersion_AndNoneWhenCurrent()
        {
            string json = Path.Combine(TestFolders.AppData, "updates.json");
            File.WriteAllText(json, "{\"Application\":[{\"ID\":1,\"Name\":\"dc\",\"Version\":\"9.0.0.0\",\"URL\":\"http://127.0.0.1:8085/DCSetup.exe\"}]}");
            var manager = new UpdateManager(json) { CurrentVersion = new Version(1, 0, 0, 0) };
            Assert.True(manager.UpdatesAvailable("dc"));

            manager.CurrentVersion = new Version(9, 0, 0, 0);
            // Equal versions offer nothing. A missing file means no update rather than an error.
            Assert.False(manager.UpdatesAvailable("dc"));
            Assert.False(new UpdateManager(Path.Combine(TestFolders.AppData, "none.json")).UpdatesAvailable("dc"));
        }
        [Fact]
        public void Calculator_TransposesTheRx_AndClearsOnABadAxis()
        {
            using (var form = new CalculatorForm())
            {
                form.Show();
                // Transposing -2 / -1 × 30 gives -3 / +1 × 120: the sphere plus the cylinder, the
                // cylinder's sign flipped, and the axis turned by 90.
                Get<TextBox>(form, "sphTextBox").Text = "-2";
                Get<TextBox>(form, "cylTextBox").Text = "-1";
                Get<TextBox>(form, "axisTextBox").Text = "30";
                Assert.Contains("120", Get<Label>(form, "transposedValueLabel").Text);

                // An axis of 200 lies beyond 180, so the result is cleared.
                Get<TextBox>(form, "axisTextBox").Text = "200";
                Assert.Equal(string.Empty, Get<Label>(form, "transposedValueLabel").Text);
            }
        }
    }
}
