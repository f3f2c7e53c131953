/*
 * Takes snapshots of Windows Management Instrumentation data for disk partitions, monitors, system
 * drivers, physical media, keyboards, printers and sound devices. Each wrapper runs one unfiltered
 * WQL query in its constructor through ManagementObjectSearcher. It copies every listed property
 * of each returned ManagementObject, by name, into a new Win32_* record and appends the record to
 * its Get list. The searcher and result collection are disposed before the constructor returns, so
 * Get is a fixed copy taken at construction; newer data needs a new instance. Dispose only empties
 * the list and sets Get to null. Query, cast or date-conversion failures propagate out of the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    /// <summary>
    /// Holds one Win32_DiskPartition record for each partition WMI reports when the object is
    /// constructed; Get is an empty list, not null, when the query returns no rows.
    /// </summary>
    public sealed class DiskPartition : IDisposable
    {
        public DiskPartition()
        {
            // Given only a query string, ManagementObjectSearcher uses its default scope, the
            // root\cimv2 namespace of the local computer, so only local partitions are listed.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_DiskPartition"))
            {
                // Get() runs the query synchronously and blocks until WMI answers; the using block
                // disposes the returned collection after every record has been copied.
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    // The list is created only after the query returns, so a failing query throws
                    // out of the constructor and no instance exists to hold a half-built list.
                    Get = new List<Win32_DiskPartition>();
                    foreach (ManagementObject PartitionBase in Results)
                    {
                        // Each value is read by its WMI property name and unboxed with a direct
                        // cast, which never converts between types. The cast type must match the
                        // boxed CLR type exactly; a uint32 value cast to ulong? throws
                        // InvalidCastException. Nullable and reference casts turn an unset value
                        // into null instead of throwing. InstallDate arrives as a DMTF datetime
                        // string, and ManagementDateTimeConverter parses it into a DateTime.
                        Win32_DiskPartition disk = new Win32_DiskPartition()
                        {
                            Access = (ushort?)PartitionBase["Access"],
                            Availability = (ushort?)PartitionBase["Availability"],
                            BlockSize = (ulong?)PartitionBase["BlockSize"],
                            Bootable = (bool?)PartitionBase["Bootable"],
                            BootPartition = (bool?)PartitionBase["BootPartition"],
                            Caption = (string)PartitionBase["Caption"],
                            ConfigManagerErrorCode = (uint?)PartitionBase["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)PartitionBase["ConfigManagerUserConfig"],
                            CreationClassName = (string)PartitionBase["CreationClassName"],
                            Description = (string)PartitionBase["Description"],
                            DeviceID = (string)PartitionBase["DeviceID"],
                            DiskIndex = (uint?)PartitionBase["DiskIndex"],
                            ErrorCleared = (bool?)PartitionBase["ErrorCleared"],
                            ErrorDescription = (string)PartitionBase["ErrorDescription"],
                            ErrorMethodology = (string)PartitionBase["ErrorMethodology"],
                            HiddenSectors = (uint?)PartitionBase["HiddenSectors"],
                            Index = (uint?)PartitionBase["Index"],
                            InstallDate = PartitionBase["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)PartitionBase["InstallDate"]),
                            LastErrorCode = (uint?)PartitionBase["LastErrorCode"],
                            Name = (string)PartitionBase["Name"],
                            NumberOfBlocks = (ulong?)PartitionBase["NumberOfBlocks"],
                            PNPDeviceID = (string)PartitionBase["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])PartitionBase["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)PartitionBase["PowerManagementSupported"],
                            PrimaryPartition = (bool?)PartitionBase["PrimaryPartition"],
                            Purpose = (string)PartitionBase["Purpose"],
                            RewritePartition = (bool?)PartitionBase["RewritePartition"],
                            Size = (ulong?)PartitionBase["Size"],
                            StartingOffset = (ulong?)PartitionBase["StartingOffset"],
                            Status = (string)PartitionBase["Status"],
                            StatusInfo = (ushort?)PartitionBase["StatusInfo"],
                            SystemCreationClassName = (string)PartitionBase["SystemCreationClassName"],
                            SystemName = (string)PartitionBase["SystemName"],
                            Type = (string)PartitionBase["Type"],
                        };
                        // Records keep the order in which WMI enumerates them, with no sorting or
                        // de-duplication.
                        Get.Add(disk);
                    }
                }
            }
        }
        /// <summary>
        /// Only releases the list, because the WMI searcher and collection were already disposed in
        /// the constructor. A second call does nothing because of the null check, but Get returns
        /// null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                // Clear empties the list object itself, so a caller still holding the list from
                // Get also sees it become empty.
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// The private setter means only the constructor fills it and only Dispose nulls it. The
        /// List itself is handed out, so callers can add or remove records.
        /// </summary>
        public List<Win32_DiskPartition> Get { get; private set; }
    }
    /// <summary>
    /// Collects every Win32_DesktopMonitor instance WMI reports on the local machine into Get at
    /// construction, one record per instance.
    /// </summary>
    public sealed class DesktopMonitor : IDisposable
    {
        public DesktopMonitor()
        {
            // Same default local root\cimv2 scope as the other wrappers here; with no WHERE
            // clause, every instance is returned.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_DesktopMonitor"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    // Assigned after the query succeeds, so an empty result gives an empty list
                    // rather than null.
                    Get = new List<Win32_DesktopMonitor>();
                    foreach (ManagementObject entry in Results)
                    {
                        // ScreenHeight, ScreenWidth and the PixelsPerXLogicalInch and
                        // PixelsPerYLogicalInch values are uint? and stay null when WMI leaves
                        // them unset, so check HasValue before using them in arithmetic.
                        // InstallDate gets the same null check and DMTF parse as in DiskPartition.
                        Win32_DesktopMonitor desktopMonitor = new Win32_DesktopMonitor()
                        {
                            Availability = (ushort?)entry["Availability"],
                            Bandwidth = (uint?)entry["Bandwidth"],
                            Caption = (string)entry["Caption"],
                            ConfigManagerErrorCode = (uint?)entry["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)entry["ConfigManagerUserConfig"],
                            CreationClassName = (string)entry["CreationClassName"],
                            Description = (string)entry["Description"],
                            DeviceID = (string)entry["DeviceID"],
                            DisplayType = (ushort?)entry["DisplayType"],
                            ErrorCleared = (bool?)entry["ErrorCleared"],
                            ErrorDescription = (string)entry["ErrorDescription"],
                            InstallDate = entry["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)entry["InstallDate"]),
                            IsLocked = (bool?)entry["IsLocked"],
                            LastErrorCode = (uint?)entry["LastErrorCode"],
                            MonitorManufacturer = (string)entry["MonitorManufacturer"],
                            MonitorType = (string)entry["MonitorType"],
                            Name = (string)entry["Name"],
                            PixelsPerXLogicalInch = (uint?)entry["PixelsPerXLogicalInch"],
                            PixelsPerYLogicalInch = (uint?)entry["PixelsPerYLogicalInch"],
                            PNPDeviceID = (string)entry["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])entry["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)entry["PowerManagementSupported"],
                            ScreenHeight = (uint?)entry["ScreenHeight"],
                            ScreenWidth = (uint?)entry["ScreenWidth"],
                            Status = (string)entry["Status"],
                            StatusInfo = (ushort?)entry["StatusInfo"],
                            SystemCreationClassName = (string)entry["SystemCreationClassName"],
                            SystemName = (string)entry["SystemName"],
                        };
                        // Appended in WMI enumeration order.
                        Get.Add(desktopMonitor);
                    }
                }
            }
        }
        /// <summary>
        /// Drops the snapshot; Get is null afterwards, and querying again takes a new
        /// DesktopMonitor.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// Filled once by the constructor; its contents do not follow later changes on the machine.
        /// </summary>
        public List<Win32_DesktopMonitor> Get { get; private set; }
    }
    /// <summary>
    /// Snapshot of every Win32_SystemDriver entry on the local machine, built in the constructor
    /// and held in Get.
    /// </summary>
    public sealed class SystemDriver : IDisposable
    {
        public SystemDriver()
        {
            // A single synchronous query; the constructor does not return until every driver row
            // has been read and copied.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_SystemDriver"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    Get = new List<Win32_SystemDriver>();
                    foreach (ManagementObject entry in Results)
                    {
                        // State, StartMode, ServiceType and ErrorControl are copied as the strings
                        // WMI reports, with no parsing into enums. ExitCode,
                        // ServiceSpecificExitCode and TagId are unboxed as uint? and are null when
                        // WMI has no value. A value of any other boxed type makes its cast throw
                        // and aborts the whole constructor.
                        Win32_SystemDriver systemDriver = new Win32_SystemDriver()
                        {
                            AcceptPause = (bool?)entry["AcceptPause"],
                            AcceptStop = (bool?)entry["AcceptStop"],
                            Caption = (string)entry["Caption"],
                            CreationClassName = (string)entry["CreationClassName"],
                            Description = (string)entry["Description"],
                            DesktopInteract = (bool?)entry["DesktopInteract"],
                            DisplayName = (string)entry["DisplayName"],
                            ErrorControl = (string)entry["ErrorControl"],
                            ExitCode = (uint?)entry["ExitCode"],
                            InstallDate = entry["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)entry["InstallDate"]),
                            Name = (string)entry["Name"],
                            PathName = (string)entry["PathName"],
                            ServiceSpecificExitCode = (uint?)entry["ServiceSpecificExitCode"],
                            ServiceType = (string)entry["ServiceType"],
                            Started = (bool?)entry["Started"],
                            StartMode = (string)entry["StartMode"],
                            StartName = (string)entry["StartName"],
                            State = (string)entry["State"],
                            Status = (string)entry["Status"],
                            SystemCreationClassName = (string)entry["SystemCreationClassName"],
                            SystemName = (string)entry["SystemName"],
                            TagId = (uint?)entry["TagId"],
                        };
                        // One record per driver, in enumeration order.
                        Get.Add(systemDriver);
                    }
                }
            }
        }
        /// <summary>
        /// Releases only the list; calling it again is a no-op, and Get is null after the first
        /// call.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// Read-only from outside; reset to null by Dispose.
        /// </summary>
        public List<Win32_SystemDriver> Get { get; private set; }
    }
    /// <summary>
    /// Snapshot of every Win32_PhysicalMedia instance on the local machine, taken when the object
    /// is constructed.
    /// </summary>
    public sealed class PhysicalMedia : IDisposable
    {
        public PhysicalMedia()
        {
            // Runs against the default local root\cimv2 namespace, like the other wrappers.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    Get = new List<Win32_PhysicalMedia>();
                    foreach (ManagementObject collectionTable in Results)
                    {
                        // Capacity is unboxed as ulong? and MediaType as ushort?. Identifier
                        // strings such as SerialNumber, Tag, Model and PartNumber are stored
                        // exactly as WMI returns them, without trimming, so values can carry
                        // leading or trailing spaces. The boolean flags stay null when WMI does
                        // not report them.
                        Win32_PhysicalMedia physicalMedia = new Win32_PhysicalMedia()
                        {
                            Caption = (string)collectionTable["Caption"],
                            Description = (string)collectionTable["Description"],
                            InstallDate = collectionTable["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)collectionTable["InstallDate"]),
                            Name = (string)collectionTable["Name"],
                            Status = (string)collectionTable["Status"],
                            CreationClassName = (string)collectionTable["CreationClassName"],
                            Manufacturer = (string)collectionTable["Manufacturer"],
                            Model = (string)collectionTable["Model"],
                            SKU = (string)collectionTable["SKU"],
                            SerialNumber = (string)collectionTable["SerialNumber"],
                            Tag = (string)collectionTable["Tag"],
                            Version = (string)collectionTable["Version"],
                            PartNumber = (string)collectionTable["PartNumber"],
                            OtherIdentifyingInfo = (string)collectionTable["OtherIdentifyingInfo"],
                            PoweredOn = (bool?)collectionTable["PoweredOn"],
                            Removable = (bool?)collectionTable["Removable"],
                            Replaceable = (bool?)collectionTable["Replaceable"],
                            HotSwappable = (bool?)collectionTable["HotSwappable"],
                            Capacity = (ulong?)collectionTable["Capacity"],
                            MediaType = (ushort?)collectionTable["MediaType"],
                            MediaDescription = (string)collectionTable["MediaDescription"],
                            WriteProtectOn = (bool?)collectionTable["WriteProtectOn"],
                            CleanerMedia = (bool?)collectionTable["CleanerMedia"]
                        };
                        // Appended in the order WMI enumerates the media.
                        Get.Add(physicalMedia);
                    }
                }
            }
        }
        /// <summary>
        /// Empties and nulls Get; nothing else is held, since the WMI objects were released in the
        /// constructor.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// Null only after Dispose; an empty list means WMI returned no instances.
        /// </summary>
        public List<Win32_PhysicalMedia> Get { get; private set; }
    }
    /// <summary>
    /// Snapshot of every Win32_Keyboard instance on the local machine, taken in the constructor.
    /// </summary>
    public sealed class Keyboard : IDisposable
    {
        public Keyboard()
        {
            // The unfiltered query returns all keyboard instances WMI knows about in the local
            // root\cimv2 namespace.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_Keyboard"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    Get = new List<Win32_Keyboard>();
                    foreach (ManagementObject entry in Results)
                    {
                        // NumberOfFunctionKeys and Password are unboxed as ushort? and Layout as a
                        // string, each taken as reported with no interpretation.
                        // PowerManagementCapabilities stays null when WMI has no array, and
                        // InstallDate follows the same null-or-DMTF rule as the other wrappers.
                        Win32_Keyboard keyboard = new Win32_Keyboard()
                        {
                            Availability = (ushort?)entry["Availability"],
                            Caption = (string)entry["Caption"],
                            ConfigManagerErrorCode = (uint?)entry["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)entry["ConfigManagerUserConfig"],
                            CreationClassName = (string)entry["CreationClassName"],
                            Description = (string)entry["Description"],
                            DeviceID = (string)entry["DeviceID"],
                            ErrorCleared = (bool?)entry["ErrorCleared"],
                            ErrorDescription = (string)entry["ErrorDescription"],
                            InstallDate = entry["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)entry["InstallDate"]),
                            IsLocked = (bool?)entry["IsLocked"],
                            LastErrorCode = (uint?)entry["LastErrorCode"],
                            Layout = (string)entry["Layout"],
                            Name = (string)entry["Name"],
                            NumberOfFunctionKeys = (ushort?)entry["NumberOfFunctionKeys"],
                            Password = (ushort?)entry["Password"],
                            PNPDeviceID = (string)entry["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])entry["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)entry["PowerManagementSupported"],
                            Status = (string)entry["Status"],
                            StatusInfo = (ushort?)entry["StatusInfo"],
                            SystemCreationClassName = (string)entry["SystemCreationClassName"],
                            SystemName = (string)entry["SystemName"],
                        };
                        // Appended in enumeration order.
                        Get.Add(keyboard);
                    }
                }
            }
        }
        /// <summary>
        /// Releases only the list; Get reads null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// Set in the constructor and cleared by Dispose.
        /// </summary>
        public List<Win32_Keyboard> Get { get; private set; }
    }
    /// <summary>
    /// Copies each listed Win32_Printer property, scalar and array-valued alike, for every printer
    /// WMI reports on the local machine when the object is constructed.
    /// </summary>
    public sealed class Printer : IDisposable
    {
        public Printer()
        {
            // One blocking query; with many printers, the constructor's cost grows with the number
            // of rows copied.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_Printer"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    Get = new List<Win32_Printer>();
                    // Array properties are unboxed directly to string[] or ushort[], so a property
                    // whose CIM array has another element type would throw InvalidCastException
                    // and stop construction. The four datetime properties go through
                    // ToNullableDateTime, which gives the same result as the inline checks in the
                    // other wrappers.
                    foreach (ManagementObject entry in Results)
                    {
                        // String[] and ushort[] properties are null when WMI has no value.
                        // InstallDate, StartTime, TimeOfLastReset and UntilTime are converted from
                        // WMI datetime strings.
                        Win32_Printer printer = new Win32_Printer()
                        {
                            Attributes = (uint?)entry["Attributes"],
                            Availability = (ushort?)entry["Availability"],
                            AvailableJobSheets = (string[])entry["AvailableJobSheets"],
                            AveragePagesPerMinute = (uint?)entry["AveragePagesPerMinute"],
                            Capabilities = (ushort[])entry["Capabilities"],
                            CapabilityDescriptions = (string[])entry["CapabilityDescriptions"],
                            Caption = (string)entry["Caption"],
                            CharSetsSupported = (string[])entry["CharSetsSupported"],
                            Comment = (string)entry["Comment"],
                            ConfigManagerErrorCode = (uint?)entry["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)entry["ConfigManagerUserConfig"],
                            CreationClassName = (string)entry["CreationClassName"],
                            CurrentCapabilities = (ushort[])entry["CurrentCapabilities"],
                            CurrentCharSet = (string)entry["CurrentCharSet"],
                            CurrentLanguage = (ushort?)entry["CurrentLanguage"],
                            CurrentMimeType = (string)entry["CurrentMimeType"],
                            CurrentNaturalLanguage = (string)entry["CurrentNaturalLanguage"],
                            CurrentPaperType = (string)entry["CurrentPaperType"],
                            Default = (bool?)entry["Default"],
                            DefaultCapabilities = (ushort[])entry["DefaultCapabilities"],
                            DefaultCopies = (uint?)entry["DefaultCopies"],
                            DefaultLanguage = (ushort?)entry["DefaultLanguage"],
                            DefaultMimeType = (string)entry["DefaultMimeType"],
                            DefaultNumberUp = (uint?)entry["DefaultNumberUp"],
                            DefaultPaperType = (string)entry["DefaultPaperType"],
                            DefaultPriority = (uint?)entry["DefaultPriority"],
                            Description = (string)entry["Description"],
                            DetectedErrorState = (ushort?)entry["DetectedErrorState"],
                            DeviceID = (string)entry["DeviceID"],
                            Direct = (bool?)entry["Direct"],
                            DoCompleteFirst = (bool?)entry["DoCompleteFirst"],
                            DriverName = (string)entry["DriverName"],
                            EnableBIDI = (bool?)entry["EnableBIDI"],
                            EnableDevQueryPrint = (bool?)entry["EnableDevQueryPrint"],
                            ErrorCleared = (bool?)entry["ErrorCleared"],
                            ErrorDescription = (string)entry["ErrorDescription"],
                            ErrorInformation = (string[])entry["ErrorInformation"],
                            ExtendedDetectedErrorState = (ushort?)entry["ExtendedDetectedErrorState"],
                            ExtendedPrinterStatus = (ushort?)entry["ExtendedPrinterStatus"],
                            Hidden = (bool?)entry["Hidden"],
                            HorizontalResolution = (uint?)entry["HorizontalResolution"],
                            InstallDate = ToNullableDateTime(entry["InstallDate"]),
                            JobCountSinceLastReset = (uint?)entry["JobCountSinceLastReset"],
                            KeepPrintedJobs = (bool?)entry["KeepPrintedJobs"],
                            LanguagesSupported = (ushort[])entry["LanguagesSupported"],
                            LastErrorCode = (uint?)entry["LastErrorCode"],
                            Local = (bool?)entry["Local"],
                            Location = (string)entry["Location"],
                            MarkingTechnology = (ushort?)entry["MarkingTechnology"],
                            MaxCopies = (uint?)entry["MaxCopies"],
                            MaxNumberUp = (uint?)entry["MaxNumberUp"],
                            MaxSizeSupported = (uint?)entry["MaxSizeSupported"],
                            MimeTypesSupported = (string[])entry["MimeTypesSupported"],
                            Name = (string)entry["Name"],
                            NaturalLanguagesSupported = (string[])entry["NaturalLanguagesSupported"],
                            Network = (bool?)entry["Network"],
                            PaperSizesSupported = (ushort[])entry["PaperSizesSupported"],
                            PaperTypesAvailable = (string[])entry["PaperTypesAvailable"],
                            Parameters = (string)entry["Parameters"],
                            PNPDeviceID = (string)entry["PNPDeviceID"],
                            PortName = (string)entry["PortName"],
                            PowerManagementCapabilities = (ushort[])entry["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)entry["PowerManagementSupported"],
                            PrinterPaperNames = (string[])entry["PrinterPaperNames"],
                            PrinterState = (uint?)entry["PrinterState"],
                            PrinterStatus = (ushort?)entry["PrinterStatus"],
                            PrintJobDataType = (string)entry["PrintJobDataType"],
                            PrintProcessor = (string)entry["PrintProcessor"],
                            Priority = (uint?)entry["Priority"],
                            Published = (bool?)entry["Published"],
                            Queued = (bool?)entry["Queued"],
                            RawOnly = (bool?)entry["RawOnly"],
                            SeparatorFile = (string)entry["SeparatorFile"],
                            ServerName = (string)entry["ServerName"],
                            Shared = (bool?)entry["Shared"],
                            ShareName = (string)entry["ShareName"],
                            SpoolEnabled = (bool?)entry["SpoolEnabled"],
                            StartTime = ToNullableDateTime(entry["StartTime"]),
                            Status = (string)entry["Status"],
                            StatusInfo = (ushort?)entry["StatusInfo"],
                            SystemCreationClassName = (string)entry["SystemCreationClassName"],
                            SystemName = (string)entry["SystemName"],
                            TimeOfLastReset = ToNullableDateTime(entry["TimeOfLastReset"]),
                            UntilTime = ToNullableDateTime(entry["UntilTime"]),
                            VerticalResolution = (uint?)entry["VerticalResolution"],
                            WorkOffline = (bool?)entry["WorkOffline"]
                        };
                        // Appended in WMI enumeration order; printers are not sorted by name or
                        // default status.
                        Get.Add(printer);
                    }
                }
            }
        }
        /// <summary>
        /// Releases only the list; a second call does nothing, and Get is null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }
        /// <summary>
        /// Holds the snapshot built by the constructor; a new Printer is needed to see later
        /// changes.
        /// </summary>
        public List<Win32_Printer> Get { get; private set; }

        /// <summary>
        /// Turns a boxed WMI datetime into DateTime?: null stays null, and any other value must be
        /// a DMTF datetime string, or the cast or ManagementDateTimeConverter.ToDateTime throws. It
        /// is private and static and is called only by the Printer constructor.
        /// </summary>
        private static DateTime? ToNullableDateTime(object value)
        {
            return value == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)value);
        }
    }
    /// <summary>
    /// Snapshot of every Win32_SoundDevice instance on the local machine, built in the constructor.
    /// </summary>
    public sealed class SoundDevice : IDisposable
    {
        public SoundDevice()
        {
            // Uses the default local root\cimv2 scope, like the other wrappers.
            using (ManagementObjectSearcher Selector = new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice"))
            {
                using (ManagementObjectCollection Results = Selector.Get())
                {
                    Get = new List<Win32_SoundDevice>();
                    foreach (ManagementObject entry in Results)
                    {
                        // DMABufferSize is unboxed as ushort? and MPU401Address as uint?, and both
                        // are null when WMI reports no value. Manufacturer and ProductName are
                        // copied as plain strings, and InstallDate goes through the same null
                        // check and DMTF parse as elsewhere.
                        Win32_SoundDevice soundDevice = new Win32_SoundDevice()
                        {
                            Availability = (ushort?)entry["Availability"],
                            Caption = (string)entry["Caption"],
                            ConfigManagerErrorCode = (uint?)entry["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (bool?)entry["ConfigManagerUserConfig"],
                            CreationClassName = (string)entry["CreationClassName"],
                            Description = (string)entry["Description"],
                            DeviceID = (string)entry["DeviceID"],
                            DMABufferSize = (ushort?)entry["DMABufferSize"],
                            ErrorCleared = (bool?)entry["ErrorCleared"],
                            ErrorDescription = (string)entry["ErrorDescription"],
                            InstallDate = entry["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((string)entry["InstallDate"]),
                            LastErrorCode = (uint?)entry["LastErrorCode"],
                            Manufacturer = (string)entry["Manufacturer"],
                            MPU401Address = (uint?)entry["MPU401Address"],
                            Name = (string)entry["Name"],
                            PNPDeviceID = (string)entry["PNPDeviceID"],
                            PowerManagementCapabilities = (ushort[])entry["PowerManagementCapabilities"],
                            PowerManagementSupported = (bool?)entry["PowerManagementSupported"],
                            ProductName = (string)entry["ProductName"],
                            Status = (string)entry["Status"],
                            StatusInfo = (ushort?)entry["StatusInfo"],
                            SystemCreationClassName = (string)entry["SystemCreationClassName"],
                            SystemName = (string)entry["SystemName"],
                        };
                        // One record per device, in enumeration order.
                        Get.Add(soundDevice);
                    }
                }
            }
        }
        /// <summary>
        /// Empties and nulls Get; calling it twice does nothing more.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }

        /// <summary>
        /// Null only after Dispose; otherwise it holds the list built by the constructor, which may
        /// be empty.
        /// </summary>
        public List<Win32_SoundDevice> Get { get; private set; }
    }
}
