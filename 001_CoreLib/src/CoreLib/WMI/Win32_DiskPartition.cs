/*
 * Holds one partition record as public fields named after the WMI Win32_DiskPartition class. It
 * has no behaviour, and every field starts null. Nullable value types let an unreported size, flag
 * or index stay null instead of reading as 0 or false.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_DiskPartition
	{
		public Nullable<ushort> Access;
		public Nullable<ushort> Availability;
		public Nullable<ulong> BlockSize;
		public Nullable<bool> Bootable;
		public Nullable<bool> BootPartition;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public string Description;
		public string DeviceID;
		public Nullable<uint> DiskIndex;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public string ErrorMethodology;
		public Nullable<uint> HiddenSectors;
		public Nullable<uint> Index;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> LastErrorCode;
		public string Name;
		public Nullable<ulong> NumberOfBlocks;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public Nullable<bool> PrimaryPartition;
		public string Purpose;
		public Nullable<bool> RewritePartition;
		/// <summary>
		/// Size, StartingOffset, BlockSize and NumberOfBlocks are ulong, so values beyond the uint
		/// range fit; multiplying NumberOfBlocks by BlockSize stays on the same scale as Size.
		/// </summary>
		public Nullable<ulong> Size;
		public Nullable<ulong> StartingOffset;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
		public string Type;
	}
}
