/*
 * Snapshots every Win32_Printer WMI instance when constructed, copying each one's properties,
 * including several array-valued ones, into a Win32_Printer entry in the Get list. The query and
 * enumeration both run inside using blocks, and the entries keep no ManagementObject, so the WMI
 * objects can be released before the constructor returns. The four datetime properties go through
 * ToNullableDateTime, which tolerates a missing or non-string value, rather than a direct string
 * cast. Dispose empties the list and sets Get to null, so Get must be null-checked after disposal.
 * Each new instance issues its own query; nothing is cached between instances.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class Printer : IDisposable
    {
        /// <summary>
        /// Holds one entry per printer returned, in WMI enumeration order. It is empty when no
        /// printers are reported and null after Dispose.
        /// </summary>
        public List<Win32_Printer> Get { get; private set; }

        public Printer()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Printer"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // Created only after searcher.Get() returns, so an exception from the query
                    // leaves the constructor without a partially filled list.
                    Get = new List<Win32_Printer>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Scalar fields use nullable or string casts and array fields use array
                        // casts, so an absent WMI value becomes null. A value boxed as a different
                        // type throws InvalidCastException, for example a 32-bit count read into a
                        // 16-bit field. InstallDate, StartTime, TimeOfLastReset and UntilTime are
                        // the only fields routed through ToNullableDateTime.
                        Win32_Printer item = new Win32_Printer
                        {
                            Attributes = (UInt32?)obj["Attributes"],
                            Availability = (UInt16?)obj["Availability"],
                            AvailableJobSheets = (String[])obj["AvailableJobSheets"],
                            AveragePagesPerMinute = (UInt32?)obj["AveragePagesPerMinute"],
                            Capabilities = (UInt16[])obj["Capabilities"],
                            CapabilityDescriptions = (String[])obj["CapabilityDescriptions"],
                            Caption = (String)obj["Caption"],
                            CharSetsSupported = (String[])obj["CharSetsSupported"],
                            Comment = (String)obj["Comment"],
                            ConfigManagerErrorCode = (UInt32?)obj["ConfigManagerErrorCode"],
                            ConfigManagerUserConfig = (Boolean?)obj["ConfigManagerUserConfig"],
                            CreationClassName = (String)obj["CreationClassName"],
                            CurrentCapabilities = (UInt16[])obj["CurrentCapabilities"],
                            CurrentCharSet = (String)obj["CurrentCharSet"],
                            CurrentLanguage = (UInt16?)obj["CurrentLanguage"],
                            CurrentMimeType = (String)obj["CurrentMimeType"],
                            CurrentNaturalLanguage = (String)obj["CurrentNaturalLanguage"],
                            CurrentPaperType = (String)obj["CurrentPaperType"],
                            Default = (Boolean?)obj["Default"],
                            DefaultCapabilities = (UInt16[])obj["DefaultCapabilities"],
                            DefaultCopies = (UInt32?)obj["DefaultCopies"],
                            DefaultLanguage = (UInt16?)obj["DefaultLanguage"],
                            DefaultMimeType = (String)obj["DefaultMimeType"],
                            DefaultNumberUp = (UInt32?)obj["DefaultNumberUp"],
                            DefaultPaperType = (String)obj["DefaultPaperType"],
                            DefaultPriority = (UInt32?)obj["DefaultPriority"],
                            Description = (String)obj["Description"],
                            DetectedErrorState = (UInt16?)obj["DetectedErrorState"],
                            DeviceID = (String)obj["DeviceID"],
                            Direct = (Boolean?)obj["Direct"],
                            DoCompleteFirst = (Boolean?)obj["DoCompleteFirst"],
                            DriverName = (String)obj["DriverName"],
                            EnableBIDI = (Boolean?)obj["EnableBIDI"],
                            EnableDevQueryPrint = (Boolean?)obj["EnableDevQueryPrint"],
                            ErrorCleared = (Boolean?)obj["ErrorCleared"],
                            ErrorDescription = (String)obj["ErrorDescription"],
                            ErrorInformation = (String[])obj["ErrorInformation"],
                            ExtendedDetectedErrorState = (UInt16?)obj["ExtendedDetectedErrorState"],
                            ExtendedPrinterStatus = (UInt16?)obj["ExtendedPrinterStatus"],
                            Hidden = (Boolean?)obj["Hidden"],
                            HorizontalResolution = (UInt32?)obj["HorizontalResolution"],
                            InstallDate = ToNullableDateTime(obj["InstallDate"]),
                            JobCountSinceLastReset = (UInt32?)obj["JobCountSinceLastReset"],
                            KeepPrintedJobs = (Boolean?)obj["KeepPrintedJobs"],
                            LanguagesSupported = (UInt16[])obj["LanguagesSupported"],
                            LastErrorCode = (UInt32?)obj["LastErrorCode"],
                            Local = (Boolean?)obj["Local"],
                            Location = (String)obj["Location"],
                            MarkingTechnology = (UInt16?)obj["MarkingTechnology"],
                            MaxCopies = (UInt32?)obj["MaxCopies"],
                            MaxNumberUp = (UInt32?)obj["MaxNumberUp"],
                            MaxSizeSupported = (UInt32?)obj["MaxSizeSupported"],
                            MimeTypesSupported = (String[])obj["MimeTypesSupported"],
                            Name = (String)obj["Name"],
                            NaturalLanguagesSupported = (String[])obj["NaturalLanguagesSupported"],
                            Network = (Boolean?)obj["Network"],
                            PaperSizesSupported = (UInt16[])obj["PaperSizesSupported"],
                            PaperTypesAvailable = (String[])obj["PaperTypesAvailable"],
                            Parameters = (String)obj["Parameters"],
                            PNPDeviceID = (String)obj["PNPDeviceID"],
                            PortName = (String)obj["PortName"],
                            PowerManagementCapabilities = (UInt16[])obj["PowerManagementCapabilities"],
                            PowerManagementSupported = (Boolean?)obj["PowerManagementSupported"],
                            PrinterPaperNames = (String[])obj["PrinterPaperNames"],
                            PrinterState = (UInt32?)obj["PrinterState"],
                            PrinterStatus = (UInt16?)obj["PrinterStatus"],
                            PrintJobDataType = (String)obj["PrintJobDataType"],
                            PrintProcessor = (String)obj["PrintProcessor"],
                            Priority = (UInt32?)obj["Priority"],
                            Published = (Boolean?)obj["Published"],
                            Queued = (Boolean?)obj["Queued"],
                            RawOnly = (Boolean?)obj["RawOnly"],
                            SeparatorFile = (String)obj["SeparatorFile"],
                            ServerName = (String)obj["ServerName"],
                            Shared = (Boolean?)obj["Shared"],
                            ShareName = (String)obj["ShareName"],
                            SpoolEnabled = (Boolean?)obj["SpoolEnabled"],
                            StartTime = ToNullableDateTime(obj["StartTime"]),
                            Status = (String)obj["Status"],
                            StatusInfo = (UInt16?)obj["StatusInfo"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"],
                            TimeOfLastReset = ToNullableDateTime(obj["TimeOfLastReset"]),
                            UntilTime = ToNullableDateTime(obj["UntilTime"]),
                            VerticalResolution = (UInt32?)obj["VerticalResolution"],
                            WorkOffline = (Boolean?)obj["WorkOffline"]
                        };

                        // Entries are appended as enumerated, with no filtering or de-duplication.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a WMI datetime property into a nullable DateTime. A null property gives null, and
        /// a string is parsed as DMTF datetime text into a DateTime. Unlike the plain string casts,
        /// the as-conversion makes any non-string value null instead of throwing.
        /// </summary>
        private static DateTime? ToNullableDateTime(object value)
        {
            string dmtf = value as string;
            // Reads the property value once, since the caller passes it in, whereas the other WMI
            // readers index obj twice for InstallDate. ManagementDateTimeConverter throws if the
            // text is not valid DMTF datetime.
            return dmtf == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(dmtf);
        }

        /// <summary>
        /// Get is nulled after the first call, so repeated calls skip the block. Clearing before
        /// nulling empties the same list for any caller that kept a reference to it.
        /// </summary>
        public void Dispose()
        {
            if (Get != null)
            {
                Get.Clear();
                Get = null;
            }
        }
    }
}
