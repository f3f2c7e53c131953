/*
 * Lists every Win32_SystemDriver instance by running one WMI query in the constructor and copying
 * each result's properties into a Win32_SystemDriver entry in Get. Values are copied during
 * enumeration, so the searcher and the result collection can be disposed right away. After
 * Dispose, Get is null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace CoreLib.WMI
{
    public sealed class SystemDriver : IDisposable
    {
        /// <summary>
        /// One entry per driver returned, in enumeration order, possibly empty. It is null after
        /// Dispose.
        /// </summary>
        public List<Win32_SystemDriver> Get { get; private set; }

        public SystemDriver()
        {
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SystemDriver"))
            {
                using (ManagementObjectCollection objects = searcher.Get())
                {
                    // Set only after searcher.Get() succeeds, so a query exception leaves no
                    // partially built instance.
                    Get = new List<Win32_SystemDriver>();

                    foreach (ManagementObject obj in objects)
                    {
                        // Missing WMI values become null through the nullable and string casts. A
                        // value boxed as a different type, such as a non-32-bit ExitCode, throws
                        // InvalidCastException. InstallDate is converted from DMTF text only when
                        // it is not null.
                        Win32_SystemDriver item = new Win32_SystemDriver
                        {
                            AcceptPause = (Boolean?)obj["AcceptPause"],
                            AcceptStop = (Boolean?)obj["AcceptStop"],
                            Caption = (String)obj["Caption"],
                            CreationClassName = (String)obj["CreationClassName"],
                            Description = (String)obj["Description"],
                            DesktopInteract = (Boolean?)obj["DesktopInteract"],
                            DisplayName = (String)obj["DisplayName"],
                            ErrorControl = (String)obj["ErrorControl"],
                            ExitCode = (UInt32?)obj["ExitCode"],
                            InstallDate = obj["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime((String)obj["InstallDate"]),
                            Name = (String)obj["Name"],
                            PathName = (String)obj["PathName"],
                            ServiceSpecificExitCode = (UInt32?)obj["ServiceSpecificExitCode"],
                            ServiceType = (String)obj["ServiceType"],
                            Started = (Boolean?)obj["Started"],
                            StartMode = (String)obj["StartMode"],
                            StartName = (String)obj["StartName"],
                            State = (String)obj["State"],
                            Status = (String)obj["Status"],
                            SystemCreationClassName = (String)obj["SystemCreationClassName"],
                            SystemName = (String)obj["SystemName"],
                            TagId = (UInt32?)obj["TagId"]
                        };

                        // Added as enumerated, with no de-duplication.
                        Get.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// A second call finds Get null and skips the block. Clearing first also empties any list
        /// reference a caller kept.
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
