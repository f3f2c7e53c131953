/*
 * Reimplements the kernel32 ini calls on a managed parse of the file. Read turns the file into an
 * ordered list of sections, each an ordered list of key/value pairs, and Find picks a section by
 * case-insensitive name; the three getters build their answer from a fresh Read at every call.
 * WritePrivateProfileString works on the raw lines instead, so comments, blank lines and other
 * keys keep their place and only the affected lines change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CoreLib.Helpers
{
    /// <summary>
    /// The ini file calls of kernel32 (GetPrivateProfile*, WritePrivateProfileString) with a managed
    /// body, so that they work where kernel32 is not there. Sections and keys match without regard to
    /// case; a missing file reads as empty and is created on the first write.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// A null section returns every section name and a null key every key of the section, each
        /// followed by '\0'; otherwise the key's value, else defaultValue, else empty. With size 5,
        /// "abcdef" copies "abcd", puts '\0' at index 4 and returns 4.
        /// </summary>
        internal static int GetPrivateProfileString(string section, string key, string defaultValue, char[] value, int size, string filePath)
        {
            var ini = Read(filePath);
            string result;
            bool list = section == null || key == null;
            if (section == null)
                result = string.Concat(ini.Select(s => s.Key + "\0"));
            else if (key == null)
                result = Find(ini, section) is List<KeyValuePair<string, string>> keys ? string.Concat(keys.Select(k => k.Key + "\0")) : string.Empty;
            else
                result = Find(ini, section)?.FirstOrDefault(k => Same(k.Key, key)).Value ?? defaultValue ?? string.Empty;

            // A value is cut to size - 1 characters, a list to size - 2, as the Win32 call does.
            int length = Math.Max(0, Math.Min(result.Length, size - (list ? 2 : 1)));
            result.CopyTo(0, value, 0, length);
            // With size 0 the length is 0 and nothing is written.
            if (length < size) value[length] = '\0';
            return length;
        }

        internal static int GetPrivateProfileInt(string section, string key, int defaultValue, string filePath)
        {
            // A missing section gives null through ?., and a missing key gives the default pair,
            // whose Value is null, so both return defaultValue.
            string text = Find(Read(filePath), section)?.FirstOrDefault(k => Same(k.Key, key)).Value;
            if (text == null)
                return defaultValue;
            // Keeps the leading digits with an optional first minus: "42abc" gives 42, while
            // "abc", "-" or a number too large for int fail to parse and return 0.
            string digits = new string(text.Trim().TakeWhile((c, i) => char.IsDigit(c) || (i == 0 && c == '-')).ToArray());
            return int.TryParse(digits, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number) ? number : 0;
        }

        internal static int GetPrivateProfileSection(string section, IntPtr value, int size, string filePath)
        {
            var keys = Find(Read(filePath), section);
            string result = keys == null ? string.Empty : string.Concat(keys.Select(k => k.Key + "=" + k.Value + "\0"));
            // The list is cut to size - 2 characters before the final '\0'; with size 10,
            // "a=1\0b=2\0" (8 characters) fits, gets its '\0' and returns 8.
            if (result.Length > size - 2) result = result.Substring(0, Math.Max(0, size - 2));
            result += "\0";
            // With one-byte characters the text is copied as UTF-8 bytes, at most size, and the
            // count excludes the final '\0'.
            if (Marshal.SystemDefaultCharSize == 1)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(result);
                Marshal.Copy(bytes, 0, value, Math.Min(bytes.Length, size));
                return Math.Max(0, Math.Min(bytes.Length, size) - 1);
            }
            Marshal.Copy(result.ToCharArray(), 0, value, result.Length);
            return result.Length - 1;
        }

        internal static bool WritePrivateProfileString(string section, string key, string value, string filePath)
        {
            // A null section or an empty path fails before the file is touched.
            if (section == null || string.IsNullOrEmpty(filePath))
                return false;
            try
            {
                // Only the key's line changes, as with kernel32: comments and blank lines stay, a new
                // key goes after the last line of its section, a new section at the end of the file.
                var lines = File.Exists(filePath) ? File.ReadAllLines(filePath).ToList() : new List<string>();
                int start = lines.FindIndex(l => Same(SectionOf(l), section));
                // The section runs from its header up to the next header or the end of the file.
                int end = start < 0 ? -1 : lines.FindIndex(start + 1, l => SectionOf(l) != null);
                if (end < 0)
                    end = lines.Count;
                // The key is searched only inside the section; the count end - start - 1 spans the
                // lines after the header.
                int index = start < 0 ? -1 : lines.FindIndex(start + 1, end - start - 1, l => Same(KeyOf(l), key));
                if (key == null)
                {
                    // A null key removes the header and all its lines up to the next header.
                    if (start >= 0) lines.RemoveRange(start, end - start);
                }
                else if (index >= 0)
                {
                    // A null value removes the line; otherwise the key keeps its spelling from the
                    // file and the line is rewritten as key=value.
                    if (value == null) lines.RemoveAt(index);
                    else lines[index] = KeyOf(lines[index]) + "=" + value;
                }
                else if (value != null && start < 0)
                    lines.AddRange(new[] { "[" + section + "]", key + "=" + value });
                else if (value != null)
                {
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
                    // The loop above backs over trailing blank lines, so the new key follows the
                    // section's last non-blank line.
                    lines.Insert(end, key + "=" + value);
                }

                // A missing folder returns false instead of being created.
                string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
                if (!Directory.Exists(folder))
                    return false;
                File.WriteAllText(filePath, string.Concat(lines.Select(l => l + "\r\n")));
                return true;
            }
            catch (Exception)
            {
                // Any I/O or access error reports false, as the Win32 call does.
                return false;
            }
        }

        /// <summary>
        /// Two nulls compare as equal.
        /// </summary>
        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private static string SectionOf(string line)
        {
            line = line.Trim();
            // Text between '[' and the first ']', trimmed: "[ Main ] ;x" gives "Main"; any other
            // line gives null.
            return line.StartsWith("[") && line.IndexOf(']') > 0 ? line.Substring(1, line.IndexOf(']') - 1).Trim() : null;
        }

        private static string KeyOf(string line)
        {
            line = line.Trim();
            // Text before the first '=', trimmed; blank lines, lines starting with ';' and lines
            // without a key before '=' give null.
            return line.Length > 0 && line[0] != ';' && line.IndexOf('=') > 0 ? line.Substring(0, line.IndexOf('=')).Trim() : null;
        }

        private static List<KeyValuePair<string, string>> Find(List<KeyValuePair<string, List<KeyValuePair<string, string>>>> ini, string section)
        {
            return ini.FirstOrDefault(s => Same(s.Key, section)).Value;
        }

        /// <summary>
        /// Lines before the first header are skipped; a repeated header reopens the earlier
        /// section, the first copy of a duplicate key wins, and a value is the trimmed text after
        /// the first '='.
        /// </summary>
        private static List<KeyValuePair<string, List<KeyValuePair<string, string>>>> Read(string filePath)
        {
            var ini = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return ini;

            List<KeyValuePair<string, string>> keys = null;
            foreach (string line in File.ReadAllLines(filePath))
            {
                string name = SectionOf(line);
                if (name != null)
                {
                    keys = Find(ini, name);
                    if (keys == null)
                        ini.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, keys = new List<KeyValuePair<string, string>>()));
                }
                else if (keys != null && (name = KeyOf(line)) != null)
                {
                    if (!keys.Any(k => Same(k.Key, name)))
                        keys.Add(new KeyValuePair<string, string>(name, line.Substring(line.IndexOf('=') + 1).Trim()));
                }
            }
            return ini;
        }
    }
}
