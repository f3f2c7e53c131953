/*
 * Collects the parts of an email in settable properties and sends it over SMTP, using the sender's
 * address and a password as credentials. Send copies the addresses, the semicolon-separated
 * attachment paths and the body into a MailMessage, then awaits SendMailAsync on a new SmtpClient.
 * Callers learn the result only through the SendComplete event, raised either from the client's
 * SendCompleted callback or from the catch block. The sendCompleted flag links the two paths, so
 * an error the callback has already reported is not raised a second time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace CoreLib.Mail
{
    public class SendMail
    {
        #region Public Properties
        public MailAddress From { get; set; }
        /// <summary>
        /// The recipient collections start out empty rather than null, so Send can enumerate them
        /// even when the caller adds no one.
        /// </summary>
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public MailAddressCollection Cc { get; set; } = new MailAddressCollection();
        public MailAddressCollection Bcc { get; set; } = new MailAddressCollection();
        public MailAddressCollection ReplyTo { get; set; } = new MailAddressCollection();
        /// <summary>
        /// Holds file paths in one string separated by semicolons; empty segments are skipped when
        /// it is split.
        /// </summary>
        public string Attachments { get; set; }
        public string Host { get; set; }
        /// <summary>
        /// SmtpClient's EnableSsl negotiates TLS on the already open connection, which matches the
        /// default port 587.
        /// </summary>
        public int Port { get; set; } = 587; // 587
        public bool EnableSSL { get; set; } = true;
        /// <summary>
        /// Combined with From.Address to build the SMTP credentials, so From has to be set before
        /// Send is called.
        /// </summary>
        public string Password { get; set; }
        public Encoding BodyEncoding { get; set; } = Encoding.UTF8;
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsBodyHtml { get; set; }
        #endregion

        #region Event Handler
        public event EventHandler<SendCompletedEventArgs> SendComplete;
        /// <summary>
        /// Set by the client callback; the catch block reads it so that an outcome already reported
        /// is not reported again.
        /// </summary>
        private bool sendCompleted;
        /// <summary>
        /// Raises SendComplete with this instance as the sender and does nothing when no handler is
        /// attached; it is virtual, so a subclass can extend the reporting.
        /// </summary>
        public virtual void OnSendComplete(SendCompletedEventArgs e)
        {
            SendComplete?.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// Returns to the caller at the first await, so callers cannot await completion or see
        /// exceptions; every failure reaches them through SendComplete.
        /// </summary>
        public async void Send()
        {
            // Reset on each call so that a previous send's callback does not suppress the error
            // report for this call.
            sendCompleted = false;
            // Disposing the message also disposes its attachments and their file handles, which
            // happens only after the send has finished or failed.
            using (MailMessage mailMessage = new MailMessage())
            {
                // from sender
                mailMessage.From = From;

                // add recepient
                foreach (MailAddress toMailAddress in To)
                {
                    mailMessage.To.Add(toMailAddress);
                }

                // add recepient to Cc
                foreach (MailAddress ccMailAddress in Cc)
                {
                    mailMessage.CC.Add(ccMailAddress);
                }

                // add hidden recepient to Bcc
                foreach (MailAddress bccMailAddress in Bcc)
                {
                    mailMessage.Bcc.Add(bccMailAddress);
                }

                // add reply to email address
                foreach (MailAddress replyToMailAddress in ReplyTo)
                {
                    mailMessage.ReplyToList.Add(replyToMailAddress);
                }

                // Attachment loading, message setup and the send itself all sit inside this try,
                // so failures in them become a SendComplete event instead of an exception.
                try
                {
                    // add attachments
                    if (!string.IsNullOrEmpty(Attachments))
                    {
                        // For example, "a.pdf;;b.txt;" gives two attachments, a.pdf and b.txt.
                        string[] attachments = Attachments.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string attachment in attachments)
                        {
                            // attachment
                            Attachment contentAttachment = new Attachment(attachment, MediaTypeNames.Application.Octet);

                            // attchment attributes
                            ContentDisposition contentAttachmentDispositionInfo = contentAttachment.ContentDisposition;
                            // Copies the file's timestamps into the attachment's
                            // Content-Disposition header so the recipient sees the file's own
                            // dates.
                            contentAttachmentDispositionInfo.CreationDate = File.GetCreationTime(attachment);
                            contentAttachmentDispositionInfo.ModificationDate = File.GetLastWriteTime(attachment);
                            contentAttachmentDispositionInfo.ReadDate = File.GetLastAccessTime(attachment);
                            mailMessage.Attachments.Add(contentAttachment);
                        }
                    }

                    // set delivery notification option 
                    mailMessage.Subject = Subject;
                    mailMessage.IsBodyHtml = IsBodyHtml;
                    mailMessage.BodyEncoding = BodyEncoding;
                    mailMessage.Body = Body;
                    // Asks the server for no delivery status notifications.
                    mailMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.Never;

                    using (SmtpClient smtpClient = new SmtpClient())
                    {
                        // add Event-Handler to cb an event when async send is completed
                        smtpClient.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);

                        smtpClient.Host = Host;
                        smtpClient.Port = Port;
                        smtpClient.EnableSsl = EnableSSL;
                        // Default Windows credentials are turned off so that the server receives
                        // From.Address and Password instead.
                        smtpClient.UseDefaultCredentials = false;
                        // From is dereferenced here; if it is null, the resulting exception is
                        // caught below and reported through SendComplete.
                        smtpClient.Credentials = new NetworkCredential(From.Address, Password);

                        // asynchronous send
                        await smtpClient.SendMailAsync(mailMessage);
                    }
                }
                catch (Exception ex)
                {
                    // A failure before the send started (no host or sender, an unreadable
                    // attachment) raises no SendCompleted, so it is reported here.
                    if (!sendCompleted)
                        OnSendComplete(new SendCompletedEventArgs() { Error = ex });
                }
            }
        }

        /// <summary>
        /// Maps the client's completion arguments onto this class's event, converting the user
        /// state to a string. It sets the flag first so the catch block can see that the outcome
        /// was already reported.
        /// </summary>
        private void SendCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            sendCompleted = true;
            OnSendComplete(new SendCompletedEventArgs()
            {
                UserState = Convert.ToString(e.UserState),
                Cancelled = e.Cancelled,
                Error = e.Error
            });
        }
    }
}
