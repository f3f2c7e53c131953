using CoreLib.Dialogs;
using CoreLib.Mail;
using RalroNo.Properties;
using Spire.PdfViewer.Forms;
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Automation;
using System.Windows.Forms;

namespace RalroNo
{
    /// <summary>
    /// Shows the order sheet of a job and mails it, with the job's export file, to a supplier.
    /// </summary>
    public partial class OrderForm : Form
    {
        #region Fields

        private readonly string orderPath;
        private readonly string xmlFile;
        private readonly int jobNum;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// orderPath is the order PDF that Reports.CreateOrder wrote (null when there is no
        /// template), xmlFile the job's export file.
        /// </summary>
        public OrderForm(string orderPath, string xmlFile, int jobNum)
        {
            InitializeComponent();
            AutomationElement.FromHandle(this.Handle);
            this.orderPath = orderPath;
            this.xmlFile = xmlFile;
            this.jobNum = jobNum;
            this.MinimumSize = Screen.PrimaryScreen.WorkingArea.Size;
            this.toolStrip.Renderer = new CoreLib.Controls.CustomRenderer();
            if (Width < Constants.SCREEN_WIDTH_MIN)
            {
                foreach (var item in this.toolStrip.Items)
                {
                    if (item is ToolStripButton)
                    {
                        (item as ToolStripButton).Size = new System.Drawing.Size(Constants.TOOLSTRIP_ICONS_SIZE_MIN, Constants.TOOLSTRIP_ICONS_SIZE_MIN);
                    }
                }
            }
        }

        #endregion Constructor

        #region Events Methods

        /// <summary>
        /// The order sheet is shown fitted to the page; without one only the export file can be
        /// sent.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            if (File.Exists(this.orderPath))
            {
                this.pdfViewer.LoadFromFile(this.orderPath);
                this.pdfViewer.ZoomTo(ZoomMode.FitPage);
            }
            this.printButton.Enabled = this.pdfViewer.PageCount > 0;
            this.sendButton.Enabled = File.Exists(this.orderPath) || File.Exists(this.xmlFile);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            this.pdfViewer.PrintDoc();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The supplier, sender, subject and text are chosen in ComposeOrderForm; the mail goes out
        /// in the background and its result is shown when the server has answered.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            using (ComposeOrderForm compose = new ComposeOrderForm())
            {
                compose.Subject = string.Format("{0} {1}", Resources.EmailSubject, this.jobNum);
                if (compose.ShowDialog(this) != DialogResult.OK || compose.Supplier == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(compose.Supplier.Email))
                {
                    MessageDlg.Show(Resources.MsgErrSendMail, Resources.MsgError, MessageBoxButtons.OK);
                    return;
                }

                SendMail mail = CreateMail(compose.Supplier, compose.SenderName, compose.SenderEmail, compose.Subject, compose.MailBody);
                mail.SendComplete += Mail_SendComplete;
                MessageFrame.Show(Resources.MsgSendingEmail, true);
                mail.Send();
            }
        }

        private void Mail_SendComplete(object sender, SendCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => Mail_SendComplete(sender, e)));
                return;
            }
            MessageFrame.Hide();
            if (e.Error == null && !e.Cancelled)
            {
                MessageDlg.Show(Resources.MsgMailSent, Resources.MsgInformation, MessageBoxButtons.OK);
            }
            else
            {
                MessageDlg.Show(Resources.MsgErrSendMail, Resources.MsgError, MessageBoxButtons.OK);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion Events Methods

        #region Private Methods

        /// <summary>
        /// The mail is sent from the order account under the sender's name, answers go to the
        /// sender, and the order sheet and export file that exist are attached. The server is the
        /// one set in dc.ini (Config.SmtpServer).
        /// </summary>
        private SendMail CreateMail(Supplier supplier, string senderName, string senderEmail, string subject, string body)
        {
            var server = Config.SmtpServer();
            var mail = new SendMail
            {
                From = new MailAddress(Constants.SMTP_USERNAME, senderName),
                Host = server.Host,
                Port = server.Port,
                EnableSSL = server.Ssl,
                Password = Constants.SMTP_PASSWORD,
                Subject = subject,
                Body = string.Format("{0}{1}{1}{2}{1}{3}", body, Environment.NewLine, Resources.EmailSignature, senderName),
                Attachments = string.Join(";", new[] { this.orderPath, this.xmlFile }.Where(File.Exists)),
            };
            mail.To.Add(new MailAddress(supplier.Email, supplier.CompanyName));
            if (!string.IsNullOrEmpty(senderEmail))
            {
                mail.ReplyTo.Add(new MailAddress(senderEmail, senderName));
            }
            return mail;
        }

        #endregion Private Methods
    }
}
