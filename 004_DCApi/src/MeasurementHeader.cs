/*
 * One entry of the measurement index file. CustID and Job together select the entry, and
 * FolderName plus FileName give the measurement file's path under the data folder.
 */
using System;
using System.Xml.Serialization;

namespace DCApi
{
    [Serializable]
    public class MeasurementHeader
    {
        [XmlElement("CustID")]
        public int CustID { get; set; }
        
        [XmlElement("MeasureDate")]
        public DateTime? MeasureDate { get; set; }
        
        [XmlElement("Job")]
        public int Job { get; set; }
        
        [XmlElement("FolderName")]
        public string FolderName { get; set; }
        
        [XmlElement("FileName")]
        public string FileName { get; set; }        
    }
}
