/*
 * Reads, writes and deletes single registry values under a subkey; the two-argument overloads
 * default the root to the current user's hive. All operations share one static lock, so calls from
 * different threads run one at a time. Each call opens the key only for its own duration.
 */
using FPCapture.log;
using System;
using Microsoft.Win32;
namespace FPCapture.reg
{
    public class RegistryHelper
    {
        private static Object lock_obj = new Object();

        public static T GetRegistryData<T>(RegistryKey root, string subkey, string name, T default_value)
        {
            lock (lock_obj)
            {
                using (RegistryKey key = root.OpenSubKey(subkey))
                {
                    if (key != null)
                    {
                        // GetValue yields default_value when the name is absent. A stored value
                        // whose type differs from T makes the cast throw.
                        return (T)key.GetValue(name, default_value);
                    }
                }

                return default_value;
            }
        }

        public static T GetRegistryData<T>(string subkey, string name, T default_value)
        {
            return GetRegistryData(Microsoft.Win32.Registry.CurrentUser, subkey, name, default_value); 
        }

        public static void SetRegistryData<T>(RegistryKey root, string subkey, string name, T value)
        {
            lock (lock_obj)
            {
                // CreateSubKey opens the key for writing, creating it first when it is absent.
                using (RegistryKey key = root.CreateSubKey(subkey))
                {
                    key.SetValue(name, value);
                }
            }
        }

        public static void SetRegistryData<T>(string subkey, string name, T value)
        {
            SetRegistryData(Microsoft.Win32.Registry.CurrentUser, subkey, name, value);
        }

        public static void DeleteRegistryData(RegistryKey root, string subkey, string name)
        {
            lock (lock_obj)
            {
                using (RegistryKey key = root.OpenSubKey(subkey, true))
                {
                    if (key != null)
                    {
                        // Passing false ignores a missing value; a missing subkey is already
                        // skipped above.
                        key.DeleteValue(name, false);
                    }
                }
            }
        }

        public static void DeleteRegistryData(string subkey, string name)
        {
            DeleteRegistryData(Microsoft.Win32.Registry.CurrentUser, subkey, name);
        }
    }
}
