/*
 * Holds one disk-drive record as public fields named after the WMI Win32_DiskDrive class. The
 * class is sealed and has no behaviour, and every field starts null. Nullable value types keep
 * "not reported" apart from 0 or false, and array fields hold properties with several values.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public sealed class Win32_DiskDrive
	{
		public Nullable<ushort> Availability;
		public Nullable<uint> BytesPerSector;
		public ushort[] Capabilities;
		public string[] CapabilityDescriptions;
		public string Caption;
		public string CompressionMethod;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public Nullable<ulong> DefaultBlockSize;
		public string Description;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public string ErrorMethodology;
		public string FirmwareRevision;
		/// <summary>
		/// Index has the same uint type as DiskIndex in Win32_DiskPartition, so the two compare
		/// without conversion.
		/// </summary>
		public Nullable<uint> Index;
		public Nullable<DateTime> InstallDate;
		public string InterfaceType;
		public Nullable<uint> LastErrorCode;
		public string Manufacturer;
		public Nullable<ulong> MaxBlockSize;
		public Nullable<ulong> MaxMediaSize;
		public Nullable<bool> MediaLoaded;
		public string MediaType;
		public Nullable<ulong> MinBlockSize;
		public string Model;
		public string Name;
		public Nullable<bool> NeedsCleaning;
		public Nullable<uint> NumberOfMediaSupported;
		public Nullable<uint> Partitions;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public Nullable<uint> SCSIBus;
		public Nullable<ushort> SCSILogicalUnit;
		public Nullable<ushort> SCSIPort;
		public Nullable<ushort> SCSITargetId;
		public Nullable<uint> SectorsPerTrack;
		/// <summary>
		/// SerialNumber is text here, unlike the numeric SerialNumber of Win32_CDROMDrive.
		/// </summary>
		public string SerialNumber;
		public Nullable<uint> Signature;
		/// <summary>
		/// Size is a ulong, like TotalSectors, TotalCylinders and TotalTracks, while per-track and
		/// per-cylinder counts are uint.
		/// </summary>
		public Nullable<ulong> Size;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
		public Nullable<ulong> TotalCylinders;
		public Nullable<uint> TotalHeads;
		public Nullable<ulong> TotalSectors;
		public Nullable<ulong> TotalTracks;
		public Nullable<uint> TracksPerCylinder;
	}
}
