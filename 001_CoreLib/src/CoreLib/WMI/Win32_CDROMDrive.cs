/*
 * Holds one optical-drive record as public fields named after the WMI Win32_CDROMDrive class. It
 * has no behaviour, and every field starts null. Nullable value types keep "not reported" apart
 * from 0 or false, and array fields hold properties with several values.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_CDROMDrive
	{
		public Nullable<ushort> Availability;
		/// <summary>
		/// Capabilities holds numeric codes and CapabilityDescriptions holds text. The two arrays
		/// are independent fields, so nothing here keeps their lengths or order in step.
		/// </summary>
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
		/// <summary>
		/// Drive is a string, not a char, so its exact form depends on whatever fills it.
		/// </summary>
		public string Drive;
		public Nullable<bool> DriveIntegrity;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public string ErrorMethodology;
		public Nullable<ushort> FileSystemFlags;
		public Nullable<uint> FileSystemFlagsEx;
		public string Id;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> LastErrorCode;
		public string Manufacturer;
		public Nullable<ulong> MaxBlockSize;
		public Nullable<uint> MaximumComponentLength;
		public Nullable<ulong> MaxMediaSize;
		public Nullable<bool> MediaLoaded;
		public string MediaType;
		public string MfrAssignedRevisionLevel;
		public Nullable<ulong> MinBlockSize;
		public string Name;
		public Nullable<bool> NeedsCleaning;
		public Nullable<uint> NumberOfMediaSupported;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public string RevisionLevel;
		public Nullable<uint> SCSIBus;
		public Nullable<ushort> SCSILogicalUnit;
		public Nullable<ushort> SCSIPort;
		public Nullable<ushort> SCSITargetId;
		/// <summary>
		/// SerialNumber is numeric here, while Win32_DiskDrive and Win32_PhysicalMedia hold it as a
		/// string, so code that handles serials across these classes must treat this one
		/// separately.
		/// </summary>
		public Nullable<ushort> SerialNumber;
		public Nullable<ulong> Size;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
		public Nullable<double> TransferRate;
		public string VolumeName;
		public string VolumeSerialNumber;
	}
}
