/*
 * Drives the main window's program-file jobs through its own handlers, called by reflection. The
 * jobs are registering a file in a slot, refusing bad input or a duplicate name, releasing a slot,
 * showing checksum details, and the file checksum menu. Each test builds a fresh form and queues
 * an answer for every modal form the handler will open, in the order they appear. It then calls
 * the handler, and the Ui timer answers those modals from the queue. A dialog opened from inside
 * an answer takes the next entry. Ui.Shown then lists the message boxes seen, and Ui.Close in
 * finally disposes the form and fails the test if a dialog was left open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuataTix.Properties;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>
    /// The program-file jobs of the main window, through Main_Form's own handlers. rx.mot holds
    /// 01 02 03 04 at FFF80000h and 10 20 at FFF80010h; RX62N (the first RX MCU) shows it page-wide,
    /// FFF80000h-FFF800FFh, so its sums over that page with fill FF are 58 + 250 * FFh = F940h.
    /// </summary>
    public class ProgramFileJobsTests
    {
        static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        static T C<T>(object form, string name) => Ui.Get<T>(form, name);
        /// <summary>
        /// Builds an entry as Ui.Shown records a message box, "caption: text", with the error
        /// caption resource as the caption.
        /// </summary>
        static string Msg(string text) => Resources.ERR_MSG_エラー + ": " + text;

        static Main_Form NewRxForm()
        {
            var form = Ui.NewMainForm();
            C<ComboBox>(form, "comboBox_Famry").SelectedItem = "RX(Little)";
            C<ComboBox>(form, "comboBox_Group").SelectedIndex = 0;
            C<ComboBox>(form, "comboBox_McuName").SelectedIndex = 0;
            return form;
        }

        /// <summary>Registers rx.mot in slot 1 with the dialog's proposed range and fill.</summary>
        static void RegisterRx(Main_Form form)
        {
            // The answers are queued before the handler runs, because the handler blocks first in
            // its modal file dialog and then in the registration dialog, which the timer answers
            // in queue order.
            Ui.Answer(Ui.ChooseFile(Data("rx.mot")), Ui.With(d => Ui.Click("Register")(d)));
            Ui.Handle(form, "Button_ProgramFileRegistration1_Click");
        }

        [Fact]
        public void RegisterProgramFile_ChecksInputThenFillsSlot()
        {
            var form = NewRxForm();
            try
            {
                string rom = null;
                // Queue order matters here. The file dialog comes first, then the registration
                // dialog. Its action opens ROM info, answered by the next entry, and then meets
                // two error boxes, for the empty fill and for the start above the end, answered by
                // the two OKs.
                Ui.Answer(Ui.ChooseFile(Data("rx.mot")),
                          Ui.With(d =>
                          {
                              Ui.Click("ROM info...")(d);
                              C<TextBox>(d, "textBox_CompletionData").Text = "";
                              Ui.Click("Register")(d);
                              C<TextBox>(d, "textBox_CompletionData").Text = "FF";
                              C<TextBox>(d, "textBox_CodeFlashStart").Text = "FFF80100";
                              Ui.Click("Register")(d);
                              C<TextBox>(d, "textBox_CodeFlashStart").Text = "FFF80000";
                              Ui.Click("Register")(d);
                          }),
                          Ui.With(r => { rom = C<TextBox>(r, "textBox_CodeFlashStartAddr").Text + "-" + C<TextBox>(r, "textBox_ProgFileEndAddr").Text; Ui.Click("OK")(r); }),
                          Ui.Click("OK"), Ui.Click("OK"));
                Ui.Handle(form, "Button_ProgramFileRegistration1_Click");

                // The last data byte of rx.mot is the 20 at FFF80011h, so ROM info shows FFF80000h
                // to FFF80011h, while the slot keeps the page FFF80000h-FFF800FFh, which is 100h
                // bytes.
                Assert.Equal("FFF80000-FFF80011", rom);
                Assert.Contains(Msg(Resources.ERR_MSG_データ補完値を入力してください), Ui.Shown);
                Assert.Contains(Msg(Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています), Ui.Shown);
                Assert.Equal(Data("rx.mot"), C<TextBox>(form, "textBox_ProgramFileName1").Text);
                var pf = C<Define.PROGRAM_FILES[]>(form, "Program_Files")[0];
                Assert.Equal(("1", "FFF80000", "FFF800FF", "00000100", "FF", "mot"), (pf.Specify, pf.StartAddress, pf.EndAddress, pf.DataSize, pf.CompletionData, pf.FileType));

                // The same file name in another slot is refused (Reset: Mono shows the same file dialog form again).
                Ui.Reset();
                Ui.Answer(Ui.ChooseFile(Data("rx.mot")), Ui.Click("OK"));
                // Slot 2 gets the file dialog, then OK for the duplicate-name box.
                Ui.Handle(form, "Button_ProgramFileRegistration2_Click");
                Assert.Contains(Msg(Resources.ERR_MSG_同じファイル名のプログラムファイルが既に登録されています), Ui.Shown);
                Assert.Equal("", C<TextBox>(form, "textBox_ProgramFileName2").Text);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ReleaseProgramFile_ClearsSlot()
        {
            var form = NewRxForm();
            try
            {
                RegisterRx(form);
                var release = C<CheckBox>(form, "checkBox_Release1");
                Assert.True(release.Enabled);
                // Queued before the check, because setting Checked runs the change handler at once
                // and any modal it opens needs an answer ready.
                Ui.Answer(Ui.Click("OK"));
                release.Checked = true;
                Assert.Equal("", C<TextBox>(form, "textBox_ProgramFileName1").Text);
                Assert.True(string.IsNullOrEmpty(C<Define.PROGRAM_FILES[]>(form, "Program_Files")[0].FullFileName));
                // The box is unchecked and disabled again once the slot is empty.
                Assert.False(release.Checked);
                Assert.False(release.Enabled);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void ChecksumDetails_ShowsSumsOfRegisteredRange()
        {
            var form = NewRxForm();
            try
            {
                RegisterRx(form);
                string shown = null;
                Ui.Answer(Ui.With(d =>
                {
                    shown = string.Join(" ", new[] { "StartAddr", "EndAddr", "CompletionValue", "AddSum", "SubSum", "CrcSum" }
                                                 .Select(n => C<TextBox>(d, "textBox_" + n + "File1").Text));
                    Ui.Click("Close")(d);
                }));
                Ui.Handle(form, "Button_ShowDetails_Click");
                // SubSum is the 32-bit two's complement of AddSum: 100000000h - F940h = FFFF06C0h.
                Assert.Equal("FFF80000 FFF800FF FF 0000F940 FFFF06C0 D3BE", shown);
            }
            finally { Ui.Close(form); }
        }

        [Fact]
        public void FileChecksumMenu_CalculatesChosenFile()
        {
            var form = Ui.NewMainForm();
            try
            {
                string sums = null;
                // The checksum dialog takes the first answer. Its Browse opens the file dialog,
                // answered by ChooseFile. The area start 2000h, above the file's end 1008h, brings
                // the error box answered by OK.
                Ui.Answer(Ui.With(d =>
                          {
                              Ui.Click("Browse...")(d);
                              Ui.Click("Calculate")(d);
                              // The sums are read after the first Calculate, over the whole file:
                              // FFFFFE23h is 100000000h - 1DDh.
                              sums = C<TextBox>(d, "textBox_AddSum").Text + " " + C<TextBox>(d, "textBox_SubSum").Text + " " + C<TextBox>(d, "textBox_CRC").Text;
                              C<CheckBox>(d, "checkBox_AreaSpecification").Checked = true;
                              C<TextBox>(d, "textBox_AreaStart").Text = "2000";
                              Ui.Click("Calculate")(d);
                              Ui.Click("Close")(d);
                          }),
                          Ui.ChooseFile(Data("check.mot")), Ui.Click("OK"));
                Ui.Handle(form, "FileCheckSumCalc_ToolStripMenuItem_Click");

                // "123456789" at 1000h-1008h: sum 1DDh, CRC-16/CCITT 29B1h
                Assert.Equal("000001DD FFFFFE23 29B1", sums);
                Assert.Contains(Msg(Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています), Ui.Shown);
                // The kept range is still the file's 1000h-1008h: the rejected start 2000h was not
                // stored, though the area check stayed on.
                var kept = C<Define.FILE_CHECKSUM_SET>(form, "KeepFileCheckSumInfo");
                Assert.Equal((Data("check.mot"), "00001000", "00001008", true), (kept.strFileName, kept.strFileStartAddr, kept.strFileEndAddr, kept.bSpecify));
            }
            finally { Ui.Close(form); }
        }
    }
}
