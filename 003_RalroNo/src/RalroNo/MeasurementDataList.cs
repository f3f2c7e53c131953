/*
 * Keeps measurement headers and reads back the XML data files they point to. Each header links a
 * customer ID and job number to a data file under the storage Data folder. The header list is
 * loaded once from measures.xml in the constructor, and every add, delete or owner change rewrites
 * the whole file from MeasurementHeaderList. GetNewMeasureFileName picks the relative path for a
 * new data file inside numbered F folders, GetMeasureFileName resolves a stored one, and
 * GetMeasurementDet deserialises it. Lookups by customer and job act on the first matching header
 * only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    public sealed class MeasurementDataList : IDisposable
    {
        /// <summary>
        /// ReadList replaces this list wholesale, and Dispose sets it to null, so no member may be
        /// called after Dispose.
        /// </summary>
        public List<MeasurementHeader> MeasurementHeaderList { get; private set; } = new List<MeasurementHeader>();

        private readonly string fileName;
        private readonly string xmlDataFolder = Path.Combine(MyApp.StorageFolder, "Data");

        private bool readFailed;

        public MeasurementDataList()
        {
            // Saving needs the Data folder to exist already, because this class does not create
            // it.
            fileName = Path.Combine(MyApp.StorageFolder, "Data", "measures.xml");

            // Read errors are swallowed, leaving an empty header list. An existing file that could
            // not be read is then left untouched by later saves.
            ReadList();
        }

        public void Dispose()
        {
            MeasurementHeaderList = null;
        }

        public void DeleteMeasure(int custID, int job)
        {
            foreach (MeasurementHeader mHeader in MeasurementHeaderList)
            {
                if (mHeader.CustID == custID && mHeader.Job == job)
                {
                    // The data file is deleted on a best-effort basis, so a missing or locked file
                    // does not stop the header from being removed.
                    string fullFilePath = Path.Combine(MyApp.StorageFolder, "Data", mHeader.FolderName, mHeader.FileName);
                    try { File.Delete(fullFilePath); }
                    catch { }
                    MeasurementHeaderList.Remove(mHeader);
                    // Leaving the foreach right after Remove is required, because continuing to
                    // enumerate a List that has been modified throws.
                    break;
                }
            }

            // The list is saved even when no header matched.
            SaveList();
        }

        public void DeleteAllMeasures(int custID)
        {
            // Matches are collected first and removed afterwards, because removing inside the
            // foreach would invalidate its enumerator.
            List<MeasurementHeader> mHeaderDeleteList = new List<MeasurementHeader>();
            foreach (MeasurementHeader mHeader in MeasurementHeaderList)
            {
                if (mHeader.CustID == custID)
                {
                    string fullFilePath = Path.Combine(MyApp.StorageFolder, "Data", mHeader.FolderName, mHeader.FileName);
                    try { File.Delete(fullFilePath); }
                    catch { }
                    mHeaderDeleteList.Add(mHeader);
                }
            }
            foreach (MeasurementHeader measurementHeader in mHeaderDeleteList)
            {
                MeasurementHeaderList.Remove(measurementHeader);
            }

            SaveList();
        }

        public void ChangeOwner(int oldCustID, int newCustID, int job)
        {
            for (int i = 0; i < MeasurementHeaderList.Count; i++)
            {
                if (MeasurementHeaderList[i].CustID == oldCustID && MeasurementHeaderList[i].Job == job)
                {
                    // Only the first header for that customer and job is reassigned, and its
                    // FolderName and FileName stay unchanged, so the data file is not moved.
                    MeasurementHeaderList[i].CustID = newCustID;
                    break;
                }
            }

            SaveList();
        }

        public void AddMeasure(MeasurementHeader measurementHeader)
        {
            MeasurementHeaderList.Add(measurementHeader);
            SaveList();
        }

        public string GetMeasureFileName(int custID, int jobNum)
        {
            foreach (MeasurementHeader mHeader in MeasurementHeaderList)
            {
                if (mHeader.CustID == custID && mHeader.Job == jobNum)
                {
                    // The path is relative to the Data folder, for example F001\00003.xml.
                    return Path.Combine(mHeader.FolderName, mHeader.FileName);
                }
            }
            // With no matching header this returns null.
            return null;
        }

        public string GetNewMeasureFileName()
        {
            int numberOfFiles = 0;
            string folderName = string.Empty;

            string fullFolderPath = Path.Combine(MyApp.StorageFolder, "Data");
            // Numbered folders are found by their F prefix, and the last entry in the returned
            // array is treated as the current folder.
            string[] foldersArray = Directory.GetDirectories(fullFolderPath, "F*");

            if (foldersArray == null)
            {
                folderName = string.Format("F{0:000}", 1);
                fullFolderPath = Path.Combine(fullFolderPath, folderName);
                Directory.CreateDirectory(fullFolderPath);
            }
            else
            {
                int maxFolderCount = foldersArray.Length;
                numberOfFiles = 0;
                if (maxFolderCount > 0)
                {
                    string folderPath = foldersArray[maxFolderCount - 1];
                    folderName = Path.GetFileName(folderPath);
                    string[] filesArray = Directory.GetFiles(Path.Combine(fullFolderPath, folderPath), "*.xml");
                    if (filesArray != null)
                    {
                        int maxFileCount = 0;
                        foreach (string fileName in filesArray)
                        {
                            // Keeps the highest number among the file names that parse.
                            if (int.TryParse(Path.GetFileNameWithoutExtension(fileName), out int count))
                                maxFileCount = Math.Max(maxFileCount, count);
                        }

                        // The next number is the larger of the file count and that parsed number.
                        // Example: five files with the highest parsed name 00007 gives 7, so the
                        // result is 00008.xml.
                        if (filesArray.Length > maxFileCount)
                            numberOfFiles = filesArray.Length;
                        else
                            numberOfFiles = maxFileCount;
                    }
                }
                // A new folder is started when none exists or when the current one has reached
                // MAX_FILES_PER_FOLDER. For example, with two folders the new one is F003,
                // numbering restarts, and the result is F003\00001.xml.
                if (maxFolderCount == 0 || numberOfFiles >= Constants.MAX_FILES_PER_FOLDER)
                {
                    numberOfFiles = 0;
                    folderName = string.Format("F{0:000}", maxFolderCount + 1);
                    fullFolderPath = Path.Combine(fullFolderPath, folderName);
                    Directory.CreateDirectory(fullFolderPath);
                }
            }

            // Only the name is chosen here, and no data file is written and no header is added.
            // With no existing F folder the result is F001\00001.xml.
            return Path.Combine(folderName, string.Format("{0:00000}.xml", numberOfFiles + 1));
        }

        /// <summary>
        /// Returns null when no header matches or the data file is missing. Unlike ReadList, read
        /// and deserialise errors reach the caller.
        /// </summary>
        public MeasurementData GetMeasurementDet(int custID, int jobNum)
        {
            string fileName = GetMeasureFileName(custID, jobNum);
            // File.Exists returns false for a null path, so an unknown customer and job pair falls
            // through to the null return.
            string fullFilePath = fileName == null ? null : Path.Combine(MyApp.StorageFolder, "Data", fileName);

            if (File.Exists(fullFilePath))
            {
                using (TextReader reader = new StreamReader(fullFilePath))
                {
                    var serializer = new XmlSerializer(typeof(MeasurementData));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };

                    using (var xmlReader = XmlReader.Create(reader, settings))
                    {
                        // A root element of another type yields null through the as cast instead
                        // of throwing.
                        return serializer.Deserialize(xmlReader) as MeasurementData;
                    }
                }
            }
            return null;
        }

        private void ReadList()
        {
            try
            {
                using (TextReader reader = new StreamReader(fileName))
                {
                    var serializer = new XmlSerializer(typeof(Measurements));
                    var settings = new XmlReaderSettings()
                    {
                        IgnoreWhitespace = true,
                        IgnoreComments = true
                    };

                    using (var xmlReader = XmlReader.Create(reader, settings))
                    {
                        // If the root is not Measurements, the as cast yields null and the
                        // dereference throws, and the catch below treats this like any other read
                        // error.
                        MeasurementHeaderList = (serializer.Deserialize(xmlReader) as Measurements).MeasureHeader;
                    }
                }
            }
            catch
            {
                // readFailed is set only when the file exists, so a first run with no file still
                // saves normally.
                if (File.Exists(fileName))
                    readFailed = true;
            }
        }

        private void SaveList()
        {
            if (readFailed)
                return;

            // Write errors reach the caller.
            var dataRoot = new Measurements()
            {
                MeasureHeader = MeasurementHeaderList,
            };
            var settings = new XmlWriterSettings()
            {
                Indent = true,
                Encoding = Encoding.UTF8
            };
            var ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xsi and xsd declarations to the root.
            ns.Add(string.Empty, string.Empty);

            // The StreamWriter truncates measures.xml and writes it in place, without a temporary
            // file.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                var serializer = new XmlSerializer(typeof(Measurements));
                using (var xmlWriter = XmlWriter.Create(writer, settings))
                {
                    serializer.Serialize(xmlWriter, dataRoot, ns);
                }
            }
        }
    }
}
