// Stand-in for the EFP-LC2 device (see Program.cs): the serial protocol and what each command does.
// Request  '<' LLLL P '>'   LLLL = 4 hex digits, UTF-8 byte count of P; P = 4-hex-digit command + parameters.
// Response '{' LLLL CMD STATUS data '}'   LLLL = byte count of CMD STATUS data; STATUS 0 = OK.
// Bulk data (file download / upload) travels raw between a start and an end frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace EfpDevice
{
    internal sealed class Lc2Device
    {
        // Status codes (the program's ComDefine.LC2_SEND_ERR_CODE).
        private const ushort OK = 0x0000, SYS_FW_TYPE_DATA = 0x0140,
            ID_MISSMATCH = 0x0200, ID_UNLOCK = 0x0201, ID_UNLOCKED = 0x0202,
            TYP_NONDEF_CMD = 0x1200, TYP_HXW_EXTENSION = 0x1208, TYP_FILE_LENGTH = 0x1209, TYP_FILE_FORB_CHAR = 0x120B,
            TYP_HEADER = 0x1210, SUM_CMD_RCV = 0x1300, SUM_HXW = 0x1303, FMT_CMD_RCV = 0x1401,
            PBT_RUN = 0x1500, PBT_RUNNING = 0x1501, PBT_NO_FILES = 0x1502, PBT_NO_PBT = 0x1503, PBT_NO_HXW = 0x1504,
            PBT_UNABLE = 0x1505, PRM_DATA = 0x2000, PRM_ADDR_INV = 0x2004, TIM_DATA_TRANS = 0x3000,
            FILE_NOT_EXIST = 0x7001, FILE_SIZE_ZERO = 0x7002, FILE_AREA_LACK = 0x7006,
            FILE_SEC_UPLOAD = 0x7007, FILE_SEC_DOWNLOAD = 0x7008, FILE_TXT_ENCODE = 0x7009, CMD_NOT_EXEC = 0x9900;

        private const int FrameByteTimeoutMs = 2000, BulkByteTimeoutMs = 5000, PollSpacingMs = 600;
        private const uint FwStart = 0xFFF80000, FwEnd = 0xFFFFFFFF;

        private readonly SerialLink link;
        private readonly DeviceState state;
        private readonly string tracePath;

        /// <summary>Area named by the last 0x1A81, sent by the next 0x3201.</summary>
        private int uploadArea = -1;
        /// <summary>True while consecutive 0x3200 commands form one download; the first program file of a new one replaces areas 4-9.</summary>
        private bool downloadBatchOpen;
        private int nextProgramArea;
        /// <summary>ID failures in a row; three lock the security settings until the device restarts.</summary>
        private int idFailures;

        // The PBT run in progress, and its result until a completion poll has reported it.
        private bool running, resultPending;
        private DateTime runEnds;
        private ushort runResult;
        private string runLog;

        public Lc2Device(SerialLink link, DeviceState state)
        {
            this.link = link;
            this.state = state;
            tracePath = Path.Combine(state.Folder, "trace.log");
        }

        public void Run(Func<bool> stop)
        {
            while (!stop())
            {
                int b = link.ReadByte(500);
                if (b < 0)
                {
                    FinishRunIfDue();
                    continue;
                }
                if (b != '<')
                {
                    Trace("skipped byte {0:X2}", b);
                    continue;
                }
                byte[] lenDigits = link.ReadExactly(4, FrameByteTimeoutMs);
                int len;
                if (lenDigits == null || !int.TryParse(Encoding.ASCII.GetString(lenDigits), NumberStyles.HexNumber, null, out len))
                {
                    Trace("bad length field");
                    continue;
                }
                byte[] payload = link.ReadExactly(len, FrameByteTimeoutMs);
                int close = payload == null ? -1 : link.ReadByte(FrameByteTimeoutMs);
                if (close != '>')
                {
                    Trace("incomplete frame");
                    continue;
                }
                string p;
                try
                {
                    p = new UTF8Encoding(false, true).GetString(payload);
                }
                catch (DecoderFallbackException)
                {
                    Trace("frame not UTF-8");
                    continue;
                }
                FinishRunIfDue();
                Handle(p);
            }
        }

        private void Handle(string p)
        {
            Trace("<< {0}", p);
            ushort cmd;
            if (p.Length < 4 || !ushort.TryParse(p.Substring(0, 4), NumberStyles.HexNumber, null, out cmd))
            {
                Reply(0, FMT_CMD_RCV, "");
                return;
            }
            string param = p.Substring(4);
            if (cmd != 0x3200) downloadBatchOpen = false;
            switch (cmd)
            {
                case 0x1AF0:
                    Reply(cmd, OK, string.Join("\r\n", state.Name, state.Type, state.MemSize, state.SerialNo, state.Version, state.BuildDate));
                    break;
                case 0x1A81:
                case 0x1A82:
                    AreaInfo(cmd, param);
                    break;
                case 0x3201:
                    Upload(cmd);
                    break;
                case 0x1A90:
                    if (param == "01") PbtCheck(cmd, false);
                    else if (param == "02") PbtCheck(cmd, true);
                    else if (param == "03") PbtPoll(cmd);
                    else Reply(cmd, PRM_DATA, "");
                    break;
                case 0x3200:
                case 0x3202:
                    Download(cmd, param);
                    break;
                default:
                    Reply(cmd, TYP_NONDEF_CMD, "");
                    break;
            }
        }

        // ---------------------------------------------------------------- file info and upload

        private static string Record(AreaFile f, uint size)
        {
            return string.Format("{0}{1:X8}{2:X8}{3:X8}{4:X4}{5:X2}", f.Name, size, f.CTime, f.MTime, f.ADate, f.Attr);
        }

        private void AreaInfo(ushort cmd, string param)
        {
            int area;
            if (!int.TryParse(param, NumberStyles.HexNumber, null, out area) || area < 0 || area >= DeviceState.AreaCount)
            {
                Reply(cmd, PRM_DATA, "");
                return;
            }
            if (cmd == 0x1A81) uploadArea = -1;
            AreaFile f = state.Areas[area];
            if (f == null)
            {
                Reply(cmd, FILE_SIZE_ZERO, "");
                return;
            }
            // With security on, only the log may leave the device.
            ushort status = state.SecurityLevel >= 1 && area != DeviceState.LogArea ? FILE_SEC_UPLOAD : OK;
            if (cmd == 0x1A81 && status == OK) uploadArea = area;
            Reply(cmd, status, Record(f, state.AreaSize(area)));
        }

        private void Upload(ushort cmd)
        {
            int area = uploadArea;
            uploadArea = -1;
            if (area < 0 || state.Areas[area] == null)
            {
                Reply(cmd, CMD_NOT_EXEC, "");
                return;
            }
            byte[] data = state.ReadArea(area);
            link.Write(data);
            Trace(">> {0} raw bytes of area {1}", data.Length, area);
            Reply(cmd, OK, "");
        }

        // ---------------------------------------------------------------- downloads

        private void Download(ushort cmd, string param)
        {
            // name, size 8, ctime 8, mtime 8, adate 4, attr 2
            if (param.Length < 31)
            {
                Reply(cmd, FMT_CMD_RCV, "");
                return;
            }
            string name = param.Substring(0, param.Length - 30);
            string tail = param.Substring(param.Length - 30);
            uint size, ctime, mtime;
            ushort adate;
            byte attr;
            if (!uint.TryParse(tail.Substring(0, 8), NumberStyles.HexNumber, null, out size)
                || !uint.TryParse(tail.Substring(8, 8), NumberStyles.HexNumber, null, out ctime)
                || !uint.TryParse(tail.Substring(16, 8), NumberStyles.HexNumber, null, out mtime)
                || !ushort.TryParse(tail.Substring(24, 4), NumberStyles.HexNumber, null, out adate)
                || !byte.TryParse(tail.Substring(28, 2), NumberStyles.HexNumber, null, out attr))
            {
                Reply(cmd, FMT_CMD_RCV, "");
                return;
            }
            var file = new AreaFile { Name = name, CTime = ctime, MTime = mtime, ADate = adate, Attr = attr };
            string ext = Path.GetExtension(name).ToLowerInvariant();
            bool security = cmd == 0x3200 && name == "security.sec";
            bool pbt = cmd == 0x3200 && ext == ".pbt";

            ushort status = OK;
            if (name.Length > 183) status = TYP_FILE_LENGTH;
            else if (name.IndexOfAny(new[] { '/', '\\', '\0' }) >= 0 || name == "." || name == "..") status = TYP_FILE_FORB_CHAR;
            else if (cmd == 0x3202 ? ext != ".fzw" : !security && !pbt && ext != ".hxw" && ext != ".mot" && ext != ".hex") status = TYP_HXW_EXTENSION;
            else if (size == 0 || size > 64 * 1024 * 1024) status = FILE_SIZE_ZERO;
            else if (!security && cmd == 0x3200 && state.SecurityLevel >= 2) status = FILE_SEC_DOWNLOAD;
            else if (cmd == 0x3202 && state.SecurityLevel >= 1) status = FILE_SEC_DOWNLOAD;
            else if (running) status = PBT_RUNNING;

            int area = -1;
            if (status == OK && cmd == 0x3200 && !security)
            {
                if (pbt)
                {
                    area = DeviceState.PbtArea;
                }
                else
                {
                    if (!downloadBatchOpen)
                    {
                        for (int i = DeviceState.FirstProgramArea; i <= DeviceState.LastProgramArea; i++) state.ClearArea(i);
                        state.Save();
                        nextProgramArea = DeviceState.FirstProgramArea;
                    }
                    if (nextProgramArea > DeviceState.LastProgramArea) status = FILE_AREA_LACK;
                    else area = nextProgramArea++;
                }
            }
            downloadBatchOpen = status == OK && cmd == 0x3200 && !security;
            Reply(cmd, status, "");
            if (status != OK) return;

            byte[] data = link.ReadExactly((int)size, BulkByteTimeoutMs);
            if (data == null)
            {
                downloadBatchOpen = false;
                Reply(cmd, TIM_DATA_TRANS, "");
                return;
            }
            Trace("<< {0} raw bytes", size);

            if (security) status = SecuritySettings(data);
            else if (cmd == 0x3202) status = Firmware(file, data);
            else if (pbt) status = IsUtf8(data) ? OK : FILE_TXT_ENCODE;
            else status = CheckHxw(data);

            if (status == OK && area >= 0)
            {
                state.StoreArea(area, file, data);
                state.Save();
            }
            if (status != OK) downloadBatchOpen = false;
            Reply(cmd, status, "");
        }

        private static bool IsUtf8(byte[] data)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(data);
                return true;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
        }

        /// <summary>
        /// .hxw (also .mot/.hex, which the program converts before sending): 512-byte header "HXW1",
        /// start, end, data size, byte sum (little-endian uint32), then the data.
        /// </summary>
        private static ushort CheckHxw(byte[] d)
        {
            uint start, end, sum;
            byte[] data;
            if (!ParseImage(d, "HXW1", 4, out start, out end, out sum, out data)) return TYP_HEADER;
            if (BitConverter.ToUInt32(d, 12) != end - start + 1) return TYP_HEADER;
            return ByteSum(data) == sum ? OK : SUM_HXW;
        }

        private static bool ParseImage(byte[] d, string magic, int at, out uint start, out uint end, out uint sum, out byte[] data)
        {
            start = end = sum = 0;
            data = null;
            if (d.Length <= 512 || Encoding.ASCII.GetString(d, at - 4, 4) != magic) return false;
            start = BitConverter.ToUInt32(d, at);
            end = BitConverter.ToUInt32(d, at + 4);
            sum = BitConverter.ToUInt32(d, magic == "HXW1" ? 16 : at + 8);
            if (end < start || (long)end - start + 1 != d.Length - 512) return false;
            data = new byte[d.Length - 512];
            Array.Copy(d, 512, data, 0, data.Length);
            return true;
        }

        private static uint ByteSum(byte[] data)
        {
            uint sum = 0;
            foreach (byte b in data) sum += b;
            return sum;
        }

        /// <summary>
        /// .fzw: six CRLF lines (Name, Type, MemSize, SerialNo, Version, BuildDate) NUL-padded to 256
        /// bytes, "FZW1", start, end, byte sum, data from 512. The device takes it when it is meant
        /// for this device (Name and MemSize) and reports the new Type, Version and BuildDate.
        /// </summary>
        private ushort Firmware(AreaFile file, byte[] d)
        {
            uint start, end, sum;
            byte[] data;
            if (!ParseImage(d, "FZW1", 260, out start, out end, out sum, out data)) return TYP_HEADER;
            string[] lines = Encoding.ASCII.GetString(d, 0, 256).TrimEnd('\0').Split(new[] { "\r\n" }, StringSplitOptions.None);
            if (lines.Length < 6) return TYP_HEADER;
            if (start < FwStart || end > FwEnd) return PRM_ADDR_INV;
            if (ByteSum(data) != sum) return SUM_HXW;
            if (lines[0] != state.Name || lines[2] != state.MemSize) return SYS_FW_TYPE_DATA;
            if (lines[4].Length < 11 || !lines[4].StartsWith("Ver.", StringComparison.Ordinal)) return TYP_HEADER;

            string dir = Path.Combine(state.Folder, "firmware");
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(dir)) File.Delete(f);
            File.WriteAllBytes(Path.Combine(dir, file.Name), d);
            state.Type = lines[1];
            state.Version = lines[4];
            state.BuildDate = lines[5];
            state.Save();
            Trace("firmware now {0} {1} {2}", state.Type, state.Version, state.BuildDate);
            return OK;
        }

        /// <summary>
        /// security.sec: "SECURITY=s\r\nID=iiii\r\nCOUNT=ccccc\r\nBUZZER=b\r\nCRC=XXXX\r\n", CRC = 16-bit
        /// byte sum of the text before "CRC=". A blank field leaves that setting as it is. With
        /// security on, a new SECURITY setting needs the stored ID; three wrong IDs in a row lock it.
        /// </summary>
        private ushort SecuritySettings(byte[] d)
        {
            string text = Encoding.ASCII.GetString(d);
            int crcAt = text.IndexOf("CRC=", StringComparison.Ordinal);
            if (crcAt < 0 || crcAt + 8 > text.Length) return FMT_CMD_RCV;
            ushort crc;
            if (!ushort.TryParse(text.Substring(crcAt + 4, 4), NumberStyles.HexNumber, null, out crc)) return FMT_CMD_RCV;
            ushort calc = 0;
            for (int i = 0; i < crcAt; i++) calc += d[i];
            if (calc != crc) return SUM_CMD_RCV;

            var fields = new Dictionary<string, string>();
            foreach (string line in text.Substring(0, crcAt).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                if (eq > 0 && !fields.ContainsKey(line.Substring(0, eq))) fields[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            string sec, id, count, buzzer;
            if (!fields.TryGetValue("SECURITY", out sec) || !fields.TryGetValue("ID", out id)
                || !fields.TryGetValue("COUNT", out count) || !fields.TryGetValue("BUZZER", out buzzer))
            {
                return FMT_CMD_RCV;
            }

            if (sec.Trim().Length > 0)
            {
                int flag, runs = 0;
                if (!int.TryParse(sec.Trim(), out flag) || flag < 0 || flag > 1 || id.Trim().Length == 0
                    || (count.Trim().Length > 0 && !int.TryParse(count.Trim(), out runs)) || runs < 0 || runs > 50000)
                {
                    return PRM_DATA;
                }
                if (idFailures >= 3) return ID_UNLOCKED;
                if (state.SecurityLevel >= 1 && id != state.SecureId)
                {
                    idFailures++;
                    Trace("wrong secure ID ({0} in a row)", idFailures);
                    return idFailures >= 3 ? ID_UNLOCK : ID_MISSMATCH;
                }
                idFailures = 0;
                state.SecurityLevel = flag == 0 ? 0 : runs > 0 ? 2 : 1;
                state.SecureId = id;
                state.Count = state.SecurityLevel == 2 ? runs : 0;
            }
            if (buzzer.Trim().Length > 0)
            {
                int b;
                if (!int.TryParse(buzzer.Trim(), out b) || b < 0 || b > 1) return PRM_DATA;
                state.Buzzer = b;
            }
            state.Save();
            Trace("security level {0}, ID '{1}', count {2}, buzzer {3}", state.SecurityLevel, state.SecureId, state.Count, state.Buzzer);
            return OK;
        }

        // ---------------------------------------------------------------- PBT execution

        private void PbtCheck(ushort cmd, bool start)
        {
            AreaFile pbt = state.Areas[DeviceState.PbtArea];
            bool hxw = state.HasProgramFile();
            ushort status = running ? PBT_RUNNING
                : pbt == null && !hxw ? PBT_NO_FILES
                : pbt == null ? PBT_NO_PBT
                : !hxw ? PBT_NO_HXW
                : state.SecurityLevel == 2 && state.Count <= 0 ? PBT_UNABLE
                : OK;
            if (!start)
            {
                Reply(cmd, status, pbt == null ? "" : Record(pbt, state.AreaSize(DeviceState.PbtArea)));
                return;
            }
            if (status == OK) StartRun(pbt);
            Reply(cmd, status, "00000000");
        }

        /// <summary>
        /// Runs the stored PBT against an imaginary target: each "p,file,start,end" line writes that
        /// program image's bytes in the range into the target memory, an "r,file,start,end" line reads
        /// the range back (0xFF where nothing was written) into area 3. The other lines act on the
        /// target only and leave nothing here. The run takes a little time, longer for more data.
        /// </summary>
        private void StartRun(AreaFile pbt)
        {
            var memory = new SortedDictionary<uint, byte>();
            var log = new StringBuilder(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + " PBT=" + pbt.Name);
            ushort result = OK;
            long work = 0;
            string text = Encoding.UTF8.GetString(state.ReadArea(DeviceState.PbtArea));
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                string[] f = line.Split(',');
                if (f.Length < 4 || (f[0] != "p" && f[0] != "r")) continue;
                uint start, end;
                if (!TryHex(f[2], out start) || !TryHex(f[3], out end) || end < start || end - start >= 16 * 1024 * 1024)
                {
                    result = PRM_ADDR_INV;
                    break;
                }
                if (f[0] == "p")
                {
                    int area = Enumerable.Range(DeviceState.FirstProgramArea, 6).FirstOrDefault(i => state.Areas[i] != null && state.Areas[i].Name == f[1]);
                    uint hs, he, hsum;
                    byte[] data;
                    if (area == 0 || !ParseImage(state.ReadArea(area), "HXW1", 4, out hs, out he, out hsum, out data))
                    {
                        result = FILE_NOT_EXIST;
                        break;
                    }
                    uint sum = 0, from = Math.Max(start, hs), to = Math.Min(end, he);
                    for (uint a = from; a <= to && from <= to; a++)
                    {
                        memory[a] = data[a - hs];
                        sum += data[a - hs];
                        work++;
                        if (a == uint.MaxValue) break;
                    }
                    log.AppendFormat(" p={0}:{1:X8}-{2:X8}:SUM={3:X8}", f[1], start, end, sum);
                }
                else
                {
                    uint n = end - start + 1;
                    var image = new byte[512 + n];
                    Encoding.ASCII.GetBytes("HXW1").CopyTo(image, 0);
                    BitConverter.GetBytes(start).CopyTo(image, 4);
                    BitConverter.GetBytes(end).CopyTo(image, 8);
                    BitConverter.GetBytes(n).CopyTo(image, 12);
                    uint sum = 0;
                    for (uint i = 0; i < n; i++)
                    {
                        byte b;
                        image[512 + i] = memory.TryGetValue(start + i, out b) ? b : (byte)0xFF;
                        sum += image[512 + i];
                    }
                    BitConverter.GetBytes(sum).CopyTo(image, 16);
                    uint now = DeviceState.FatTime(DateTime.Now);
                    state.StoreArea(DeviceState.ReadBackArea, new AreaFile { Name = f[1], CTime = now, MTime = now, ADate = (ushort)(now >> 16), Attr = 0x20 }, image);
                    work += n;
                    log.AppendFormat(" r={0}:{1:X8}-{2:X8}:SUM={3:X8}", f[1], start, end, sum);
                }
            }
            if (state.SecurityLevel == 2)
            {
                state.Count--;
                log.Append(" COUNT=" + state.Count);
            }
            log.Append(result == OK ? " RESULT=OK" : string.Format(" RESULT=NG({0:X4})", result));
            state.Save();

            running = resultPending = true;
            runResult = result;
            runLog = log.ToString();
            runEnds = DateTime.UtcNow.AddMilliseconds(2 * PollSpacingMs + Math.Min(work / 256, 8000));
            Trace("PBT run started: {0}", runLog);
        }

        private static bool TryHex(string s, out uint v)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            return uint.TryParse(s, NumberStyles.HexNumber, null, out v);
        }

        private void PbtPoll(ushort cmd)
        {
            if (!resultPending)
            {
                Reply(cmd, CMD_NOT_EXEC, "00000000");
                return;
            }
            while (DateTime.UtcNow < runEnds)
            {
                Reply(cmd, PBT_RUN, "00000000");
                Thread.Sleep(PollSpacingMs);
            }
            FinishRunIfDue();
            resultPending = false;
            Reply(cmd, runResult, "00000000");
        }

        /// <summary>A finished run appends its line to the log (area 0).</summary>
        private void FinishRunIfDue()
        {
            if (!running || DateTime.UtcNow < runEnds) return;
            running = false;
            AreaFile log = state.Areas[DeviceState.LogArea];
            uint now = DeviceState.FatTime(DateTime.Now);
            byte[] old = log == null ? new byte[0] : state.ReadArea(DeviceState.LogArea);
            byte[] line = Encoding.UTF8.GetBytes(runLog + "\r\n");
            var data = new byte[old.Length + line.Length];
            old.CopyTo(data, 0);
            line.CopyTo(data, old.Length);
            if (log == null) log = new AreaFile { Name = "log.txt", CTime = now, Attr = 0x20 };
            log.MTime = now;
            log.ADate = (ushort)(now >> 16);
            state.StoreArea(DeviceState.LogArea, log, data);
            state.Save();
            Trace("log: {0}", runLog);
        }

        // ---------------------------------------------------------------- framing

        private void Reply(ushort cmd, ushort status, string data)
        {
            byte[] body = Encoding.UTF8.GetBytes(string.Format("{0:X4}{1:X4}{2}", cmd, status, data));
            byte[] frame = Encoding.UTF8.GetBytes("{" + body.Length.ToString("X4")).Concat(body).Concat(new[] { (byte)'}' }).ToArray();
            link.Write(frame);
            Trace(">> {0}", Encoding.UTF8.GetString(frame).Replace("\r\n", "|"));
        }

        private void Trace(string format, params object[] args)
        {
            try
            {
                File.AppendAllText(tracePath, DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + string.Format(format, args) + Environment.NewLine);
            }
            catch (IOException) { }
        }
    }
}
