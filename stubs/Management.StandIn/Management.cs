// Stand-in for System.Management (WMI), whose Mono version throws: the searcher, collection and
// object types that CoreLib.WMI calls, and the converter of its datetime strings. A query
// "SELECT * FROM <class>" is answered by LinuxClasses from what Linux shows in /proc and /sys,
// read when the query runs.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Runs a WQL query of the form "SELECT * FROM class".
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private static readonly Regex SelectAll = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);

        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// The instances of the queried class. A query of another form, or of a class not
        /// answered here, throws.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match match = SelectAll.Match(queryString ?? string.Empty);
            if (!match.Success)
            {
                throw new ManagementException("Invalid query: " + queryString);
            }
            string className = match.Groups[1].Value;
            var objects = new List<ManagementObject>();
            foreach (Dictionary<string, object> properties in LinuxClasses.Query(className))
            {
                objects.Add(new ManagementObject(className, properties));
            }
            return new ManagementObjectCollection(objects);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(string className, Dictionary<string, object> properties)
        {
            this.properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
            this.properties["CreationClassName"] = className;
            this.properties["SystemCreationClassName"] = "Win32_ComputerSystem";
            this.properties["SystemName"] = Environment.MachineName;
        }

        /// <summary>
        /// The value of a property; null for one that Linux does not show.
        /// </summary>
        public object this[string propertyName]
        {
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className, Dictionary<string, object> properties)
            : base(className, properties)
        {
        }
    }

    /// <summary>
    /// WMI gives a datetime as a DMTF string, yyyymmddHHMMSS.mmmmmmsUUU, sUUU being the offset from
    /// UTC in minutes; it is turned into local time.
    /// </summary>
    public static class ManagementDateTimeConverter
    {
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture);
            return new DateTime(time.AddMinutes(-offset).Ticks, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
