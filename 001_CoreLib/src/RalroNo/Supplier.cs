/*
 * Holds one supplier's company, address, contact and account details, plus two optional numbers
 * and a default flag, as a record that can be serialized to XML and bound to views. Every setter
 * raises PropertyChanged with its own property name. Prefix and Number are nullable. Their
 * ShouldSerialize methods let the serializer leave them out of the XML while they have no value,
 * so a missing element reads back as null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    [Serializable]
    public class Supplier : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// String fields start null, and the serializer writes no element for a null string, so an
        /// unset field reads back as null.
        /// </summary>
        string _companyName;
        string _address;
        string _city;
        string _zip;
        string _email;
        string _account;
        string _code;
        string _branch;
        int? _prefix;
        int? _number;
        bool _default;

        #endregion Fields

        #region Serialize Properties

        [XmlElement("CompanyName")]
        [LocalizedDisplayName("ColumnCompanyName")]
        public string CompanyName { get { return _companyName; } set { _companyName = value; NotifyPropertyChanged(); } }

        [XmlElement("Address")]
        [LocalizedDisplayName("ColumnAddress")]
        public string Address { get { return _address; } set { _address = value; NotifyPropertyChanged(); } }

        [XmlElement("City")]
        [LocalizedDisplayName("ColumnCity")]
        public string City { get { return _city; } set { _city = value; NotifyPropertyChanged(); } }

        [XmlElement("Zip")]
        [LocalizedDisplayName("ColumnZip")]
        public string Zip { get { return _zip; } set { _zip = value; NotifyPropertyChanged(); } }

        [XmlElement("Email")]
        [LocalizedDisplayName("ColumnEmail")]
        public string Email { get { return _email; } set { _email = value; NotifyPropertyChanged(); } }

        [XmlElement("Account")]
        [LocalizedDisplayName("ColumnAccount")]
        public string Account { get { return _account; } set { _account = value; NotifyPropertyChanged(); } }

        [XmlElement("Code")]
        [LocalizedDisplayName("ColumnCode")]
        public string Code { get { return _code; } set { _code = value; NotifyPropertyChanged(); } }

        [XmlElement("Branch")]
        [LocalizedDisplayName("ColumnBranch")]
        public string Branch { get { return _branch; } set { _branch = value; NotifyPropertyChanged(); } }

        [XmlElement("Prefix")]
        [LocalizedDisplayName("ColumnPrefix")]
        public int? Prefix { get { return _prefix; } set { _prefix = value; NotifyPropertyChanged(); } }

        [XmlElement("Number")]
        [LocalizedDisplayName("ColumnNumber")]
        public int? Number { get { return _number; } set { _number = value; NotifyPropertyChanged(); } }

        /// <summary>
        /// Default is a plain bool, so it is always written, as false when never set.
        /// </summary>
        [XmlElement("Default")]
        [LocalizedDisplayName("ColumnDefault")]
        public bool Default { get { return _default; } set { _default = value; NotifyPropertyChanged(); } }

        #endregion Serialize Properties

        #region Predicates

        /// <summary>
        /// XmlSerializer looks for a public method named ShouldSerialize plus the property name and
        /// skips that element when the method returns false. A null Prefix therefore produces no
        /// element at all rather than one marked nil.
        /// </summary>
        public bool ShouldSerializePrefix()
        {
            return Prefix.HasValue;
        }

        /// <summary>
        /// The same rule applies to Number: Number = 42 writes &lt;Number&gt;42&lt;/Number&gt;, and
        /// Number = null writes nothing.
        /// </summary>
        public bool ShouldSerializeNumber()
        {
            return Number.HasValue;
        }

        #endregion Predicates

        #region Events

        /// <summary>
        /// Call when some property changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Changed property name</param>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        }

        #endregion Events
    }
}
