using System;
using System.IO;
using System.Windows.Forms;
using SC82WP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SC82WP.Tests
{
    /// <summary>
    /// Starts fMain as Program.Main does, on a registry kept in a fresh folder.
    /// </summary>
    static class App
    {
        static App()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH",
                Path.Combine(Path.GetTempPath(), "sc82wp-registry-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// Opens fMain on the tab whose controls end in the given suffix, SC or SP.
        /// </summary>
        public static fMain Start(string tab)
        {
            fMain form = new fMain();
            form.Show();
            TabPage page = (TabPage)Get<Control>(form, "txtStatus" + tab).Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            return form;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static string Text(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        public static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Empties the key under HKEY_LOCAL_MACHINE, then writes DebugFile and DebugLevel where
        /// they are given.
        /// </summary>
        public static void SetKey(string key, string file, string level)
        {
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(key, false);
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
            {
                if (file != null) k.SetValue("DebugFile", file);
                if (level != null) k.SetValue("DebugLevel", level);
            }
        }

        public static string ReadKey(string key, string name)
        {
            using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(key))
            {
                return (string)k.GetValue(name);
            }
        }
    }
}
