/*
 * Drives the Make PBT dialog end to end through a main window created by the Ui helper. A .prj
 * written by the test is opened through the File menu, the dialog is filled in through its named
 * controls, and answers queued with Ui.Answer are used in the order the program opens its dialogs.
 * The written script, with its creation time masked, is compared to a header plus sections built
 * here, and the main window's registered script, VDD text and saved .prj lines are checked. Two
 * tests reopen the saved project in a new window and expect the same script; the last two check
 * the messages Making shows for bad settings and that nothing is registered.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QuataTix.Properties;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>
    /// Make PBT through Main_Form's "Make PBT" button: the dialog's settings, the .pbt that "Making"
    /// writes (compared line by line with what the command builders write for those settings), the
    /// registration in the main window, and the project's save and reopen of the settings.
    /// </summary>
    public class MakePbtTests
    {
        /// <summary>
        /// Fetches a control of type T from a form or dialog by its designer name.
        /// </summary>
        static T C<T>(object form, string name) => Ui.Get<T>(form, name);

        /// <summary>Opens, through the File menu, a .prj that holds this MCU line and these program-file slots.</summary>
        static Main_Form OpenProject(string dir, string mcu, params string[] slots)
        {
            var form = Ui.NewMainForm();
            var lines = Enumerable.Repeat("", 16).ToArray();
            lines[0] = mcu;
            slots.CopyTo(lines, 10);
            string prj = Path.Combine(dir, "job.prj");
            File.WriteAllLines(prj, lines, Encoding.UTF8);
            // The answer to the file chooser is queued before the menu handler runs, because the
            // handler opens the chooser itself and takes this answer.
            Ui.Answer(Ui.ChooseFile(prj));
            Ui.Handle(form, "Open_Project_ToolStripMenuItem_Click");
            return form;
        }

        /// <summary>
        /// A program-file slot line of a .prj: the file written with this text, registered start-end, fill FF,
        /// dated as the program writes dates (the test thread's culture is ja-JP, as in Program.Main).
        /// </summary>
        static string Slot(string dir, string name, string text, string start, string end)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            // Builds "ext,1,start,end,,,,FF,time,path", for example
            // "mot,1,FFFF8000,FFFF8FFF,,,,FF,…". The write time is formatted in ja-JP so it
            // matches the string the program compares against for the file's date.
            return Path.GetExtension(name).Substring(1) + ",1," + start + "," + end + ",,,,FF," + File.GetLastWriteTime(path).ToString(CultureInfo.GetCultureInfo("ja-JP")) + "," + path;
        }

        /// <summary>Runs act on the Make PBT dialog; should the program throw, the dialog is closed so the test ends.</summary>
        static Func<Form, bool> Dialog(Action<Form> act)
        {
            // Setting DialogResult on a modal WinForms form closes it. The rethrow still fails the
            // test, but the dialog no longer blocks the handler that opened it.
            return Ui.With(d =>
            {
                try { act(d); }
                catch { d.DialogResult = DialogResult.Cancel; throw; }
            });
        }

        /// <summary>Opens Make PBT; set chooses the settings, then "Making" saves to pbt and "Close" returns.</summary>
        static void Make(Main_Form form, string pbt, Action<Form> set)
        {
            // Two answers in order: the Make PBT dialog itself, then the file chooser that Making
            // opens. Making is clicked before Close, so the script is saved before the dialog
            // returns.
            Ui.Answer(Dialog(d => { set(d); Ui.Click("Making")(d); Ui.Click("Close")(d); }), Ui.ChooseFile(pbt));
            Ui.Handle(form, "Button_MakePbt_Click");
            // Error messages are shown as "category: text", so no shown string with ": " means no
            // setting was refused.
            Assert.DoesNotContain(Ui.Shown, shown => shown.Contains(": "));
        }

        static void Tick(Form d, int row, string column)
        {
            // Rows are indexed from 0 in the dialog's grid, and the column is chosen by its name,
            // such as select_Blank or select_Lock.
            C<DataGridView>(d, "dataGridView").Rows[row].Cells[column].Value = true;
        }

        static void Check(Form d, params string[] boxes)
        {
            foreach (string box in boxes) C<CheckBox>(d, box).Checked = true;
        }

        /// <summary>The script MakePBT writes: the header, then each section, sections parted by a blank line (lines end with Environment.NewLine).</summary>
        static string Script(string file, string device, string id, params string[] sections)
        {
            // The expected header takes the version from the built main assembly's file version,
            // so it follows the build without an edit here.
            string version = FileVersionInfo.GetVersionInfo(typeof(Main_Form).Assembly.Location).FileVersion;
            // The creation date is written as "(date)" here because Written masks the real value
            // the same way before comparing.
            string header = ";*************************************************\n; File Name\t\t: " + file
                + "\n; Product Name\t: " + Define.SoftwareName + " Ver." + version + "\n; Device\t\t: " + device
                + "\n; Creation Date\t: (date)\n; Copyright(C) Northwind Labs Inc.\n;*************************************************\n;MCU Set command: \nt=" + id + "\n";
            // Each section ends with "\n" and the join adds another, so sections are parted by one
            // blank line. Only then is every "\n" turned into Environment.NewLine, matching how
            // the program writes lines.
            return string.Join("\n", new[] { header }.Concat(sections)).Replace("\n", Environment.NewLine);
        }

        static string Written(string pbt)
        {
            string text = File.ReadAllText(pbt);
            // The date is checked for its yyyy/MM/dd HH:mm:ss shape before it is masked, so the
            // mask cannot hide a malformed date.
            Assert.Matches(@"; Creation Date\t: \d{4}/\d\d/\d\d \d\d:\d\d:\d\d\r?\n", text);
            // Only the value after the label is replaced, keeping the label and the line end, so
            // the rest of the script is compared byte for byte.
            return Regex.Replace(text, @"(; Creation Date\t: )[^\r\n]*", "${1}(date)");
        }

        static string[] SaveProject(Main_Form form, string dir, string name)
        {
            // The project name becomes the .prj file name; the folder chooser answer decides where
            // it goes.
            C<TextBox>(form, "textBox_ProjectName").Text = name;
            Ui.Answer(Ui.ChooseFolder(dir));
            Ui.Handle(form, "SaveProject_ToolStripMenuItem_Click");
            return File.ReadAllLines(Path.Combine(dir, name + ".prj"), Encoding.UTF8);
        }

        /// <summary>Reopens the saved project in a new main window and makes the script again with the restored settings.</summary>
        static string Remake(string prj, string pbt)
        {
            var form = Ui.NewMainForm();
            try
            {
                Ui.Answer(Ui.ChooseFile(prj));
                Ui.Handle(form, "Open_Project_ToolStripMenuItem_Click");
                // No settings are changed here, so the script can only match the original if every
                // dialog setting was restored from the .prj.
                Make(form, pbt, d => { });
                // Making also registers the new script in the reopened window, replacing the path
                // that came from the project.
                Assert.Equal(pbt, C<TextBox>(form, "textBox_PbtFile").Text);
                return Written(pbt);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MakePbt_Rx_WritesTheScriptRegistersItAndTheProjectKeepsTheSettings()
        {
            // RX62N: 16K x 30 and 4K x 8 code blocks from FFF80000h (rows 1-38), data flash 2K x 16
            // (parent row 39), user boot (row 56); lock bits per block, ID code type 2, clock entry.
            // prog.mot holds 00..0F at FFFF8000h, registered FFFF8000h-FFFF8FFFh with fill FF, so the
            // code flash add-sum is (512K - 16) * FFh + 78h = 07F7F088h.
            string dir = Ui.TempDir("pbt-rx");
            // The MCU line is family, series and part name; the header's Device line and the t= id
            // are derived from it.
            var form = OpenProject(dir, "RX(Little),RX,R5F562N8BDFB",
                Slot(dir, "prog.mot", "S315FFFF8000000102030405060708090A0B0C0D0E0FF4\nS70500000000FA\n", "FFFF8000", "FFFF8FFF"));
            try
            {
                string pbt = Path.Combine(dir, "rx.pbt");
                Make(form, pbt, d =>
                {
                    Check(d, "checkBox_BlankCheck", "checkBox_Erase", "checkBox_AllErase", "checkBox_Programming", "checkBox_Verify",
                          "checkBox_CheckSum", "checkBox_CheckSumCodeFlash", "checkBox_CheckSumDataFlash", "checkBox_Read", "checkBox_IdCheck");
                    // The manual data flash value is typed in lower case and short; the script and
                    // the .prj both carry it padded and in upper case as 00001A2B.
                    C<RadioButton>(d, "radioButton_CheckSumDataFlashManual").Checked = true;
                    C<TextBox>(d, "textBox_CheckSumDataFlashValue").Text = "1a2b";
                    C<TextBox>(d, "textBox_ReadFileName").Text = "dump";
                    // The lower-case read range comes out upper case in the Read command, and the
                    // file name gains .hxw: r,dump.hxw,FFF80000,FFF80FFF.
                    C<TextBox>(d, "textBox_ReadRangeStart").Text = "fff80000";
                    C<TextBox>(d, "textBox_ReadRangeEnd").Text = "fff80fff";
                    // Row 39 is the data flash parent row. Its 2K x 16 = 32K = 8000h span gives
                    // the blank check b,00100000,00107FFF.
                    Tick(d, 39, "select_Blank");
                    // Row 1 is the first 16K code block from FFF80000h, so its lock bit is named
                    // by its end address, FFF83FFFh.
                    Tick(d, 1, "select_Lock");
                    C<ComboBox>(d, "comboBox_IdCheckType").SelectedIndex = 1;
                    C<ComboBox>(d, "comboBox_IdCheckNum").SelectedIndex = 1;
                    C<TextBox>(d, "textBox_IdCheckData").Text = "0123456789ABCDEF0123456789ABCDEF";
                    // VDD index 2 gives x=2 and 3.3[V], which the main window also shows after
                    // registration.
                    C<ComboBox>(d, "comboBox_Vdd").SelectedIndex = 2;
                    C<ComboBox>(d, "comboBox_BaudRate").SelectedIndex = 4;
                    // The clock is written as 12.50MHz in the comment line and as 1250, hundredths
                    // of a MHz, in the m command.
                    C<TextBox>(d, "textBox_MainClock").Text = "12.5";
                    C<ComboBox>(d, "comboBox_MainMultiplication").SelectedIndex = 1;
                    C<ComboBox>(d, "comboBox_PeripheralsMultiplication").SelectedIndex = 1;
                });

                string[] sections =
                {
                    ";VDD Supply Command: VDD Supply = 3.3[V]\nx=2\n",
                    ";Baud rate Setting Command: 4(115,200[bps])\ns2=4\n",
                    ";Mode Entry Command: Main clock frequency = 12.50MHz,Main Frequency multiplication ratio = 4,Peripheral Frequency multiplication ratio = 2\nm,1250,4,2\n",
                    ";ID Code Check Command\ni,1,0123456789ABCDEF0123456789ABCDEF,1\n",
                    ";Erase Command(Continuous Block)(User Boot)\ne,FF7FC000,FF7FFFFF,0\n\n;Erase Command(Erase All Areas)\ne,,0\n",
                    ";Blank Check Command\nb,00100000,00107FFF\n",
                    ";Program Command\np,prog.mot,FFFF8000,FFFF8FFF,1\n",
                    ";Verify Command\nv,prog.mot,FFFF8000,FFFF8FFF\n",
                    ";Check Sum Command(Code Flash)\nh,1,512,07F7F088\n;Check Sum Command(Data Flash)\nh,2,32,00001A2B\n",
                    ";Read Command\nr,dump.hxw,FFF80000,FFF80FFF\n",
                    ";Lock-bit Setting Command\nk,FFF83FFF\n",
                };
                Assert.Equal(Script("rx.pbt", "RX/RX62N/R5F562N8BDFB", "50", sections), Written(pbt));
                // prog.mot went through Hxw.tmp in the application data folder's temp folder, not beside it.
                Assert.True(Directory.Exists(Path.Combine(Define.AppDataFolderDir, "temp")));
                Assert.False(Directory.Exists(Define.AppDataFolderDir + "temp"));
                Assert.Equal(pbt, C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal("3.3[V]", C<TextBox>(form, "textBox_VddSetting").Text);
                // The release button is enabled only once a script is registered, so this confirms
                // the registration and not just the text.
                Assert.True(C<Button>(form, "button_ReleasePbtFile").Enabled);

                var lines = SaveProject(form, dir, "rx");
                Assert.Equal("1,", lines[2].Substring(0, 2));
                Assert.EndsWith("," + pbt, lines[2]);
                Assert.Equal("1/011/1/1/1B,,00001A2B,/1,dump.hxw,FFF80000,FFF80FFF", lines[3]);
                // Each column of the grid is stored as value:count runs parted by "/". The lock
                // column "0:1,1:1,0:56" is row 0 clear, row 1 set and 56 more clear, 58 rows in
                // all.
                Assert.Equal("0:39,1:17,0:2,/1:58,/0:1,1:1,0:56,", lines[4]);
                Assert.Equal("1,HEX,0123456789ABCDEF0123456789ABCDEF,Three times,0/0/0/0/0/0", lines[5]);
                // VDD index, baud rate index, then clock, multiplication ratio and peripheral
                // multiplication ratio as the dialog shows them.
                Assert.Equal("2/4/12.50,4,2", lines[9]);

                string again = Path.Combine(dir, "again.pbt");
                // Only the file name in the header changes, so the same sections must come back
                // from the reopened project.
                Assert.Equal(Script("again.pbt", "RX/RX62N/R5F562N8BDFB", "50", sections), Remake(Path.Combine(dir, "rx.prj"), again));
            }
            finally { Ui.Close(form); }
        }
            [Fact]
        public void MakePbt_Rl78_WritesSecurityAndOptionLinesAndTheProjectKeepsTheSettings()
        {
            // RL78/F24 (MCU_Id 44): code flash 2K x 128 (rows 1-128), data flash parent row 129 with
            // 256 B x 64 blocks; continuous-block erase, CRC checksum, security set with start/end
            // blocks, signature, extra option, boot cluster / bank swap and secure driver.
            // prog.hex holds 00..0F at 0 (registered 00000h-000FFh), sd.mot A0..AF at 1000h
            // (01000h-010FFh); with fill FF their CRC-16-CCITT (init FFFFh) are 8D4Bh and 93BBh.
            string dir = Ui.TempDir("pbt-rl78");
            var form = OpenProject(dir, "RL78,RL78,R7F124FPJ5VFB",
                Slot(dir, "prog.hex", ":10000000000102030405060708090A0B0C0D0E0F78\n:00000001FF\n", "00000", "000FF"),
                Slot(dir, "sd.mot", "S1131000A0A1A2A3A4A5A6A7A8A9AAABACADAEAF64\nS9030000FC\n", "01000", "010FF"));
            try
            {
                string pbt = Path.Combine(dir, "rl78.pbt");
                Make(form, pbt, d =>
                {
                    Check(d, "checkBox_BlankCheck", "checkBox_Erase", "checkBox_OptionMemoryClear", "checkBox_Programming", "checkBox_Verify",
                          "checkBox_CheckSum", "checkBox_Signature", "checkBox_SecuritySettings", "checkBox_NotErase", "checkBox_TestMode",
                          "checkBox_ExtraOption", "checkBox_ExtraOptionWriteProhibited", "checkBox_BTBLS", "checkBox_SecureDriver");
                    // Rows 1 and 2 are the first two 2K code blocks, 0h-7FFh and 800h-FFFh, so the
                    // blank check becomes b,00000,00FFF.
                    Tick(d, 1, "select_Blank");
                    Tick(d, 2, "select_Blank");
                    // Rows 3 and 4 cover 1000h-1FFFh, written as one continuous-block erase.
                    Tick(d, 3, "select_Erase");
                    Tick(d, 4, "select_Erase");
                    // Row 129 is the data flash parent; 256 B x 64 = 4000h bytes from F1000h ends
                    // at F4FFFh.
                    Tick(d, 129, "select_Erase");
                    C<TextBox>(d, "textBox_Signature").Text = "F24SIG";
                    C<RadioButton>(d, "radioButton_SecurityVerify").Checked = true;
                    // Block numbers are written with three digits, 004 and 007, in the security
                    // setting line.
                    C<TextBox>(d, "textBox_StartBlock").Text = "4";
                    C<TextBox>(d, "textBox_EndBlock").Text = "7";
                    C<TextBox>(d, "textBox_ExtraOptionData").Text = "0123456789ABCDEF0123456789";
                    C<RadioButton>(d, "radioButton_BTBLS_Verify").Checked = true;
                    C<CheckBox>(d, "checkBox_BAPR").Checked = false;
                    C<ComboBox>(d, "comboBox_BTBLS_Setting").SelectedIndex = 3;
                    // The secure driver is chosen by file name from the registered slots; its
                    // start and end come from that slot, 01000-010FF.
                    C<ComboBox>(d, "comboBox_SecureDriverFile").SelectedItem = "sd.mot";
                    // For this MCU, baud index 1 writes code 5 (250,000 bps), so the index is not
                    // the code itself. VDD index 1 is 5.0[V], shown as 5[V] in the main window.
                    C<ComboBox>(d, "comboBox_Vdd").SelectedIndex = 1;
                    C<ComboBox>(d, "comboBox_BaudRate").SelectedIndex = 1;
                });

                string[] sections =
                {
                    ";VDD Supply Command: VDD Supply = 5.0[V]\nx=1\n",
                    ";Baud rate Setting Command: 5(250,000[bps])\ns2=5\n",
                    ";Signature command: F24SIG\ng,F24SIG\n",
                    ";Erase Command(Continuous Block)(Data Flash)\ne,F1000,F4FFF\n\n;Erase Command(Continuous Block)(Code Flash)\ne,01000,01FFF\n",
                    ";Security Release Command\nd\n",
                    ";Blank Check Command(Code Flash)\nb,00000,00FFF\n",
                    ";Program Command\np,prog.hex,00000,000FF\n",
                    ";Verify Command\nv,prog.hex,00000,000FF\nv,sd.mot,01000,010FF\n",
                    ";Check Sum Command(CRC)(Program File 0)\nh,00000,000FF,8D4B\n;Check Sum Command(CRC)(Program File 1)\nh,01000,010FF,93BB\n",
                    ";Option Command(Extras)\no,e,0123456789ABCDEF0123456789,1\n\n;Option Command(Boot Cluster Size / Bank Swap)\no,b,2,0,v\n\n;Option Command(Secure)\no,s,sd.mot,01000,010FF\n",
                    ";Security Setting Command\nl3,004,007,A,v\n",
                };
                Assert.Equal(Script("rl78.pbt", "RL78/F24/R7F124FPJ5VFB", "44", sections), Written(pbt));
                Assert.Equal(pbt, C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal("5[V]", C<TextBox>(form, "textBox_VddSetting").Text);

                var lines = SaveProject(form, dir, "rl78");
                Assert.Equal("1/101/1/1/1/0", lines[3]);
                // The blank column is rows 1-2 of 194 rows (1 + 2 + 191). The erase column is rows
                // 3-4 plus the 65 rows from 129: the parent and its 64 blocks, 3 + 2 + 124 + 65 =
                // 194.
                Assert.Equal("0:1,1:2,0:191,/0:3,1:2,0:124,1:65,/0:194,", lines[4]);
                Assert.Equal("0/139,,004,007/1,F24SIG/0/0/0", lines[5]);
                Assert.Equal("3,0123456789ABCDEF0123456789/1,sd.mot/3,2h: Boot Cluster Size 8KB", lines[7]);
                // VDD index 1, baud index 1 and an empty clock entry, since this MCU takes no
                // clock settings.
                Assert.Equal("1/1/,,", lines[9]);

                string again = Path.Combine(dir, "again.pbt");
                Assert.Equal(Script("again.pbt", "RL78/F24/R7F124FPJ5VFB", "44", sections), Remake(Path.Combine(dir, "rl78.prj"), again));
            }
            finally { Ui.Close(form); }
        }
            [Fact]
        public void MakePbt_Rl78IdCheckFlashShieldWindowReadProtectionAndSecurityLines()
        {
            // RL78/G23 (MCU_Id 43): ID code 16 bytes, security set through FSW (no start/end blocks),
            // flash shield window, flash read protection; whole-area blank check and erase.
            string dir = Ui.TempDir("pbt-g23");
            // No program-file slots are given, so the script has no program, verify or checksum
            // commands.
            var form = OpenProject(dir, "RL78,RL78,R7F100GLG2DFB");
            try
            {
                string pbt = Path.Combine(dir, "g23.pbt");
                Make(form, pbt, d =>
                {
                    Check(d, "checkBox_BlankCheck", "checkBox_AllBlankCheck", "checkBox_Erase", "checkBox_AllErase", "checkBox_IdCheck",
                          "checkBox_SecuritySettings", "checkBox_BootCluster", "checkBox_ProgrammerConnection",
                          "checkBox_FswSettings", "checkBox_FswProtection", "checkBox_FlashReadProtection", "checkBox_FrpProtect");
                    // The 16-character ID code goes into the command as typed, with no hex
                    // conversion.
                    C<TextBox>(d, "textBox_IdCheckData").Text = "ABCDEFGHIJKLMNOP";
                    C<RadioButton>(d, "radioButton_FswVerify").Checked = true;
                    // The FSW block numbers are parsed as hex and written with three upper-case
                    // digits: "10" and "3f" become 010 and 03F.
                    C<TextBox>(d, "textBox_FswStartBlockNo").Text = "10";
                    C<TextBox>(d, "textBox_FswEndBlockNo").Text = "3f";
                    C<ComboBox>(d, "comboBox_FswControl").SelectedIndex = 1;
                    // The read-protection range is written the same way: 000 and 01F.
                    C<TextBox>(d, "textBox_FrpStart").Text = "0";
                    C<TextBox>(d, "textBox_FrpEnd").Text = "1F";
                });

                Assert.Equal(Script("g23.pbt", "RL78/G23/R7F100GLG2DFB", "43",
                    ";Baud rate Setting Command: 4(115,200[bps])\ns2=4\n",
                    ";ID Code Check Command\ni,ABCDEFGHIJKLMNOP,0\n",
                    ";Erase Command(Continuous Block)(Data Flash)\ne,F1000,F2FFF\n\n;Erase Command(Erase All Areas)(Code Flash)\ne\n",
                    ";Blank Check Command(Code Flash)\nb,00000,1FFFF\n;Blank Check Command(Data Flash)\nb,F1000,F2FFF\n",
                    ";Flash Read Protection Command\nl2,2,000,01F,1\n",
                    ";FSW Setting Command\nl2,0,010,03F,3,v\n",
                    ";Security Setting Command\nl2,1,11\n"), Written(pbt));
                // No VDD was chosen, so the main window shows Non and the script has no x= line.
                Assert.Equal("Non", C<TextBox>(form, "textBox_VddSetting").Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MakePbt_RxOptionSettingMemoryAndAccessWindowLines()
        {
            // RX65N: code blocks 32K x 62 from FFE00000h (rows 1-62), 8K x 8, data flash parent
            // row 71; continuous-block erase, high-speed blank check, access window with
            // protect, option-setting memory with OFS, protection, SPCC, TM (dual bank), OCD, bank mode.
            string dir = Ui.TempDir("pbt-rx65n");
            var form = OpenProject(dir, "RX(Little),RX,R5F565NEDDFB");
            try
            {
                string pbt = Path.Combine(dir, "rx65n.pbt");
                Make(form, pbt, d =>
                {
                    Check(d, "checkBox_BlankCheck", "checkBox_Erase", "checkBox_OptionMemoryClear", "checkBox_AccessWindow", "checkBox_AW_Protect",
                          "checkBox_Option", "checkBox_SetOptionalRegister", "checkBox_ProtectionSetting", "checkBox_ReadProtect",
                          "checkBox_BlockEraseProtect", "checkBox_SerialProgrammer", "checkBox_Ocd", "checkBox_TmArea", "checkBox_DualSwitch");
                    // Row 71 is this MCU's data flash parent. Its blank check is written as the
                    // high-speed form with a trailing 1.
                    Tick(d, 71, "select_Blank");
                    // Rows 1 and 2 are two 32K blocks from FFE00000h: 2 x 8000h = 10000h bytes,
                    // ending at FFE0FFFFh.
                    Tick(d, 1, "select_Erase");
                    Tick(d, 2, "select_Erase");
                    // The access window addresses are typed in lower case and written in upper
                    // case, with 1 for the protect box.
                    C<TextBox>(d, "textBox_AW_StartAddr").Text = "ffe00000";
                    C<TextBox>(d, "textBox_AW_EndAddr").Text = "ffe7ffff";
                    C<ComboBox>(d, "comboBox_OfsType").SelectedIndex = 1;
                    // OFS0 and OFS1 are concatenated into one 16-digit field of the o,o command.
                    C<TextBox>(d, "textBox_Ofs0").Text = "FFFFFFFF";
                    C<TextBox>(d, "textBox_Ofs1").Text = "FFFFFEF8";
                    C<ComboBox>(d, "comboBox_TmType").SelectedIndex = 1;
                    C<TextBox>(d, "textBox_TmData").Text = "12345678";
                    C<ComboBox>(d, "comboBox_Bank").SelectedIndex = 1;
                    C<ComboBox>(d, "comboBox_BankSetting").SelectedIndex = 2;
                });

                Assert.Equal(Script("rx65n.pbt", "RX/RX65N/R5F565NEDDFB", "58",
                    ";Baud rate Setting Command: 0(9,600[bps])\ns2=0\n",
                    ";Erase Command(Continuous Block)(Code Flash)\ne,FFE00000,FFE0FFFF,1\n",
                    ";Configuration Clear\no,c\n",
                    ";High-speed Blank Check Command\nb,00100000,00107FFF,1\n",
                    ";Access Window Commands\nl,FFE00000,FFE7FFFF,1\n",
                    ";Option Command\no,o,FFFFFFFFFFFFFEF8,1\no,p,05\no,s\no,d\no,t,12345678,d,1\no,b,D1\n"), Written(pbt));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MakePbt_OpensForR8cAndRa()
        {
            string dir = Ui.TempDir("pbt-r8c-ra");
            var form = OpenProject(dir, "R8C(R8C/3x),R8C3x,R5F21356CNFP");
            try
            {
                // The tab names are read while the dialog is still open, since the dialog is
                // closed before Make returns.
                string[] tabs = null;
                string r8c = Path.Combine(dir, "r8c.pbt");
                Make(form, r8c, d =>
                {
                    tabs = C<TabControl>(d, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
                    Check(d, "checkBox_BlankCheck", "checkBox_AllBlankCheck", "checkBox_Erase", "checkBox_AllErase");
                });
                // No MCU-specific tab is expected here, unlike the four-plus-one list checked
                // below.
                Assert.Equal(new[] { "Operation", "Memory map", "Security", "Connection" }, tabs);
                Assert.Equal(Script("r8c.pbt", "R8C/35C/R5F21356CNFP", "13",
                    ";Baud rate Setting Command: 1(19,200[bps])\ns2=1\n",
                    ";Erase Command(Erase All Areas)\ne,,1\n",
                    ";All Blank Check Command\nb\n"), Written(r8c));
                // The first window is closed before form is reassigned. The finally clause closes
                // only the second one.
                Ui.Close(form);

                form = OpenProject(dir, "RA,RA,R7FA4M1AB3CFP");
                string ra = Path.Combine(dir, "ra.pbt");
                // No settings are changed, yet the script still carries a mode entry line and an
                // ID check line with all-F data.
                Make(form, ra, d => tabs = C<TabControl>(d, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
                Assert.Equal(new[] { "Operation", "Memory map", "Security", "RA", "Connection" }, tabs);
                Assert.Equal(Script("ra.pbt", "RA/RA4M1/R7FA4M1AB3CFP", "70",
                    ";Baud rate Setting Command: 0(9,600[bps])\ns2=0\n",
                    ";Mode Entry Command: \nm,oco,1\n",
                    ";ID Code Check Command\ni,0,FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF,1\n"), Written(ra));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void MakePbt_RaAllAreasErasesAndBlankChecksEveryBlock()
        {
            // RA4M1: code flash 2K x 128 from 0, data flash 1K x 8 from 40100000h; block-with-margin
            // erase names each block by its end address. RA has no whole-area command of its own.
            string dir = Ui.TempDir("pbt-ra-all");
            var form = OpenProject(dir, "RA,RA,R7FA4M1AB3CFP");
            try
            {
                string pbt = Path.Combine(dir, "ra.pbt");
                Make(form, pbt, d => Check(d, "checkBox_Erase", "checkBox_AllErase", "checkBox_BlankCheck", "checkBox_AllBlankCheck"));

                // Block i (counted from 1) is named by its end address, start + i * size - 1, in
                // eight hex digits. For example, the first data block is 40100000h + 400h - 1 =
                // 401003FFh and the last code block is 128 * 800h - 1 = 0003FFFFh.
                Func<int, long, long, string> blocks = (count, start, size) =>
                    string.Concat(Enumerable.Range(1, count).Select(i => "e," + (start + i * size - 1).ToString("X8") + ",1\n"));
                Assert.Equal(Script("ra.pbt", "RA/RA4M1/R7FA4M1AB3CFP", "70",
                    ";Baud rate Setting Command: 0(9,600[bps])\ns2=0\n",
                    ";Mode Entry Command: \nm,oco,1\n",
                    ";ID Code Check Command\ni,0,FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF,1\n",
                    ";Erase Command(Data Flash)\n" + blocks(8, 0x40100000, 0x400) + "\n;Erase Command(Code Flash)\n" + blocks(128, 0, 0x800),
                    ";Blank Check Command\nb,00000000,40101FFF\n"), Written(pbt));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void Making_RefusesEmptyReadFileNameWrongIdLengthAndClockOutOfRange()
        {
            string dir = Ui.TempDir("pbt-checks");
            var form = OpenProject(dir, "RX(Little),RX,R5F562N8BDFB");
            try
            {
                // One dialog session clicks Making four times, fixing one refused setting after
                // each click. The three OK answers dismiss the three error boxes, and Cancel
                // answers the script chooser that the fourth, valid click opens.
                Ui.Answer(Dialog(d =>
                {
                    Check(d, "checkBox_Read", "checkBox_IdCheck");
                    Ui.Click("Making")(d);
                    C<TextBox>(d, "textBox_ReadFileName").Text = "dump";
                    C<TextBox>(d, "textBox_ReadRangeStart").Text = "0";
                    C<TextBox>(d, "textBox_ReadRangeEnd").Text = "FF";
                    // Fifteen characters, one short of the 16 the ID check needs.
                    C<TextBox>(d, "textBox_IdCheckData").Text = "ABCDEFGHIJKLMNO";
                    Ui.Click("Making")(d);
                    C<TextBox>(d, "textBox_IdCheckData").Text = "ABCDEFGHIJKLMNOP";
                    // 100 is just above the 99.99 upper bound quoted in the message; 99.99 itself
                    // is then accepted.
                    C<TextBox>(d, "textBox_MainClock").Text = "100";
                    Ui.Click("Making")(d);
                    C<TextBox>(d, "textBox_MainClock").Text = "99.99";
                    Ui.Click("Making")(d);
                    Ui.Click("Close")(d);
                }), Ui.Click("OK"), Ui.Click("OK"), Ui.Click("OK"), Ui.Click("Cancel"));
                Ui.Handle(form, "Button_MakePbt_Click");

                // Ui.Shown records the dialogs and messages in the order they appear. Each error
                // shows its category and text, and the run ends at the script chooser that was
                // cancelled.
                Assert.Equal(new[]
                {
                    "Make PBT",
                    Resources.ERR_MSG_エラー_基本 + ": " + Resources.ERR_MSG_読み出しファイルが未入力です,
                    Resources.ERR_MSG_エラー_セキュリティ + ": " + Resources.ERR_MSG_IDコードデータ桁数が不足しています,
                    Resources.ERR_MSG_エラー_EFP + ": " + string.Format(Resources.ERR_MSG_メインクロック周波数がx_yMHzの範囲外の値が設定されています, 1d, 99.99),
                    "Select Script File",
                }, Ui.Shown.SkipWhile(s => s != "Make PBT"));
                // The cancelled chooser leaves no script registered and no .pbt on disk.
                Assert.Equal("", C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Empty(Directory.GetFiles(dir, "*.pbt"));
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void Making_RefusesSecurityStartBlockAboveEndBlock()
        {
            string dir = Ui.TempDir("pbt-blocks");
            var form = OpenProject(dir, "RL78,RL78,R7F124FPJ5VFB");
            try
            {
                string expected = null;
                Ui.Answer(Dialog(d =>
                {
                    Check(d, "checkBox_SecuritySettings");
                    C<TextBox>(d, "textBox_StartBlock").Text = "8";
                    C<TextBox>(d, "textBox_EndBlock").Text = "7";
                    // The expected text is built inside the dialog from the live check box and
                    // label texts, so it matches whatever those controls show.
                    expected = Resources.ERR_MSG_エラー_セキュリティ + ": " + string.Format(Resources.ERR_MSG_x_y_大なり_z_となっています,
                        C<CheckBox>(d, "checkBox_SecuritySettings").Text, C<Label>(d, "label_StartBlock").Text, C<Label>(d, "label_EndBlock").Text);
                    Ui.Click("Making")(d);
                    Ui.Click("Close")(d);
                }), Ui.Click("OK"));
                Ui.Handle(form, "Button_MakePbt_Click");

                Assert.Equal(new[] { "Make PBT", expected }, Ui.Shown.SkipWhile(s => s != "Make PBT"));
                // Nothing is registered after the refusal.
                Assert.Equal("", C<TextBox>(form, "textBox_PbtFile").Text);
            }
            finally { Ui.Close(form); }
        }
    }
}
