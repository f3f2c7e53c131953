/*
 * Plain data classes, one for each kind of hardware or system object, whose public fields carry
 * the property names of the matching WMI Win32 classes. None of them has methods or logic. Every
 * value-type field is nullable, so a property without a value can stay null instead of reading as
 * zero or false; strings and arrays are null by default anyway.
 */
using System;
using CoreLib;

namespace CoreLib.WMI
{
	/// <summary>
	/// Describes one disk drive; sizes, block sizes and sector, track and cylinder totals are ulong
	/// so values above the uint range fit.
	/// </summary>
	public sealed class Win32_DiskDrive
	{
		public ushort? Availability;

		public uint? BytesPerSector;

		/// <summary>
		/// Capabilities is a numeric array and CapabilityDescriptions a string array; nothing here
		/// ties their lengths together.
		/// </summary>
		public ushort[] Capabilities;

		public string[] CapabilityDescriptions;

		public string Caption;

		public string CompressionMethod;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public ulong? DefaultBlockSize;

		public string Description;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public string ErrorMethodology;

		public string FirmwareRevision;

		public uint? Index;

		/// <summary>
		/// InstallDate is a nullable DateTime, so whoever fills it must supply a converted date
		/// rather than text.
		/// </summary>
		public DateTime? InstallDate;

		public string InterfaceType;

		public uint? LastErrorCode;

		public string Manufacturer;

		public ulong? MaxBlockSize;

		public ulong? MaxMediaSize;

		public bool? MediaLoaded;

		public string MediaType;

		public ulong? MinBlockSize;

		public string Model;

		public string Name;

		public bool? NeedsCleaning;

		public uint? NumberOfMediaSupported;

		public uint? Partitions;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public uint? SCSIBus;

		public ushort? SCSILogicalUnit;

		public ushort? SCSIPort;

		public ushort? SCSITargetId;

		public uint? SectorsPerTrack;

		public string SerialNumber;

		public uint? Signature;

		public ulong? Size;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;

		public ulong? TotalCylinders;

		public uint? TotalHeads;

		public ulong? TotalSectors;

		public ulong? TotalTracks;

		public uint? TracksPerCylinder;
	}

	/// <summary>
	/// Describes one processor; like the first five classes it is sealed and cannot be subclassed.
	/// </summary>
	public sealed class Win32_Processor
	{
		public ushort? AddressWidth;

		public ushort? Architecture;

		public ushort? Availability;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public ushort? CpuStatus;

		public string CreationClassName;

		/// <summary>
		/// Clock speeds, cache sizes and core counts are uint, while width, voltage and load fields
		/// are ushort.
		/// </summary>
		public uint? CurrentClockSpeed;

		public ushort? CurrentVoltage;

		public ushort? DataWidth;

		public string Description;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public uint? ExtClock;

		public ushort? Family;

		public DateTime? InstallDate;

		public uint? L2CacheSize;

		public uint? L2CacheSpeed;

		public uint? L3CacheSize;

		public uint? L3CacheSpeed;

		public uint? LastErrorCode;

		public ushort? Level;

		public ushort? LoadPercentage;

		public string Manufacturer;

		public uint? MaxClockSpeed;

		public string Name;

		public uint? NumberOfCores;

		public uint? NumberOfLogicalProcessors;

		public string OtherFamilyDescription;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		/// <summary>
		/// ProcessorId and UniqueId are strings, not numbers, so they are kept as given without
		/// parsing.
		/// </summary>
		public string ProcessorId;

		public ushort? ProcessorType;

		public ushort? Revision;

		public string Role;

		public string SocketDesignation;

		public string Status;

		public ushort? StatusInfo;

		public string Stepping;

		public string SystemCreationClassName;

		public string SystemName;

		public string UniqueId;

		public ushort? UpgradeMethod;

		public string Version;

		public uint? VoltageCaps;
	}

