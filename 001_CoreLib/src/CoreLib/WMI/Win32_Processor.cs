/*
 * Holds one processor record as public fields named after the WMI Win32_Processor class. The class
 * is sealed and has no behaviour, and every field starts null. Nullable value types keep "not
 * reported" apart from a real 0, such as a LoadPercentage of 0.
 */
namespace CoreLib.WMI
{
	using System;

	using System.Management;
	using System.Security.Principal;

	public sealed class Win32_Processor
	{
		public Nullable<ushort> AddressWidth;
		public Nullable<ushort> Architecture;
		public Nullable<ushort> Availability;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public Nullable<ushort> CpuStatus;
		public string CreationClassName;
		/// <summary>
		/// CurrentClockSpeed and MaxClockSpeed share the uint type, so they compare directly; for
		/// example, 1800 over 3600 is half of maximum.
		/// </summary>
		public Nullable<uint> CurrentClockSpeed;
		public Nullable<ushort> CurrentVoltage;
		public Nullable<ushort> DataWidth;
		public string Description;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<uint> ExtClock;
		public Nullable<ushort> Family;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> L2CacheSize;
		public Nullable<uint> L2CacheSpeed;
		public Nullable<uint> L3CacheSize;
		public Nullable<uint> L3CacheSpeed;
		public Nullable<uint> LastErrorCode;
		public Nullable<ushort> Level;
		public Nullable<ushort> LoadPercentage;
		public string Manufacturer;
		public Nullable<uint> MaxClockSpeed;
		public string Name;
		/// <summary>
		/// NumberOfLogicalProcessors divided by NumberOfCores gives logical processors per core;
		/// for example, 8 over 4 is 2.
		/// </summary>
		public Nullable<uint> NumberOfCores;
		public Nullable<uint> NumberOfLogicalProcessors;
		public string OtherFamilyDescription;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		/// <summary>
		/// ProcessorId and UniqueId are strings, so numeric comparison or arithmetic doesn't apply
		/// to them.
		/// </summary>
		public string ProcessorId;
		public Nullable<ushort> ProcessorType;
		public Nullable<ushort> Revision;
		public string Role;
		public string SocketDesignation;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string Stepping;
		public string SystemCreationClassName;
		public string SystemName;
		public string UniqueId;
		public Nullable<ushort> UpgradeMethod;
		public string Version;
		public Nullable<uint> VoltageCaps;
	}
}
