/*
 * Supplies message texts for numeric error IDs. They are read from Data/errors.xml under
 * MyApp.StorageFolder into a static list that every lookup shares. The public static methods first
 * call InitInstance, and constructing the Errors instance is what runs ReadFile. When the file is
 * absent, the list comes from the embedded ErrorsDataSet resource and is written out, so later
 * runs read the file instead. ForceUpdate deletes the file so the next construction of the
 * instance regenerates it from the resource.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using System.Linq;

using CoreLib;

namespace RalroNo
{
    /// <summary>
    /// Root object for errors.xml: the entries sit inside an ErrorList element, one ErrorDet
    /// element per entry.
    /// </summary>
    [Serializable()]
    [XmlRoot("RalroNo")]
    public class ErrorList
    {
        [XmlArray("ErrorList"), XmlArrayItem("ErrorDet")]
        public List<ErrorDet> List { get; set; }
    }

    [Serializable()]
    public class ErrorDet
    {
        [System.Xml.Serialization.XmlElement("ID")]
        public int ID { get; set; }

        [System.Xml.Serialization.XmlElement("Text")]
        public string Text { get; set; }
    }

    public sealed class Errors
    {
        /// <summary>
        /// Set by InitInstance on first use. Constructing it is what loads errorList.
        /// </summary>
        private static Errors instance = null;

        /// <summary>
        /// Shared by all lookups. It starts empty and is replaced wholesale by each successful
        /// deserialization.
        /// </summary>
        private static List<ErrorDet> errorList = new List<ErrorDet>();

        public Errors()
        {
            ReadFile();
        }

        private static void InitInstance()
        {
            if (instance == null)
            {
                instance = new Errors();
            }
        }

        private void ReadFile()
        {
            string fileName = Path.Combine(MyApp.StorageFolder, "Data", "errors.xml");
            // Any failure while reading or parsing an existing file is swallowed and leaves
            // errorList as it was. The resource is not consulted in that case.
            if (File.Exists(fileName))
            {
                try
                {
                    using (TextReader sr = new StreamReader(fileName))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ErrorList));
                        XmlReaderSettings settings = new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true };
                        using (var reader = XmlReader.Create(sr, settings))
                        {
                            errorList = (xs.Deserialize(reader) as ErrorList).List;
                        }
                    }
                }
                catch { }
            }
            else
            {
                LoadFromResource();
                SaveList();
            }
        }

        private static void LoadFromResource()
        {
            // Skips the resource when the list already holds entries, so an earlier load is not
            // overwritten.
            if (errorList.Count == 0)
            {
                using (TextReader sr = new StringReader(Properties.Resources.ErrorsDataSet))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ErrorList));
                    XmlReaderSettings settings = new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true };
                    using (var reader = XmlReader.Create(sr, settings))
                    {
                        errorList = (xs.Deserialize(reader) as ErrorList).List;
                    }
                }
            }
        }

        private static void SaveList()
        {
            string fileName = Path.Combine(MyApp.StorageFolder, "Data", "errors.xml");
            try
            {
                ErrorList el = new ErrorList
                {
                    List = errorList,
                };
                XmlWriterSettings settings = new XmlWriterSettings() { Indent = true };
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // xsi and xsd declarations to the root element.
                ns.Add(string.Empty, string.Empty);
                using (var sw = new StreamWriter(fileName))
                {
                    using (var writer = XmlWriter.Create(sw, settings))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(ErrorList));
                        xs.Serialize(writer, el, ns);
                    }
                }
            }
            catch { }
        }

        public static string GetTextError(int id)
        {
            InitInstance();
            // Returns the text of the first entry with a matching ID, or null when none matches. A
            // later duplicate ID is never reached.
            return errorList.FirstOrDefault(e => e.ID == id)?.Text;
        }

        public static string GetTextError(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                // Expects semicolon-separated text whose second field is the ID. "E;42;x" gives
                // the text for 42 if one exists. "E;abc", "42", or a known-format string with an
                // unknown ID returns the input unchanged, as do null and empty strings.
                string[] arr = text.Split(';');
                if (arr.Length > 1 && int.TryParse(arr[1], out int id))
                {
                    string errorText = GetTextError(id);
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        return errorText;
                    }
                }
            }
            return text;
        }

        public static void CheckFiles()
        {
            InitInstance();
        }

        public static void ForceUpdate()
        {
            Utils.DeleteIfExists(Path.Combine(MyApp.StorageFolder, "Data", "errors.xml"));
            InitInstance();
        }
    }
}
