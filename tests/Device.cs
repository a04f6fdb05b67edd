using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace homecust.Tests
{
    /// <summary>
    /// The stand-in device as a fresh install leaves it: \Windows with its Start Menu and
    /// wceload.exe, an empty \My Documents, the registry seeded from the two stand-in CABs, and
    /// the program's FILES as shipped.
    /// </summary>
    public static class Device
    {
        public static readonly string Repo = FindRepo();
        public static readonly string Stubs = Path.Combine(Repo, "stubs", "device");
        public static readonly string Bin = Path.GetDirectoryName(typeof(Device).Assembly.Location);
        public static readonly string Files = Path.Combine(Bin, "FILES");
        public const string Windows = "/Windows";
        public const string MyDocuments = "/My Documents";
        public static readonly string CoredllLog = Path.Combine(Bin, "coredll.log");

        private static string FindRepo()
        {
            string dir = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "homecust.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static void Fresh(bool withPlugin = true)
        {
            Environment.SetEnvironmentVariable("COREDLL_LOG", CoredllLog);
            File.Delete(CoredllLog);
            Directory.CreateDirectory(Windows);
            Directory.CreateDirectory(MyDocuments);
            foreach (string entry in Directory.GetFileSystemEntries(Windows))
            {
                if (Path.GetFileName(entry) != "Registry")
                    Delete(entry);
            }
            foreach (string entry in Directory.GetFileSystemEntries(MyDocuments))
                Delete(entry);
            Copy(Path.Combine(Stubs, "Start Menu"), Path.Combine(Windows, "Start Menu"));
            File.Copy(Path.Combine(Bin, "wceload.exe"), Path.Combine(Windows, "wceload.exe"));
            Delete(Files);
            Copy(Path.Combine(Repo, "homecust", "FILES"), Files);
            ResetRegistry();
            wceload.Wceload.Install(Path.Combine(Stubs, "homecust.cab"));
            if (withPlugin)
                wceload.Wceload.Install(Path.Combine(Stubs, "HomePlugin.cab"));
        }

        private static void ResetRegistry()
        {
            ForgetRegistry(false);
            Delete(Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "LocalMachine"));
        }

        /// <summary>
        /// Mono keeps every key that a process has opened in memory and writes its changes to
        /// disk when the key is closed or the process ends. Writing them and forgetting the keys
        /// makes this process read the registry from disk, as the next start of the program,
        /// another process, does.
        /// </summary>
        public static void ForgetRegistry(bool write = true)
        {
            Type handler = typeof(Registry).Assembly.GetType("Microsoft.Win32.KeyHandler");
            Hashtable handlers = (Hashtable)handler.GetField("dir_to_handler", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            if (write)
            {
                foreach (object open in new ArrayList(handlers.Values))
                    handler.GetMethod("Flush").Invoke(open, null);
            }
            handlers.Clear();
            ((Hashtable)handler.GetField("key_to_handler", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        public static object Value(string key, string name)
        {
            ForgetRegistry();
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(key))
                return k == null ? null : k.GetValue(name);
        }

        /// <summary>A second set of the given type, a copy of Original under another name.</summary>
        public static void AddSet(string type, string name)
        {
            Copy(Path.Combine(Files, type, "Original"), Path.Combine(Files, type, name));
        }

        public static string Log()
        {
            return File.Exists(CoredllLog) ? File.ReadAllText(CoredllLog) : "";
        }

        private static void Delete(string path)
        {
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            else if (File.Exists(path))
                File.Delete(path);
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
