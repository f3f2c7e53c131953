/*
 * Tests the launcher's licence account and main window against the account.xml file in the test
 * app-data folder. Each test deletes that file first, so Account starts a new trial. The
 * constructor asserts that MyApp.AppFolder is the file's folder, so the deleted file is the one
 * Account reads. The Launcher collection keeps these tests from running in parallel with others in
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>The launcher's start: its window and the licence gate's branches (PLAN job 1).</summary>
    [Collection("Launcher")]
    public class LauncherTests
    {
        private static readonly string AccountFile = Path.Combine(TestFolders.AppData, "RalroNoCloud", "account.xml");

        public LauncherTests()
        {
            // The folder must exist so that File.Delete of a missing file does nothing instead of
            // throwing.
            Directory.CreateDirectory(Path.GetDirectoryName(AccountFile));
            Assert.Equal(Path.GetDirectoryName(AccountFile), MyApp.AppFolder);
        }

        [Fact]
        public void NewAccount_IsOnTrial_WithTheWholeTrialLeft()
        {
            File.Delete(AccountFile);
            var account = new Account();

            Assert.Equal(Account.ACC_STATUS_TRIAL, account.ActivationStatus());
            Assert.NotEqual(Account.ACC_STATUS_ACTIVE, account.ActivationStatus());
            Assert.Equal(Constants.TRIAL_PERIOD, account.TrialDays());
            Assert.False(account.IsLicenseOK());
            // Creating an Account with no file writes a new one.
            Assert.True(File.Exists(AccountFile));
        }

        [Fact]
        public void TrialStartedLongAgo_HasNoDaysLeft()
        {
            File.Delete(AccountFile);
            var account = new Account();
            // FirstUse is stored as a string of whole OLE Automation days, here TRIAL_PERIOD + 5
            // days in the past, truncated.
            account.AccountData.FirstUse = ((long)DateTime.Now.AddDays(-(Constants.TRIAL_PERIOD + 5)).ToOADate()).ToString();
            // Assigning AccountData to itself goes through its setter; the new Account below reads
            // the changed FirstUse back.
            account.AccountData = account.AccountData;

            var reread = new Account();
            Assert.Equal(Account.ACC_STATUS_TRIAL, reread.ActivationStatus());
            // Five days past the trial period leave zero or fewer days, while the status stays
            // trial.
            Assert.True(reread.TrialDays() <= 0);
        }

        [Fact]
        public void MainWindow_OpensWithItsPages()
        {
            File.Delete(AccountFile);
            using (var form = new MainForm())
            {
                Assert.True(form.Controls.Count > 0);
                form.Show();
                // Lets the shown form handle its pending messages before its controls are looked
                // up.
                Application.DoEvents();
                var tabs = (TabControl)form.Controls.Find("mainTabControl", true).Single();
                ((Button)form.Controls.Find("guaranteeButton", true).Single()).PerformClick();
                Assert.Equal("guaranteeTabPage", tabs.SelectedTab.Name);

                // The social buttons, packed at start, leave Home free.
                var home = (Button)form.Controls.Find("homeButton", true).Single();
                // No other button in Home's container overlaps Home's bounds.
                Assert.DoesNotContain(home.Parent.Controls.OfType<Button>(), b => b != home && b.Bounds.IntersectsWith(home.Bounds));
                home.PerformClick();
                Assert.Equal(0, tabs.SelectedIndex);
            }
        }
    }
}
