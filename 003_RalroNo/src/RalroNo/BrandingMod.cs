using CoreLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    [XmlRoot("RalroNo")]
    public class Branding
    {
        [XmlElement("MKT")]
        public MKTTypes MarketingTools { set; get; }
        [XmlElement("Models")]
        public ModelTypes Models { set; get; }
        [XmlElement("SocialNetworks")]
        public SocialNetworks SocialNetworks { set; get; }
        [XmlElement("Customizations")]
        public Customizations Customizations { set; get; }
    }

    // The fuller BrandingDataSource of BrandingDataSource.cs is the one built.
#if BRANDINGMOD_DATASOURCE
    #region "Datasource"
    /// <summary>
    /// Loads and saves the branding and lens-model catalogue from one XML file.
    /// </summary>
    public class BrandingDataSource
    {
        // data
        private Branding ds;
        private readonly string fileName;

        // property
        public Branding DataSource { get { if (this.ds != null) {return this.ds; } return null; } }

        /// <summary>
        /// Throws when the file failed to load, because ds is then null; with no MKT section it
        /// returns a new empty list that is not attached to the data.
        /// </summary>
        public BindingList<MKTType> MarketingTypesList { get { if (this.ds.MarketingTools == null) {return new BindingList<MKTType>(); } return this.ds.MarketingTools.Type; } }
        /// <summary>
        /// Returns null when nothing was loaded.
        /// </summary>
        public BindingList<Categories> CategoriesList { get { if(this.ds != null) { return this.ds.Models.Categories; } return null; } }

        public BrandingDataSource(string fileName)
        {
            this.fileName = fileName; 
            this.ReadList();

        }
        public void ReadList() { this.ReadList(this.fileName); }
        /// <summary>
        /// Returns false on any read or parse error and keeps the previously loaded data; on
        /// success it replaces it completely.
        /// </summary>
        private bool ReadList(string fileName)
        {
            try
            {
                using (TextReader textReader = new StreamReader(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                    using (XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true }))
                    {
                        this.ds = serializer.Deserialize(xmlReader) as Branding;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes UTF-8 without the xsi and xsd namespace attributes; returns false on any error.
        /// </summary>
        private bool SaveList(string fileName)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true, Encoding = System.Text.Encoding.UTF8 };
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add(String.Empty, String.Empty);
                using (TextWriter textWriter = new StreamWriter(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Branding));
                    using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
                    {
                        serializer.Serialize(xmlWriter, this.ds, ns);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;

        }

        public void AddTypeRow()
        {
            Categories row = new Categories() { ID = string.Empty, Name = string.Empty, Models = new BindingList<DesignModel>() };
            this.ds.Models.Categories.Add(row);
        }

        /// <summary>
        /// idx is the category position; an index out of range throws.
        /// </summary>
        public void AddModelRow(int idx)
        {
            DesignModel row = new DesignModel() { ID = string.Empty, Name = string.Empty, Active = true, ReadOnly = false, PRVMMin = 0f, PRVMMax = 0f, SPHMin = 0f, SPHMax = 0f, CYLMin = 0f, CYLMax = 0f, ADDMin = 0f, ADDMax = 0f };
            this.ds.Models.Categories[idx].Models.Add(row);
        }

        public void AddSubModelRow(int categoryIdx, int modelIdx)
        {
            SubModel row = new SubModel() { Text = string.Empty, ID = string.Empty, Value = string.Empty };
            this.ds.Models.Categories[categoryIdx].Models[modelIdx].SubModels.Add(row);
        }

        /// <summary>
        /// Import replaces the current data with the file's contents but keeps the original file
        /// name, so Save writes back to the original file.
        /// </summary>
        public bool Import(string fileName) { return this.ReadList(fileName); }
        public bool Export(string fileName) { return this.SaveList(fileName); }
        public bool Save() { return this.SaveList(this.fileName); }


    }
    #endregion "Datasource"
#endif

}
