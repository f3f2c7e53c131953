/*
 * Looks up mail providers in a static list of three entries, each pairing a name and a MailSource
 * value with an SMTP host, port 587 and a flag. Name lookup ignores case and returns an empty
 * MailSource.None placeholder for null or empty input, but null for an unknown name. The accessors
 * turn a null entry into null or MailSource.None.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RalroNo.Properties;

namespace RalroNo
{
    public static class MailServiceDataSource
    {
        #region ClassMethods

        public static MailDataSource GetDataSource(string name)
        {
            if (!string.IsNullOrEmpty(name))
                return DataSource.FirstOrDefault(r => r.Name.ToUpper() == name.ToUpper());

            return new MailDataSource(string.Empty, MailSource.None, string.Empty, 0, false);
        }

        /// <summary>
        /// No entry in the list carries MailSource.None, so passing it returns null.
        /// </summary>
        public static MailDataSource GetDataSource(MailSource id)
        {
            return DataSource.FirstOrDefault(r => r.ID == id);
        }

        public static string GetName(MailDataSource dataSource)
        {
            if (dataSource == null)
                return null;

            return dataSource.Name;
        }

        public static MailSource GetID(MailDataSource dataSource)
        {
            if (dataSource == null)
                return MailSource.None;

            return dataSource.ID;
        }
        #endregion

        #region DataSource

        public static List<MailDataSource> DataSource = new List<MailDataSource>
        {
            new MailDataSource("Outlook", MailSource.Outlook, "smtp.live.com", 587, true),
            new MailDataSource("GMail", MailSource.GMail, "smtp.gmail.com", 587, true),
            new MailDataSource("Yahoo", MailSource.Yahoo, "smtp.mail.yahoo.com", 587, true)
        };
        #endregion
    }
}
