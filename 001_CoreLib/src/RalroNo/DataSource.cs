/*
 * Small holder types that pair display text with a value for list controls, plus language, country
 * and mail server entries; each constructor copies its arguments into the properties.
 */
using RalroNo.Objects;
using System.ComponentModel.Design;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RalroNo
{
    public class DataSource<T>
    {
        /// <summary>
        /// Internal setters let only this assembly change an entry after construction; to other
        /// assemblies it is read-only.
        /// </summary>
        public string Text { get; internal set; }
        public T Value { get; internal set; }

        public DataSource(string text, T value)
        {
            Text = text;
            Value = value;
        }
    }

    public class LanguageDataSource
    {
        public string Country { get; internal set; }
        public string Code { get; internal set; }
        public LanguageEnum Value { get; internal set; }

        public LanguageDataSource(string country, string code, LanguageEnum value)
        {
            Country = country;
            Code = code;
            Value = value;
        }
    }

    public class CountryDataSource
    {
        public string Name { get; internal set; }
        public string Code { get; internal set; }

        public CountryDataSource(string name, string code)
        {
            Name = name;
            Code = code;
        }
    }

    public class MailDataSource
    {
        /// <summary>
        /// Unlike the other holders, every property here has a public setter, so any caller can
        /// change host, port or SSL after construction.
        /// </summary>
        public string Name { get; set; }
        public MailSource ID { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public bool EnableSSL { get; set; }

        public MailDataSource(string name, MailSource id, string host, int port, bool enableSSL)
        {
            Name = name;
            ID = id;
            Host = host;
            Port = port;
            EnableSSL = enableSSL;
        }
    }
}
