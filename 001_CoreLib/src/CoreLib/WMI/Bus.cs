/*
 * Reads every Win32_Bus instance through a WMI query when the object is built and copies each one
 * into a Win32_Bus entry in Get. The searcher and the result collection live only for the
 * constructor. Get keeps the plain copies until Dispose clears the list and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class Bus : IDisposable
    {
        public List<Win32_Bus> Get { get; private set; }

        /// <summary>
        /// Runs synchronously. An empty result leaves Get as an empty list, and an exception from
        /// WMI or from a cast is passed on to the caller.
        /// </summary>
        public Bus()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Bus"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_Bus>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // BusNum and BusType are unboxed as uint? and Availability as ushort?. A
                        // null property gives null, and a value boxed as any other type throws.
                        // InstallDate is converted from WMI's string form only when it is present.
                        Win32_Bus Win32_Bus = new Win32_Bus
                        {
                            Availability = (ushort?)Object["Availability"],
                            BusNum = (uint?)Object["BusNum"],
                            BusType = (uint?)Object["BusType"],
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
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"]
                        };
                        Get.Add(Win32_Bus);
                    }
                }
            }
        }

        /// <summary>
        /// Does not touch WMI, since those objects were disposed in the constructor. Repeat calls
        /// do nothing once Get is null.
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
