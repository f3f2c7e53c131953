/*
 * Looks up user-facing error messages by integer ID from an XML list kept in the app's Data
 * folder. The first lookup creates the single instance, whose constructor loads errors.xml or,
 * when that file is absent, fills the shared static list from an embedded resource and writes it
 * out as errors.xml. Messages can also arrive as semicolon-separated text whose second field is an
 * ID, which is swapped for the stored message when one is found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CoreLib;

namespace RalroNo
{
    /// <summary>
    /// Serialization wrapper: the file's root element is RalroNo, holding an ErrorList element of
    /// ErrorDet items.
    /// </summary>
    [Serializable()]
    [XmlRoot("RalroNo")]
    public class ErrorList
    {
        [XmlArrayAttribute("ErrorList")]
        [XmlArrayItemAttribute("ErrorDet")]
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

    /// <summary>
    /// Singleton pattern
    /// </summary>
    public sealed class Errors
    {

        /// <summary>
        /// instance only marks that loading has run; the messages live in the static errorList,
        /// which lookups read directly.
        /// </summary>
        private static Errors instance = null;
        private static List<ErrorDet> errorList = new List<ErrorDet>();

        public Errors()
        {
            this.ReadFile();
        }
        private static void InitInstance()
        {
            if (instance == null)
            {
                instance = new Errors();
            }
        }

        /// <summary>
        /// A file that fails to open or parse is ignored, leaving errorList as it was (empty on
        /// first load), so lookups return null; only a missing file triggers the resource fallback.
        /// </summary>
        private void ReadFile()
        {
            string filename = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");

            if (File.Exists(filename))
            {
                try
                {
                    using (TextReader reader = new StreamReader(filename))
                    {
                        XmlSerializer s = new XmlSerializer(typeof(ErrorList));
                        XmlReaderSettings xmlReaderSettings = new XmlReaderSettings()
                        {
                            IgnoreWhitespace = true,
                            IgnoreComments = true
                        };
                        using (XmlReader xmlReader = XmlReader.Create(reader, xmlReaderSettings))
                        {
                            errorList = (s.Deserialize(xmlReader) as ErrorList).List;
                        }
                    }
                }
                catch
                {
                    // ignore
                }
            }
            else
            {
                // Order matters: the list is filled from the resource before SaveList writes it,
                // so the new errors.xml holds the resource contents.
                LoadFromResource();
                SaveList();
            }
        }

        private static void LoadFromResource()
        {
            // Loading is skipped when the list already has entries.
            if (errorList.Count == 0)
            {
                using (TextReader reader = new StringReader(RalroNo.Properties.Resources.ErrorsDataSet))
                {
                    XmlSerializer s = new XmlSerializer(typeof(ErrorList));
                    XmlReaderSettings xmlReaderSettings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };
                    using (XmlReader xmlReader = XmlReader.Create(reader, xmlReaderSettings))
                    {
                        errorList = (s.Deserialize(xmlReader) as ErrorList).List;
                    }
                }
            }
        }

        private static void SaveList()
        {
            string filename = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");

            try
            {
                ErrorList wrapper = new ErrorList();
                wrapper.List = errorList;

                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
                {
                    Indent = true
                };

                XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
                // The empty prefix and namespace pair keeps the serializer from adding its default
                // xsi and xsd declarations to the root element.
                xmlSerializerNamespaces.Add(string.Empty, string.Empty);

                // An existing errors.xml is overwritten; any failure while writing, such as a
                // missing Data folder, is swallowed and the in-memory list is still used.
                using (StreamWriter streamWriter = new StreamWriter(filename))
                {
                    XmlSerializer s = new XmlSerializer(typeof(ErrorList));
                    using (XmlWriter xmlWriter = XmlWriter.Create(streamWriter, xmlWriterSettings))
                    {
                        s.Serialize(xmlWriter, wrapper, xmlSerializerNamespaces);
                    }
                }
            }
            catch
            {
                //ignore
            }
        }

        /// <summary>
        /// Returns null when no entry has the ID.
        /// </summary>
        public static string GetTextError(int id)
        {
            InitInstance();

            var err = errorList.FirstOrDefault(e => e.ID == id);

            return err?.Text;
        }

        /// <summary>
        /// E.g. "E;42" parses 42 and returns message 42 if it exists and is non-empty; "E;x", text
        /// with no semicolon, or an unknown ID returns the input unchanged, and null or empty input
        /// is returned as is.
        /// </summary>
        public static string GetTextError(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                string[] arr = text.Split(';');

                if (arr.Length > 1 && (int.TryParse(arr[1], out int id)))
                {
                    string tmp = GetTextError(id);

                    if (!string.IsNullOrEmpty(tmp))
                    {
                        return tmp;
                    }
                }
            }

            return text;
        }

        /// <summary>
        /// Forces loading, and so creation of errors.xml when it is missing, ahead of the first
        /// lookup.
        /// </summary>
        public static void CheckFiles()
        {
            InitInstance();
        }

        /// <summary>
        /// Must be used for update errors.xml
        /// </summary>
        public static void ForceUpdate()
        {
            // With the file gone, the next construction of the instance rebuilds errors.xml from
            // the resource; InitInstance constructs only while instance is still null.
            string filename = Path.Combine(MyApp.AppFolder, "Data", "errors.xml");

            Utils.DeleteIfExists(filename);

            InitInstance();
        }
    }
}
