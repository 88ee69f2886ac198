using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using QuataTix.Properties;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>
    /// The jobs that talk to the EFP-LC2, driven through the program's handlers and dialogs against the
    /// device stand-in (stubs/EfpDevice) on COM5 in the program's working folder. They need socat, the
    /// built stand-in, and the test process started with LD_PRELOAD of stubs/ptyfix's library.
    /// </summary>
    public class DeviceJobsTests
    {
        const string Port = "EFP-LC2: 000000000001(COM5)";
        /// <summary>
        /// Forty bytes (0, 3, 6 … 117), so a.mot holds three S1 records of 16, 16 and 8 bytes and
        /// ends at 0x1027.
        /// </summary>
        static readonly byte[] DataA = Enumerable.Range(0, 40).Select(i => (byte)(i * 3)).ToArray();
        static readonly byte[] DataB = Enumerable.Range(0, 24).Select(i => (byte)(200 - i)).ToArray();
        /// <summary>
        /// 300 bytes, so c.hxw runs from 0x3000 to 0x312B. The cast wraps i*7, so i=37 gives 259
        /// and stores 3.
        /// </summary>
        static readonly byte[] DataC = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
        /// <summary>
        /// One CRLF-terminated ASCII line that is seeded as area 0's log.txt. The log display test
        /// expects the upload to match it byte for byte.
        /// </summary>
        static readonly byte[] Log = Encoding.ASCII.GetBytes("2024/03/15 10:30:44 PBT=run.pbt RESULT=OK\r\n");
        /// <summary>
        /// 46 bytes in all (5 + 19 + 22). The r line reads 0x1000-0x102F, which is 48 bytes, while
        /// a.mot programs only 40 of them. That gap is why the PBT test expects 8 trailing 0xFF
        /// bytes.
        /// </summary>
        const string Script = "t=0\r\np,a.mot,1000,1027\r\nr,read.hxw,1000,102F\r\n";

        /// <summary>
        /// Passes the form and a control name straight through. Most control lookups below go
        /// through it; the private upload field is read with Ui.Get directly.
        /// </summary>
        static T C<T>(Form form, string name) => Ui.Get<T>(form, name);

        static string Repo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "EfpDevice"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>The device stand-in, with its state in a fresh folder.</summary>
        sealed class Device : IDisposable
        {
            public readonly string Dir = Ui.TempDir("efp");
            Process process;

            /// <summary>Puts a file into an area before the start, as an earlier download or run would.</summary>
            public Device Seed(int area, string name, byte[] data)
            {
                Directory.CreateDirectory(Path.Combine(Dir, "area" + area));
                File.WriteAllBytes(Path.Combine(Dir, "area" + area, name), data);
                // Appends the matching Area line to device.txt, built from fixed fields plus the
                // file name. Seed returns this so calls can be chained before Start.
                File.AppendAllText(Path.Combine(Dir, "device.txt"), "Area" + area + "=586F53D6 586F53D6 586F 20 " + name + "\n");
                return this;
            }

            public Device Start()
            {
                // The check comes first, so a missing preload fails with an instruction instead of
                // a hang on the port.
                Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyfix"), "start the tests with LD_PRELOAD=<repo>/stubs/ptyfix/libptyfix.so");
                string exe = Path.Combine(Repo(), "stubs", "EfpDevice", "bin", "Debug", "net48", "EfpDevice.exe");
                Assert.True(File.Exists(exe), "build stubs/EfpDevice first");
                string com = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "COM5");
                process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" \"{com}\" --dir \"{Dir}\" --parent {Process.GetCurrentProcess().Id}")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                });
                Assert.NotNull(process.StandardOutput.ReadLine());
                return this;
            }

            /// <summary>
            /// Returns the text after "key=" on the first matching line of device.txt. It throws
            /// when no line has the key.
            /// </summary>
            public string State(string key) => File.ReadAllLines(Path.Combine(Dir, "device.txt")).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);

            public byte[] Area(int area, string name) => File.ReadAllBytes(Path.Combine(Dir, "area" + area, name));

            /// <summary>
            /// File names only, with an empty array when the area folder was never made, so "area
            /// stays empty" can be asserted either way.
            /// </summary>
            public string[] Files(int area) => Directory.Exists(Path.Combine(Dir, "area" + area)) ? Directory.GetFiles(Path.Combine(Dir, "area" + area)).Select(Path.GetFileName).ToArray() : new string[0];

            public void Dispose()
            {
                process.StandardInput.WriteLine("quit");
                process.StandardInput.Flush();
                if (!process.WaitForExit(10000)) process.Kill();
            }
        }

        /// <summary>.hxw as the program lays it out: 512-byte header, then the data.</summary>
        static byte[] Hxw(uint start, byte[] data)
        {
            // Layout, little-endian on the usual platforms: magic at 0, start at 4, inclusive end
            // at 8, length at 12, byte sum at 16, zeros up to 512, then the data. For DataA at
            // 0x1000 that gives end 0x1027 and length 40.
            var h = new byte[512 + data.Length];
            Encoding.ASCII.GetBytes("HXW1").CopyTo(h, 0);
            BitConverter.GetBytes(start).CopyTo(h, 4);
            BitConverter.GetBytes(start + (uint)data.Length - 1).CopyTo(h, 8);
            BitConverter.GetBytes((uint)data.Length).CopyTo(h, 12);
            BitConverter.GetBytes((uint)data.Sum(b => b)).CopyTo(h, 16);
            data.CopyTo(h, 512);
            return h;
        }

        /// <summary>
        /// The cast to byte keeps only the low 8 bits, which is what lets the complemented and
        /// negated checksums below print as two hex digits.
        /// </summary>
        static string Hex2(params int[] bytes) => string.Concat(bytes.Select(b => ((byte)b).ToString("X2")));

        /// <summary>One S1 record per 16 bytes (and S9), or one Intel HEX record per 16 bytes (and EOF).</summary>
        static string Records(uint start, byte[] data, bool mot)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < data.Length; i += 16)
            {
                uint a = start + (uint)i;
                var bytes = data.Skip(i).Take(16).ToArray();
                // An S1 count is data + 3 (two address bytes and the checksum), so a full record
                // starts 13. Intel HEX puts the data length, the address and record type 00. Both
                // use 16-bit addresses, enough for 0x1000-0x312B.
                var rec = mot ? new[] { bytes.Length + 3, (int)(a >> 8), (int)(a & 0xFF) } : new[] { bytes.Length, (int)(a >> 8), (int)(a & 0xFF), 0 };
                // The checksum covers every header byte plus the data. S-records take the ones'
                // complement of its low byte and Intel HEX the two's complement.
                int sum = rec.Sum() + bytes.Sum(b => b);
                sb.Append(mot ? "S1" : ":").Append(Hex2(rec)).Append(Hex2(bytes.Select(b => (int)b).ToArray())).Append(Hex2(mot ? ~sum : -sum)).Append("\r\n");
            }
            // Fixed end records: S9 with address 0000, or Intel type 01.
            return sb.Append(mot ? "S9030000FC\r\n" : ":00000001FF\r\n").ToString();
        }

        static Main_Form NewForm()
        {
            var form = Ui.NewMainForm();
            form.ComPortName = Port;
            return form;
        }

        /// <summary>Calls one of the form's button handlers and pumps until it gives the buttons back.</summary>
        static void Run(Main_Form form, string handler)
        {
            Ui.Handle(form, handler);
            // Fails when the COM setting button is still disabled after 60 s, which means a job
            // did not finish.
            Assert.True(Ui.WaitFor(() => C<Button>(form, "button_COMSetting").Enabled, 60000));
        }

        static void Register(Main_Form form, int slot, string path, uint start, int size)
        {
            // Addresses and sizes are 8-digit hex strings with an inclusive end. For c.hxw: start
            // 00003000, size 0000012C, end 0000312B. CompletionData FF matches the 0xFF fill the
            // tests expect.
            form.Program_Files[slot] = new Define.PROGRAM_FILES
            {
                FullFileName = path, FileName = Path.GetFileName(path), FileType = Path.GetExtension(path).Substring(1),
                Specify = "1", StartAddress = start.ToString("X8"), EndAddress = (start + size - 1).ToString("X8"),
                DataSize = size.ToString("X8"), CompletionData = "FF",
            };
        }

        /// <summary>a.mot, b.hex and c.hxw in program slots 1, 2 and 4, and run.pbt as the PBT.</summary>
        static string Files(Main_Form form)
        {
            string dir = Ui.TempDir("files");
            File.WriteAllText(Path.Combine(dir, "a.mot"), Records(0x1000, DataA, true));
            File.WriteAllText(Path.Combine(dir, "b.hex"), Records(0x2000, DataB, false));
            File.WriteAllBytes(Path.Combine(dir, "c.hxw"), Hxw(0x3000, DataC));
            File.WriteAllText(Path.Combine(dir, "run.pbt"), Script);
            // Slots 0, 1 and 3 are used and slot 2 stays empty, so area numbering on the device
            // has to follow the set files rather than the slot numbers.
            Register(form, 0, Path.Combine(dir, "a.mot"), 0x1000, DataA.Length);
            Register(form, 1, Path.Combine(dir, "b.hex"), 0x2000, DataB.Length);
            Register(form, 3, Path.Combine(dir, "c.hxw"), 0x3000, DataC.Length);
            // DataSize is Script.Length in hex, "2E" for 46 bytes. The later rewrite of run.pbt
            // sets it to "5" for the same reason.
            form.Pbt_Files[0] = new Define.PROGRAM_FILES { FullFileName = Path.Combine(dir, "run.pbt"), FileName = "run.pbt", DataSize = Script.Length.ToString("X") };
            return dir;
        }

        static void Download(Main_Form form, int type)
        {
            // From the tests below: index 0 downloads both kinds of file, 1 only program files, 2
            // only the PBT.
            C<ComboBox>(form, "comboBox_DownLoadType").SelectedIndex = type;
            Run(form, "Button_StartDownload_Click");
        }

        [Fact]
        public void ComSetting_ListsTheDevice_OkReadsItsFirmwareVersion()
        {
            using (new Device().Start())
            {
                var form = Ui.NewMainForm();
                try
                {
                    string[] listed = null;
                    // The dialog steps are arranged before the handler that opens the dialog is
                    // called.
                    Ui.Answer(Ui.With(f =>
                    {
                        Ui.Handle(f, "ComboBox_COMPort_DropDown");
                        listed = C<ComboBox>(f, "comboBox_COMPort").Items.Cast<string>().ToArray();
                        Ui.Handle(f, "Button_OK_Click");
                    }));
                    Ui.Handle(form, "Button_COMSetting_Click");

                    Assert.Equal(new[] { Port }, listed);
                    Assert.Equal(Port, form.ComPortName);
                    Assert.Equal("EFP-LC2 Type-ALL Ver.1.02.00", C<TextBox>(form, "textBox_FwVersion").Text);
                    // The COM port group shows the whole of both texts.
                    foreach (var box in new[] { C<TextBox>(form, "textBox_COM"), C<TextBox>(form, "textBox_FwVersion") })
                        Assert.InRange(TextRenderer.MeasureText(box.Text, box.Font).Width, 1, box.ClientSize.Width);
                }
                finally { Ui.Close(form); }
            }
        }

        [Fact]
        public void ComSetting_NoDevice_ListsNothingAndOkReportsIt()
        {
            var form = Ui.NewMainForm();
            try
            {
                string[] listed = null;
                Ui.Answer(Ui.With(f =>
                {
                    Ui.Handle(f, "ComboBox_COMPort_DropDown");
                    listed = C<ComboBox>(f, "comboBox_COMPort").Items.Cast<string>().ToArray();
                    Ui.Handle(f, "Button_OK_Click");
                    f.Close();
                }));
                Ui.Handle(form, "Button_COMSetting_Click");

                Assert.Empty(listed);
                Assert.Contains(Ui.Shown, s => s.Contains(Resources.ERR_MSG_COMポートに接続できません));
                // A failed OK leaves the port name empty instead of keeping an old one.
                Assert.Equal("", form.ComPortName);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void StartDownload_EachType_PutsTheFilesInTheDeviceAreas()
        {
            using (var device = new Device().Start())
            {
                var form = NewForm();
                try
                {
                    string dir = Files(form);
                    Download(form, 1);      // program files: .mot/.hex arrive converted, .hxw as is
                    Assert.Contains(Resources.ERR_MSG_ダウンロード完了, C<TextBox>(form, "textBox_log").Text);
                    // Program files land in areas 4, 5 and 6 in slot order, each as an .hxw image
                    // under its original name.
                    Assert.Equal(Hxw(0x1000, DataA), device.Area(4, "a.mot"));
                    Assert.Equal(Hxw(0x2000, DataB), device.Area(5, "b.hex"));
                    Assert.Equal(Hxw(0x3000, DataC), device.Area(6, "c.hxw"));
                    // Area 1 holds the PBT, and a program-files download leaves it empty.
                    Assert.Empty(device.Files(1));

                    Download(form, 2);      // PBT only: the program files stay
                    Assert.Equal(Encoding.ASCII.GetBytes(Script), device.Area(1, "run.pbt"));
                    // After a PBT-only download, area 6 still holds only c.hxw.
                    Assert.Equal(new[] { "c.hxw" }, device.Files(6));

                    form.Program_Files[0] = default(Define.PROGRAM_FILES);
                    File.WriteAllText(Path.Combine(dir, "run.pbt"), "x=1\r\n");
                    form.Pbt_Files[0].DataSize = "5";
                    Download(form, 0);      // both: a new set replaces the old one
                    // With slot 0 cleared, b.hex moves to area 4 and c.hxw to area 5, while area 6
                    // is emptied: a download replaces the whole set rather than updating areas in
                    // place.
                    Assert.Equal(new[] { "b.hex" }, device.Files(4));
                    Assert.Equal(new[] { "c.hxw" }, device.Files(5));
                    Assert.Empty(device.Files(6));
                    Assert.Equal("x=1\r\n", Encoding.ASCII.GetString(device.Area(1, "run.pbt")));
                    Assert.Contains(Resources.ERR_MSG_ダウンロード完了, C<TextBox>(form, "textBox_log").Text);

                    // A read-only file with more than one attribute (here ReadOnly and Hidden) is sent too.
                    File.WriteAllBytes(Path.Combine(dir, ".d.hxw"), Hxw(0x3000, DataC));
                    // Only ReadOnly is set; Mono reports Hidden for the dot-named file, which
                    // makes the second attribute.
                    File.SetAttributes(Path.Combine(dir, ".d.hxw"), FileAttributes.ReadOnly);
                    Register(form, 3, Path.Combine(dir, ".d.hxw"), 0x3000, DataC.Length);
                    Download(form, 1);
                    // b.hex still takes area 4, so the file in slot 3 lands in area 5.
                    Assert.Equal(Hxw(0x3000, DataC), device.Area(5, ".d.hxw"));
                }
                finally { Ui.Close(form); }
            }
        }

        [Fact]
        public void PbtExecution_RunsThePbt_TheLogGrows()
        {
            // Seeding area 1 with the PBT and area 4 with a.mot gives the device the state a
            // download would leave.
            using (var device = new Device().Seed(1, "run.pbt", Encoding.ASCII.GetBytes(Script)).Seed(4, "a.mot", Hxw(0x1000, DataA)).Start())
            {
                var form = NewForm();
                try
                {
                    Run(form, "Button_PBTExecution_Click");

                    Assert.Contains(Resources.ERR_MSG_PBTファイルの実行が完了しました, C<TextBox>(form, "textBox_log").Text);
                    string log = Encoding.ASCII.GetString(device.Area(0, "log.txt"));
                    Assert.Contains("PBT=run.pbt", log);
                    Assert.Contains("RESULT=OK", log);
                    // The r, line read the programmed range back, 0xFF past the image.
                    Assert.Equal(Hxw(0x1000, DataA.Concat(Enumerable.Repeat((byte)0xFF, 8)).ToArray()), device.Area(3, "read.hxw"));
                }
                finally { Ui.Close(form); }
            }
        }

        [Fact]
        public void PbtExecution_ReportsAMissingProgramFileOrPbt()
        {
            var form = NewForm();
            try
            {
                using (new Device().Seed(1, "run.pbt", Encoding.ASCII.GetBytes(Script)).Start())
                {
                    Run(form, "Button_PBTExecution_Click");
                    Assert.Contains(Ui.Shown, s => s.Contains(Resources.ERR_MSG_EFPにプログラムファイルがダウンロードされていません));
                }
                // Cleared so the next check cannot be satisfied by the message shown for the first
                // device.
                Ui.Shown.Clear();
                using (new Device().Seed(4, "a.mot", Hxw(0x1000, DataA)).Start())
                {
                    Run(form, "Button_PBTExecution_Click");
                    Assert.Contains(Ui.Shown, s => s.Contains(Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません));
                }
                // Neither missing file may let the run start.
                Assert.DoesNotContain(Resources.ERR_MSG_PBTファイルを実行しています, C<TextBox>(form, "textBox_log").Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void LogDisplay_UploadsTheLog_AndHandsItToExplorer()
        {
            string stubs = Path.Combine(Repo(), "stubs", "explorer");
            string path = Environment.GetEnvironmentVariable("PATH");
            // Puts stubs/explorer first on the Unix PATH, so the program's explorer call finds the
            // stub. The stub records the path it was given in explorer-stub.log. PATH is restored
            // in finally.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
            string shown = Path.Combine(Path.GetTempPath(), "explorer-stub.log");
            using (new Device().Seed(0, "log.txt", Log).Start())
            {
                var form = NewForm();
                try
                {
                    form.UpLoadFileFolder = Ui.TempDir("logs");
                    Run(form, "Button_LogDisplay_Click");

                    string up = Path.Combine(form.UpLoadFileFolder, "Up_log.txt");
                    Assert.Equal(Log, File.ReadAllBytes(up));
                    // Polled because the stub runs as a separate process and writes its log after
                    // the handler returns.
                    Assert.True(Ui.WaitFor(() => File.Exists(shown) && File.ReadAllLines(shown).Contains(up)));
                    Assert.Contains(Resources.ERR_MSG_LOGファイルを既定のアプリで表示しました, C<TextBox>(form, "textBox_log").Text);
                }
                finally
                {
                    Ui.Close(form);
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void Upload_SavesTheChosenAreasAsTheyWereDownloaded()
        {
            using (var device = new Device().Start())
            {
                var form = NewForm();
                try
                {
                    Files(form);
                    Download(form, 1);
                    // A fresh folder, so every saved file here comes from this upload.
                    form.UpLoadFileFolder = Ui.TempDir("up");
                    var formats = new[] { "HXW", "MOT", "HEX" };
                    Ui.Answer(Ui.With(f =>
                    {
                        foreach (string format in formats)
                        {
                            // For each format in turn: select it, tick all areas, read, and wait
                            // up to 30 s for the result text. The loop does not assert; the files
                            // checked below do.
                            C<RadioButton>(f, "radioButton_" + format).Checked = true;
                            C<CheckBox>(f, "checkBox_SelectAll").CheckState = CheckState.Checked;
                            Ui.Handle(f, "Button_AllRead_Click");
                            Ui.WaitFor(() => C<Button>(f, "button_Cancel").Enabled && C<TextBox>(f, "textBox_UploadResult").Text.Contains(Resources.ERR_MSG_アップロード完了), 30000);
                        }
                        f.Close();
                    }));
                    Ui.Handle(form, "UpLoad_ToolStripMenuItem_Click");

                    foreach (string format in formats)
                    {
                        string ext = "." + format.ToLower();
                        foreach (var (area, name, start, size) in new[] { (4, "a.mot", 0x1000u, DataA.Length), (5, "b.hex", 0x2000u, DataB.Length), (6, "c.hxw", 0x3000u, DataC.Length) })
                        {
                            // The saved name is Up_ plus the base name, plus _ and the original
                            // extension when it differs from the chosen format, plus that format's
                            // extension. So a.mot becomes Up_a.mot as MOT and Up_a_mot.hex as HEX.
                            string saved = Path.Combine(form.UpLoadFileFolder, "Up_" + Path.GetFileNameWithoutExtension(name) + (Path.GetExtension(name) == ext ? "" : "_" + Path.GetExtension(name).Substring(1)) + ext);
                            // Each saved file is converted back with the program's own converter,
                            // over the same range and with the same 0xFF fill, into a .check
                            // image. The comparison with the area file proves that every format
                            // round-trips to the downloaded bytes.
                            var conv = new Define.CONV_PROG_FILE_TO_HXW { strProgFilePath = saved, u32StartAddr = start, u32EndAddr = start + (uint)size - 1, byCompletionData = 0xFF, strHxwFilePath = saved + ".check" };
                            string check = null;
                            Assert.True(new FileExChang().ConvProgFileToHxwFile(ref conv, ref check), saved);
                            Assert.Equal(device.Area(area, name), File.ReadAllBytes(check));
                        }
                    }
                }
                finally { Ui.Close(form); }
            }
        }

        /// <summary>Opens the secure setting dialog, chooses the level, ID and count, and sends them.</summary>
        static void Secure(Main_Form form, int level, string id, string count)
        {
            Ui.Answer(Ui.With(f =>
            {
                // The radio name is built from the level number, so only levels with such a
                // control can be chosen.
                C<RadioButton>(f, "radioButton_SecurityLevel" + level).Checked = true;
                C<TextBox>(f, "textBox_SecureId").Text = id;
                C<TextBox>(f, "textBox_ExecCount").Text = count;
                Ui.Handle(f, "Button_Setting_Click");
                f.Close();
            }));
            Ui.Handle(form, "EfpSecureSettting_ToolStripMenuItem_Click");
        }

        [Fact]
        public void SecureSetting_LevelsRuleUploadAndDownload_AWrongIdIsRefused()
        {
            using (var device = new Device().Seed(0, "log.txt", Log).Seed(4, "a.mot", Hxw(0x1000, DataA)).Start())
            {
                var form = NewForm();
                try
                {
                    // Level 1 with ID ab12 and no count.
                    Secure(form, 1, "ab12", "");
                    Assert.Equal("1", device.State("Security"));
                    var upload = new UpLoad_Form(Port);
                    // A fresh upload form reads the area list from the device. At level 1 the text
                    // log stays readable while the program area is marked secure.
                    Assert.True(upload.GetUpLoadFileAreaInfoList());
                    var list = Ui.Get<ComDefine.UPLOAD_FILE_AREA_INFO[]>(upload, "g_UploadFileInfoList");
                    Assert.False(list[(int)ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT].bSecure);
                    Assert.True(list[(int)ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1].bSecure);
                    upload.Dispose();

                    // Level 2 with a count of 3, which the device records as Count=3.
                    Secure(form, 2, "ab12", "3");
                    Assert.Equal("2", device.State("Security"));
                    Assert.Equal("3", device.State("Count"));
                    Files(form);
                    Download(form, 2);
                    // Level 2 refuses downloads, and area 1 stays empty.
                    Assert.Contains(Ui.Shown, s => s.Contains(Resources.ERR_MSG_セキュリティダウンロードエラー));
                    Assert.Empty(device.Files(1));

                    // Leaving security needs the ID that was set: zz99 is refused and the level
                    // stays 2, while ab12 brings it back to 0.
                    Secure(form, 0, "zz99", "");
                    Assert.Contains(Ui.Shown, s => s.Contains(Resources.ERR_MSG_セキュアID不一致エラー));
                    Assert.Equal("2", device.State("Security"));
                    Secure(form, 0, "ab12", "");
                    Assert.Equal("0", device.State("Security"));
                }
                finally { Ui.Close(form); }
            }
        }

        [Fact]
        public void BuzzerSetting_SwitchesTheDeviceBuzzer()
        {
            using (var device = new Device().Start())
            {
                var form = NewForm();
                try
                {
                    string result = null;
                    Ui.Answer(Ui.With(f =>
                    {
                        C<RadioButton>(f, "radioButton_BuzzerOff").Checked = true;
                        Ui.Handle(f, "Button_Setting_Click");
                        result = C<Label>(f, "label_ResultBuzzerSetting").Text;
                        f.Close();
                    }));
                    Ui.Handle(form, "EfpBuzzerSetting_ToolStripMenuItem_Click");

                    Assert.Equal(Resources.ERR_MSG_ブザー設定が完了しました, result);
                    Assert.Equal("0", device.State("Buzzer"));
                    // Switching the buzzer leaves security at 0.
                    Assert.Equal("0", device.State("Security"));
                    // The form keeps its own copy of the device settings, updated from the dialog.
                    Assert.Equal(Define.EFP_BUZZER_OFF, form.KeepEfpEnvInfo.Buzzer);
                }
                finally { Ui.Close(form); }
            }
        }

        /// <summary>A .fzw for this device: six header lines, "FZW1", start, end, sum, data.</summary>
        static string Fzw(string version)
        {
            var data = Enumerable.Range(0, 256).Select(i => (byte)(i ^ 0x5A)).ToArray();
            // Layout: six CRLF header lines from 0, magic at 256, start at 260, inclusive end at
            // 264, byte sum at 268, and 256 data bytes from 512. The end is start + 255 for the
            // same reason as the .hxw end.
            var f = new byte[512 + data.Length];
            Encoding.ASCII.GetBytes("EFP-LC2\r\nType-ALL\r\n4MB\r\n000000000001\r\n" + version + "\r\n2025/01/20\r\n").CopyTo(f, 0);
            Encoding.ASCII.GetBytes("FZW1").CopyTo(f, 256);
            BitConverter.GetBytes(Define.EFP_LC2_FW_START_ADDR).CopyTo(f, 260);
            BitConverter.GetBytes(Define.EFP_LC2_FW_START_ADDR + 255).CopyTo(f, 264);
            BitConverter.GetBytes((uint)data.Sum(b => b)).CopyTo(f, 268);
            data.CopyTo(f, 512);
            string path = Path.Combine(Ui.TempDir("fw"), "efp.fzw");
            File.WriteAllBytes(path, f);
            return path;
        }

        [Fact]
        public void FwUpdate_SendsTheFzw_AndReadsBackTheNewVersion()
        {
            using (var device = new Device().Start())
            {
                var form = NewForm();
                try
                {
                    string fzw = Fzw("Ver.1.05.00");
                    Ui.Answer(Ui.With(f =>
                    {
                        // The file chooser's answer is set up inside the update dialog's steps,
                        // before the handler that opens the chooser.
                        Ui.Answer(Ui.ChooseFile(fzw));
                        Ui.Handle(f, "Button_ReferenceFwFile_Click");
                        Ui.Handle(f, "Button_FwUpDate_Click");
                        // The update dialog sets its DialogResult when the update ends. The wait
                        // allows 30 s for it.
                        Ui.WaitFor(() => f.DialogResult != DialogResult.None, 30000);
                    }));
                    Ui.Handle(form, "FwUpdate_ToolStripMenuItem_Click");

                    Assert.Equal("Ver.1.05.00", device.State("Version"));
                    Assert.Equal(File.ReadAllBytes(fzw), File.ReadAllBytes(Path.Combine(device.Dir, "firmware", "efp.fzw")));
                    Assert.Equal("EFP-LC2 Type-ALL Ver.1.05.00", C<TextBox>(form, "textBox_FwVersion").Text);
                }
                finally { Ui.Close(form); }
            }
        }
    }
}
