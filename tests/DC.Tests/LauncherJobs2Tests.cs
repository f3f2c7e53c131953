/*
 * Drives launcher forms without modal dialogs: each form is shown, DoEvents lets it load, and
 * controls are reached through private fields by Get<T>. Settings travel through the registry
 * helper, Config statics and files under DataFolder, which the tests share. Being in one xUnit
 * collection, the tests run one after another. The OneDrive test restores the flag and registry
 * value it changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CoreLib.Helpers;
using CoreLib.Updates;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>
    /// More of the launcher's jobs (4-7, 9-11): start-with-Windows key, customer search, branding
    /// colours, OneDrive copy, update offer; the ones that open no modal dialog.
    /// </summary>
    [Collection("Launcher")]
    public class LauncherJobs2Tests
    {
        /// <summary>
        /// UserFolder under this key is set to a test folder and removed again in finally.
        /// </summary>
        private const string OneDriveKey = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive";
        /// <summary>
        /// Matches Config.ExePath as set in the OneDrive test plus Data, so the forms and the tests
        /// see the same files.
        /// </summary>
        private static readonly string DataFolder = Path.Combine(TestFolders.AppData, "RalroNoCloud", "Data");

        private static T Get<T>(object form, string name)
        {
            // GetField returns null for a misspelt name, so a wrong name fails with a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void StartWithWindows_WritesTheLauncherBesideTheProgram_AndOffRemovesIt()
        {
            var run = new RegistryHelper(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run");
            MyApp.StartWithWindows(true);
            // The Run value points to dc.exe in the same folder as the running executable.
            Assert.Equal(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "dc.exe"), run.ReadString("RalroNo"));

            MyApp.StartWithWindows(false);
            // Turning it off removes the value, so the default comes back.
            Assert.Equal("none", run.ReadString("RalroNo", "none"));
        }

        [Fact]
        public void CustomerSearch_ListsOnlyTheMatchingCustomers()
        {
            Directory.CreateDirectory(DataFolder);
            // File.Delete ignores a missing file; this leaves only the two customers added below.
            File.Delete(Path.Combine(DataFolder, "customers.xml"));
            using (var customers = new CustomersDetList())
            {
                customers.AddCustomer(new CustomerDet { CustID = 1, CustNumber = 1, Name = "Smith, Ann", City = "Sevilla" });
                customers.AddCustomer(new CustomerDet { CustID = 2, CustNumber = 2, Name = "Jones, Bob", City = "Lyon" });
            }
            using (var form = new OpenMeasForm())
            {
                form.Show();
                Application.DoEvents();
                // "sevi" matches only the city Sevilla, in a different case, so the search covers
                // the city and ignores case.
                Get<TextBox>(form, "searchTextBox").Text = "sevi";
                var list = Get<ListView>(form, "custListView");
                Assert.Single(list.Items);
                Assert.Equal("Smith, Ann", list.Items[0].Text);
            }
        }

        [Fact]
        public void BrandingColours_ShowAsSwatches_AndRestoreToTheDefaults()
        {
            string file = Path.Combine(DataFolder, "branding.xml");
            File.Delete(file);
            // CheckFiles writes a new branding file after the deletion above.
            new BrandingDataSource(file).CheckFiles();
            using (var form = new BrandingForm())
            {
                form.Show();
                // The tab is selected before DoEvents so the grid is created and laid out before
                // it is drawn.
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "customizationTabPage");
                Application.DoEvents();
                var grid = Get<DataGridView>(form, "customizationsDataGridView");
                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    // Drawing forces every cell, swatches included, to paint; the bitmap itself is
                    // discarded.
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                }

                var item = (Customization)grid.Rows[0].DataBoundItem;
                XmlColor original = item.Background;
                // The first row is set to yellow so the restore button has a change to undo.
                item.Background = new XmlColor { A = 255, R = 255, G = 255, B = 0 };
                Get<Button>(form, "customizationsRestoreButton").PerformClick();
                Assert.Equal(original.ToString(), ((Customization)grid.Rows[0].DataBoundItem).Background.ToString());
            }

            // A file without the colours section opens with an empty list.
            System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(file);
            // Removing the Customizations element leaves a file without the colour section.
            doc.Root.Element("Customizations").Remove();
            doc.Save(file);
            using (var form = new BrandingForm())
            {
                form.Show();
                Get<Button>(form, "customizationsRestoreButton").PerformClick();
                Assert.Empty(Get<DataGridView>(form, "customizationsDataGridView").Rows);
            }
            // The other tests' CheckFiles writes the whole file again.
            File.Delete(file);
        }

        [Fact]
        public void OneDriveOn_CopiesTheDataFilesIntoTheOneDriveFolder()
        {
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(Path.Combine(DataFolder, "suppliers.xml"), "<RalroNo />");
            Directory.CreateDirectory(Path.Combine(DataFolder, "Report"));
            // The report templates are copied in from the Data\Report folder beside the test
            // binaries.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Report")))
            {
                File.Copy(file, Path.Combine(DataFolder, "Report", Path.GetFileName(file)), true);
            }
            string oneDrive = Path.Combine(TestFolders.AppData, "OneDrive2");
            Directory.CreateDirectory(oneDrive);
            // The registry entry points the OneDrive folder at a fresh test folder.
            new RegistryHelper(OneDriveKey).WriteString("UserFolder", oneDrive);
            Config.ExePath = Path.Combine(TestFolders.AppData, "RalroNoCloud");
            Config.IsOneDriveEnabled = true;
            try
            {
                using (var form = new MainForm())
                {
                    // UpdateOneDrive is private and takes no arguments, so it is invoked through
                    // reflection.
                    typeof(MainForm).GetMethod("UpdateOneDrive", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                }
                Assert.True(File.Exists(Path.Combine(oneDrive, "RalroNo", "Data", "suppliers.xml")));
                // Each report template under its own name.
                foreach (string name in new[] { "order.pdf", "order.png", "report.pdf", "report.png" })
                {
                    // Each template must match byte for byte.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(DataFolder, "Report", name)), File.ReadAllBytes(Path.Combine(oneDrive, "RalroNo", "Data", "Report", name)));
                }
            }
            finally
            {
                // Both settings are reset so later tests in the collection do not copy to the test
                // folder.
                Config.IsOneDriveEnabled = false;
                new RegistryHelper(OneDriveKey).DeleteValue("UserFolder");
            }
        }

        [Fact]
        public void UpdateForm_ShowsBothVersions_AndOffersTheInstall()
        {
            // With no entry assembly (the test host), Mono's Application.ProductName is the calling
            // assembly's product: RalroNo for the form.
            string json = Path.Combine(TestFolders.AppData, "updates2.json");
            // The entry carries the same name as the product, with version 9.1.0.0.
            File.WriteAllText(json, "{\"Application\":[{\"ID\":1,\"Name\":\"RalroNo\",\"Version\":\"9.1.0.0\",\"URL\":\"https://software-vendor.example/downloads/DCSetup.exe\"}]}");
            var manager = new UpdateManager(json) { CurrentVersion = new Version(1, 0, 0, 0) };
            using (var form = new UpdateForm(manager))
            {
                form.Show();
                Application.DoEvents();
                Assert.Contains("1.0.0.0", Get<Label>(form, "currentVersionLabel").Text);
                Assert.Contains("9.1.0.0", Get<Label>(form, "newVersionLabel").Text);
                Assert.True(Get<Button>(form, "installButton").Enabled);
            }
        }
    }
}
