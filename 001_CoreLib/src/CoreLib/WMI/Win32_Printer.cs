/*
 * Defines a data holder whose public fields use the names of the properties of the Win32_Printer
 * WMI class. Value-type fields are nullable and multi-valued fields are arrays, so an absent WMI
 * value can be stored as null. Dates are typed as DateTime?, which means a value must be converted
 * from WMI's string form before it is assigned.
 */
namespace CoreLib.WMI
{
    /// <summary>
    /// Has only public fields and no behaviour. Every field starts as null until something assigns
    /// it.
    /// </summary>
    public class Win32_Printer
    {
        public uint? Attributes;

        public ushort? Availability;

        /// <summary>
        /// String arrays such as this one stay null when unset, rather than being empty arrays.
        /// </summary>
        public string[] AvailableJobSheets;

        public uint? AveragePagesPerMinute;

        /// <summary>
        /// Capabilities, CurrentCapabilities and DefaultCapabilities hold ushort arrays.
        /// CapabilityDescriptions is a separate string array.
        /// </summary>
        public ushort[] Capabilities;

        public string[] CapabilityDescriptions;

        public string Caption;

        public string[] CharSetsSupported;

        public string Comment;

        public uint? ConfigManagerErrorCode;

        public bool? ConfigManagerUserConfig;

        public string CreationClassName;

        public ushort[] CurrentCapabilities;

        public string CurrentCharSet;

        public ushort? CurrentLanguage;

        public string CurrentMimeType;

        public string CurrentNaturalLanguage;

        public string CurrentPaperType;

        /// <summary>
        /// Nullable, so null here means no value was stored, not false.
        /// </summary>
        public bool? Default;

        public ushort[] DefaultCapabilities;

        public uint? DefaultCopies;

        public ushort? DefaultLanguage;

        public string DefaultMimeType;

        public uint? DefaultNumberUp;

        public string DefaultPaperType;

        public uint? DefaultPriority;

        public string Description;

        public ushort? DetectedErrorState;

        public string DeviceID;

        public bool? Direct;

        public bool? DoCompleteFirst;

        public string DriverName;

        public bool? EnableBIDI;

        public bool? EnableDevQueryPrint;

        public bool? ErrorCleared;

        public string ErrorDescription;

        public string[] ErrorInformation;

        public ushort? ExtendedDetectedErrorState;

        public ushort? ExtendedPrinterStatus;

        public bool? Hidden;

        public uint? HorizontalResolution;

        /// <summary>
        /// Typed as DateTime?, not as the raw WMI string. The sibling loaders use
        /// ManagementDateTimeConverter for this step, and only when the property is present.
        /// </summary>
        public System.DateTime? InstallDate;

        public uint? JobCountSinceLastReset;

        public bool? KeepPrintedJobs;

        public ushort[] LanguagesSupported;

        public uint? LastErrorCode;

        public bool? Local;

        public string Location;

        public ushort? MarkingTechnology;

        public uint? MaxCopies;

        public uint? MaxNumberUp;

        public uint? MaxSizeSupported;

        public string[] MimeTypesSupported;

        public string Name;

        public string[] NaturalLanguagesSupported;

        public bool? Network;

        public ushort[] PaperSizesSupported;

        public string[] PaperTypesAvailable;

        public string Parameters;

        public string PNPDeviceID;

        public string PortName;

        public ushort[] PowerManagementCapabilities;

        public bool? PowerManagementSupported;

        public string[] PrinterPaperNames;

        public uint? PrinterState;

        public ushort? PrinterStatus;

        public string PrintJobDataType;

        public string PrintProcessor;

        public uint? Priority;

        public bool? Published;

        public bool? Queued;

        public bool? RawOnly;

        public string SeparatorFile;

        public string ServerName;

        public bool? Shared;

        public string ShareName;

        public bool? SpoolEnabled;

        /// <summary>
        /// StartTime, TimeOfLastReset and UntilTime follow the same rule: null unless a converted
        /// DateTime has been assigned.
        /// </summary>
        public System.DateTime? StartTime;

        public string Status;

        public ushort? StatusInfo;

        public string SystemCreationClassName;

        public string SystemName;

        public System.DateTime? TimeOfLastReset;

        public System.DateTime? UntilTime;

        public uint? VerticalResolution;

        /// <summary>
        /// Like every bool? here, null means no value was set.
        /// </summary>
        public bool? WorkOffline;
    }
}
