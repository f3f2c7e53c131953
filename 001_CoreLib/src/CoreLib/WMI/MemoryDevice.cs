/*
 * Lists the memory devices WMI reports as Win32_MemoryDevice and keeps a typed copy of each in
 * Get. The constructor runs the query, unboxes every property of each result and appends the
 * entry. It then disposes the collection and the searcher. Dispose afterwards clears the list and
 * sets Get to null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class MemoryDevice : IDisposable
    {
        /// <summary>
        /// Empty rather than null when there are no results, and null after Dispose. The list stays
        /// mutable for callers.
        /// </summary>
        public List<Win32_MemoryDevice> Get { get; private set; }

        /// <summary>
        /// Does all querying at construction. Exceptions from WMI or from a failed cast propagate,
        /// and no instance is returned.
        /// </summary>
        public MemoryDevice()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_MemoryDevice"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_MemoryDevice>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // ErrorData and AdditionalErrorData are cast as byte[] references, so they
                        // may be null. Addresses and block counts are unboxed as ulong?. ErrorTime
                        // and InstallDate test for null with the condition written the other way
                        // round from the sibling loaders, but the effect is the same: the date is
                        // converted only when the property is set, and otherwise it stays null.
                        Win32_MemoryDevice Win32_MemoryDevice = new Win32_MemoryDevice
                        {
                            Access = (ushort?)Object["Access"],
                            AdditionalErrorData = (byte[])Object["AdditionalErrorData"],
                            Availability = (ushort?)Object["Availability"],
                            BlockSize = (ulong?)Object["BlockSize"],
                            Caption = (string)Object["Caption"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CorrectableError = (bool?)Object["CorrectableError"],
                            CreationClassName = (string)Object["CreationClassName"],
                            Description = (string)Object["Description"],
                            DeviceID = (string)Object["DeviceID"],
                            EndingAddress = (ulong?)Object["EndingAddress"],
                            ErrorAccess = (ushort?)Object["ErrorAccess"],
                            ErrorAddress = (ulong?)Object["ErrorAddress"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorData = (byte[])Object["ErrorData"],
                            ErrorDataOrder = (ushort?)Object["ErrorDataOrder"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            ErrorGranularity = (ushort?)Object["ErrorGranularity"],
                            ErrorInfo = (ushort?)Object["ErrorInfo"],
                            ErrorMethodology = (string)Object["ErrorMethodology"],
                            ErrorResolution = (ulong?)Object["ErrorResolution"],
                            ErrorTime = Object["ErrorTime"] != null ? ManagementDateTimeConverter.ToDateTime((string)Object["ErrorTime"]) : (DateTime?)null,
                            ErrorTransferSize = (uint?)Object["ErrorTransferSize"],
                            InstallDate = Object["InstallDate"] != null ? ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]) : (DateTime?)null,
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            Name = (string)Object["Name"],
                            NumberOfBlocks = (ulong?)Object["NumberOfBlocks"],
                            OtherErrorDescription = (string)Object["OtherErrorDescription"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            Purpose = (string)Object["Purpose"],
                            StartingAddress = (ulong?)Object["StartingAddress"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemLevelAddress = (bool?)Object["SystemLevelAddress"],
                            SystemName = (string)Object["SystemName"]
                        };
                        // Added only after every property has been read without an exception.
                        Get.Add(Win32_MemoryDevice);
                    }
                }
            }
        }

        /// <summary>
        /// The WMI objects were already disposed by the constructor, so this only releases the
        /// list. A second call finds Get null and returns.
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
