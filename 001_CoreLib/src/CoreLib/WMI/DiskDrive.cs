/*
 * Enumerates the physical disks WMI reports as Win32_DiskDrive and copies each into a
 * Win32_DiskDrive entry held in Get. Construction runs the query, reads every property by name
 * inside a loop and adds the result. The using blocks release the searcher and the collection
 * before the constructor finishes. The object then holds only plain values until Dispose drops the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class DiskDrive : IDisposable
    {
        /// <summary>
        /// Read by callers after construction. It is empty when WMI returns no disks and null once
        /// Dispose has run.
        /// </summary>
        public List<Win32_DiskDrive> Get { get; private set; }

        /// <summary>
        /// Runs the whole query synchronously. Any failure from WMI or from an unboxing cast
        /// escapes, and the instance is not created.
        /// </summary>
        public DiskDrive()
        {
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
            {
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    // Created inside the collection's using block, so the list exists only when
                    // the query returned a collection.
                    Get = new List<Win32_DiskDrive>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // Size, TotalCylinders, TotalSectors and TotalTracks are unboxed as
                        // ulong?, while per-track and per-cylinder counts use uint?. Each cast
                        // must match the boxed type exactly, or it throws. A null property becomes
                        // null. InstallDate is converted from its WMI string only when present.
                        // The trailing comma after the last member is allowed in a C# object
                        // initializer.
                        Win32_DiskDrive Win32_DiskDrive = new Win32_DiskDrive
                        {
                            Availability = (ushort?)Object["Availability"],
                            BytesPerSector = (uint?)Object["BytesPerSector"],
                            Capabilities = (ushort[])Object["Capabilities"],
                            CapabilityDescriptions = (string[])Object["CapabilityDescriptions"],
                            Caption = (string)Object["Caption"],
                            CompressionMethod = (string)Object["CompressionMethod"],
                            ConfigManagerErrorCode = (uint?)Object["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)Object["ConfigManagerUserConfig"],
                            CreationClassName = (string)Object["CreationClassName"],
                            DefaultBlockSize = (ulong?)Object["DefaultBlockSize"],
                            Description = (string)Object["Description"],
                            DeviceID = (string)Object["DeviceID"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            ErrorMethodology = (string)Object["ErrorMethodology"],
                            FirmwareRevision = (string)Object["FirmwareRevision"],
                            Index = (uint?)Object["Index"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            InterfaceType = (string)Object["InterfaceType"],
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            Manufacturer = (string)Object["Manufacturer"],
                            MaxBlockSize = (ulong?)Object["MaxBlockSize"],
                            MaxMediaSize = (ulong?)Object["MaxMediaSize"],
                            MediaLoaded = (bool?)Object["MediaLoaded"],
                            MediaType = (string)Object["MediaType"],
                            MinBlockSize = (ulong?)Object["MinBlockSize"],
                            Model = (string)Object["Model"],
                            Name = (string)Object["Name"],
                            NeedsCleaning = (bool?)Object["NeedsCleaning"],
                            NumberOfMediaSupported = (uint?)Object["NumberOfMediaSupported"],
                            Partitions = (uint?)Object["Partitions"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            SCSIBus = (uint?)Object["SCSIBus"],
                            SCSILogicalUnit = (ushort?)Object["SCSILogicalUnit"],
                            SCSIPort = (ushort?)Object["SCSIPort"],
                            SCSITargetId = (ushort?)Object["SCSITargetId"],
                            SectorsPerTrack = (uint?)Object["SectorsPerTrack"],
                            SerialNumber = (string)Object["SerialNumber"],
                            Signature = (uint?)Object["Signature"],
                            Size = (ulong?)Object["Size"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"],
                            TotalCylinders = (ulong?)Object["TotalCylinders"],
                            TotalHeads = (uint?)Object["TotalHeads"],
                            TotalSectors = (ulong?)Object["TotalSectors"],
                            TotalTracks = (ulong?)Object["TotalTracks"],
                            TracksPerCylinder = (uint?)Object["TracksPerCylinder"],
                        };
                        // Entries are added one per disk, in enumeration order.
                        Get.Add(Win32_DiskDrive);
                    }
                }
            }
        }

        /// <summary>
        /// Only the list is released here. After the first call Get is null, and further calls skip
        /// the body.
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
