/*
 * Holds one monitor record as public fields named after the WMI Win32_DesktopMonitor class. It has
 * no behaviour, and every field starts null, so an unreported value stays null rather than 0 or
 * false.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_DesktopMonitor
	{
		public Nullable<ushort> Availability;
		public Nullable<uint> Bandwidth;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public string Description;
		public string DeviceID;
		public Nullable<ushort> DisplayType;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<DateTime> InstallDate;
		public Nullable<bool> IsLocked;
		public Nullable<uint> LastErrorCode;
		public string MonitorManufacturer;
		public string MonitorType;
		public string Name;
		public Nullable<uint> PixelsPerXLogicalInch;
		public Nullable<uint> PixelsPerYLogicalInch;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		/// <summary>
		/// ScreenHeight and ScreenWidth are separate nullable fields, so one can be set without the
		/// other; check both before using them as a size.
		/// </summary>
		public Nullable<uint> ScreenHeight;
		public Nullable<uint> ScreenWidth;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
	}
}
