using CoreLib.Types;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace RalroNo
{
    /// <summary>
    /// Список данных о покупателях.
    /// </summary>
    public sealed class CustomersDetList : IDisposable
    {
        /// <summary>
        /// Массив с данными о покупателях.
        /// </summary>
        public List<CustomerDet> List { get; private set; } = new List<CustomerDet>();

        /// <summary>
        /// Fixed path inside the storage Data folder. Every save rewrites the whole file.
        /// </summary>
        private readonly string fileName;
        #region Creation
        /// <summary>
        /// Creates the Data folder if it is missing, then loads. A missing file leaves the list
        /// empty; an unreadable file raises an exception.
        /// </summary>
        public CustomersDetList()
        {
            var folder = Path.Combine(MyApp.StorageFolder, "Data");
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            fileName = Path.Combine(folder, "customers.xml");
            ReadList();
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// Освобождает объект, созданный <see cref="CustomersDetList"/>.
        /// </summary>
        public void Dispose()
        {
            // After Dispose the list is null, so any further call on this instance throws.
            List = null;
        }
        #endregion
        #region List Methods
        /// <summary>
        /// Удаляет из списка один из элементов с указанным номером.
        /// </summary>
        /// <param name="custID">Покупатель, элемент которого необходимо удалить из списка.</param>
        public void CustomerDelete(int custID)
        {
            // Removes only the first entry with this ID. The file is rewritten even when nothing
            // matched.
            for (int i = 0; i < List.Count; i++)
                if (List[i].CustID == custID)
                {
                    List.RemoveAt(i);
                    break;
                }
            SaveList();
        }
        /// <summary>
        /// Заменяет элемент с указанным номером на указанный.
        /// </summary>
        /// <param name="customerDet">Информация о покупателе.</param>
        public void UpdateItem(CustomerDet customerDet)
        {
            // An unknown CustID changes nothing, because the record is not appended.
            for (int i = 0; i < List.Count; i++)
                if (List[i].CustID == customerDet.CustID)
                {
                    List[i] = customerDet;
                    break;
                }
            SaveList();
        }
        /// <summary>
        /// Добавляет новый элемент в конец списка.
        /// </summary>
        /// <param name="customerDet">Информация о покупателе.</param>
        public void AddCustomer(CustomerDet customerDet)
        {
            // No check for an existing CustID. Later deletes and updates act only on the first
            // duplicate.
            List.Add(customerDet);
            SaveList();
        }
        #endregion
        #region Files Methods
        /// <summary>
        /// Загружает список из файла.
        /// </summary>
        private void ReadList()
        {
            // A missing file on first run is ignored and the list keeps its previous contents.
            // Any other failure is passed to the caller.
            try
            {
                using (TextReader reader = new StreamReader(fileName))
                {
                    var xs = new XmlSerializer(typeof(Customers));
                    XmlReaderSettings settings = new XmlReaderSettings() { IgnoreWhitespace = true, IgnoreComments = true, };
                    using (XmlReader xr = XmlReader.Create(reader, settings))
                        List = (xs.Deserialize(xr) as Customers).CustDet;
                }
            }
            catch (FileNotFoundException) { }
        }
        /// <summary>
        /// Сохраняет список в файл.
        /// </summary>
        private void SaveList()
        {
            var tempName = fileName + ".tmp";
            try
            {
                Customers customers = new Customers { CustDet = List };
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = System.Text.Encoding.UTF8 };
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // An empty prefix and namespace stop the xsi and xsd declarations from being
                // written on the root.
                ns.Add(string.Empty, string.Empty);
                // The list is written to a temporary file that then replaces the data file.
                // Failures are passed to the caller and the previous file stays intact.
                using (TextWriter writer = new StreamWriter(tempName))
                {
                    var xs = new XmlSerializer(typeof(Customers));
                    using (XmlWriter xw = XmlWriter.Create(writer, settings))
                        xs.Serialize(xw, customers, ns);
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
        #endregion
    }
}
