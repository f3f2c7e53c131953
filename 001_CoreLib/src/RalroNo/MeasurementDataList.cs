using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System;

namespace RalroNo
{
    /// <summary>
    /// Список данных о замерах, кроме картинок и трэйс-данных.
    /// </summary>
    public sealed class MeasurementDataList : IDisposable
    {
        /// <summary>
        /// Массив с данными о замерах, кроме картинок и трэйс-данных.
        /// </summary>
        public List<MeasurementHeader> MeasurementHeaderList { get; private set; }
            = new List<MeasurementHeader>();

        private readonly string fileName;

        private readonly string xmlDataFolder = Path.Combine(MyApp.StorageFolder, "Data");

        #region Creation
        public MeasurementDataList()
        {
            // Does not create the Data folder. GetNewMeasureFileName throws if that folder is
            // missing.
            fileName = Path.Combine(MyApp.StorageFolder, "Data", "measures.xml");
            ReadList();
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// Освобождает объект, созданный <see cref="MeasurementDataList"/>.
        /// </summary>
        public void Dispose()
        {
            MeasurementHeaderList = null;
        }
        #endregion
        #region List Methods

        /// <summary>
        /// Удаляет из списка один из элементов с определённо номером.
        /// </summary>
        /// <param name="custID">Покупатель, элемент которого необходимо удалить из списка.</param>
        /// <param name="job">Номер удаляемого замера.</param>
        public void DeleteMeasure(int custID, int job)
        {
            // Removing inside foreach works only because the loop breaks right after. Going on
            // with the enumeration would throw InvalidOperationException. Only the first match is
            // removed.
            foreach (var item in MeasurementHeaderList)
                if (item.CustID == custID && item.Job == job)
                {
                    // The data file is deleted before the header. A failed delete is ignored and
                    // the header is still removed.
                    var xmlDataFilePath = Path.Combine(MyApp.StorageFolder, "Data", item.FolderName, item.FileName);
                    try
                    {
                        File.Delete(xmlDataFilePath);
                    }
                    catch { }
                    MeasurementHeaderList.Remove(item);
                    break;
                }
            SaveList();
        }

        /// <summary>
        /// Удаляет из списка все элементы покупателя.
        /// </summary>
        /// <param name="custID">Покупатель, элементы которого необходимо удалить из списка.</param>
        public void DeleteAllMeasures(int custID)
        {
            // Matches are collected first and removed after the loop, because removing from a list
            // while enumerating it throws.
            var measuresToDelete = new List<MeasurementHeader>();
            foreach (var item in MeasurementHeaderList)
                if (item.CustID == custID)
                {
                    var xmlDataFilePath = Path.Combine(MyApp.StorageFolder, "Data", item.FolderName, item.FileName);
                    try
                    {
                        File.Delete(xmlDataFilePath);
                    }
                    catch { }
                    measuresToDelete.Add(item);
                }
            foreach (var measure in measuresToDelete)
            {
                MeasurementHeaderList.Remove(measure);
            }
            SaveList();
        }

        /// <summary>
        /// Поменять владельца.
        /// </summary>
        /// <param name="oldCustID">Старый покупатель замера.</param>
        /// <param name="newCustID">Новый покупатель замера.</param>
        /// <param name="job">Номер измерения.</param>
        public void ChangeOwner(int oldCustID, int newCustID, int job)
        {
            // Only the CustID in the header changes. The data file keeps its folder and name,
            // because the path does not depend on the customer.
            for (int i = 0; i < MeasurementHeaderList.Count; i++)
                if (MeasurementHeaderList[i].CustID == oldCustID
                    && MeasurementHeaderList[i].Job == job)
                {
                    MeasurementHeaderList[i].CustID = newCustID;
                    break;
                }
            SaveList();
        }
        /// <summary>
        /// Добавляет новый элемент в список.
        /// </summary>
        /// <param name="measurementHeader">Заголовок измерения.</param>
        public void AddMeasure(MeasurementHeader measurementHeader)
        {
            MeasurementHeaderList.Add(measurementHeader);
            SaveList();
        }
        #endregion

        #region File methods
        /// <summary>
        /// Возвращает имя файла измерения.
        /// </summary>
        /// <param name="custID">Покупатель измерения.</param>
        /// <param name="jobNum">Номер измерения.</param>
        public string GetMeasureFileName(int custID, int jobNum)
        {
            // When no header matches, the path F001\00001.xml is returned instead of null.
            foreach (var item in MeasurementHeaderList)
                if (item.CustID == custID && item.Job == jobNum)
                    return Path.Combine(item.FolderName, item.FileName);
            return Path.Combine(
                string.Format("F{0:000}", 1),
                string.Format("{0:00000}.xml", 1)
                );
        }

        /// <summary>
        /// Returns the next record path as folder\number.xml without creating the file, though it
        /// may create a new folder.
        /// </summary>
        public string GetNewMeasureFileName()
        {
            int recordNumber = 0;
            string folderName = string.Empty;
            string folderPath = Path.Combine(MyApp.StorageFolder, "Data");
            var dirs = Directory.GetDirectories(folderPath, "F*");
            if (dirs == null)
            {
                folderName = string.Format("F{0:000}", 1);
                Directory.CreateDirectory(Path.Combine(folderPath, folderName));
            }
            else
            {
                int len = dirs.Length;
                recordNumber = 0;
                if (len > 0)
                {
                    // The last directory returned is treated as the current folder.
                    var lastDir = dirs[len - 1];
                    folderName = Path.GetFileName(lastDir);
                    var checkRecordsInLastDir = Directory.GetFiles(Path.Combine(folderPath, lastDir), "*.xml");

                    if (checkRecordsInLastDir != null)
                    {
                        // Ends as the largest number among the file names that parse.
                        int fileNameAsNumber = 0;
                        foreach (var item in checkRecordsInLastDir)
                        {
                            if (int.TryParse(Path.GetFileNameWithoutExtension(item), out int nbr))
                            {
                                fileNameAsNumber = Math.Max(fileNameAsNumber, nbr);
                            }
                        }
                        // The next record follows the greater of the file count and that number.
                        // For 00001, 00002 and 00007 the count is 3 and the number is 7, so
                        // 00008.xml is next.
                        if (checkRecordsInLastDir.Length > fileNameAsNumber)
                            recordNumber = checkRecordsInLastDir.Length;
                        else
                            recordNumber = fileNameAsNumber;
                    }
                }
                // A new folder starts when none exists or the current one has reached 32000. With
                // F001 and F002 present and F002 full, F003\00001.xml is returned. An empty Data
                // folder gives F001\00001.xml.
                if (len == 0 || recordNumber >= 32000)
                {
                    recordNumber = 0;
                    folderName = string.Format("F{0:000}", len + 1);
                    Directory.CreateDirectory(Path.Combine(folderPath, folderName));
                }

            }
            return Path.Combine(folderName, string.Format("{0:00000}.xml", (recordNumber + 1)));
        }

        /// <summary>
        /// Возвращает данные о замере.
        /// </summary>
        /// <param name="custID">Покупатель измерения.</param>
        /// <param name="jobNum">Номер измерения.</param>
        public MeasurementData GetMeasurementDet(int custID, int jobNum)
        {
            var fn = Path.Combine(
                MyApp.StorageFolder,
                "Data",
                GetMeasureFileName(custID, jobNum)
                );
            // Returns null when no header matches or the file is missing. Read and deserialize
            // errors reach the caller.
            if (MeasurementHeaderList.Exists(h => h.CustID == custID && h.Job == jobNum) && File.Exists(fn))
                using (TextReader reader = new StreamReader(fn))
                {
                    var xs = new XmlSerializer(typeof(MeasurementData));
                    XmlReaderSettings settings =
                        new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
                    using (XmlReader xr = XmlReader.Create(reader, settings))
                        return xs.Deserialize(xr) as MeasurementData;
                }
            else
                return null;
        }

        /// <summary>
        /// Загружает список из файла.
        /// </summary>
        private void ReadList()
        {
            // A missing measures.xml or Data folder, as on first run, leaves the list empty. Other
            // failures reach the caller.
            try
            {
                using (TextReader reader = new StreamReader(fileName))
                {
                    var xs = new XmlSerializer(typeof(Measurements));
                    XmlReaderSettings settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
                    using (XmlReader xr = XmlReader.Create(reader, settings))
                        MeasurementHeaderList = (xs.Deserialize(xr) as Measurements).MeasureHeader;
                }
            }
            catch (Exception ex) when (ex is FileNotFoundException || ex is DirectoryNotFoundException) { }
        }
        /// <summary>
        /// Сохраняет список в файл.
        /// </summary>
        private void SaveList()
        {
            Directory.CreateDirectory(xmlDataFolder);
            Measurements m = new Measurements { MeasureHeader = MeasurementHeaderList };
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = System.Text.Encoding.UTF8 };
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, string.Empty);
            // The whole file is rewritten on every change. Failures reach the caller.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                var xs = new XmlSerializer(typeof(Measurements));
                using (XmlWriter xw = XmlWriter.Create(writer, settings))
                    xs.Serialize(xw, m, ns);
            }
        }
        #endregion
    }
}
