// Stand-in for the EFP-LC2 device (see Program.cs): the state it keeps between commands and runs.
// Folder layout: device.txt (firmware info, security, buzzer, one "AreaN=" line per stored file:
// ctime mtime adate attr name), areaN/<name> (the file's bytes as received; area 0 is the log,
// 1 the PBT, 3 the read-back image, 4-9 the program images), firmware/<name> (the last firmware).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EfpDevice
{
    internal sealed class AreaFile
    {
        public string Name;
        public uint CTime, MTime;
        public ushort ADate;
        public byte Attr;
    }

    internal sealed class DeviceState
    {
        public const int AreaCount = 10;
        public const int LogArea = 0, PbtArea = 1, ReadBackArea = 3, FirstProgramArea = 4, LastProgramArea = 9;

        public string Folder;
        public string Name = "EFP-LC2", Type = "Type-ALL", MemSize = "4MB", SerialNo = "000000000001",
            Version = "Ver.1.02.00", BuildDate = "2024/03/15";
        /// <summary>0 none, 1 upload LOG only, 2 as 1 plus no download or firmware update and a run limit.</summary>
        public int SecurityLevel;
        /// <summary>The 4-character ID field as received (left-padded with spaces).</summary>
        public string SecureId = "";
        /// <summary>Runs left at level 2.</summary>
        public int Count;
        public int Buzzer = 1;
        public readonly AreaFile[] Areas = new AreaFile[AreaCount];

        public static DeviceState Load(string folder)
        {
            var s = new DeviceState { Folder = folder };
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "device.txt");
            if (!File.Exists(file))
            {
                s.Save();
                return s;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                switch (key)
                {
                    case "Name": s.Name = value; break;
                    case "Type": s.Type = value; break;
                    case "MemSize": s.MemSize = value; break;
                    case "SerialNo": s.SerialNo = value; break;
                    case "Version": s.Version = value; break;
                    case "BuildDate": s.BuildDate = value; break;
                    case "Security": s.SecurityLevel = int.Parse(value); break;
                    case "Id": s.SecureId = value; break;
                    case "Count": s.Count = int.Parse(value); break;
                    case "Buzzer": s.Buzzer = int.Parse(value); break;
                    default:
                        if (key.StartsWith("Area", StringComparison.Ordinal))
                        {
                            int area = int.Parse(key.Substring(4));
                            string[] f = value.Split(new[] { ' ' }, 5);
                            var a = new AreaFile
                            {
                                CTime = uint.Parse(f[0], NumberStyles.HexNumber),
                                MTime = uint.Parse(f[1], NumberStyles.HexNumber),
                                ADate = ushort.Parse(f[2], NumberStyles.HexNumber),
                                Attr = byte.Parse(f[3], NumberStyles.HexNumber),
                                Name = f[4],
                            };
                            if (File.Exists(s.AreaPath(area, a.Name))) s.Areas[area] = a;
                        }
                        break;
                }
            }
            return s;
        }

        public void Save()
        {
            var lines = new List<string>
            {
                "Name=" + Name, "Type=" + Type, "MemSize=" + MemSize, "SerialNo=" + SerialNo,
                "Version=" + Version, "BuildDate=" + BuildDate,
                "Security=" + SecurityLevel, "Id=" + SecureId, "Count=" + Count, "Buzzer=" + Buzzer,
            };
            for (int i = 0; i < AreaCount; i++)
            {
                AreaFile a = Areas[i];
                if (a != null) lines.Add(string.Format("Area{0}={1:X8} {2:X8} {3:X4} {4:X2} {5}", i, a.CTime, a.MTime, a.ADate, a.Attr, a.Name));
            }
            string file = Path.Combine(Folder, "device.txt");
            File.WriteAllLines(file + ".new", lines);
            if (File.Exists(file)) File.Delete(file);
            File.Move(file + ".new", file);
        }

        public string AreaPath(int area, string name)
        {
            return Path.Combine(Folder, "area" + area, name);
        }

        public byte[] ReadArea(int area)
        {
            return File.ReadAllBytes(AreaPath(area, Areas[area].Name));
        }

        public uint AreaSize(int area)
        {
            return (uint)new FileInfo(AreaPath(area, Areas[area].Name)).Length;
        }

        public void StoreArea(int area, AreaFile file, byte[] data)
        {
            ClearArea(area);
            string dir = Path.Combine(Folder, "area" + area);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, file.Name), data);
            Areas[area] = file;
        }

        public void ClearArea(int area)
        {
            string dir = Path.Combine(Folder, "area" + area);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir)) File.Delete(f);
            }
            Areas[area] = null;
        }

        public bool HasProgramFile()
        {
            return Enumerable.Range(FirstProgramArea, LastProgramArea - FirstProgramArea + 1).Any(i => Areas[i] != null);
        }

        /// <summary>FAT date (high 16 bits) and time (low 16 bits), as the host packs them.</summary>
        public static uint FatTime(DateTime t)
        {
            uint time = (uint)((t.Hour << 11) | (t.Minute << 5) | (t.Second / 2));
            uint date = (uint)((((t.Year - 1980) << 9) & 0xFE00) | (t.Month << 5) | t.Day);
            return (date << 16) | time;
        }
    }
}
