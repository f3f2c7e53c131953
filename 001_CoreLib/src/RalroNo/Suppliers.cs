/*
 * Loads and saves a list of Supplier records from one XML file. Suppliers serves only as the
 * serialization envelope. SuppliersDataSource owns the live BindingList, reading it from FileName
 * when constructed and writing it back whenever Save is called. Callers edit List in place and
 * then call Save, which reports failure through its return value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;

namespace RalroNo
{
    /// <summary>
    /// Envelope that gives the file its RalroNo root, with a Suppliers element holding one
    /// Supplier per entry.
    /// </summary>
    [XmlRoot("RalroNo")]
    [Serializable]
    public class Suppliers
    {
        #region Fields

        BindingList<Supplier> _list;

        #endregion Fields

        #region Serialize Properties

        [XmlArray("Suppliers")]
        [XmlArrayItem("Supplier")]
        public BindingList<Supplier> List { get { return _list; } set { _list = value; NotifyPropertyChanged(); } }

        #endregion Serialize Properties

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

    public class SuppliersDataSource
    {
        #region Properties

        /// <summary>
        /// FileName can be changed after construction; later saves then go to the new path without
        /// reading it first.
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// List is set only by the read in the constructor, and it starts empty when the file does
        /// not exist.
        /// </summary>
        public BindingList<Supplier> List { get; private set; }

        #endregion Properties

        #region Constructors

        public SuppliersDataSource(string fileName)
        {
            FileName = fileName;
            ReadList();
        }

        #endregion Constructors

        #region Public Methods

        public bool Save()
        {
            return SaveList();
        }

        #endregion Public Methods

        #region Private Methods

        private void ReadList()
        {
            // A missing file is not an error. A file that exists but cannot be read or parsed
            // throws out of the constructor, since nothing here catches the exception.
            if (File.Exists(FileName))
            {
                using (TextReader reader = new StreamReader(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Suppliers));
                    // Whitespace and comments are skipped while reading, so indented files and
                    // files with comments load the same way.
                    XmlReaderSettings settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
                    using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                    {
                        List = (serializer.Deserialize(xmlReader) as Suppliers).List;
                    }
                }

            }
            else
            {
                List = new BindingList<Supplier>();
            }
        }
        private bool SaveList()
        {
            try
            {
                Suppliers obj = new Suppliers();
                obj.List = List;

                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 };
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Mapping an empty prefix to an empty namespace stops the serializer from adding
                // the xsi and xsd declarations to the root element.
                namespaces.Add(string.Empty, string.Empty);

                // Opening the StreamWriter creates the file or overwrites an existing one from the
                // start.
                using (TextWriter writer = new StreamWriter(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Suppliers));

                    using (XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
                    {
                        serializer.Serialize(xmlWriter, obj, namespaces);
                    }
                }

            }
            catch
            {
                // Any exception during file access or serialization is turned into false.
                return false;
            }

            return true;
        }

        #endregion Private Methods
    }
}
