/*
 * Reads every processor that WMI exposes through Win32_Processor and stores a typed copy of each
 * in Get. All work is done in the constructor. The query runs, each result's properties are
 * unboxed by name into a Win32_Processor, and the entry is appended. The WMI objects are then
 * disposed. Dispose only releases the list, after which Get is null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class Processor : IDisposable
    {
        /// <summary>
        /// One entry per processor instance WMI returns, in enumeration order. The list is empty if
        /// there are none.
        /// </summary>
        public List<Win32_Processor> Get { get; private set; }

        /// <summary>
        /// Synchronous. Construction takes as long as the WMI query and its enumeration. A failure
        /// anywhere propagates, and no instance is created.
        /// </summary>
        public Processor()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_Processor>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // Clock speeds, cache sizes and core counts are unboxed as uint?, and the
                        // narrower fields as ushort?. A boxed value of a different width throws
                        // InvalidCastException, while a null property gives null. ProcessorId,
                        // Stepping and UniqueId are plain string casts. InstallDate is converted
                        // from WMI's string format only when it is not null.
                        Win32_Processor Win32_Processor = new Win32_Processor
                        {
                            AddressWidth = (ushort?)Object["AddressWidth"],
                            Architecture = (ushort?)Object["Architecture"],
                            Availability = (ushort?)Object["Availability"],
                            Caption = (string)Object["Caption"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CpuStatus = (ushort?)Object["CpuStatus"],
                            CreationClassName = (string)Object["CreationClassName"],
                            CurrentClockSpeed = (uint?)Object["CurrentClockSpeed"],
                            CurrentVoltage = (ushort?)Object["CurrentVoltage"],
                            DataWidth = (ushort?)Object["DataWidth"],
                            Description = (string)Object["Description"],
                            DeviceID = (string)Object["DeviceID"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            ExtClock = (uint?)Object["ExtClock"],
                            Family = (ushort?)Object["Family"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            L2CacheSize = (uint?)Object["L2CacheSize"],
                            L2CacheSpeed = (uint?)Object["L2CacheSpeed"],
                            L3CacheSize = (uint?)Object["L3CacheSize"],
                            L3CacheSpeed = (uint?)Object["L3CacheSpeed"],
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            Level = (ushort?)Object["Level"],
                            LoadPercentage = (ushort?)Object["LoadPercentage"],
                            Manufacturer = (string)Object["Manufacturer"],
                            MaxClockSpeed = (uint?)Object["MaxClockSpeed"],
                            Name = (string)Object["Name"],
                            NumberOfCores = (uint?)Object["NumberOfCores"],
                            NumberOfLogicalProcessors = (uint?)Object["NumberOfLogicalProcessors"],
                            OtherFamilyDescription = (string)Object["OtherFamilyDescription"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            ProcessorId = (string)Object["ProcessorId"],
                            ProcessorType = (ushort?)Object["ProcessorType"],
                            Revision = (ushort?)Object["Revision"],
                            Role = (string)Object["Role"],
                            SocketDesignation = (string)Object["SocketDesignation"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            Stepping = (string)Object["Stepping"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"],
                            UniqueId = (string)Object["UniqueId"],
                            UpgradeMethod = (ushort?)Object["UpgradeMethod"],
                            Version = (string)Object["Version"],
                            VoltageCaps = (uint?)Object["VoltageCaps"]                            
                        };
                        // The entry is appended only after every property cast has succeeded.
                        Get.Add(Win32_Processor);
                    }
                }
            }
        }

        /// <summary>
        /// The searcher and the collection are already gone, so this clears the list and sets Get
        /// to null. Later calls see null and skip the body.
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
