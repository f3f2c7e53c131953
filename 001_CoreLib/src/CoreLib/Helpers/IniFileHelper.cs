using System;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Collections.Generic;

namespace CoreLib.Helpers
{
    /// <summary>
    /// The debugger steps over these members instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public sealed class IniFileHelper : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Buffer size in characters for single-value reads. GetPrivateProfileString truncates
        /// longer values to 2047 characters.
        /// </summary>
        private const int CAPACITY = 2048;

        #endregion

        #region Public Properties

        /// <summary>
        /// A path without a directory is looked up by the Win32 API in the Windows directory, not
        /// the current directory.
        /// </summary>
        public string FilePath { get; set; }

        #endregion

        #region Public Constructor

        public IniFileHelper()
        {

        }

        public IniFileHelper(string filePath)
        {
            FilePath = filePath;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Nothing needs releasing, because no handle is kept between calls. Each Win32 call opens
        /// and closes the file itself.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Read string value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>String value.</returns>
        public string ReadString(string section, string key, string defaultValue = "")
        {
            char[] value = new char[CAPACITY];
            // A missing key, a missing file or an empty entry ("key=") all give a length of 0
            // here, so the caller cannot tell them apart.
            int length = NativeMethods.GetPrivateProfileString(section, key, defaultValue, value, CAPACITY, FilePath);
            if (length > 0)
            {
                return new string(value, 0, length);
            }
            return defaultValue;
        }

        /// <summary>
        /// Write string value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">String value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteString(string section, string key, string value)
        {
            // A null value deletes the key, the same as DeleteKey.
            return NativeMethods.WritePrivateProfileString(section, key, value, FilePath);
        }

        /// <summary>
        /// Read byte value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Byte value.</returns>
        public byte ReadByte(string section, string key, byte defaultValue = 0)
        {
            char[] value = new char[CAPACITY];
            byte returnValue = defaultValue;
            // The default is passed as invariant text so that a missing key comes back as text
            // that parses to the same number.
            int length = NativeMethods.GetPrivateProfileString(section, key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), value, CAPACITY, FilePath);
            if (length > 0)
            {
                // When the text does not parse or is out of range, such as "300" or "abc",
                // TryParse sets returnValue to 0, not to defaultValue.
                byte.TryParse(new string(value, 0, length), NumberStyles.Integer, CultureInfo.InvariantCulture, out returnValue);
            }
            return returnValue;
        }

