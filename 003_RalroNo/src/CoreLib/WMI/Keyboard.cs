/*
 * Reads all Win32_Keyboard instances through WMI once, during construction, and stores a
 * Win32_Keyboard copy of each in Get. Copying each value out during enumeration lets the searcher
 * and its collection be disposed immediately. Dispose clears the list and sets Get to null, so
 * callers must expect null after it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class Keyboard : IDisposable
    {
        /// <summary>
        /// Holds one entry per keyboard reported, possibly empty. It is set to null by Dispose.
        /// </summary>
        public List<Win32_Keyboard> Get { get; private set; }

        public Keyboard()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Keyboard"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // The list is created only once the query has returned.
                    Get = new List<Win32_Keyboard>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Each missing WMI value becomes null through the nullable, string or
                        // array casts, while a value of a different boxed type throws
                        // InvalidCastException. InstallDate is read twice: once to test for null
                        // and once to parse it as DMTF datetime text.
                        Win32_Keyboard item = new Win32_Keyboard
                        {
                            Availability = (UInt16?)obj["Availability"],
                            Caption = (String)obj["Caption"],
                            ConfigManagerErrorCode = (UInt32?)obj["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (Boolean?)obj["ConfigManagerUserConfig"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Description = (String)obj["Description"],
                            DeviceID = (String)obj["DeviceID"],
                            ErrorCleared = (Boolean?)obj["ErrorCleared"],
                            ErrorDescription = (String)obj["ErrorDescription"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            IsLocked = (Boolean?)obj["IsLocked"],
                            LastErrorCode = (UInt32?)obj["LastErrorCode"],
                            Layout = (String)obj["Layout"],
                            Name = (String)obj["Name"],
                            NumberOfFunctionKeys = (UInt16?)obj["NumberOfFunctionKeys"],
                            Password = (UInt16?)obj["Password"],
                            PNPDeviceID = (String)obj["PNPDeviceID"],
                            PowerManagementCapabilities = (UInt16[])obj["PowerManagementCapabilities"],
                            PowerManagementSupported = (Boolean?)obj["PowerManagementSupported"],
                            Status = (String)obj["Status"],
                            StatusInfo = (UInt16?)obj["StatusInfo"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"]
                        };

                        // Appends in enumeration order, with no filtering or de-duplication.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly because Get is nulled after the first call, and the clear also
        /// empties any list reference a caller kept.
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
