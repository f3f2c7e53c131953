using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DCApi
{
    /// <summary>
    /// Root of the customers file; the root element is named RalroNo, not Customers.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName="RalroNo")]
    public class Customers
    {
        /// <summary>
        /// Maps the Customers element and its Customer children to CustDet.
        /// </summary>
        [XmlArray("Customers")]
        [XmlArrayItem("Customer")]
        public List<CustomerDet> CustDet { get; set; }
    }
}
