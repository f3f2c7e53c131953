/*
 * Gathers every Win32_SoundDevice instance through one WMI query in the constructor and keeps a
 * copied Win32_SoundDevice for each in Get. Because the entries hold values, not WMI objects, the
 * searcher and collection are disposed when construction ends. Dispose clears the list and sets
 * Get to null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class SoundDevice : IDisposable
    {
        /// <summary>
        /// One entry per sound device reported, empty when there are none. It becomes null after
        /// Dispose.
        /// </summary>
        public List<Win32_SoundDevice> Get { get; private set; }

        public SoundDevice()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // The list exists only once the query has returned, so a failing query throws
                    // out of the constructor with no result.
                    Get = new List<Win32_SoundDevice>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Each nullable, string or array cast maps a missing WMI value to null. A
                        // boxed value of a different type throws InvalidCastException;
                        // DMABufferSize, for instance, must be stored as a 16-bit unsigned value.
                        // InstallDate is parsed from DMTF text only when present.
                        Win32_SoundDevice item = new Win32_SoundDevice
                        {
                            Availability = (UInt16?)obj["Availability"],
                            Caption = (String)obj["Caption"],
                            ConfigManagerErrorCode = (UInt32?)obj["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (Boolean?)obj["ConfigManagerUserConfig"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Description = (String)obj["Description"],
                            DeviceID = (String)obj["DeviceID"],
                            DMABufferSize = (UInt16?)obj["DMABufferSize"],
                            ErrorCleared = (Boolean?)obj["ErrorCleared"],
                            ErrorDescription = (String)obj["ErrorDescription"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            LastErrorCode = (UInt32?)obj["LastErrorCode"],
                            Manufacturer = (String)obj["Manufacturer"],
                            MPU401Address = (UInt32?)obj["MPU401Address"],
                            Name = (String)obj["Name"],
                            PNPDeviceID = (String)obj["PNPDeviceID"],
                            PowerManagementCapabilities = (UInt16[])obj["PowerManagementCapabilities"],
                            PowerManagementSupported = (Boolean?)obj["PowerManagementSupported"],
                            ProductName = (String)obj["ProductName"],
                            Status = (String)obj["Status"],
                            StatusInfo = (UInt16?)obj["StatusInfo"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"]
                        };

                        // Appended in enumeration order, with no de-duplication.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Repeated calls do nothing once Get is null, and clearing first also empties the list for
        /// any caller still holding it.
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
