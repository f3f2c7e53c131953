using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// Keeps the customer list from Data\customers.xml under the storage folder. The file is read
    /// once, in the constructor, and every change rewrites the whole file from List, unless an
    /// existing file could not be read.
    /// </summary>
    public sealed class CustomersDetList : IDisposable
    {
        public List<CustomerDet> List { get; private set; } = new List<CustomerDet>();

        private readonly string fileName;

        private bool readFailed;

        public CustomersDetList()
        {
            string xmlDataFolder = Path.Combine(MyApp.StorageFolder, "Data");

            if (!Directory.Exists(xmlDataFolder))
                Directory.CreateDirectory(xmlDataFolder);

            fileName = Path.Combine(xmlDataFolder, "customers.xml");

            // Read errors are swallowed. A missing or unreadable file, or a root that is not
            // Customers, leaves List as the empty list it was initialised with. An existing file
            // that could not be read is then left untouched by later saves.
            ReadList();
        }

        public void Dispose()
        {
            // After Dispose, List is null and any further call here throws NullReferenceException.
            List = null;
        }

        /// <summary>
        /// Only the first customer with this ID is removed. The file is rewritten even when nothing
        /// matched.
        /// </summary>
        public void CustomerDelete(int custID)
        {
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].CustID == custID)
                {
                    List.RemoveAt(i);
                    break;
                }
            }

            SaveList();
        }

        /// <summary>
        /// Replaces the stored entry at its own position, matched by CustID. An unknown ID adds
        /// nothing, but the file is still rewritten.
        /// </summary>
        public void UpdateItem(CustomerDet customerDet)
        {
            for (int i = 0; i < List.Count; i++)
            {
                CustomerDet cDet = List[i];
                if (cDet.CustID == customerDet.CustID)
                {
                    List[i] = customerDet;
                    break;
                }
            }

            SaveList();
        }

        public void AddCustomer(CustomerDet customerDet)
        {
            List.Add(customerDet);
            SaveList();
        }

        private void ReadList()
        {
            try
            {
                using (TextReader reader = new StreamReader(fileName))
                {
                    var serializer = new XmlSerializer(typeof(Customers));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true,
                    };

                    using (var xmlReader = XmlReader.Create(reader, settings))
                    {
                        List = (serializer.Deserialize(xmlReader) as Customers).CustDet;
                    }
                }
            }
            catch
            {
                if (File.Exists(fileName))
                    readFailed = true;
            }
        }

        private void SaveList()
        {
            if (readFailed)
                return;

            var tempName = fileName + ".tmp";
            try
            {
                var dataRoot = new Customers()
                {
                    CustDet = List,
                };
                var settings = new XmlWriterSettings()
                {
                    Indent = true,
                    Encoding = Encoding.UTF8,
                };
                var ns = new XmlSerializerNamespaces();
                // An empty prefix mapped to the empty namespace stops the serializer from adding
                // xmlns:xsi and xmlns:xsd to the root element.
                ns.Add(string.Empty, string.Empty);

                // The list is written to a temporary file that then replaces the data file.
                // Failures are passed to the caller and the previous file stays intact.
                using (TextWriter writer = new StreamWriter(tempName))
                {
                    var serializer = new XmlSerializer(typeof(Customers));
                    using (var xmlWriter = XmlWriter.Create(writer, settings))
                    {
                        serializer.Serialize(xmlWriter, dataRoot, ns);
                    }
                }
                if (File.Exists(fileName))
                    File.Replace(tempName, fileName, null);
                else
                    File.Move(tempName, fileName);
            }
            catch
            {
                try { File.Delete(tempName); } catch { }
                throw;
            }
        }
    }
}
