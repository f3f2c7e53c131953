/*
 * Gathers the Win32_TemperatureProbe instances that WMI reports and copies each into a typed entry
 * in Get. Construction runs the query, reads the signed readings, the thresholds and the device
 * properties of every result, and appends the entry. The searcher and the collection are disposed
 * before the constructor returns. Dispose clears and drops the list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class TemperatureProbe : IDisposable
    {
        /// <summary>
        /// Empty when WMI reports no probes, which is a normal result and not an error. It is null
        /// after Dispose.
        /// </summary>
        public List<Win32_TemperatureProbe> Get { get; private set; }

        /// <summary>
        /// The query and all reads happen here, synchronously. Any exception from WMI or from a
        /// cast reaches the caller, and no instance is created.
        /// </summary>
        public TemperatureProbe()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_TemperatureProbe"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    // Built only after the query has produced its collection.
                    Get = new List<Win32_TemperatureProbe>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // Readings and thresholds are signed ints, because a reading may fall
                        // below zero; Accuracy is a signed 16-bit value. Each cast unboxes, so a
                        // boxed type other than the cast's throws, while null stays null.
                        Win32_TemperatureProbe Win32_TemperatureProbe = new Win32_TemperatureProbe
                        {
                            Accuracy = (short?)Object["Accuracy"],
                            Availability = (ushort?)Object["Availability"],
                            Caption = (string)Object["Caption"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CreationClassName = (string)Object["CreationClassName"],
                            CurrentReading = (int?)Object["CurrentReading"],
                            Description = (string)Object["Description"],
                            DeviceID = (string)Object["DeviceID"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            IsLinear = (bool?)Object["IsLinear"],
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            LowerThresholdCritical = (int?)Object["LowerThresholdCritical"],
                            LowerThresholdFatal = (int?)Object["LowerThresholdFatal"],
                            LowerThresholdNonCritical = (int?)Object["LowerThresholdNonCritical"],
                            MaxReadable = (int?)Object["MaxReadable"],
                            MinReadable = (int?)Object["MinReadable"],
                            Name = (string)Object["Name"],
                            NominalReading = (int?)Object["NominalReading"],
                            NormalMax = (int?)Object["NormalMax"],
                            NormalMin = (int?)Object["NormalMin"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            Resolution = (uint?)Object["Resolution"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"],
                            Tolerance = (int?)Object["Tolerance"],
                            UpperThresholdCritical = (int?)Object["UpperThresholdCritical"],
                            UpperThresholdFatal = (int?)Object["UpperThresholdFatal"],
                            UpperThresholdNonCritical = (int?)Object["UpperThresholdNonCritical"]
                        };
                        // Each probe is added once all its fields have been read. A single failed
                        // cast stops the whole constructor instead of skipping one probe.
                        Get.Add(Win32_TemperatureProbe);
                    }
                }
            }
        }

        /// <summary>
        /// Releases only the list. The null check means repeated calls do nothing.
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
