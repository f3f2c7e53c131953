/*
 * Holds one driver record as public fields named after the WMI Win32_SystemDriver class, with
 * every field starting null. Most state here, such as State, StartMode and ErrorControl, is text
 * rather than numeric codes.
 */
namespace CoreLib.WMI
{
	using System;
	using System.Management;
	using System.Security.Principal;

	public class Win32_SystemDriver
	{
		public Nullable<bool> AcceptPause;
		public Nullable<bool> AcceptStop;
		public string Caption;
		public string CreationClassName;
		public string Description;
		public Nullable<bool> DesktopInteract;
		public string DisplayName;
		public string ErrorControl;
		public Nullable<uint> ExitCode;
		public Nullable<DateTime> InstallDate;
		public string Name;
		public string PathName;
		public Nullable<uint> ServiceSpecificExitCode;
		public string ServiceType;
		/// <summary>
		/// Started is a bool, while State is text.
		/// </summary>
		public Nullable<bool> Started;
		public string StartMode;
		public string StartName;
		public string State;
		public string Status;
		public string SystemCreationClassName;
		public string SystemName;
		public Nullable<uint> TagId;
	}
}
