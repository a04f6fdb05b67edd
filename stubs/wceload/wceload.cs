// Stand-in for the device's CAB installer \Windows\wceload.exe. A stand-in CAB is a text file of
// registry entries, which this program writes into Registry.LocalMachine (Mono's file registry
// under MONO_REGISTRY_PATH):
//   [HKEY_LOCAL_MACHINE\SOFTWARE\Some\Key]
//   "Name"="text"
//   "Name"=dword:00000001
// Arguments as the device takes them: options (such as /nodelete), then the CAB.
using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace wceload
{
    public static class Wceload
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: wceload [/nodelete] file.cab");
                return 2;
            }
            Install(args[args.Length - 1]);
            return 0;
        }

        /// <summary>
        /// Writes every entry of the CAB into the registry, key by key.
        /// </summary>
        public static void Install(string cab)
        {
            RegistryKey key = null;
            foreach (string raw in File.ReadAllLines(cab))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (key != null)
                        key.Close();
                    string name = line.Substring(1, line.Length - 2);
                    int root = name.IndexOf('\\');
                    if (name.Substring(0, root) != "HKEY_LOCAL_MACHINE")
                        throw new InvalidDataException("only HKEY_LOCAL_MACHINE is written: " + line);
                    key = Registry.LocalMachine.CreateSubKey(name.Substring(root + 1));
                }
                else if (line.StartsWith("\""))
                {
                    int eq = line.IndexOf("\"=");
                    if (key == null || eq < 0)
                        throw new InvalidDataException("entry outside a key: " + line);
                    string valueName = line.Substring(1, eq - 1);
                    string value = line.Substring(eq + 2);
                    if (value.StartsWith("dword:"))
                        key.SetValue(valueName, int.Parse(value.Substring(6), NumberStyles.HexNumber), RegistryValueKind.DWord);
                    else
                        key.SetValue(valueName, value.Substring(1, value.Length - 2));
                }
            }
            if (key != null)
                key.Close();
        }
    }
}
