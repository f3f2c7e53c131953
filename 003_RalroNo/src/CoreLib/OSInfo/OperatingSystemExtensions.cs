using System;

namespace CoreLib.OSInfo
{
    /// <summary>
    /// Класс специальных расширений для класса <see cref="OperatingSystem"/>.
    /// </summary>
    public static class OperatingSystemExtensions
    {
        /// <summary>
        /// Определяет, является ли системная версия старше или равной 
        /// определенной версии системы.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <param name="major">Мажорный номер системы.</param>
        /// <param name="minor">Минорный номер системы.</param>
        /// <returns>
        /// Логическое значение, показывающее, старше ли системная версия
        /// или равна заданной системной версии.
        /// </returns>
        public static bool IsGreaterThanOrEqualTo(this OperatingSystem os, int major, int minor)
        {
            // Majors are compared first; minor only decides when the majors are equal. For
            // example, 10.0 against (6, 3) returns true here without looking at minor.
            if (os.Version.Major > major)
            {
                return true;
            }
            if (os.Version.Major < major)
            {
                return false;
            }
            // The majors are equal here, so an equal minor falls through to true. That makes this
            // an "or equal" check.
            if (os.Version.Minor < minor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Определяет, является ли системная версия младше или равной
        /// определенной версии системы.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <param name="major">Мажорный номер системы.</param>
        /// <param name="minor">Минорный номер системы.</param>
        /// <returns>
        /// Логическое значение, показывающее, младше ли системная версия
        /// или равна заданной системной версии.
        /// </returns>
        public static bool IsLessThanOrEqualTo(this OperatingSystem os, int major, int minor)
        {
            // This mirrors IsGreaterThanOrEqualTo with the comparisons reversed. For example, 6.1
            // against (6, 1) returns true.
            if (os.Version.Major < major)
            {
                return true;
            }
            if (os.Version.Major > major)
            {
                return false;
            }
            if (os.Version.Minor > minor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Определяет, является ли системная версия старше определенной версии системы.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <param name="major">Мажорный номер системы.</param>
        /// <param name="minor">Минорный номер системы.</param>
        /// <returns>Логическое значение, показывающее, старше ли системная версия
        /// чем заданная системная версия.</returns>
        public static bool IsGreaterThan(this OperatingSystem os, int major, int minor)
        {
            if (os.Version.Major > major)
            {
                return true;
            }
            if (os.Version.Major < major)
            {
                return false;
            }
            // With equal majors, an equal minor returns false, so this check is strict. For
            // example, 6.2 against (6, 2) returns false.
            if (os.Version.Minor <= minor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Определяет, является ли системная версия младше определенной версии системы.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <param name="major">Мажорный номер системы.</param>
        /// <param name="minor">Минорный номер системы.</param>
        /// <returns>
        /// Логическое значение, показывающее, младше ли системная версия
        /// чем заданная системная версия.
        /// </returns>
        public static bool IsLessThan(this OperatingSystem os, int major, int minor)
        {
            if (os.Version.Major < major)
            {
                return true;
            }
            if (os.Version.Major > major)
            {
                return false;
            }
            // With equal majors, an equal minor returns false. For example, 6.1 against (6, 1)
            // returns false.
            if (os.Version.Minor >= minor)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows Vista старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows Vista старше или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindowsVista(this OperatingSystem os)
        {
            // This returns true for 6.0 and every later version, not only Vista. The same "this or
            // later" meaning holds for the helpers below.
            return os.IsGreaterThanOrEqualTo(6, 0);
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows 7 старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows 7 старше  или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindows7(this OperatingSystem os)
        {
            return os.IsGreaterThanOrEqualTo(6, 1);
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows 8 старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows 8 старше  или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindows8(this OperatingSystem os)
        {
            return os.IsGreaterThanOrEqualTo(6, 2);
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows 8 Update 1 старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows 8 Update 1 старше  или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindows8Update1(this OperatingSystem os)
        {
            // This uses version 6.3.
            return os.IsGreaterThanOrEqualTo(6, 3);
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows 10 старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows 10 старше  или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindows10(this OperatingSystem os)
        {
            // 10.0 and anything above it return true.
            return os.IsGreaterThanOrEqualTo(10, 0);
        }

        /// <summary>
        /// Определяет, является ли системная версия Windows 11 старше или равной заданной
        /// системной версии.
        /// </summary>
        /// <param name="os">Объект <see cref="OperatingSystem"/>, в который добавляется метод расширения.</param>
        /// <returns>
        /// Логическое значение, показывающее, является ли системная версия Windows 11 старше  или равной
        /// текущей системной версии.
        /// </returns>
        public static bool IsWindows11(this OperatingSystem os)
        {
            // Windows 11 reports major 10, so build 22000 or above marks it.
            return os.Version.Major > 10 || (os.Version.Major == 10 && os.Version.Build >= 22000);
        }
    }
}
