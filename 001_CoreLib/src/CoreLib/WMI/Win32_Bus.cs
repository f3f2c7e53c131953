/*
 * Holds one bus record as public fields named after the WMI Win32_Bus class. It has no behaviour,
 * and every field starts null, so null means not reported rather than zero.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_Bus
	{
		public Nullable<ushort> Availability;
		public Nullable<uint> BusNum;
		/// <summary>
		/// BusType is a numeric code, not a name, so showing it to a user needs a separate mapping.
		/// </summary>
		public Nullable<uint> BusType;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public string Description;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> LastErrorCode;
		public string Name;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
	}
}
