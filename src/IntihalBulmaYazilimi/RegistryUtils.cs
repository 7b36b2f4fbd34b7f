/*
 * Reads and writes named values under SOFTWARE plus the product name in HKEY_LOCAL_MACHINE. Value
 * names are upper-cased on every read and write, so callers may pass any casing. Within an opened
 * key, a missing value or one of the wrong type reads as 0 or an empty string instead of throwing.
 */
using System;

namespace IntihalBulmaYazilimi
{
    using Microsoft.Win32;

    public class RegistryUtils
    {

        private static string sKeyPath = @"SOFTWARE\" + System.Windows.Forms.Application.ProductName;
        private static RegistryKey baseRegistryKey = Registry.LocalMachine;


        public static int ReadInt(string KeyName)
        {
            
            RegistryKey subKey = baseRegistryKey.OpenSubKey(sKeyPath);

            // A missing application key is not an error for readers; it reads as the default.
            if (subKey == null)
            {
                return 0;
            }
            else
            {
                try
                {
                    // A missing value gives null and a non-integer value fails the cast; both
                    // throw into the catch and return 0.
                    return (int)subKey.GetValue(KeyName.ToUpper());
                }
                catch (Exception e)
                {
                    return 0;
                }
                finally
                {
                    // Runs after the return value is computed, so the key handle is released on
                    // every path.
                    subKey.Close();
                }
            }
        }

        public static string ReadString(string KeyName)
        {

            RegistryKey subKey = baseRegistryKey.OpenSubKey(sKeyPath);
            if (subKey == null)
            {
                return "";
            }
            else
            {
                try
                {
                    // The default argument covers a missing value; a non-string value fails the
                    // cast and returns empty through the catch.
                    return (string)subKey.GetValue(KeyName.ToUpper(), "");

                }
                catch (Exception e)
                {
                    return "";

                }
                finally
                {
                    subKey.Close();
                }
            }
        }

        public static void Write(string KeyName, object Value)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it if absent; any failure,
                // such as lacking write access, reaches the caller through the rethrow.
                using (RegistryKey subKey = baseRegistryKey.CreateSubKey(sKeyPath))
                    subKey.SetValue(KeyName.ToUpper(), Value);

            }
            catch (Exception e)
            {
                throw;
            }
        }
    }
}
