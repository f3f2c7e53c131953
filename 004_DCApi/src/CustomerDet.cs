/*
 * Describes one customer record in the customers XML file, with each property mapped to a named
 * element such as E-Mail or ZIP. CustID is the value that Data matches against
 * MeasurementHeader.CustID when it picks that customer's measurements.
 */
using System;
using System.Xml.Serialization;

namespace DCApi
{
    [Serializable]
    public class CustomerDet
    {
        [XmlElement("CustID")]
        public int CustID { get; set; }
        
        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("Gender")]
        public Gender Gender { get; set; }

        [XmlElement("CustNumber")]
        public int CustNumber { get; set; }

        [XmlElement("BirthDate")]
        public DateTime? BirthDate { get; set; }

        [XmlElement("Address")]
        public string Address { get; set; }

        [XmlElement("City")]
        public string City { get; set; }

        [XmlElement("Phone")]
        public string Phone { get; set; }

        [XmlElement("ZIP")]
        public string Zip { get; set; }

        [XmlElement("E-Mail")]
        public string Email { get; set; }

        /// <summary>
        /// XmlSerializer finds this method by its ShouldSerialize naming pattern, so the BirthDate
        /// element is left out of written XML when the date has no value.
        /// </summary>
        public bool ShouldSerializeBirthDate()
        {
            return (BirthDate.HasValue);
        }
    }
}
