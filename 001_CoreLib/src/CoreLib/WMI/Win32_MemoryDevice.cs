/*
 * Holds one memory-device record as public fields named after the WMI Win32_MemoryDevice class.
 * The class is sealed and has no behaviour, and every field starts null. Error details, address
 * ranges and status codes sit side by side as plain fields with nothing checking them against each
 * other.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public sealed class Win32_MemoryDevice
	{
		public Nullable<ushort> Access;
		/// <summary>
		/// AdditionalErrorData and ErrorData are raw byte arrays that stay null until set; this
		/// class doesn't describe their layout.
		/// </summary>
		public byte[] AdditionalErrorData;
		public Nullable<ushort> Availability;
		public Nullable<ulong> BlockSize;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public Nullable<bool> CorrectableError;
		public string CreationClassName;
		public string Description;
		public string DeviceID;
		public Nullable<ulong> EndingAddress;
		public Nullable<ushort> ErrorAccess;
		public Nullable<ulong> ErrorAddress;
		public Nullable<bool> ErrorCleared;
		public byte[] ErrorData;
		public Nullable<ushort> ErrorDataOrder;
		public string ErrorDescription;
		public Nullable<ushort> ErrorGranularity;
		public Nullable<ushort> ErrorInfo;
		public string ErrorMethodology;
		public Nullable<ulong> ErrorResolution;
		/// <summary>
		/// ErrorTime and InstallDate are the only DateTime fields in this class, and both stay null
		/// until set.
		/// </summary>
		public Nullable<DateTime> ErrorTime;
		public Nullable<uint> ErrorTransferSize;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> LastErrorCode;
		public string Name;
		public Nullable<ulong> NumberOfBlocks;
		public string OtherErrorDescription;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public string Purpose;
		public Nullable<ulong> StartingAddress;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public Nullable<bool> SystemLevelAddress;
		public string SystemName;
	}
}
