/*
 * Wraps a string so that XmlSerializer writes it as Base64 of its UTF-8 bytes and decodes it on
 * reading. Null converts to null in both directions.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CoreLib.Strings
{
    /// <summary>
    /// A text kept in XML as Base64 of its UTF-8 bytes; in code it converts to and from string.
    /// </summary>
    public sealed class Base64String : IXmlSerializable
    {
        /// <summary>
        /// Null until set; ToString and WriteXml treat null as empty, so null comes back from XML
        /// as "".
        /// </summary>
        private string value;

        public Base64String()
        {
        }

        public Base64String(string value)
        {
            this.value = value;
        }

        public static implicit operator Base64String(string value) => value == null ? null : new Base64String(value);

        public static explicit operator string(Base64String text) => text?.value;

        public override string ToString() => value ?? string.Empty;

        XmlSchema IXmlSerializable.GetSchema() => null;

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            string content = reader.ReadElementContentAsString();
            // An empty element reads as an empty string, not null.
            value = string.IsNullOrEmpty(content) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(content));
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            // Writes only the element's text; the element itself is written by the serializer.
            writer.WriteString(Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? string.Empty)));
        }
    }
}
