/*
 * Holds one temperature-probe record as public fields named after the WMI Win32_TemperatureProbe
 * class. The class is sealed and has no behaviour, and every field starts null, so a missing
 * reading stays null instead of looking like 0.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public sealed class Win32_TemperatureProbe
	{
		/// <summary>
		/// Accuracy and the reading, range and threshold fields are signed int, unlike the unsigned
		/// counters in the other classes, so values below zero fit.
		/// </summary>
		public Nullable<int> Accuracy;
		public Nullable<ushort> Availability;
		public string Caption;
		public Nullable<uint> ConfigManagerErrorCode;
		public Nullable<bool> ConfigManagerUserConfig;
		public string CreationClassName;
		public Nullable<int> CurrentReading;
		public string Description;
		public string DeviceID;
		public Nullable<bool> ErrorCleared;
		public string ErrorDescription;
		public Nullable<DateTime> InstallDate;
		public Nullable<bool> IsLinear;
		public Nullable<uint> LastErrorCode;
		public Nullable<int> LowerThresholdCritical;
		public Nullable<int> LowerThresholdFatal;
		public Nullable<int> LowerThresholdNonCritical;
		public Nullable<int> MaxReadable;
		public Nullable<int> MinReadable;
		public string Name;
		public Nullable<int> NominalReading;
		public Nullable<int> NormalMax;
		public Nullable<int> NormalMin;
		public string PNPDeviceID;
		public ushort[] PowerManagementCapabilities;
		public Nullable<bool> PowerManagementSupported;
		/// <summary>
		/// Resolution is an unsigned uint, unlike the signed reading fields around it.
		/// </summary>
		public Nullable<uint> Resolution;
		public string Status;
		public Nullable<ushort> StatusInfo;
		public string SystemCreationClassName;
		public string SystemName;
		public Nullable<int> Tolerance;

		public Nullable<int> UpperThresholdCritical;
		public Nullable<int> UpperThresholdFatal;
		public Nullable<int> UpperThresholdNonCritical;
	}
}
