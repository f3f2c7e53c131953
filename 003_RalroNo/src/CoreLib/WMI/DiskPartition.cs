/*
 * Takes a one-time snapshot of the Win32_DiskPartition WMI class. The constructor runs the query,
 * walks every returned object and copies its properties into a Win32_DiskPartition entry added to
 * Get. Because only copied values are kept, the using blocks can release the searcher and the
 * result collection before the caller touches the list. After Dispose, Get is null and further
 * Dispose calls are no-ops. A fresh view of the partitions needs a new instance.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class DiskPartition : IDisposable
    {
        /// <summary>
        /// One entry per partition in the order WMI returned them. It is empty if there are none
        /// and null once disposed.
        /// </summary>
        public List<Win32_DiskPartition> Get { get; private set; }

        public DiskPartition()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskPartition"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // The list is assigned only after searcher.Get() succeeds, so a failing query
                    // throws from the constructor without a partial result.
                    Get = new List<Win32_DiskPartition>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Unboxing needs the exact stored type. BlockSize, NumberOfBlocks, Size
                        // and StartingOffset must come back as 64-bit unsigned values, and a
                        // mismatch throws InvalidCastException. Absent values become null in every
                        // nullable, string and array field. InstallDate is parsed from DMTF text
                        // only when present.
                        Win32_DiskPartition item = new Win32_DiskPartition
                        {
                            Access = (UInt16?)obj["Access"],
                            Availability = (UInt16?)obj["Availability"],
                            BlockSize = (UInt64?)obj["BlockSize"],
                            Bootable = (Boolean?)obj["Bootable"],
                            BootPartition = (Boolean?)obj["BootPartition"],
                            Caption = (String)obj["Caption"],
                            ConfigManagerErrorCode = (UInt32?)obj["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (Boolean?)obj["ConfigManagerUserConfig"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Description = (String)obj["Description"],
                            DeviceID = (String)obj["DeviceID"],
                            DiskIndex = (UInt32?)obj["DiskIndex"],
                            ErrorCleared = (Boolean?)obj["ErrorCleared"],
                            ErrorDescription = (String)obj["ErrorDescription"],
                            ErrorMethodology = (String)obj["ErrorMethodology"],
                            HiddenSectors = (UInt32?)obj["HiddenSectors"],
                            Index = (UInt32?)obj["Index"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            LastErrorCode = (UInt32?)obj["LastErrorCode"],
                            Name = (String)obj["Name"],
                            NumberOfBlocks = (UInt64?)obj["NumberOfBlocks"],
                            PNPDeviceID = (String)obj["PNPDeviceID"],
                            PowerManagementCapabilities = (UInt16[])obj["PowerManagementCapabilities"],
                            PowerManagementSupported = (Boolean?)obj["PowerManagementSupported"],
                            PrimaryPartition = (Boolean?)obj["PrimaryPartition"],
                            Purpose = (String)obj["Purpose"],
                            RewritePartition = (Boolean?)obj["RewritePartition"],
                            Size = (UInt64?)obj["Size"],
                            StartingOffset = (UInt64?)obj["StartingOffset"],
                            Status = (String)obj["Status"],
                            StatusInfo = (UInt16?)obj["StatusInfo"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"],
                            Type = (String)obj["Type"]
                        };

                        // Entries are appended as the enumeration yields them, so duplicates from
                        // WMI would be kept as separate entries.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing first empties the list for anyone still holding it, and nulling Get makes a
        /// repeated call skip the block.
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