        public byte? ReadByteNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            // A null default makes a missing key give a length of 0, which yields null.
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            if (length > 0 && byte.TryParse(new string(value, 0, length), NumberStyles.Integer, CultureInfo.InvariantCulture, out byte result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write byte value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Byte value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteByte(string section, string key, byte value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteByteNullable(string section, string key, byte? value)
        {
            // Null is stored as an empty entry, "key=". The nullable read returns null for it, and
            // the plain read returns its default.
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Read a short value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Short value.</returns>
        public short ReadShort(string section, string key, short defaultValue = 0)
        {
            char[] value = new char[CAPACITY];
            short returnValue = defaultValue;
            int length = NativeMethods.GetPrivateProfileString(section, key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), value, CAPACITY, FilePath);
            if (length > 0)
            {
                // An entry that does not parse or is out of range, such as "40000", gives 0,
                // because TryParse overwrites returnValue.
                short.TryParse(new string(value, 0, length), NumberStyles.Integer, CultureInfo.InvariantCulture, out returnValue);
            }
            return returnValue;
        }

        public short? ReadShortNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            if (length > 0 && short.TryParse(new string(value, 0, length), NumberStyles.Integer, CultureInfo.InvariantCulture, out short result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write a short value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Short value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteShort(string section, string key, short value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteShortNullable(string section, string key, short? value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Read a integer value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Integer value.</returns>
        public int ReadInteger(string section, string key, int defaultValue = 0)
        {
            // Win32 does the parsing here, not int.TryParse, so the accepted text differs from the
            // other numeric reads.
            return NativeMethods.GetPrivateProfileInt(section, key, defaultValue, FilePath);
        }

        public int? ReadIntegerNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            // NumberStyles.Float accepts a decimal point and an exponent. "1.0" reads as 1 and
            // "1e3" as 1000, while "1.5" fails and gives null.
            if (length > 0 && int.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out int result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write a integer value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Integer value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteInteger(string section, string key, int value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteIntegerNullable(string section, string key, int? value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Read a long value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Long value.</returns>
        public long ReadLong(string section, string key, long defaultValue = 0L)
        {
            char[] value = new char[CAPACITY];
            long returnValue = defaultValue;
            // The same rule applies as for ReadByte: text that does not parse gives 0 rather than
            // defaultValue.
            int length = NativeMethods.GetPrivateProfileString(section, key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), value, CAPACITY, FilePath);
            if (length > 0)
            {
                long.TryParse(new string(value, 0, length), NumberStyles.Integer, CultureInfo.InvariantCulture, out returnValue);
            }
            return returnValue;
        }

        public long? ReadLongNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            // As in ReadIntegerNullable, the Float style lets "2e3" read as 2000 and "7.0" as 7.
            if (length > 0 && long.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out long result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write a long value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Long value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteLong(string section, string key, long value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteLongNullable(string section, string key, long? value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Read a float value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Float value.</returns>
        public float ReadFloat(string section, string key, float defaultValue = 0.0f)
        {
            char[] value = new char[CAPACITY];
            float returnValue = defaultValue;
            // Invariant culture on both read and write keeps the decimal point as "." whatever the
            // user's locale. A value written on one machine therefore reads the same on another.
            int length = NativeMethods.GetPrivateProfileString(section, key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), value, CAPACITY, FilePath);
            if (length > 0)
            {
                // Text that does not parse, such as "1,5", gives 0 rather than defaultValue.
                float.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out returnValue);
            }
            return returnValue;
        }

        public float? ReadFloatNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            if (length > 0 && float.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out float result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write a float value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Float value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteFloat(string section, string key, float value)
        {
            // In .NET Framework the default format keeps about 7 significant digits for float, so
            // a value read back can differ slightly from the one written.
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteFloatNullable(string section, string key, float? value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Read a double value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value, used if the INI file does not exist.</param>
        /// <returns>Double value.</returns>
        public double ReadDouble(string section, string key, double defaultValue = 0.0d)
        {
            char[] value = new char[CAPACITY];
            double returnValue = defaultValue;
            int length = NativeMethods.GetPrivateProfileString(section, key, Convert.ToString(defaultValue, CultureInfo.InvariantCulture), value, CAPACITY, FilePath);
            if (length > 0)
            {
                double.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out returnValue);
            }
            return returnValue;
        }

        public double? ReadDoubleNullable(string section, string key)
        {
            char[] value = new char[CAPACITY];
            int length = NativeMethods.GetPrivateProfileString(section, key, null, value, CAPACITY, FilePath);
            if (length > 0 && double.TryParse(new string(value, 0, length), NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Write a double value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Double value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteDouble(string section, string key, double value)
        {
            // In .NET Framework the default format keeps 15 significant digits for double, so a
            // value read back can differ in the last digits.
            return NativeMethods.WritePrivateProfileString(section, key, Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        public bool WriteDoubleNullable(string section, string key, double? value)
        {
            return NativeMethods.WritePrivateProfileString(section, key, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), FilePath);
        }

        /// <summary>
        /// Reads a boolean value from a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to read.</param>
        /// <param name="defaultValue">Default value to return if there is no value in the file.</param>
        /// <returns>Returns a boolean value.</returns>
        public bool ReadBool(string section, string key, bool defaultValue = false)
        {
            // Any nonzero integer reads as true. Text with no leading digits, such as "true",
            // reads as false.
            return NativeMethods.GetPrivateProfileInt(section, key, defaultValue ? 1 : 0, FilePath) == 0 ? false : true;
        }

        /// <summary>
        /// Writes a boolean value to a INI file section.
        /// </summary>
        /// <param name="section">Section or category for the value.</param>
        /// <param name="key">Key value to write.</param>
        /// <param name="value">Boolean value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool WriteBool(string section, string key, bool value)
        {
            // This writes "1" or "0", which is the form ReadBool parses back.
            return NativeMethods.WritePrivateProfileString(section, key, value == true ? "1" : "0", FilePath);
        }

        /// <summary>
        /// Read a list of sections in the INI file.
        /// </summary>
        /// <returns>List of sections.</returns>
        public List<string> ReadSections()
        {
            // The buffer starts at 512 characters and doubles until the whole list fits.
            int capacity = 512; //Technically, there is no limit.

            while (true)
            {
                char[] value = new char[capacity];
                // A null section asks for all section names, each ending in '\0', with an extra
                // '\0' after the last one.
                int length = NativeMethods.GetPrivateProfileString(null, null, string.Empty, value, capacity, FilePath);
                //If the allocated buffer is too small, release and redo with larger buffer.
                if (length == 0)
                    return null;
                else if (length < capacity - 2)
                    return new List<string>(new string(value, 0, length).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));

                // Sizes run 512, 1024, 2048 and so on, and the loop ends only when the list fits
                // or is empty.
                capacity *= 2;
            };
        }

        /// <summary>
        /// Delete a section in the INI file.
        /// </summary>
        /// <param name="section">Section or category to delete.</param>
        /// <returns>True if successful, other false.</returns>
        public bool DeleteSection(string section)
        {
            // A null key removes the section header together with all of its keys.
            return NativeMethods.WritePrivateProfileString(section, null, null, FilePath);
        }

        /// <summary>
        /// Read a list of key names, whereby section is a specific category/section in the INI file.
        /// </summary>
        /// <param name="section">Section or category for the key name.</param>
        /// <returns>List of key names.</returns>
        public List<string> ReadKeys(string section)
        {
            int capacity = 512; //Technically, there is no limit.

            while (true)
            {
                char[] value = new char[capacity];
                // A null key asks for the names of all keys in the section, in the same
                // double-null-terminated form as ReadSections.
                int length = NativeMethods.GetPrivateProfileString(section, null, string.Empty, value, capacity, FilePath);
                //If the allocated buffer is too small, release and redo with larger buffer.
                if (length == 0)
                    return null;
                else if (length < capacity - 2)
                    return new List<string>(new string(value, 0, length).Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries));

                capacity *= 2;
            };
        }

        /// <summary>
        /// Read a list of key values, whereby section is a specific category/section in the INI file.
        /// </summary>
        /// <param name="section">Section or category for the key name.</param>
        /// <returns>List of key values.</returns>
        public List<string> ReadKeyValuePairs(string section)
        {
            int capacity = 512; //Technically, there is no limit.

            while (true)
            {
                // The native buffer is sized in bytes, so the character count is multiplied by the
                // system character size. It must be freed on every exit path.
                IntPtr value = Marshal.AllocCoTaskMem(capacity * Marshal.SystemDefaultCharSize);
                // This returns "key=value" entries separated by '\0', with a trailing '\0'. A
                // truncated result again reports capacity - 2.
                int length = NativeMethods.GetPrivateProfileSection(section, value, capacity, FilePath);
                //If the allocated buffer is too small, release and redo with larger buffer.
                if (length == 0)
                {
                    Marshal.FreeCoTaskMem(value);
                    return null;
                }
                else if (length < capacity - 2)
                {
                    // The length leaves out the final terminator, and the - 1 drops the last
                    // entry's '\0' as well. For "a=1\0b=2\0\0" the length is 8, 7 characters are
                    // copied, and Split gives ["a=1", "b=2"] with no empty tail.
                    string bulk = Marshal.PtrToStringAuto(value, length - 1);
                    // The string is copied out first, because the buffer is not valid after it is
                    // freed.
                    Marshal.FreeCoTaskMem(value);
                    return new List<string>(bulk.Split(new char[] { '\0' }));
                }
                // Each retry allocates a fresh, larger buffer, so the old one is released first.
                Marshal.FreeCoTaskMem(value);
                capacity *= 2;
            }
        }

        /// <summary>
        /// Delete a key value in the INI file.
        /// </summary>
        /// <param name="section">Section or category in the INI file.</param>
        /// <param name="key">Key value.</param>
        /// <returns>True if successful, other false.</returns>
        public bool DeleteKey(string section, string key)
        {
            // A null value removes only this key and leaves the rest of the section.
            return NativeMethods.WritePrivateProfileString(section, key, null, FilePath);
        }

        #endregion
    }
}
