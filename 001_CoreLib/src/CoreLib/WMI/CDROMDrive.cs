/*
 * Collects every Win32_CDROMDrive instance that WMI returns and stores a typed copy of each in
 * Get. The constructor does the whole job: it runs the query, walks the collection, unboxes each
 * named property into the matching member and adds the entry. The searcher and the collection are
 * disposed before the constructor returns. Dispose then empties the list and nulls it, so Get must
 * not be read after disposal.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class CDROMDrive : IDisposable
    {
        /// <summary>
        /// One entry per CD-ROM drive reported, in the order WMI enumerates them. The list is empty
        /// rather than null when there are none.
        /// </summary>
        public List<Win32_CDROMDrive> Get { get; private set; }

        public CDROMDrive()
        {
            // SELECT * asks for every property of the class, and the initializer below reads those
            // properties by name.
            using (ManagementObjectSearcher Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_CDROMDrive"))
            {
                // The list is created only after the query has returned its collection. If the
                // query throws, Get is never assigned and the constructor fails.
                using (ManagementObjectCollection Collection = Searcher.Get())
                {
                    Get = new List<Win32_CDROMDrive>();

                    foreach (ManagementObject Object in Collection)
                    {
                        // The array properties Capabilities, CapabilityDescriptions and
                        // PowerManagementCapabilities are cast by reference, so a missing value
                        // stays a null array. TransferRate is unboxed as double?. The other
                        // numbers are unboxed as unsigned types of matching width, and a
                        // mismatched boxed type throws InvalidCastException. InstallDate is
                        // converted only when it is not null.
                        Win32_CDROMDrive Win32_CDROMDrive = new Win32_CDROMDrive
                        {
                            Availability = (ushort?)Object["Availability"],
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
                            Drive = (string)Object["Drive"],
                            DriveIntegrity = (bool?)Object["DriveIntegrity"],
                            ErrorCleared = (bool?)Object["ErrorCleared"],
                            ErrorDescription = (string)Object["ErrorDescription"],
                            ErrorMethodology = (string)Object["ErrorMethodology"],
                            FileSystemFlags = (ushort?)Object["FileSystemFlags"],
                            FileSystemFlagsEx = (uint?)Object["FileSystemFlagsEx"],
                            Id = (string)Object["Id"],
                            InstallDate = Object["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)Object["InstallDate"]),
                            LastErrorCode = (uint?)Object["LastErrorCode"],
                            Manufacturer = (string)Object["Manufacturer"],
                            MaxBlockSize = (ulong?)Object["MaxBlockSize"],
                            MaximumComponentLength = (uint?)Object["MaximumComponentLength"],
                            MaxMediaSize = (ulong?)Object["MaxMediaSize"],
                            MediaLoaded = (bool?)Object["MediaLoaded"],
                            MediaType = (string)Object["MediaType"],
                            MfrAssignedRevisionLevel = (string)Object["MfrAssignedRevisionLevel"],
                            MinBlockSize = (ulong?)Object["MinBlockSize"],
                            Name = (string)Object["Name"],
                            NeedsCleaning = (bool?)Object["NeedsCleaning"],
                            NumberOfMediaSupported = (uint?)Object["NumberOfMediaSupported"],
                            PNPDeviceID = (string)Object["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])Object["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)Object["PowerManagementSupported"],
                            RevisionLevel = (string)Object["RevisionLevel"],
                            SCSIBus = (uint?)Object["SCSIBus"],
                            SCSILogicalUnit = (ushort?)Object["SCSILogicalUnit"],
                            SCSIPort = (ushort?)Object["SCSIPort"],
                            SCSITargetId = (ushort?)Object["SCSITargetId"],
                            SerialNumber = (ushort?)Object["SerialNumber"],
                            Size = (ulong?)Object["Size"],
                            Status = (string)Object["Status"],
                            StatusInfo = (ushort?)Object["StatusInfo"],
                            SystemCreationClassName = (string)Object["SystemCreationClassName"],
                            SystemName = (string)Object["SystemName"],
                            TransferRate = (double?)Object["TransferRate"],
                            VolumeName = (string)Object["VolumeName"],
                            VolumeSerialNumber = (string)Object["VolumeSerialNumber"]
                        };
                        // Each drive is added after all of its properties have been read. If one
                        // cast fails, no partial entry is added, and the exception ends
                        // construction.
                        Get.Add(Win32_CDROMDrive);
                    }
                }
            }
        }

        /// <summary>
        /// Clears and nulls the list. The null check turns later calls into no-ops.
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
