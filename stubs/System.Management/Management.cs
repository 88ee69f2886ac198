// Stand-in for System.Management (WMI), which throws NotImplementedException under Mono.
// Compiled into the program instead of the framework's assembly. A class's instances are the
// devices really attached: each running device stand-in writes a file <pid>.txt into
// $TMPDIR/wmi-stub/<class name>/ with one "Property=value" line per property (a string array
// property repeats its line); entries whose process has ended are skipped.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, List<string>> properties = new Dictionary<string, List<string>>();

        internal ManagementObject(string[] lines)
        {
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string name = line.Substring(0, eq);
                if (!properties.ContainsKey(name)) properties[name] = new List<string>();
                properties[name].Add(line.Substring(eq + 1));
            }
        }

        public object GetPropertyValue(string propertyName)
        {
            List<string> values;
            if (!properties.TryGetValue(propertyName, out values)) return null;
            return propertyName == "HardwareID" ? (object)values.ToArray() : values[0];
        }
    }

    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string path) { className = path; }

        public static string RegistryFolder(string className)
        {
            return Path.Combine(Path.GetTempPath(), "wmi-stub", className);
        }

        public List<ManagementObject> GetInstances()
        {
            var instances = new List<ManagementObject>();
            string folder = RegistryFolder(className);
            if (!Directory.Exists(folder)) return instances;
            foreach (string file in Directory.GetFiles(folder, "*.txt"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out pid) || !IsRunning(pid)) continue;
                instances.Add(new ManagementObject(File.ReadAllLines(file)));
            }
            return instances;
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }
    }
}
