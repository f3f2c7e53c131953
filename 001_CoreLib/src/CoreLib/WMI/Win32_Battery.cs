/*
 * Holds one battery record as public fields named after the WMI Win32_Battery class. It has no
 * methods or constructor, so a new instance starts with every field null. Nullable value types let
 * an unreported property stay null instead of reading as 0 or false, and whatever fills the object
 * sets each field directly.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_Battery
	{
		public Nullable<ushort> Availability;
		public Nullable<uint> BatteryRechargeTime;
		public Nullable<ushort> BatteryStatus;
		public string Caption;
		public Nullable<ushort> Chemistry;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public string Description;
		public Nullable<uint> DesignCapacity;
		public Nullable<ulong> DesignVoltage;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<ushort> EstimatedChargeRemaining;
		public Nullable<uint> EstimatedRunTime;
		public Nullable<uint> ExpectedBatteryLife;
		public Nullable<uint> ExpectedLife;
		public Nullable<uint> FullChargeCapacity;
		public Nullable<DateTime> InstallDate;
		public Nullable<uint> LastErrorCode;
		public Nullable<uint> MaxRechargeTime;
		public string Name;
		public string PNPDeviceID;
		/// <summary>
		/// An array because the property can carry several codes; it is null, not empty, until set.
		/// </summary>
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		public string SmartBatteryVersion;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
		public Nullable<uint> TimeOnBattery;
		public Nullable<uint> TimeToFullCharge;
	}
}
