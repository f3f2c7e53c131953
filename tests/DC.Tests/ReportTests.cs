/*
 * Fills the lens calculator's report and order PDF sheets from engine output and order arguments,
 * and reads their form fields back to check them. It also checks the order dialogs' Send and OK
 * buttons and sends real mail through a local SMTP server. All state lives in files under
 * TestFolders.AppData: the report templates, the account, dc.ini, suppliers.xml and the mailbox.
 * Each test therefore relies on the constructor to restore the templates and account first. The
 * helpers at the end open PDFs, build order forms, set the SMTP port in dc.ini, send mail the way
 * the order form does, and pick free ports.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using CoreLib;
using CoreLib.Helpers;
using CoreLib.Mail;
using CoreLib.Types;
using iTextSharp.text.pdf;
using RalroNo;
using Xunit;

namespace DC.Tests
{
    /// <summary>
    /// The lens calculator's report and order sheets (PLAN jobs 15, 18) and the order mail through
    /// a real SMTP server on 127.0.0.1 (.ci/run starts one and names it in DC_SMTP_PORT and
    /// DC_SMTP_MAILBOX; without them the test starts its own).
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Built from TestFolders.AppData, the folder the module initializer points XDG_CONFIG_HOME
        /// at, so the templates land in the storage folder the programs read under Mono.
        /// </summary>
        private static readonly string ReportFolder = Path.Combine(TestFolders.AppData, "RalroNoCloud", "Data", "Report");

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test. It puts back
        /// the templates that WithoutTemplates deletes and resets the account.
        /// </summary>
        public ReportTests()
        {
            // The templates the programs ship in their Data folder, as MyApp.CheckConfig seeds them.
            Directory.CreateDirectory(ReportFolder);
            // Copies every template from the build output's Data/Report folder, overwriting older
            // copies.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Report")))
            {
                File.Copy(file, Path.Combine(ReportFolder, Path.GetFileName(file)), true);
            }
            // The account details the sheets print, as AccountForm stores them; a new install has
            // no business or owner name until it registers.
            var account = new Account();
            // The null names are what leave [LABORATORY] empty on the ticket.
            account.AccountData.Business.Name = null;
            account.AccountData.Customer.Name = null;
            account.AccountData.Customer.City = "Porto";
            account.AccountData.Customer.Country = "PT";
            // Assigning the property to itself goes through its setter. Editing the nested objects
            // alone never reaches that setter.
            account.AccountData = account.AccountData;
            MyApp.CheckConfig();
        }

        [Fact]
        public void CreateTicket_FillsTheReportFromTheEngineOutput()
        {
            // The file name is the ticket number zero-padded to eight digits, matching
            // CreateTicket(42). Values are given as right;left, except PANTO, which has one value
            // and must print the same on both sides.
            File.WriteAllText(Path.Combine(Config.DesignerOutputPath, "00000042.LMS"),
                "STATUS=0\nCLIENT=Smith, Ann;Smith, Ann\nLNAM=PRO14;PRO14\nLDNAM=Prog_FHA;Prog_FHA\nLIND=1.6;1.6\nSPH=1.25;-0.5\nAX=90;180\nADD=2;2\nPANTO=8\nERSGUP=4;4\nERDRUP=4;4\n");
            string pdf = Path.Combine(Config.DesignerOutputPath, "00000042.PDF");
            // Removing an older PDF first means the File.Exists check in ReadFields proves this
            // run wrote it.
            File.Delete(pdf);

            // 42 picks the engine output file; 1234 is the job number printed as "JOB: 1234".
            Reports.CreateTicket(42, 1234);

            var fields = ReadFields(pdf);
            Assert.Equal("JOB: 1234", fields.GetField("[JOBNUMBER]"));
            Assert.Equal(string.Empty, fields.GetField("[LABORATORY]"));
            Assert.Equal("Smith, Ann", fields.GetField("[CUSTOMER]"));
            // The expected strings are formatted with the current culture, just as the report is,
            // so the decimal separator matches on any machine.
            Assert.Equal(string.Format("Prog_FHA [14] {0:0.000}", 1.6), fields.GetField("[LENS]"));
            Assert.Equal(Utils.FormatWithSign(1.25), fields.GetField("[RSPH]"));
            Assert.Equal("180°", fields.GetField("[LAX]"));
            Assert.Equal(fields.GetField("[RPANTO]"), fields.GetField("[LPANTO]"));
        }

        [Fact]
        public void CreateOrder_FillsTheOrderSheetInTheExportFolder()
        {
            // Seeds branding.xml in the Data folder before the order sheet is built.
            new BrandingDataSource(Path.Combine(MyApp.AppFolder, "Data", "branding.xml")).CheckFiles();
            using (var frame = new System.Drawing.Bitmap(40, 20))
            {
                // The customer name "Smith", the ids 42 and 1234, and the frame bitmap come last,
                // before the out parameter. The order is filed under the customer name.
                Reports.CreateOrder("PRO14", "Prog", null, null, 1, null, new SideData<double?> { Right = -2, Left = 1.5 }, null, null, null, null, null, null, null,
                    true, null, null, null, null, null, null, null, null, 18, null, null, null, null, string.Empty, "AR", null, null, null, null, null, "note",
                    "Smith", 42, 1234, frame, out string orderPath);

                // The order is written under Data/Export/<customer name>.
                Assert.StartsWith(Path.Combine(MyApp.AppFolder, "Data", "Export", "Smith"), orderPath);
                var fields = ReadFields(orderPath);
                Assert.Equal("1234", fields.GetField("[JOBNUMBER]"));
                // The city is the one the constructor stored in the account.
                Assert.Equal("Porto", fields.GetField("[CITY]"));
                Assert.Equal(Utils.FormatWithSign(-2.0), fields.GetField("[RSPH]"));
                Assert.Equal("Yes", fields.GetField("[CPTOK]"));
                Assert.Equal("Yes", fields.GetField("[CHARDCOATING]"));
                Assert.Equal(string.Empty, fields.GetField("[HARDCOATING]"));
                Assert.Equal("AR", fields.GetField("[ANTIREFLEX]"));
                Assert.Equal("note", fields.GetField("[DESCRIPTION]"));
            }
        }

        [Fact]
        public void WithoutTemplates_NoReportAndNoOrderAreWritten()
        {
            // Without the template folder, neither sheet can be filled; the next test's
            // constructor creates it again.
            Directory.Delete(ReportFolder, true);
            string pdf = Path.Combine(Config.DesignerOutputPath, "00000043.PDF");

            Reports.CreateTicket(43, 1);
            Reports.CreateOrder(null, null, null, null, 0, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, "Nobody", 43, 1, null, out string orderPath);

            // No PDF is left behind, and a null orderPath is how CreateOrder reports that it wrote
            // nothing.
            Assert.False(File.Exists(pdf));
            Assert.Null(orderPath);
        }

        [Fact]
        public void ComposeOrder_WithoutSuppliers_CannotSend()
        {
            string suppliers = Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml");
            File.Delete(suppliers);
            // Without suppliers.xml, Send is disabled.
            Assert.False(SendButtonEnabled());

            // Each SendButtonEnabled call builds a new ComposeOrderForm, so the second check sees
            // the list saved here.
            var ds = new SuppliersDataSource(suppliers);
            ds.List.Add(new Supplier { CompanyName = "Lens Lab", Email = "orders@lab.example" });
            ds.Save();
            Assert.True(SendButtonEnabled());
        }

        [Fact]
        public void ComposeOrder_ChangingTheSender_KeepsTheDialogOpen()
        {
            var ds = new SuppliersDataSource(Path.Combine(MyApp.AppFolder, "Data", "suppliers.xml"));
            // Cleared first so the dialog holds exactly one supplier, whatever earlier tests
            // saved.
            ds.List.Clear();
            ds.List.Add(new Supplier { CompanyName = "Lens Lab", Email = "orders@lab.example" });
            ds.Save();
            using (var compose = new ComposeOrderForm())
            using (var user = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Change opens the sender dialog, answered with a new name; then Send.
                int step = 0;
                // The timer ticks inside ShowDialog's modal loop. A tick that finds the sender
                // dialog answers it and leaves step unchanged. Otherwise step 1 opens that dialog,
                // step 2 is an idle tick after it closes, and step 3 presses Send.
                user.Tick += (s, e) =>
                {
                    var sender = Application.OpenForms.OfType<SenderForm>().SingleOrDefault();
                    if (sender != null)
                    {
                        sender.Controls.Find("senderNameTextBox", true).Single().Text = "Optics Nord";
                        ((Button)sender.Controls.Find("okButton", true).Single()).PerformClick();
                    }
                    else if (++step == 1) compose.BeginInvoke((Action)(() => ((Button)compose.Controls.Find("changeSenderButton", true).Single()).PerformClick()));
                    else if (step == 3) ((Button)compose.Controls.Find("sendButton", true).Single()).PerformClick();
                };
                // Starting only once the dialog is shown makes sure the first tick finds the
                // compose form on screen.
                compose.Shown += (s, e) => user.Start();
                // OK comes only from Send, so reaching it shows the dialog stayed open through the
                // sender change.
                Assert.Equal(DialogResult.OK, compose.ShowDialog());
                Assert.Equal("Optics Nord", compose.SenderName);
                Assert.Equal("Lens Lab", compose.Controls.Find("supplierComboBox", true).Single().Text);
            }
            // A name cleared and left is refused: OK is disabled.
            using (var sender = new SenderForm())
            {
                sender.Show();
                Control name = sender.Controls.Find("senderNameTextBox", true).Single();
                name.Focus();
                // A single space counts as a cleared name.
                name.Text = " ";
                // Moving focus away and pumping messages lets the name box's leave handling run
                // before OK is read.
                sender.Controls.Find("senderEmailTextBox", true).Single().Focus();
                Application.DoEvents();
                Assert.False(sender.Controls.Find("okButton", true).Single().Enabled);
            }
        }

        [Fact]
        public void SendMail_DeliversTheOrderToTheConfiguredServer()
        {
            string port = Environment.GetEnvironmentVariable("DC_SMTP_PORT");
            string mailbox = Environment.GetEnvironmentVariable("DC_SMTP_MAILBOX");
            Process server = null;
            // Without the CI server, the test starts aiosmtpd with its Mailbox handler, which
            // stores each message as a file in a Maildir at mailbox.
            if (string.IsNullOrEmpty(port))
            {
                port = FreePort().ToString();
                mailbox = Path.Combine(TestFolders.AppData, "mailbox");
                server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mailbox) { UseShellExecute = false });
                // The fixed two-second pause is the only wait for the server to start listening.
                Thread.Sleep(2000);
            }
            try
            {
                SetSmtpPort(port);
                string attachment = Path.Combine(TestFolders.AppData, "00042.xml");
                File.WriteAllText(attachment, "<job />");
                // The mailbox may hold mail from earlier runs, so a fresh GUID subject picks out
                // this message.
                string subject = "Lens order " + Guid.NewGuid().ToString("N");

                var result = Send(subject, attachment);

                Assert.Null(result.Error);
                // The Maildir handler puts delivered messages in the "new" subfolder.
                string message = Directory.GetFiles(Path.Combine(mailbox, "new")).Select(File.ReadAllText).FirstOrDefault(m => m.Contains(subject));
                Assert.NotNull(message);
                Assert.Contains("orders@lab.example", message);
                Assert.Contains("00042.xml", message);
            }
            finally
            {
                if (server != null)
                {
                    // In finally, so the server stops even when an assert fails.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void SendMail_WithNoServerListening_ReportsTheError()
        {
            // The port was just freed and nothing listens on it, so the connection fails and the
            // failure comes back in Error, not as a thrown exception.
            SetSmtpPort(FreePort().ToString());

            var result = Send("Lens order", null);

            Assert.NotNull(result.Error);
            // An attachment that is not there is reported the same way.
            Assert.IsType<FileNotFoundException>(Send("Lens order", Path.Combine(TestFolders.AppData, "missing.pdf")).Error);
        }

        private static AcroFields ReadFields(string pdf)
        {
            Assert.True(File.Exists(pdf));
            // The fields are keyed by the bracketed names used in the templates.
            return new PdfReader(pdf).AcroFields;
        }

        private static bool SendButtonEnabled()
        {
            using (var form = new ComposeOrderForm())
            {
                form.Show();
                // Pumping messages lets the form's Load and Shown handlers set the Send button
                // before it is read.
                Application.DoEvents();
                return form.Controls.Find("sendButton", true).Single().Enabled;
            }
        }

        private static void SetSmtpPort(string port)
        {
            using (var ini = new IniFileHelper(Config.IniFileNameAndPath()))
            {
                // The port goes under section Order, key "SMTP Port", in dc.ini, which
                // Config.SmtpServer reads back in Send.
                ini.WriteString("Order", "SMTP Port", port);
            }
        }

        /// <summary>Sends a mail the way the order form does, to the server set in dc.ini.</summary>
        private static SendCompletedEventArgs Send(string subject, string attachment)
        {
            var server = Config.SmtpServer();
            // Guards that the mail can only go to the local test server.
            Assert.Equal("127.0.0.1", server.Host);
            var mail = new SendMail { From = new MailAddress(Constants.SMTP_USERNAME, "Optics Test"), Host = server.Host, Port = server.Port, EnableSSL = server.Ssl,
                Password = Constants.SMTP_PASSWORD, Subject = subject, Body = "Please find the order attached.", Attachments = attachment };
            mail.To.Add(new MailAddress("orders@lab.example", "Lens Lab"));
            SendCompletedEventArgs result = null;
            using (var done = new ManualResetEventSlim())
            {
                // The result arrives through SendComplete rather than a return value, and errors
                // come back in its Error; the event sets done to release the wait below.
                mail.SendComplete += (s, e) => { result = e; done.Set(); };
                mail.Send();
                // Wait returns false after 30 seconds, failing the test instead of hanging.
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
            return result;
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; stopping the listener releases it for the
            // caller.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
