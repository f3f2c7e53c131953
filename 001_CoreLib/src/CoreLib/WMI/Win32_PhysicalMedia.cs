/*
 * Holds one physical-media record as public fields named after the WMI Win32_PhysicalMedia class,
 * with every field starting null. Unlike the device classes here, it has no DeviceID or
 * PNPDeviceID field, so it can't be matched to them by those.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_PhysicalMedia
	{
		public string Caption;
		public string Description;
		public Nullable<DateTime> InstallDate;
		public string Name;
		public string Status;
		public string CreationClassName;
		public string Manufacturer;
		public string Model;
		public string SKU;
		public string SerialNumber;
		public string Tag;
		public string Version;
		public string PartNumber;
		public string OtherIdentifyingInfo;
		public Nullable<bool> PoweredOn;
		public Nullable<bool> Removable;
		public Nullable<bool> Replaceable;
		public Nullable<bool> HotSwappable;
		public Nullable<ulong> Capacity;
		public Nullable<ushort> MediaType;
		public string MediaDescription;
		public Nullable<bool> WriteProtectOn;
		public Nullable<bool> CleanerMedia;
	}
}
