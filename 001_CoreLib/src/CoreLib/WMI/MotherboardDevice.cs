/*
 * Queries WMI for Win32_MotherboardDevice instances during construction and keeps a typed copy of
 * each in Get. The searcher and the collection are disposed before the constructor returns.
 * Dispose later clears the list and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    /// <summary>
    /// The class does not declare IDisposable, so a using statement cannot take it, and Dispose has
    /// to be called by name.
    /// </summary>
    public sealed class MotherboardDevice
    {
        public List<Win32_MotherboardDevice> Get { get; private set; }

        /// <summary>
        /// Blocks until all results have been read. An exception from the query or from a cast
        /// leaves the constructor.
        /// </summary>
        public MotherboardDevice()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_MotherboardDevice"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_MotherboardDevice>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // PrimaryBusType, SecondaryBusType and RevisionNumber are read as strings.
                        // Numeric properties are unboxed into nullable types, so null stays null
                        // and a mismatched boxed type throws. InstallDate is converted only when
                        // present.
                        Win32_MotherboardDevice Win32_MotherboardDevice = new Win32_MotherboardDevice
                        {
                            Availability = (ushort?)Object["Availability"],
                            Caption = (string)Object["Caption"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CreationClassName = (string)Object["CreationClassName"],
                            Description = (string)Object["Description"],
                            DeviceID = (string)Object["DeviceID"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            Name = (string)Object["Name"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            PrimaryBusType = (string)Object["PrimaryBusType"],
                            RevisionNumber = (string)Object["RevisionNumber"],
                            SecondaryBusType = (string)Object["SecondaryBusType"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"]
                        };
                        Get.Add(Win32_MotherboardDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the list and nulls Get. A repeat call does nothing.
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
