using Microsoft.Win32;
using System;

namespace MyRegistry
{
    /// <summary>
    /// Writes registry values straight into the hive that each RegKey names, so a value lasts until
    /// it is deleted here.
    /// </summary>
    public class RegistryOperations
    {
        static RegistryKey OpenRoot(RegKey rKey)
        {
            return RegistryKey.OpenBaseKey(rKey.KeyRoot, RegistryView.Default);
        }

        public static void AddValue(RegKey rKey)
        {
            // CreateSubKey opens the key writable and creates it if absent.
            RegistryKey key = OpenRoot(rKey).CreateSubKey(rKey.keyPath);
            key.SetValue(rKey.KeyName, rKey.KeyValue, rKey.KeyType);
            key.Close();
        }

        public static void RemoveValue(RegKey rKey)
        {
            RegistryKey key = OpenRoot(rKey).CreateSubKey(rKey.keyPath);
            // A value that is already gone, such as a second entry of the same name, is skipped.
            key.DeleteValue(rKey.KeyName, false);
            key.Close();
        }

        public static int CountValues(RegKey rKey)
        {
            RegistryKey key = OpenRoot(rKey).OpenSubKey(rKey.keyPath);
            int count = key.ValueCount;
            key.Close();
            return count;
        }

        public static void RemoveSubKey(RegKey rKey)
        {
            OpenRoot(rKey).DeleteSubKey(rKey.keyPath);
        }
    }
}
