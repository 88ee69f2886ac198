// Stand-in for the EFP-LC2 flash programmer, a USB serial device that is not here.
// It plays the device on the far end of a pseudo-terminal whose near end is the link COMn in the
// current folder (Mono's SerialPort opens a port name as a file path), made by socat:
//   socat pty,link=COMn,raw,echo=0 STDIO
// socat's standard input and output are this process's pipes, so socat ends (and removes COMn)
// whenever this process ends, however it ends. While running it lists itself for the WMI stand-in
// (stubs/System.Management) as a Win32_PnPEntity of VID 0000 / PID 0002 named "USB Serial Device
// (COMn)", and removes that entry on exit. Its state (the files in its areas, the log, security,
// buzzer, firmware version) is kept in a folder, so a run can be checked and the next start finds it.
//
//   mono EfpDevice.exe COMn [--dir FOLDER] [--serial SERIAL] [--parent PID]
//     --dir     state folder (default: EfpDevice_COMn in the current folder)
//     --serial  serial number, 1-12 characters (default: the state's, else 000000000001)
//     --parent  stop when that process ends
// It stops on a "quit" line on its standard input, on Ctrl-C, or when the parent ends.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace EfpDevice
{
    internal static class Program
    {
        private static volatile bool stopRequested;

        private static int Main(string[] args)
        {
            string port = null, dir = null, serial = null;
            int parent = 0;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--dir": dir = args[++i]; break;
                    case "--serial": serial = args[++i]; break;
                    case "--parent": parent = int.Parse(args[++i]); break;
                    default: port = args[i]; break;
                }
            }
            if (port == null || !Regex.IsMatch(Path.GetFileName(port), @"^COM[1-9][0-9]?[0-9]?$"))
            {
                Console.Error.WriteLine("usage: EfpDevice.exe COMn [--dir FOLDER] [--serial SERIAL] [--parent PID]");
                return 2;
            }
            if (serial != null && (serial.Length < 1 || serial.Length > 12 || Regex.IsMatch(serial, @"COM[1-9]") || serial.Contains("\\")))
            {
                Console.Error.WriteLine("--serial: 1-12 characters, no backslash and no COM followed by a digit");
                return 2;
            }
            string linkPath = Path.GetFullPath(port);
            string comName = Path.GetFileName(linkPath);
            dir = Path.GetFullPath(dir ?? "EfpDevice_" + comName);

            var state = DeviceState.Load(dir);
            if (serial != null)
            {
                state.SerialNo = serial;
                state.Save();
            }

            // A link left behind by a device that was killed points nowhere: remove it. A live one
            // belongs to another running device.
            if (File.Exists(linkPath))
            {
                Console.Error.WriteLine(linkPath + " exists already (another device running?)");
                return 1;
            }
            try { File.Delete(linkPath); } catch (IOException) { }

            SerialLink link;
            try
            {
                link = SerialLink.Start(linkPath);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("cannot make " + linkPath + ": " + ex.Message);
                return 1;
            }

            string wmiFile = RegisterWmi(comName, state.SerialNo);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopRequested = true; };
            new Thread(() => WatchStop(parent)) { IsBackground = true }.Start();
            Console.WriteLine("EFP-LC2 stand-in on " + linkPath + " (serial " + state.SerialNo + "), state in " + dir);
            Console.Out.Flush();

            int rc = 0;
            try
            {
                new Lc2Device(link, state).Run(() => stopRequested);
            }
            catch (EndOfStreamException)
            {
                Console.Error.WriteLine("socat ended");
                rc = 1;
            }
            finally
            {
                try { File.Delete(wmiFile); } catch (IOException) { }
                link.Stop();
            }
            return rc;
        }

        /// <summary>
        /// Writes this device's Win32_PnPEntity entry where the WMI stand-in reads it. The
        /// instance ID is the serial padded to 12 characters plus one hex digit giving its length,
        /// the form the program's COM setting dialog reads back.
        /// </summary>
        private static string RegisterWmi(string comName, string serial)
        {
            string folder = Path.Combine(Path.GetTempPath(), "wmi-stub", "Win32_PnPEntity");
            Directory.CreateDirectory(folder);
            // Entries of devices that were killed are dropped, so a later process with the same ID
            // is not taken for a device.
            foreach (string old in Directory.GetFiles(folder, "*.txt"))
            {
                int pid;
                if (int.TryParse(Path.GetFileNameWithoutExtension(old), out pid) && !IsRunning(pid)) File.Delete(old);
            }
            string file = Path.Combine(folder, Process.GetCurrentProcess().Id + ".txt");
            string instance = serial.PadRight(12, '0') + serial.Length.ToString("X");
            File.WriteAllLines(file, new[]
            {
                @"PNPDeviceID=USB\VID_0000&PID_0002\" + instance,
                @"HardwareID=USB\VID_0000&PID_0002&REV_0100",
                @"HardwareID=USB\VID_0000&PID_0002",
                "Name=USB Serial Device (" + comName + ")",
            });
            return file;
        }

        private static bool IsRunning(int pid)
        {
            try { return !Process.GetProcessById(pid).HasExited; }
            catch (ArgumentException) { return false; }
        }

        private static void WatchStop(int parent)
        {
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = Console.In.ReadLine()) != null)
                    {
                        if (line.Trim() == "quit") stopRequested = true;
                    }
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();

            while (!stopRequested && parent != 0)
            {
                Thread.Sleep(500);
                if (!IsRunning(parent)) stopRequested = true;
            }
        }
    }

    /// <summary>
    /// The device's end of the line: socat's standard output (bytes the program wrote to COMn)
    /// and standard input (bytes the program reads from COMn).
    /// </summary>
    internal sealed class SerialLink
    {
        private readonly Process socat;
        private readonly string linkPath;
        private readonly Stream toHost;
        private readonly object gate = new object();
        private readonly byte[] ring = new byte[1 << 20];
        private int head, count;
        private bool ended;

        private SerialLink(Process socat, string linkPath)
        {
            this.socat = socat;
            this.linkPath = linkPath;
            toHost = socat.StandardInput.BaseStream;
            new Thread(ReadLoop) { IsBackground = true }.Start();
        }

        public static SerialLink Start(string linkPath)
        {
            var psi = new ProcessStartInfo("socat", "pty,link=" + linkPath + ",raw,echo=0 STDIO")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            var p = Process.Start(psi);
            for (int i = 0; i < 100 && !File.Exists(linkPath); i++)
            {
                if (p.HasExited) throw new IOException("socat exited with " + p.ExitCode);
                Thread.Sleep(50);
            }
            if (!File.Exists(linkPath)) throw new IOException("socat made no link");
            return new SerialLink(p, linkPath);
        }

        private void ReadLoop()
        {
            var from = socat.StandardOutput.BaseStream;
            var buf = new byte[4096];
            while (true)
            {
                int n;
                try { n = from.Read(buf, 0, buf.Length); }
                catch (IOException) { n = 0; }
                lock (gate)
                {
                    if (n <= 0)
                    {
                        ended = true;
                        Monitor.PulseAll(gate);
                        return;
                    }
                    for (int i = 0; i < n; i++)
                    {
                        // A host that writes faster than the device reads overwrites the oldest
                        // bytes; 1 MB is far more than any frame or 64-byte bulk piece.
                        ring[(head + count) % ring.Length] = buf[i];
                        if (count < ring.Length) count++; else head = (head + 1) % ring.Length;
                    }
                    Monitor.PulseAll(gate);
                }
            }
        }

        /// <summary>Next byte from the host, or -1 when none came within the time.</summary>
        public int ReadByte(int timeoutMs)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (gate)
            {
                while (count == 0)
                {
                    if (ended) throw new EndOfStreamException();
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0) return -1;
                    Monitor.Wait(gate, left);
                }
                byte b = ring[head];
                head = (head + 1) % ring.Length;
                count--;
                return b;
            }
        }

        /// <summary>Reads exactly n bytes, each within timeoutMs of the last; null on a stall.</summary>
        public byte[] ReadExactly(int n, int timeoutMs)
        {
            var data = new byte[n];
            for (int i = 0; i < n; i++)
            {
                int b = ReadByte(timeoutMs);
                if (b < 0) return null;
                data[i] = (byte)b;
            }
            return data;
        }

        public void Write(byte[] data)
        {
            toHost.Write(data, 0, data.Length);
            toHost.Flush();
        }

        public void Stop()
        {
            // End of its input makes socat finish and remove the link itself.
            try { toHost.Close(); } catch (IOException) { }
            if (!socat.WaitForExit(3000))
            {
                try { socat.Kill(); socat.WaitForExit(2000); } catch (InvalidOperationException) { }
            }
            try { if (!File.Exists(linkPath)) File.Delete(linkPath); } catch (IOException) { }
        }
    }
}
