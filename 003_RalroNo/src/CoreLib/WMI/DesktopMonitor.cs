/*
 * Runs one WMI query in the constructor for every Win32_DesktopMonitor instance and copies each
 * instance's properties into a Win32_DesktopMonitor object in the public Get list. The values are
 * copied out while the collection is enumerated, and no ManagementObject is kept. That is why the
 * searcher and the result collection can be disposed when the constructor ends while the list
 * stays readable. Dispose empties the list and sets Get to null, so Get reads null afterwards and
 * a second Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class DesktopMonitor : IDisposable
    {
        /// <summary>
        /// Holds one entry per monitor instance returned, in enumeration order. It is empty when
        /// the query returns none and null after Dispose.
        /// </summary>
        public List<Win32_DesktopMonitor> Get { get; private set; }

        public DesktopMonitor()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DesktopMonitor"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // The list is created only after the query returns, so an exception from the
                    // query leaves no instance behind.
                    Get = new List<Win32_DesktopMonitor>();

                    foreach (ManagementObject obj in objects)
                    {
                        // A cast to a nullable type, a string or an array yields null when WMI
                        // reports no value. A value boxed as any other type makes the cast throw
                        // InvalidCastException out of the constructor. InstallDate is converted
                        // from its DMTF text only when it is not null.
                        Win32_DesktopMonitor item = new Win32_DesktopMonitor
                        {
                            Availability = (UInt16?)obj["Availability"],
                            Bandwidth = (UInt32?)obj["Bandwidth"],
                            Caption = (String)obj["Caption"],
                            ConfigManagerErrorCode = (UInt32?)obj["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (Boolean?)obj["ConfigManagerUserConfig"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Description = (String)obj["Description"],
                            DeviceID = (String)obj["DeviceID"],
                            DisplayType = (UInt16?)obj["DisplayType"],
                            ErrorCleared = (Boolean?)obj["ErrorCleared"],
                            ErrorDescription = (String)obj["ErrorDescription"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            IsLocked = (Boolean?)obj["IsLocked"],
                            LastErrorCode = (UInt32?)obj["LastErrorCode"],
                            MonitorManufacturer = (String)obj["MonitorManufacturer"],
                            MonitorType = (String)obj["MonitorType"],
                            Name = (String)obj["Name"],
                            PixelsPerXLogicalInch = (UInt32?)obj["PixelsPerXLogicalInch"],
                            PixelsPerYLogicalInch = (UInt32?)obj["PixelsPerYLogicalInch"],
                            PNPDeviceID = (String)obj["PNPDeviceID"],
                            PowerManagementCapabilities = (UInt16[])obj["PowerManagementCapabilities"],
                            PowerManagementSupported = (Boolean?)obj["PowerManagementSupported"],
                            ScreenHeight = (UInt32?)obj["ScreenHeight"],
                            ScreenWidth = (UInt32?)obj["ScreenWidth"],
                            Status = (String)obj["Status"],
                            StatusInfo = (UInt16?)obj["StatusInfo"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"]
                        };

                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// The list is cleared before Get is nulled, so any caller still holding the same list
        /// reference also sees it empty.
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
