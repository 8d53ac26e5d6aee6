using System;
using System.IO;
using System.Reflection;

namespace CodePPC.General
{
    /// <summary>
    /// The registry roots, with the values that the Win32 API gives them.
    /// </summary>
    public enum RegistryRoot
    {
        HKEY_LOCAL_MACHINE = unchecked((int)0x80000002)
    }

    /// <summary>
    /// String values under a root, on Microsoft.Win32's registry. Keys are written from the root,
    /// as "\Software\...".
    /// </summary>
    public abstract class Registry
    {
        private static Microsoft.Win32.RegistryKey Root(int root)
        {
            if (root != (int)RegistryRoot.HKEY_LOCAL_MACHINE)
                throw new ArgumentOutOfRangeException("root");
            return Microsoft.Win32.Registry.LocalMachine;
        }

        public static void CreateNewKey(int root, String key)
        {
            Root(root).CreateSubKey(key.TrimStart('\\')).Close();
        }

        /// <summary>
        /// Returns null when the key or the value does not exist.
        /// </summary>
        public static String ReadValue(int root, String key, String name)
        {
            using (Microsoft.Win32.RegistryKey k = Root(root).OpenSubKey(key.TrimStart('\\')))
            {
                if (k == null) return null;
                Object value = k.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        public static void WriteValue(int root, String key, String name, String value)
        {
            using (Microsoft.Win32.RegistryKey k = Root(root).CreateSubKey(key.TrimStart('\\')))
            {
                k.SetValue(name, value);
            }
        }
    }

    public abstract class Tools
    {
        /// <summary>
        /// The folder that holds the running program, without a trailing separator.
        /// </summary>
        public static String GetApplicationPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
