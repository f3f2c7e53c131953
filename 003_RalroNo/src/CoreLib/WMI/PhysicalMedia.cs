/*
 * Enumerates Win32_PhysicalMedia through a single WMI query in the constructor, turning each
 * result into a Win32_PhysicalMedia entry in Get. Only plain copied values are stored, so the
 * searcher and collection are released when the constructor ends. Dispose empties the list and
 * leaves Get null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class PhysicalMedia : IDisposable
    {
        /// <summary>
        /// One entry per physical media instance returned, empty when there are none, null after
        /// Dispose.
        /// </summary>
        public List<Win32_PhysicalMedia> Get { get; private set; }

        public PhysicalMedia()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // Assigned only after the query succeeds, so a query exception propagates from
                    // the constructor and no instance exists.
                    Get = new List<Win32_PhysicalMedia>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Properties WMI leaves unset come through as null. Capacity must be
                        // stored as a 64-bit unsigned value, or the unboxing cast throws.
                        // InstallDate goes through ManagementDateTimeConverter only when it is not
                        // null.
                        Win32_PhysicalMedia item = new Win32_PhysicalMedia
                        {
                            Caption = (String)obj["Caption"],
                            Description = (String)obj["Description"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            Name = (String)obj["Name"],
                            Status = (String)obj["Status"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Manufacturer = (String)obj["Manufacturer"],
                            Model = (String)obj["Model"],
                            SKU = (String)obj["SKU"],
                            SerialNumber = (String)obj["SerialNumber"],
                            Tag = (String)obj["Tag"],
                            Version = (String)obj["Version"],
                            PartNumber = (String)obj["PartNumber"],
                            OtherIdentifyingInfo = (String)obj["OtherIdentifyingInfo"],
                            PoweredOn = (Boolean?)obj["PoweredOn"],
                            Removable = (Boolean?)obj["Removable"],
                            Replaceable = (Boolean?)obj["Replaceable"],
                            HotSwappable = (Boolean?)obj["HotSwappable"],
                            Capacity = (UInt64?)obj["Capacity"],
                            MediaType = (UInt16?)obj["MediaType"],
                            MediaDescription = (String)obj["MediaDescription"],
                            WriteProtectOn = (Boolean?)obj["WriteProtectOn"],
                            CleanerMedia = (Boolean?)obj["CleanerMedia"]
                        };

                        // Added in enumeration order, with no de-duplication.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// A second call finds Get null and does nothing, and clearing first also empties any list
        /// a caller still references.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }
    }
}