	/// <summary>
	/// Describes one temperature probe; readings, thresholds and limits use signed int so negative
	/// values fit.
	/// </summary>
	public sealed class Win32_TemperatureProbe
	{
		public int? Accuracy;

		public ushort? Availability;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		/// <summary>
		/// CurrentReading is null when absent, which differs from a reading of zero.
		/// </summary>
		public int? CurrentReading;

		public string Description;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public DateTime? InstallDate;

		public bool? IsLinear;

		public uint? LastErrorCode;

		public int? LowerThresholdCritical;

		public int? LowerThresholdFatal;

		public int? LowerThresholdNonCritical;

		public int? MaxReadable;

		public int? MinReadable;

		public string Name;

		public int? NominalReading;

		public int? NormalMax;

		public int? NormalMin;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public uint? Resolution;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;

		public int? Tolerance;

		public int? UpperThresholdCritical;

		public int? UpperThresholdFatal;

		public int? UpperThresholdNonCritical;
	}

	/// <summary>
	/// Describes one motherboard device; bus types and revision are held as strings.
	/// </summary>
	public sealed class Win32_MotherboardDevice
	{
		public ushort? Availability;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public string Description;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public string Name;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public string PrimaryBusType;

		public string RevisionNumber;

		public string SecondaryBusType;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;
	}

	/// <summary>
	/// Describes one memory device, including error details from the last reported error.
	/// </summary>
	public sealed class Win32_MemoryDevice
	{
		public ushort? Access;

		/// <summary>
		/// Error data fields are raw byte arrays and are not decoded here.
		/// </summary>
		public byte[] AdditionalErrorData;

		public ushort? Availability;

		public ulong? BlockSize;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public bool? CorrectableError;

		public string CreationClassName;

		public string Description;

		public string DeviceID;

		/// <summary>
		/// Starting and ending addresses are ulong so addresses beyond the 32-bit range fit.
		/// </summary>
		public ulong? EndingAddress;

		public ushort? ErrorAccess;

		public ulong? ErrorAddress;

		public bool? ErrorCleared;

		public byte[] ErrorData;

		public ushort? ErrorDataOrder;

		public string ErrorDescription;

		public ushort? ErrorGranularity;

		public ushort? ErrorInfo;

		public string ErrorMethodology;

		public ulong? ErrorResolution;

		public DateTime? ErrorTime;

		public uint? ErrorTransferSize;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public string Name;

		public ulong? NumberOfBlocks;

		public string OtherErrorDescription;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public string Purpose;

		public ulong? StartingAddress;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public bool? SystemLevelAddress;

		public string SystemName;
	}

	/// <summary>
	/// Describes one bus; unlike the classes above it is not sealed.
	/// </summary>
	public class Win32_Bus
	{
		public ushort? Availability;

		public uint? BusNum;

		public uint? BusType;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public string Description;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public string Name;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;
	}

	/// <summary>
	/// Describes one battery; charge, capacity and time values are unsigned, and DesignVoltage is
	/// ulong.
	/// </summary>
	public class Win32_Battery
	{
		public ushort? Availability;

		public uint? BatteryRechargeTime;

		public ushort? BatteryStatus;

		public string Caption;

		public ushort? Chemistry;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public string Description;

		public uint? DesignCapacity;

		public ulong? DesignVoltage;

		public string DeviceID;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public ushort? EstimatedChargeRemaining;

		public uint? EstimatedRunTime;

		public uint? ExpectedBatteryLife;

		public uint? ExpectedLife;

		public uint? FullChargeCapacity;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public uint? MaxRechargeTime;

		public string Name;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public string SmartBatteryVersion;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;

		public uint? TimeOnBattery;

		public uint? TimeToFullCharge;
	}

	/// <summary>
	/// Describes one optical drive; TransferRate is the only floating-point field in these classes.
	/// </summary>
	public class Win32_CDROMDrive
	{
		public ushort? Availability;

		public ushort[] Capabilities;

		public string[] CapabilityDescriptions;

		public string Caption;

