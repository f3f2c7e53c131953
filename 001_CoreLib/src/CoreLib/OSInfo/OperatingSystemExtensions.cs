/*
 * Extension methods compare an OperatingSystem's major.minor version with a given pair, and a set
 * of shortcuts apply fixed thresholds. Each method compares the major numbers first, uses the
 * minor numbers only when the majors are equal, and ignores build and revision.
 */
using System;

namespace CoreLib.OSInfo
{
    public static class OperatingSystemExtensions
    {
        public static bool IsGreaterThanOrEqualTo(this OperatingSystem os, int major, int minor)
        {
            // For example, 6.1 against (6, 0) has equal majors and 1 >= 0, so it is true; against
            // (5, 2) it is true because 6 > 5, before the minors are looked at.
            return (os.Version.Major > major) || (os.Version.Major >= major && os.Version.Minor >= minor);
        }

        public static bool IsLessThanOrEqualTo(this OperatingSystem os, int major, int minor)
        {
            return (os.Version.Major < major) || (os.Version.Major <= major && os.Version.Minor <= minor);
        }

        public static bool IsGreaterThan(this OperatingSystem os, int major, int minor)
        {
            return (os.Version.Major > major) || (os.Version.Major >= major && os.Version.Minor > minor);
        }

        public static bool IsLessThan(this OperatingSystem os, int major, int minor)
        {
            return (os.Version.Major < major) || (os.Version.Major <= major && os.Version.Minor < minor);
        }

        /// <summary>
        /// Each Is... shortcut means "at least this version", not exactly it, so 10.0 also passes
        /// IsWindowsVista, IsWindows7 and IsWindows8.
        /// </summary>
        public static bool IsWindowsVista(this OperatingSystem os)
        {
            return (os.Version.Major > 6) || (os.Version.Major >= 6 && os.Version.Minor >= 0);
        }

        public static bool IsWindows7(this OperatingSystem os)
        {
            return (os.Version.Major > 6) || (os.Version.Major >= 6 && os.Version.Minor >= 1);
        }

        public static bool IsWindows8(this OperatingSystem os)
        {
            return (os.Version.Major > 6) || (os.Version.Major >= 6 && os.Version.Minor >= 2);
        }

        public static bool IsWindows8Update1(this OperatingSystem os)
        {
            return (os.Version.Major > 6) || (os.Version.Major >= 6 && os.Version.Minor >= 3);
        }

        public static bool IsWindows10(this OperatingSystem os)
        {
            return (os.Version.Major > 10) || (os.Version.Major >= 10 && os.Version.Minor >= 0);
        }
    }
}
