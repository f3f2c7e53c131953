/*
 * Extension helpers that strip every control character anywhere in a string, cut a string to a
 * maximum length with a suffix, and test containment ignoring case.
 */
using System;
using System.Linq;

namespace CoreLib.Strings
{
    public static class StringEx
    {
        public static string TrimControlChars(this string s) => new string(s.Where(c => !char.IsControl(c)).ToArray());
        /// <summary>
        /// With maxLength 10 and "...", a 12-character string becomes its first 7 characters plus
        /// "...". A null or empty string, a string within maxLength, or a maxLength no larger than
        /// the suffix comes back unchanged.
        /// </summary>
        public static string Truncate(this string s, int maxLength, string suffix = "...")
        {
            if (!string.IsNullOrEmpty(s) && maxLength > 0)
            {
                int newLength = maxLength - suffix.Length;
                if (newLength > 0 && s.Length > maxLength)
                    return s.Substring(0, newLength) + suffix;
            }
            return s;
        }
        public static bool ContainsIgnoreCase(this string s, string value) => !string.IsNullOrEmpty(s) && !string.IsNullOrEmpty(value) && s.ToUpper().Contains(value.ToUpper());
    }
}
