/*
 * Finds the application's storage folder and reads customer and measurement records from XML files
 * under its Data subfolder. Each public read method builds a short-lived helper whose constructor
 * resolves the storage folder and loads a whole index file, so each call rereads the disk.
 * Measurement headers are filtered by customer ID. A header matching both customer ID and job
 * number supplies the relative path of a per-measurement XML file, which is deserialized into
 * MeasurementData.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace DCApi
{
    public class Data
    {
        #region Paths and Filenames

        private const string RALRONO_FOLDER = "RalroNoCloud";
        private const string DATA_FOLDER = "Data";
        private const string EXPORT_FOLDER = "Export";

        private const string APP_INI_FILENAME = "dc.ini";

        private const string CUSTOMERS_FILENAME = "customers.xml";
        private const string MEASURES_FILENAME = "measures.xml";

        /// <summary>
        /// Composite format masks: {0:00000}.xml pads a number to five digits, so 12 becomes
        /// 00012.xml, and F{0:000} turns 7 into F007.
        /// </summary>
        private const string XML_FILENAME_MASK = "{0:00000}.xml";
        private const string DATA_FOLDER_CACHE_MASK = "F{0:000}";

        #endregion

        #region Customers Data

        /// <summary>
        /// Reads customers.xml again on every call; a missing or unreadable file gives back the
        /// helper's initial empty list.
        /// </summary>
        public List<CustomerDet> GetCustomersDetList()
        {
            var list = new DCApi.Data.CustomersDetList();
            return list.List;
        }

        #endregion

        #region Measurement Data

        /// <summary>
        /// return measurement heads list for selected customer
        /// </summary>
        /// <param name="custID">selected customer ID</param>
        /// <returns>measurement list for select customer</returns>
        public List<MeasurementHeader> GetMeasurementsDataList(int custID)
        {
            var result = new List<MeasurementHeader>();
            // Constructing the helper reads measures.xml. Matching headers are returned in file
            // order, and the result is empty when no header has this customer ID or the file could
            // not be read.
            using (var measureList = new MeasurementDataList())
            {
                if (measureList != null)
                {
                    foreach (var measureHead in measureList.MeasurementHeaderList)
                    {
                        if (measureHead.CustID == custID)
                        {
                            result.Add(measureHead);
                        }
                    }
                }
            }

            return result;
        }

        ///<summary>
        /// Get detail measurement information for selected measurement id
        /// </summary>
        /// <param name="custID">selected customer ID</param>
        ///<param name="jobNum">selected measurement id</param>
        ///<returns>measurement details</returns>
        public MeasurementData GetMeasurementDet(int custID, int jobNum)
        {
            // Returns null when no header matches or the measurement file does not exist.
            using (var measureDataList = new MeasurementDataList())
            {
                if (measureDataList != null)
                {
                    // The lookup must run inside the using block, because Dispose sets the header
                    // list to null. Exceptions from parsing the per-measurement file are not
                    // caught here and reach the caller.
                    return measureDataList.GetMeasurementDet(custID, jobNum);
                }
            }

            return null;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Checks only for dc.ini under AppData\RalroNoCloud, whatever the OneDrive setting is.
        /// </summary>
        public bool IsInstalled()
        {
            string dcPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), RALRONO_FOLDER);
            string iniFile = Path.Combine(dcPath, APP_INI_FILENAME);

            return File.Exists(iniFile);
        }

        /// <summary>
        /// Builds StorageFolder\Data\Export without creating the folder or checking that it exists.
        /// </summary>
        public string ExportFolder()
        {
            return Path.Combine(Data.StorageFolder(), DATA_FOLDER, EXPORT_FOLDER);
        }

        #endregion

        #region Determine data paths

        /// <summary>
        /// The OneDrive and Storage strings are the ini key and section of the flag that turns on
        /// OneDrive storage. The registry path and value name are read by GetOneDriveFolder.
        /// </summary>
        private const string ONEDRIVE_KEY = "OneDrive";
        private const string ONEDRIVE_STORAGE_FOLDER_KEY = "Storage";
        private const string ONEDRIVE_REGKEY = @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\OneDrive";
        private const string ONEDRIVE_STORAGE_USERFOLDER_REGKEY = @"UserFolder";
        private const string ONEDRIVE_RALRONO_FOLDER = "RalroNo";

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        internal static extern int GetPrivateProfileInt(string section, string key, int defaultValue, string filePath);

        /// <summary>
        /// Reads the integer at section Storage, key OneDrive of dc.ini. A missing file or key
        /// yields the default 0, and any nonzero value turns OneDrive storage on.
        /// </summary>
        static private bool IsOneDriveEnabled()
        {
            string dcPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), RALRONO_FOLDER);
            string iniFile = Path.Combine(dcPath, APP_INI_FILENAME);

            return (CoreLib.Helpers.NativeMethods.GetPrivateProfileInt(ONEDRIVE_STORAGE_FOLDER_KEY, ONEDRIVE_KEY, 0, iniFile) != 0);
        }

        static private string GetOneDriveFolder()
        {
            // The default passed here is null, so a missing key or value comes back as null and is
            // returned unchanged.
            var key = Registry.GetValue(ONEDRIVE_REGKEY, ONEDRIVE_STORAGE_USERFOLDER_REGKEY, null);
            return (key != null ? Convert.ToString(key) : null);
        }

        static private string StorageFolder()
        {
            // With the flag at 1 and UserFolder set to an existing directory D, the root is
            // D\RalroNo. With the flag at 0, or with the folder unset, empty or absent, the root
            // is AppData\RalroNoCloud.
            if (IsOneDriveEnabled())
            {
                string folder = GetOneDriveFolder();
                return (!string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? Path.Combine(GetOneDriveFolder(), ONEDRIVE_RALRONO_FOLDER) :
                                                                                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), RALRONO_FOLDER));
            }

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), RALRONO_FOLDER);
        }


        #endregion

        #region Internal Classes

        #region CustomerDetList support

        /// <summary>
        /// Loads the customer list in its constructor; Dispose does nothing except drop the list
        /// reference.
        /// </summary>
        private sealed class CustomersDetList : IDisposable
        {
            private readonly string fileName;

            public List<CustomerDet> List { get; private set; } = new List<CustomerDet>();

            #region Constructor

            public CustomersDetList()
            {
                var dataPath = Path.Combine(Data.StorageFolder(), DATA_FOLDER);
                this.fileName = Path.Combine(dataPath, CUSTOMERS_FILENAME);

                // Reading happens during construction, so List is ready as soon as the object
                // exists.
                ReadList();
            }

            #endregion

            #region IDispose Implementation

            public void Dispose()
            {
                List = null;
            }

            #endregion

            #region Internal Methods

            private void ReadList()
            {
                // Any failure to open or parse, including a missing file, is swallowed, and List
                // keeps its initial empty list.
                try
                {
                    using (TextReader reader = new StreamReader(this.fileName))
                    {
                        var serializer = new XmlSerializer(typeof(DCApi.Customers));
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;

                        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                        {
                            // If the root has no Customers element, an empty list is kept.
                            List = (serializer.Deserialize(xmlReader) as DCApi.Customers).CustDet;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            #endregion
        }

        #endregion

        #region MeasurementDataList support

        /// <summary>
        /// Loads every measurement header from measures.xml when it is constructed, and resolves a
        /// header to its per-measurement file. GetMeasurementDet must be called before Dispose,
        /// because Dispose sets the header list to null.
        /// </summary>
        public sealed class MeasurementDataList : IDisposable
        {
            private readonly string fileName;
            private readonly string xmlDataFolder = Path.Combine(Data.StorageFolder(), DATA_FOLDER);

            public List<MeasurementHeader> MeasurementHeaderList { get; private set; } = new List<MeasurementHeader>();

            #region Constructor

            public MeasurementDataList()
            {
                var dataPath = Path.Combine(Data.StorageFolder(), DATA_FOLDER);
                this.fileName = Path.Combine(dataPath, MEASURES_FILENAME);

                ReadList();
            }

            #endregion

            #region IDispose Implementation

            public void Dispose()
            {
                MeasurementHeaderList = null;
            }

            #endregion

            #region Internal Methods

            /// <summary>
            /// Scans the list in order, so when customer and job pairs are duplicated the first
            /// header in file order wins. FolderName and FileName are joined; for example, F001 and
            /// 00012.xml give F001\00012.xml.
            /// </summary>
            private string GetMeasureFileName(int custID, int jobNum)
            {
                foreach (var measureHead in this.MeasurementHeaderList)
                {
                    if (measureHead.CustID == custID && measureHead.Job == jobNum)
                    {
                        return Path.Combine(measureHead.FolderName, measureHead.FileName);
                    }
                }

                // When nothing matches, this returns null.
                return null;
            }

            public MeasurementData GetMeasurementDet(int custID, int jobNum)
            {
                var relativeName = GetMeasureFileName(custID, jobNum);
                // The relative path is placed under StorageFolder\Data. A null relative name stays
                // null, and File.Exists(null) returns false, so the method goes on to return null.
                var measureFileName = relativeName == null ? null : Path.Combine(Data.StorageFolder(), DATA_FOLDER, relativeName);
                if (File.Exists(measureFileName))
                {
                    using (TextReader reader = new StreamReader(measureFileName))
                    {
                        var serializer = new XmlSerializer(typeof(MeasurementData));
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;

                        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                        {
                            return serializer.Deserialize(xmlReader) as MeasurementData;
                        }
                    }
                }

                return null;
            }

            /// <summary>
            /// Failures are swallowed as in the customer reader, so a missing or malformed
            /// measures.xml leaves the initial empty header list.
            /// </summary>
            private void ReadList()
            {
                try
                {
                    using (TextReader reader = new StreamReader(this.fileName))
                    {
                        var serializer = new XmlSerializer(typeof(DCApi.Measurements));
                        XmlReaderSettings settings = new XmlReaderSettings();
                        settings.IgnoreWhitespace = true;
                        settings.IgnoreComments = true;

                        using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                        {
                            // A file without a Measures element gives an empty list.
                            this.MeasurementHeaderList = (serializer.Deserialize(xmlReader) as DCApi.Measurements).MeasureHeader;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }            

            #endregion
        }

        #endregion

        #endregion

    }
}
