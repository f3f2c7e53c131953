/*
 * Reads and writes single values under one registry key, given in KeyName as a full path that
 * starts with the hive name, such as HKEY_CURRENT_USER\Software\App. Every method wraps its
 * registry call in a catch-all. Reads fall back to the caller's default, while writes and deletes
 * fail silently, so callers cannot tell a missing value from an error. Integers are stored as
 * DWord or QWord, booleans as a DWord of 0 or 1, and float and double as the raw BitConverter
 * bytes in Binary values. Dispose releases nothing.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace CoreLib.Helpers;

[DebuggerStepThrough]
public sealed class RegistryHelper : IDisposable
{
    /// <summary>
    /// Must start with a hive name. The parameterless constructor leaves it null, and then every
    /// call throws inside its try and returns the default or does nothing.
    /// </summary>
    public string KeyName { get; set; }

    public RegistryHelper()
    {
    }

    public RegistryHelper(string keyName)
    {
        KeyName = keyName;
    }

    public void Dispose()
    {
    }

    public string ReadString(string valueName, string defaultValue = "")
    {
        try
        {
            // GetValue returns null when the key itself is missing and defaultValue when only the
            // value is missing. A DWord read here comes back as its decimal text.
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            return Convert.ToString(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteString(string valueName, string value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, value, RegistryValueKind.String);
        }
        catch
        {
        }
    }

    public int ReadInteger(string valueName, int defaultValue = 0)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            // A string value such as "42" is parsed. Text that is not a number throws
            // FormatException and yields defaultValue.
            return Convert.ToInt32(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteInteger(string valueName, int value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, value, RegistryValueKind.DWord);
        }
        catch
        {
        }
    }

    public uint ReadUnsignedInteger(string valueName, uint defaultValue = 0u)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            // A stored number outside the uint range makes Convert.ToUInt32 throw
            // OverflowException, which yields defaultValue.
            return Convert.ToUInt32(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteUnsignedInteger(string valueName, uint value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, value, RegistryValueKind.QWord);
        }
        catch
        {
        }
    }

    public long ReadLong(string valueName, long defaultValue = 0L)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            return Convert.ToInt64(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteLong(string valueName, long value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, value, RegistryValueKind.QWord);
        }
        catch
        {
        }
    }

    public ulong ReadUnsignedLong(string valueName, ulong defaultValue = 0uL)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            return Convert.ToUInt64(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteUnsignedLong(string valueName, ulong value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, value, RegistryValueKind.QWord);
        }
        catch
        {
        }
    }

    public bool ReadBool(string valueName, bool defaultValue = false)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            // WriteBool stores 0 or 1. Convert.ToBoolean treats any non-zero number as true and
            // accepts a string only if it reads true or false.
            return Convert.ToBoolean(obj);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteBool(string valueName, bool value)
    {
        try
        {
            // Convert.ToInt32 maps false to 0 and true to 1.
            Registry.SetValue(KeyName, valueName, Convert.ToInt32(value), RegistryValueKind.DWord);
        }
        catch
        {
        }
    }

    public double ReadFloat(string valueName, float defaultValue = 0f)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            // The value must be a Binary blob of at least 4 bytes. When the value is missing,
            // GetValue returns the boxed float default, the byte[] cast throws, and the catch
            // returns defaultValue.
            return BitConverter.ToSingle((byte[])obj, 0);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteFloat(string valueName, float value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, BitConverter.GetBytes(value), RegistryValueKind.Binary);
        }
        catch
        {
        }
    }

    public double ReadDouble(string valueName, double defaultValue = 0.0)
    {
        try
        {
            object obj = Registry.GetValue(KeyName, valueName, defaultValue);
            if (obj == null)
            {
                return defaultValue;
            }

            // Needs at least 8 bytes. As in ReadFloat, a missing value or one that is not Binary
            // fails the cast and ends in the catch.
            return BitConverter.ToDouble((byte[])obj, 0);
        }
        catch
        {
            return defaultValue;
        }
    }

    public void WriteDouble(string valueName, double value)
    {
        try
        {
            Registry.SetValue(KeyName, valueName, BitConverter.GetBytes(value), RegistryValueKind.Binary);
        }
        catch
        {
        }
    }

    public void DeleteValue(string valueName)
    {
        try
        {
            RegistryKey obj = null;
            // The first backslash-separated segment names the hive and the rest is the subkey
            // path. For example, HKEY_CURRENT_USER\Software\App gives hive HKEY_CURRENT_USER and
            // subkey Software\App, which is opened writable.
            string[] array = KeyName.Split(new char[1]
            {
                '\\'
            });
            if (array != null)
            {
                string name = KeyName.Replace(array[0], string.Empty).TrimStart('\\');
                // ToUpper makes the hive match case-insensitive; any other first segment leaves
                // obj null.
                switch (array[0].ToUpper())
                {
                    case "HKEY_CLASSES_ROOT":
                        obj = Registry.ClassesRoot.OpenSubKey(name, true);
                        break;
                    case "HKEY_CURRENT_USER":
                        obj = Registry.CurrentUser.OpenSubKey(name, true);
                        break;
                    case "HKEY_LOCAL_MACHINE":
                        obj = Registry.LocalMachine.OpenSubKey(name, true);
                        break;
                    case "HKEY_USERS":
                        obj = Registry.Users.OpenSubKey(name, true);
                        break;
                    case "HKEY_CURRENT_CONFIG":
                        obj = Registry.CurrentConfig.OpenSubKey(name, true);
                        break;
                }

                // A hive outside this list, a missing subkey or a missing value each end in the
                // catch without deleting anything.
                if (obj != null)
                {
                    obj.DeleteValue(valueName);
                }

                obj.Close();
            }
        }
        catch
        {
        }
    }
}
