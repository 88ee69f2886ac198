/*
 * Drives the main window through its own handlers and private methods, and checks both the
 * controls and what lands on disk: the 16-line .prj files, the settings file read back by Ini(),
 * and the File menu's history entries. The helpers build the inputs: Pick chooses an MCU, Save
 * names and saves a project, Pbt and Prj write PBT, .hxw and .prj files, and FirstMcu reads the
 * expected values from the same device XML files the form loads. Each test makes a fresh form and
 * closes it in finally unless it is already disposed. Two start-up tests pass one appData folder
 * to two forms in turn, so the second start sees what the first left. Wherever a handler opens a
 * dialog, its answer is set up through Ui.Answer before that handler is called.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using QuataTix.Properties;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>The main window's jobs, driven through Main_Form's own handlers.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// Forwards to Ui.Get with the form and one of the form's own member names, such as
        /// comboBox_Famry or PBT_RegistrationStatus. The type argument is whatever the caller
        /// asserts on, from controls to Define.MCU_INFOMATION and plain int fields.
        /// </summary>
        static T C<T>(Main_Form form, string name) => Ui.Get<T>(form, name);

        /// <summary>Chooses family, then the group and MCU at these indexes, through the combo boxes.</summary>
        static void Pick(Main_Form form, string family, int group = 0, int mcu = 0)
        {
            // The family is set by its text and the group and MCU by index, in that order. The
            // R8C/2x test shows that the group list changes with the family, so setting the group
            // first would index the wrong list.
            C<ComboBox>(form, "comboBox_Famry").SelectedItem = family;
            C<ComboBox>(form, "comboBox_Group").SelectedIndex = group;
            C<ComboBox>(form, "comboBox_McuName").SelectedIndex = mcu;
        }

        static string Save(Main_Form form, string dir, string name)
        {
            // The name goes in without an extension. The returned path relies on the save adding
            // .prj, which the sixteen-line test confirms by reading that path and seeing alpha.prj
            // in the name box.
            C<TextBox>(form, "textBox_ProjectName").Text = name;
            // The folder answer is given before the save handler runs, because the save asks for
            // the target folder; the same dir is later expected in PROJECT_FOLDER_NAME.
            Ui.Answer(Ui.ChooseFolder(dir));
            Ui.Handle(form, "SaveProject_ToolStripMenuItem_Click");
            return Path.Combine(dir, name + ".prj");
        }

        static string Pbt(string dir, string name, int size, string text = "x=1\n")
        {
            string path = Path.Combine(dir, name);
            // The text is padded with ';' to size characters, and all of them are ASCII, so
            // File.WriteAllText's default UTF-8 without BOM gives exactly size bytes. With size 4
            // and the default "x=1\n", nothing is added. With 65536, 65532 semicolons follow. A
            // size smaller than the text, such as 0, leaves the text unchanged.
            File.WriteAllText(path, text.PadRight(size, ';'));
            return path;
        }

        /// <summary>Chooses this file with the PBT "Reference" button; returns what was shown, dialog titles left out.</summary>
        static string ReferencePbt(Main_Form form, string path)
        {
            // Ui polls each dialog form once and the program reuses its one OpenFileDialog.
            Ui.Reset();
            Ui.Answer(Ui.ChooseFile(path));
            Ui.Handle(form, "Button_ReferencePbtFile_Click");
            Ui.Pump(50);
            // Entries beginning with Select are dropped, so a reference that raises no error
            // returns "", as the plain.pbt case asserts. Errors come back joined by newlines for
            // Assert.Contains.
            return string.Join("\n", Ui.Shown.Where(s => !s.StartsWith("Select")));
        }

        static XElement FirstMcu(string family)
        {
            // The lookup has two levels. The device file holds one element per family, whose List
            // element names a second XML file, and the first element of that second file is the
            // MCU that Pick selects with indexes 0 and 0.
            var device = XElement.Load(Define.DeviceFileName).Elements().First(d => d.Element("FamilyName").Value == family);
            return XElement.Load(device.Element("List").Value).Elements().First();
        }

        /// <summary>
        /// A .prj laid out as SaveProject writes it: RL78's first MCU, port COM7, a PBT with this flag
        /// (0 referenced, 1 generated) and an .hxw in program slot `slot` (its date stale when asked).
        /// </summary>
        static string Prj(string dir, string pbtFlag, int slot, bool stale)
        {
            var mcu = FirstMcu("RL78");
            string pbt = Pbt(dir, "run.pbt", 4);
            string hxw = Path.Combine(dir, "prog.hxw");
            File.WriteAllBytes(hxw, new byte[16]);
            string date = stale ? "2000/01/01 0:00:00" : File.GetLastWriteTime(hxw).ToString();
            var lines = Enumerable.Repeat("", 16).ToArray();
            lines[0] = "RL78," + mcu.Element("MCUType").Value + "," + mcu.Element("ProductName").Value;
            lines[1] = "COM7";
            lines[2] = pbtFlag + "," + File.GetLastWriteTime(pbt) + "," + pbt;
            // The three hex figures agree with the 16 zero bytes written above: 000000 through
            // 00000F covers 0x10 bytes.
            lines[9 + slot] = "hxw,0,000000,00000F,00000010,,,FF," + date + "," + hxw;
            string path = Path.Combine(dir, "rich.prj");
            File.WriteAllLines(path, lines, Encoding.UTF8);
            return path;
        }

        /// <summary>
        /// The file is reloaded on every call, so each assertion sees the settings as they were
        /// last written, not a cached copy.
        /// </summary>
        static XElement Ini() => XElement.Load(Define.IniFilePath);

        [Fact]
        public void Start_FillsFamilyListFromDevicesXml()
        {
            var form = Ui.NewMainForm();
            try
            {
                // Families can appear as variants, such as RX(Big) or R8C(R8C/2x). That is why
                // each family from the XML may match an item exactly or as the prefix before "(".
                var items = C<ComboBox>(form, "comboBox_Famry").Items.Cast<string>().ToList();
                var families = XElement.Load(Define.DeviceFileName).Elements().Select(d => d.Element("FamilyName").Value).Distinct();
                foreach (string family in families)
                {
                    Assert.Contains(items, i => i == family || i.StartsWith(family + "("));
                }
                // Several XML entries may share a family name (hence the Distinct above), but each
                // list item must appear once.
                Assert.Equal(items.Count, items.Distinct().Count());
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void Start_ReopensLastProjectAndExitKeepsChangedFolderInLc2Xml()
        {
            string appData = Ui.TempDir("appdata"), dir = Ui.TempDir("prj"), pbtDir = Ui.TempDir("pbt");
            var first = Ui.NewMainForm(appData);
            Pick(first, "RL78");
            string prj = Save(first, dir, "alpha");
            // The first form is closed before the second starts on the same appData folder, so the
            // last project and folders it wrote are there for the restart.
            Ui.Close(first);

            var form = Ui.NewMainForm(appData);
            try
            {
                Assert.Equal("alpha.prj", C<TextBox>(form, "textBox_ProjectName").Text);
                Assert.Equal(FirstMcu("RL78").Element("ProductName").Value, C<ComboBox>(form, "comboBox_McuName").Text);
                // HisProjectAsMenuItem holds the newest history entry: after a restart it shows
                // the path that was reopened.
                Assert.Equal(prj, C<ToolStripMenuItem>(form, "HisProjectAsMenuItem").Text);
                // Referencing and then releasing a PBT from pbtDir changes the remembered output
                // folder without leaving a change to save. The empty check below shows that exit
                // then asks nothing, unlike Exit_AsksToSaveAChangedProject, where the PBT stays
                // referenced.
                ReferencePbt(form, Pbt(pbtDir, "a.pbt", 4));
                Ui.Handle(form, "Button_ReleasePbtFile_Click");
                Ui.Reset();
                C<ToolStripMenuItem>(form, "exitMenuItem").PerformClick();
                Ui.Pump(100);
                Assert.Empty(Ui.Shown);
                Assert.False(form.Visible);
                // The PBT folder is still stored after the release, so OUTPUT_FOLDER_NAME follows
                // the last folder browsed, not what is registered.
                Assert.Equal(pbtDir, Ini().Element("OUTPUT_FOLDER_NAME").Value);
                Assert.Equal(dir, Ini().Element("PROJECT_FOLDER_NAME").Value);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void NewProject_ClearsTheForm()
        {
            var form = Ui.NewMainForm();
            try
            {
                Pick(form, "RL78");
                C<TextBox>(form, "textBox_ProjectName").Text = "p";
                Ui.Handle(form, "NewProject_ToolStripMenuItem_Click");
                // New clears the selection and the fields but keeps the family list itself, which
                // the NotEmpty check confirms. It also disables the edit lock again, as before any
                // save.
                Assert.Equal("", C<TextBox>(form, "textBox_ProjectName").Text);
                Assert.Equal("", C<ComboBox>(form, "comboBox_Famry").Text);
                Assert.Empty(C<ComboBox>(form, "comboBox_Group").Items);
                Assert.Equal("", C<TextBox>(form, "textBox_EFP_Type").Text);
                Assert.NotEmpty(C<ComboBox>(form, "comboBox_Famry").Items);
                Assert.False(C<CheckBox>(form, "checkBox_Editing").Enabled);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void SaveProject_WritesSixteenLinesAndHistory()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                Pick(form, "RL78");
                string path = Save(form, dir, "alpha");
                var mcu = FirstMcu("RL78");
                var lines = File.ReadAllLines(path, Encoding.UTF8);
                Assert.Equal(16, lines.Length);
                // The middle field comes from the form's own mcu_information and not from the XML,
                // so this checks the saved line against the values the form is using.
                Assert.Equal("RL78," + C<Define.MCU_INFOMATION>(form, "mcu_information").MCU_Type + "," + mcu.Element("ProductName").Value, lines[0]);
                Assert.All(lines.Skip(1), line => Assert.Equal("", line));
                Assert.Equal("alpha.prj", C<TextBox>(form, "textBox_ProjectName").Text);
                Assert.Equal(path, Ini().Element("LAST_PRJ").Value);
                var history = C<ToolStripMenuItem>(form, "HisProjectAsMenuItem");
                Assert.Equal(path, history.Text);
                Assert.Contains(history, C<ToolStripMenuItem>(form, "File_ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>());
                // The edit lock can only be turned on after a save.
                // EditLock_LocksAndUnlocksTheProject shows that checking it beforehand is
                // reverted.
                Assert.True(C<CheckBox>(form, "checkBox_Editing").Enabled);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void SaveProject_AgainMovesItToTheTopOfTheHistoryOnce()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                Pick(form, "RL78");
                string alpha = Save(form, dir, "alpha");
                string beta = Save(form, dir, "beta");
                Save(form, dir, "alpha");
                // Saving alpha, beta, then alpha again gives LAST_PRJ = alpha and OLD_PRJ1 = beta.
                // The repeat replaces the older alpha entry instead of adding a third.
                Assert.Equal(alpha, Ini().Element("LAST_PRJ").Value);
                Assert.Equal(beta, Ini().Element("OLD_PRJ1").Value);
                // A cast of a missing XElement to string gives null, so IsNullOrEmpty accepts both
                // a missing OLD_PRJ2 and an empty one.
                Assert.True(string.IsNullOrEmpty((string)Ini().Element("OLD_PRJ2")));
                // New, Save, Open, -, Upload, Checksum, -, alpha, beta, -, Exit
                var menu = C<ToolStripMenuItem>(form, "File_ToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().ToList();
                Assert.Equal(11, menu.Count);
                // In the layout listed above, index 7 is the newest history entry and index 8 the
                // next. With two distinct projects the menu stays at 11 items, and Exit stays
                // last.
                Assert.Equal(new[] { alpha, beta }, menu.Skip(7).Take(2).Select(i => i.Text));
                Assert.Same(C<ToolStripMenuItem>(form, "exitMenuItem"), menu.Last());
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void SaveProject_RefusesMissingNameFamilyAndWrongExtension()
        {
            var form = Ui.NewMainForm();
            try
            {
                Ui.Handle(form, "SaveProject_ToolStripMenuItem_Click");
                C<TextBox>(form, "textBox_ProjectName").Text = "alpha";
                Ui.Handle(form, "SaveProject_ToolStripMenuItem_Click");
                Pick(form, "RL78");
                C<TextBox>(form, "textBox_ProjectName").Text = "alpha.txt";
                Ui.Handle(form, "SaveProject_ToolStripMenuItem_Click");
                Ui.Pump(100);
                // The three attempts fail one by one (no name, no family, then an extension other
                // than .prj), and the messages are asserted in that order.
                Assert.Equal(3, Ui.Shown.Count);
                Assert.Contains(Resources.ERR_MSG_プロジェクト名称が空欄です, Ui.Shown[0]);
                Assert.Contains(Resources.ERR_MSG_マイコンファミリ名称が未設定です, Ui.Shown[1]);
                Assert.Contains(Resources.ERR_MSG_プロジェクト名称が正しくありません, Ui.Shown[2]);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void OpenProject_FromMenuRestoresMcuAndFields()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                // Flag 0 marks a referenced PBT, and slot 1 puts prog.hxw at index 10 with its
                // current date, so the open should report nothing.
                string prj = Prj(dir, "0", 1, false);
                var mcu = FirstMcu("RL78");
                Ui.Answer(Ui.ChooseFile(prj));
                Ui.Handle(form, "Open_Project_ToolStripMenuItem_Click");
                Assert.Equal("RL78", C<ComboBox>(form, "comboBox_Famry").Text);
                Assert.Equal(mcu.Element("Groupname").Value, C<ComboBox>(form, "comboBox_Group").Text);
                Assert.Equal(mcu.Element("ProductName").Value, C<ComboBox>(form, "comboBox_McuName").Text);
                Assert.Equal(mcu.Element("MCUId").Value, C<Define.MCU_INFOMATION>(form, "mcu_information").MCU_Id);
                Assert.Equal("rich.prj", C<TextBox>(form, "textBox_ProjectName").Text);
                Assert.Equal("COM7", C<TextBox>(form, "textBox_COM").Text);
                Assert.Equal(Path.Combine(dir, "run.pbt"), C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal(Path.Combine(dir, "prog.hxw"), C<TextBox>(form, "textBox_ProgramFileName1").Text);
                // The supply text appears once a PBT is registered. After only choosing an MCU,
                // SelectMcu_ShowsEfpTypeAndEnablesRegistration expects it empty.
                Assert.Equal("5[V]", C<TextBox>(form, "textBox_VddSetting").Text);
                // Opening a project leaves it locked.
                Assert.True(C<CheckBox>(form, "checkBox_Editing").Checked);
                Assert.Equal("Locked", C<CheckBox>(form, "checkBox_Editing").Text);
                Assert.DoesNotContain(Ui.Shown, s => !s.StartsWith("Select"));
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void OpenProject_FromHistoryOpensTheChosenEntry()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                Pick(form, "RL78");
                Save(form, dir, "alpha");
                Save(form, dir, "beta");
                Ui.Handle(form, "NewProject_ToolStripMenuItem_Click");
                // OldProjectAsMenuItem1 holds the older save (alpha) and HisProjectAsMenuItem the
                // newest (beta), so each click is checked against the name it should load.
                C<ToolStripMenuItem>(form, "OldProjectAsMenuItem1").PerformClick();
                Assert.Equal("alpha.prj", C<TextBox>(form, "textBox_ProjectName").Text);
                Assert.Equal(FirstMcu("RL78").Element("ProductName").Value, C<ComboBox>(form, "comboBox_McuName").Text);
                C<ToolStripMenuItem>(form, "HisProjectAsMenuItem").PerformClick();
                Assert.Equal("beta.prj", C<TextBox>(form, "textBox_ProjectName").Text);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void OpenProject_ReportsMissingAndUnreadableFiles()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                string bad = Path.Combine(dir, "bad.prj");
                // A file with only a family and no newer lines is unreadable as a project, while
                // gone.prj is never created at all. The two different messages come in call order.
                File.WriteAllText(bad, "RL78\n");
                Ui.Call(form, "Project_Open", Path.Combine(dir, "gone.prj"));
                Ui.Call(form, "Project_Open", bad);
                Ui.Pump(100);
                Assert.Equal(2, Ui.Shown.Count);
                Assert.Contains(Resources.ERR_MSG_プロジェクトファイルがありません, Ui.Shown[0]);
                Assert.Contains(Resources.ERR_MSG_プロジェクトファイルの読み込み時エラーが発生しました, Ui.Shown[1]);
                // Neither failed open fills the form, so the name box stays as the fresh form left
                // it.
                Assert.Equal("", C<TextBox>(form, "textBox_ProjectName").Text);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void OpenProject_StaleProgramFileSixDropsTheGeneratedPbt()
        {
            var form = Ui.NewMainForm();
            try
            {
                // Flag 1 marks a generated PBT, and slot 6 holds an .hxw whose stored date no
                // longer matches the file. Opening reports program file 6 as updated and drops the
                // generated PBT, leaving registration status 0 and an empty PBT_FILE.
                string prj = Prj(Ui.TempDir("prj"), "1", 6, true);
                Ui.Call(form, "Project_Open", prj);
                Ui.Pump(100);
                Assert.Contains(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 6), Ui.Shown[0]);
                Assert.Equal("", C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal(0, C<int>(form, "PBT_RegistrationStatus"));
                Assert.Equal("", C<Define.PRJ_FILE_INFO>(form, "Project_File").PBT_FILE);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void SelectMcu_ShowsEfpTypeAndEnablesRegistration()
        {
            var form = Ui.NewMainForm();
            try
            {
                Pick(form, "RL78");
                var mcu = FirstMcu("RL78");
                var device = XElement.Load(Define.DeviceFileName).Elements().First(d => d.Element("FamilyName").Value == "RL78");
                // The EFP type comes from the family element's Efp value in the device file, not
                // from the MCU list.
                Assert.Equal(device.Element("Efp").Value, C<TextBox>(form, "textBox_EFP_Type").Text);
                Assert.Equal(mcu.Element("Groupname").Value, C<ComboBox>(form, "comboBox_Group").Text);
                var info = C<Define.MCU_INFOMATION>(form, "mcu_information");
                Assert.Equal(mcu.Element("ProductName").Value, info.MCU_Name);
                Assert.Equal(mcu.Element("MCUId").Value, info.MCU_Id);
                Assert.Equal(mcu.Element("RomStart").Value, info.RomStartAddress);
                Assert.Equal("", C<TextBox>(form, "textBox_VddSetting").Text);
                // Slot 6 and the PBT reference button are enabled as soon as an MCU is chosen,
                // before any project is saved.
                Assert.True(C<Button>(form, "button_ProgramFileRegistration6").Enabled);
                Assert.True(C<Button>(form, "button_ReferencePbtFile").Enabled);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void SelectMcu_RxBigAndR8c2xTakeTheSecondIdAndR8c2xListsOnlyItsGroups()
        {
            var form = Ui.NewMainForm();
            try
            {
                Pick(form, "RX(Big)");
                // MCUId holds comma-separated IDs. RX(Big) uses the RX family's list but takes the
                // second ID, index 1.
                Assert.Equal(FirstMcu("RX").Element("MCUId").Value.Split(',')[1], C<Define.MCU_INFOMATION>(form, "mcu_information").MCU_Id);

                Pick(form, "R8C(R8C/2x)");
                // R8C/2x reads its own file, keeping only MCUType R8C2x. Assert.Equal on sequences
                // also compares order, so the group list must follow the file's order with
                // duplicates removed.
                var r8c2x = XElement.Load(Define.R8C1x2xDeviceFileName).Elements().Where(e => e.Element("MCUType").Value == "R8C2x").ToList();
                Assert.Equal(r8c2x.Select(e => e.Element("Groupname").Value).Distinct(), C<ComboBox>(form, "comboBox_Group").Items.Cast<string>());
                Assert.Equal(r8c2x[0].Element("MCUId").Value.Split(',')[1], C<Define.MCU_INFOMATION>(form, "mcu_information").MCU_Id);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void ReferencePbt_ShowsItAndReleaseClearsIt()
        {
            var form = Ui.NewMainForm();
            try
            {
                Pick(form, "RL78");
                // 64 KB exactly is still accepted.
                string pbt = Pbt(Ui.TempDir("pbt"), "run.pbt", 65536);
                ReferencePbt(form, pbt);
                Assert.Equal(pbt, C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal("5[V]", C<TextBox>(form, "textBox_VddSetting").Text);
                // A referenced PBT sets status 2 and stores PBT_FILE with the flag 0, matching the
                // flag Prj writes for a referenced PBT.
                Assert.Equal(2, C<int>(form, "PBT_RegistrationStatus"));
                Assert.StartsWith("0,", C<Define.PRJ_FILE_INFO>(form, "Project_File").PBT_FILE);
                Assert.Equal("PBT", C<ComboBox>(form, "comboBox_DownLoadType").Text);
                Assert.True(C<Button>(form, "button_StartDownload").Enabled);
                Assert.False(C<Button>(form, "button_MakePbt").Enabled);

                Ui.Handle(form, "Button_ReleasePbtFile_Click");
                Assert.Equal("", C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal(0, C<int>(form, "PBT_RegistrationStatus"));
                // A release resets the download type to no selection (-1), and start download and
                // release are both disabled.
                Assert.Equal(-1, C<ComboBox>(form, "comboBox_DownLoadType").SelectedIndex);
                Assert.False(C<Button>(form, "button_StartDownload").Enabled);
                Assert.False(C<Button>(form, "button_ReleasePbtFile").Enabled);

                // Plain 7-bit text (letters, digits, commas, dots) is read as ASCII.
                pbt = Pbt(Ui.TempDir("pbt"), "plain.pbt", 0, "p,a.mot,1000,1027\r\n");
                // With size 0 the text is written as given, and an empty result means no message
                // besides dialog titles.
                Assert.Equal("", ReferencePbt(form, pbt));
                Assert.Equal(pbt, C<TextBox>(form, "textBox_PbtFile").Text);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void ReferencePbt_RefusesForbiddenNameOversizeAndBaudCommand()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("pbt");
                Pick(form, "RL78");
                // A comma in the file name is refused. The oversize case uses 65537 bytes, one
                // past the 65536 accepted above, and the message is formatted with 64 (KB).
                Assert.Contains(Resources.ERR_MSG_ファイル名に使用できない文字が含まれています, ReferencePbt(form, Pbt(dir, "a,b.pbt", 4)));
                Assert.Contains(string.Format(Resources.ERR_MSG_登録するPBTファイルのデータサイズが登録可能なデータサイズ_xKB_を超えているため登録できません, 64),
                                ReferencePbt(form, Pbt(dir, "big.pbt", 65537)));
                // Only the first command differs from the default "x=1\n", which is accepted, so
                // the baud message comes from the s command.
                Assert.Contains(Resources.ERR_MSG_PBTファイルに未対応のボーレート設定コマンドが使用されています, ReferencePbt(form, Pbt(dir, "baud.pbt", 4, "s=1\n")));
                // After all three refusals nothing is registered: the box is empty and the status
                // is still 0.
                Assert.Equal("", C<TextBox>(form, "textBox_PbtFile").Text);
                Assert.Equal(0, C<int>(form, "PBT_RegistrationStatus"));
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void EditLock_LocksAndUnlocksTheProject()
        {
            var form = Ui.NewMainForm();
            try
            {
                var editing = C<CheckBox>(form, "checkBox_Editing");
                Pick(form, "RL78");
                editing.Checked = true;
                // Before any save, checking the lock is reverted at once.
                Assert.False(editing.Checked);

                Save(form, Ui.TempDir("prj"), "alpha");
                editing.Checked = true;
                Assert.Equal("Locked", editing.Text);
                Assert.False(C<ComboBox>(form, "comboBox_Famry").Enabled);
                Assert.True(C<TextBox>(form, "textBox_ProjectName").ReadOnly);
                // Locking makes the family combo disabled, the name read-only and the registration
                // buttons disabled. Unlocking enables them again and switches the text back.
                Assert.False(C<Button>(form, "button_ProgramFileRegistration1").Enabled);
                editing.Checked = false;
                Assert.Equal("Editing", editing.Text);
                Assert.True(C<ComboBox>(form, "comboBox_McuName").Enabled);
                Assert.True(C<Button>(form, "button_ProgramFileRegistration1").Enabled);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void ProgramFilesView_HidesAndShowsThePanel()
        {
            var form = Ui.NewMainForm();
            try
            {
                var panel = C<Panel>(form, "panel_ProgramFiles");
                var others = C<Panel>(form, "panel_Others");
                int top = others.Top, height = form.Height;
                C<CheckBox>(form, "checkBox_ProgramFilesView").Checked = true;
                Assert.False(panel.Visible);
                // Hiding the panel moves panel_Others up by the panel's height and shrinks the
                // form by the same amount. With a 120-pixel panel, an Others panel at 300 moves to
                // 180, and unchecking must restore both values exactly.
                Assert.Equal(top - panel.Height, others.Top);
                Assert.Equal(height - panel.Height, form.Height);
                C<CheckBox>(form, "checkBox_ProgramFilesView").Checked = false;
                Assert.True(panel.Visible);
                Assert.Equal(top, others.Top);
                Assert.Equal(height, form.Height);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void LogClear_EmptiesTheLog()
        {
            var form = Ui.NewMainForm();
            try
            {
                C<TextBox>(form, "textBox_log").Text = "[Start download]";
                Ui.Handle(form, "Button_LogClear_Click");
                Assert.Equal("", C<TextBox>(form, "textBox_log").Text);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void DownloadType_FollowsWhatIsRegistered()
        {
            var form = Ui.NewMainForm();
            try
            {
                Ui.Call(form, "Project_Open", Prj(Ui.TempDir("prj"), "0", 1, false));
                var type = C<ComboBox>(form, "comboBox_DownLoadType");
                // Opening the Prj file registers both a program file (slot 1) and a PBT, so both
                // kinds are offered.
                Assert.Equal("Program File/PBT", type.Text);
                Assert.True(type.Enabled);
                type.SelectedIndex = 2;
                Assert.True(C<Button>(form, "button_StartDownload").Enabled);

                // Opening leaves the project locked, so it is unlocked before the PBT is released.
                C<CheckBox>(form, "checkBox_Editing").Checked = false;
                Ui.Handle(form, "Button_ReleasePbtFile_Click");
                // With only the program file left there is one choice, so the combo shows it and
                // is disabled, while start download stays enabled.
                Assert.Equal("Program File", type.Text);
                Assert.False(type.Enabled);
                Assert.True(C<Button>(form, "button_StartDownload").Enabled);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void Exit_AsksToSaveAChangedProject()
        {
            var form = Ui.NewMainForm();
            try
            {
                string dir = Ui.TempDir("prj");
                Pick(form, "RL78");
                string prj = Save(form, dir, "alpha");
                // Referencing a PBT after the save changes the project, and that change is what
                // makes exit ask.
                ReferencePbt(form, Pbt(Ui.TempDir("pbt"), "run.pbt", 4));
                var exit = C<ToolStripMenuItem>(form, "exitMenuItem");

                Ui.Reset();
                Ui.Answer(Ui.Click("Cancel"));
                exit.PerformClick();
                Ui.Pump(100);
                // Cancel keeps the window open after exactly one message, the changed-settings
                // question.
                Assert.Contains(Resources.ERR_MSG_プロジェクトの設定が変更されました, Assert.Single(Ui.Shown));
                Assert.True(form.Visible);

                Ui.Reset();
                // Yes leads to a save, which asks for the folder again, so both answers are given
                // up front.
                Ui.Answer(Ui.Click("Yes"), Ui.ChooseFolder(dir));
                exit.PerformClick();
                Ui.Pump(100);
                Assert.False(form.Visible);
                Assert.StartsWith("0,", File.ReadAllLines(prj)[2]);
            }
            finally { if (!form.IsDisposed) Ui.Close(form); }
        }

        [Fact]
        public void Exit_DoesNotAskWhenNoProjectWasEverSaved()
        {
            string appData = Ui.TempDir("appdata");
            var first = Ui.NewMainForm(appData);
            // SaveIniFile is called without any project saved, so the settings file has no
            // LAST_PRJ, which the assertion below confirms.
            Ui.Call(first, "SaveIniFile");
            Ui.Close(first);
            Assert.Null(Ini().Element("LAST_PRJ"));

            var form = Ui.NewMainForm(appData);
            Ui.Reset();
            // A Cancel answer is offered even though none should be needed. The empty Ui.Shown
            // check shows that no question was asked, and a form either disposed or hidden counts
            // as closed.
            Ui.Answer(Ui.Click("Cancel"));
            form.Close();
            Ui.Pump(100);
            Assert.Empty(Ui.Shown);
            Assert.True(form.IsDisposed || !form.Visible);
            // This test uses no try/finally, so the form is closed here when Close left it
            // undisposed.
            if (!form.IsDisposed) Ui.Close(form);
        }
    }
}
