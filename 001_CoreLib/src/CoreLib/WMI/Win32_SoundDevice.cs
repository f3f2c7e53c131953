/*
 * Holds the properties of the Win32_SoundDevice WMI class as public nullable fields and arrays,
 * with no behaviour. A missing value is represented as null.
 */
namespace CoreLib.WMI
{
    public class Win32_SoundDevice
    {
        public ushort? Availability;

        public string Caption;

        public uint? ConfigManagerErrorCode;

        public bool? ConfigManagerUserConfig;

        public string CreationClassName;

        public string Description;

        public string DeviceID;

        public ushort? DMABufferSize;

        public bool? ErrorCleared;

        public string ErrorDescription;

        /// <summary>
        /// A DateTime? that must be assigned a value already converted from WMI's string form.
        /// </summary>
        public System.DateTime? InstallDate;

        public uint? LastErrorCode;

        public string Manufacturer;

        public uint? MPU401Address;

        public string Name;

        public string PNPDeviceID;

        public ushort[] PowerManagementCapabilities;

        public bool? PowerManagementSupported;

        public string ProductName;

        public string Status;

        public ushort? StatusInfo;

        public string SystemCreationClassName;

        public string SystemName;
    }
}
