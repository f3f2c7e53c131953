/*
 * Queries WMI for the batteries the local machine reports and turns each result into a
 * Win32_Battery entry in the public Get list. All of the work happens once, inside the
 * constructor. The searcher runs the query, the loop reads every property of each result into a
 * typed value, and then both WMI objects are disposed. Dispose only empties and drops the list
 * afterwards, so Get is the sole state the type keeps.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class Battery : IDisposable
    {
        /// <summary>
        /// Holds one entry per query result, in enumeration order. When no battery is found it is
        /// an empty list, not null, and it becomes null only after Dispose. The setter is private,
        /// but callers can still change the list's contents.
        /// </summary>
        public List<Win32_Battery> Get { get; private set; }

        /// <summary>
        /// Blocks until every result has been read. If the query or any cast throws, the exception
        /// leaves the constructor, so no partly filled instance reaches the caller.
        /// </summary>
        public Battery()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Battery"))
            {
                // The nested using blocks dispose the collection first and then the searcher,
                // after the loop ends. No ManagementObject is kept in the list, only the values
                // copied out of each one.
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_Battery>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // Each cast unboxes the property. A boxed ushort 2 in BatteryStatus
                        // becomes 2, a null property stays null, and a boxed value of another type
                        // throws InvalidCastException. InstallDate is tested for null before
                        // ManagementDateTimeConverter is called, so a missing date stays null.
                        Win32_Battery Win32_Battery = new Win32_Battery
                        {
                            Availability = (ushort?)Object["Availability"],
                            BatteryRechargeTime = (uint?)Object["BatteryRechargeTime"],
                            BatteryStatus = (ushort?)Object["BatteryStatus"],
                            Caption = (string)Object["Caption"],
                            Chemistry = (ushort?)Object["Chemistry"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CreationClassName = (string)Object["CreationClassName"],
                            Description = (string)Object["Description"],
                            DesignCapacity = (uint?)Object["DesignCapacity"],
                            DesignVoltage = (ulong?)Object["DesignVoltage"],
                            DeviceID = (string)Object["DeviceID"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            EstimatedChargeRemaining = (ushort?)Object["EstimatedChargeRemaining"],
                            EstimatedRunTime = (uint?)Object["EstimatedRunTime"],
                            ExpectedBatteryLife = (uint?)Object["ExpectedBatteryLife"],
                            ExpectedLife = (uint?)Object["ExpectedLife"],
                            FullChargeCapacity = (uint?)Object["FullChargeCapacity"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            MaxRechargeTime = (uint?)Object["MaxRechargeTime"],
                            Name = (string)Object["Name"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            SmartBatteryVersion = (string)Object["SmartBatteryVersion"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"],
                            TimeOnBattery = (uint?)Object["TimeOnBattery"],
                            TimeToFullCharge = (uint?)Object["TimeToFullCharge"]
                        };
                        Get.Add(Win32_Battery);
                    }
                }
            }
        }

        /// <summary>
        /// Releases only the list, because the constructor has already disposed the WMI searcher
        /// and collection. Thanks to the null check, a second call does nothing. Get reads null
        /// after the first call.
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