		public string CompressionMethod;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public ulong? DefaultBlockSize;

		public string Description;

		public string DeviceID;

		public string Drive;

		public bool? DriveIntegrity;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public string ErrorMethodology;

		public ushort? FileSystemFlags;

		public uint? FileSystemFlagsEx;

		public string Id;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public string Manufacturer;

		public ulong? MaxBlockSize;

		public uint? MaximumComponentLength;

		public ulong? MaxMediaSize;

		public bool? MediaLoaded;

		public string MediaType;

		public string MfrAssignedRevisionLevel;

		public ulong? MinBlockSize;

		public string Name;

		public bool? NeedsCleaning;

		public uint? NumberOfMediaSupported;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public string RevisionLevel;

		public uint? SCSIBus;

		public ushort? SCSILogicalUnit;

		public ushort? SCSIPort;

		public ushort? SCSITargetId;

		/// <summary>
		/// SerialNumber is a ushort here, while VolumeSerialNumber below is a string.
		/// </summary>
		public ushort? SerialNumber;

		public ulong? Size;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;

		public double? TransferRate;

		public string VolumeName;

		public string VolumeSerialNumber;
	}

	/// <summary>
	/// Describes one disk partition; size, offset and block count are ulong, and flags such as
	/// Bootable are nullable bool.
	/// </summary>
	public class Win32_DiskPartition
	{
		public ushort? Access;

		public ushort? Availability;

		public ulong? BlockSize;

		public bool? Bootable;

		public bool? BootPartition;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public string Description;

		public string DeviceID;

		public uint? DiskIndex;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public string ErrorMethodology;

		public uint? HiddenSectors;

		public uint? Index;

		public DateTime? InstallDate;

		public uint? LastErrorCode;

		public string Name;

		public ulong? NumberOfBlocks;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public bool? PrimaryPartition;

		public string Purpose;

		public bool? RewritePartition;

		public ulong? Size;

		public ulong? StartingOffset;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;

		public string Type;
	}

	/// <summary>
	/// Describes one desktop monitor; screen size and pixels per logical inch are uint.
	/// </summary>
	public class Win32_DesktopMonitor
	{
		public ushort? Availability;

		public uint? Bandwidth;

		public string Caption;

		public uint? ConfigManagerErrorCode;

		public bool? ConfigManagerUserConfig;

		public string CreationClassName;

		public string Description;

		public string DeviceID;

		public ushort? DisplayType;

		public bool? ErrorCleared;

		public string ErrorDescription;

		public DateTime? InstallDate;

		public bool? IsLocked;

		public uint? LastErrorCode;

		public string MonitorManufacturer;

		public string MonitorType;

		public string Name;

		public uint? PixelsPerXLogicalInch;

		public uint? PixelsPerYLogicalInch;

		public string PNPDeviceID;

		public ushort[] PowerManagementCapabilities;

		public bool? PowerManagementSupported;

		public uint? ScreenHeight;

		public uint? ScreenWidth;

		public string Status;

		public ushort? StatusInfo;

		public string SystemCreationClassName;

		public string SystemName;
	}

	/// <summary>
	/// Describes one system driver; it has no availability or power-management fields, and its
	/// type, start mode and state are strings.
	/// </summary>
	public class Win32_SystemDriver
	{
		public bool? AcceptPause;

		public bool? AcceptStop;

		public string Caption;

		public string CreationClassName;

		public string Description;

		public bool? DesktopInteract;

		public string DisplayName;

		public string ErrorControl;

		public uint? ExitCode;

		public DateTime? InstallDate;

		public string Name;

		public string PathName;

		public uint? ServiceSpecificExitCode;

		public string ServiceType;

		/// <summary>
		/// Started and the accept flags are nullable, so an unknown state stays null instead of
		/// false.
		/// </summary>
		public bool? Started;

		public string StartMode;

		public string StartName;

		public string State;

		public string Status;

		public string SystemCreationClassName;

		public string SystemName;

		public uint? TagId;
	}
}
