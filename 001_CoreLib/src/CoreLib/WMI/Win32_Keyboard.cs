/*
 * Holds one keyboard record as public fields named after the WMI Win32_Keyboard class. It has no
 * behaviour, and every field starts null, so null means not reported.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_Keyboard
	{
		public Nullable<ushort> Availability;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public string Description;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<DateTime> InstallDate;
		public Nullable<bool> IsLocked;
		public Nullable<uint> LastErrorCode;
		public string Layout;
		public string Name;
		public Nullable<ushort> NumberOfFunctionKeys;
		/// <summary>
		/// Password is a numeric code, not text.
		/// </summary>
		public Nullable<ushort> Password;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
	}
}
