using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DCApi
{
    /// <summary>
    /// Root of the measures file; shares the RalroNo root name with Customers, so the type
    /// chosen decides which list is read.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "RalroNo")]
    public class Measurements
    {
        [XmlArray("Measures")]
        [XmlArrayItem("Measure")]
        public List<MeasurementHeader> MeasureHeader { get; set; }
    }
}
