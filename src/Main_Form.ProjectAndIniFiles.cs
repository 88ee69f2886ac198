/*
 * Saves and reloads project state. SaveProject writes sixteen lines of project data to a .prj file
 * in a folder the user picks. It then puts that path at the head of a six-entry recent-project
 * list (LAST_PRJ plus OLD_PRJ1..5) and writes the settings to an XML file through SaveIniFile.
 * SaveIniFileCheck reloads that settings file and compares it, and the .prj file on disk, with the
 * in-memory values; it then saves the settings silently, asks whether to save the project, or
 * reports that the user cancelled. FileMenuUpdate rebuilds the File menu's recent-project items
 * from the settings. ProgramFile_To_Text and ProgramFile_Load_Text convert one Program_Files slot
 * to and from a ten-field comma line.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using Microsoft.WindowsAPICodePack.Dialogs;

namespace QuataTix
{
    /// <summary>
    /// ナビボード(LC2)用ダウンロードマネージャのメインフォーム
    /// </summary>

    public partial class Main_Form : Form
    {
        #region クラス受け渡し用共有メンバー

        #endregion

        #region フォーム受け渡し用共有メンバー







        #endregion

        #region フォームのコントロールメンバー
        /// <summary>
        /// Its drop-down list is torn down and rebuilt by FileMenuUpdate each time the
        /// recent-project list may have changed.
        /// </summary>
        private ToolStripMenuItem File_ToolStripMenuItem;
        /// <summary>
        /// Holds only the project file name, never a folder; SaveProject adds the extension here
        /// and joins the text with the folder picked in the dialog.
        /// </summary>
        private TextBox textBox_ProjectName;
        private TextBox textBox_PbtFile;
        private ComboBox comboBox_McuName;
        /// <summary>
        /// Its text becomes the first comma field of the MCU line written by SaveProject.
        /// </summary>
        private ComboBox comboBox_Famry;
        /// <summary>
        /// The six program file boxes and textBox_PbtFile are only tested for emptiness here, to
        /// decide whether SaveProject turns on checkBox_Editing.
        /// </summary>
        private TextBox textBox_ProgramFileName6;
        private TextBox textBox_ProgramFileName5;
        private TextBox textBox_ProgramFileName4;
        private TextBox textBox_ProgramFileName3;
        private TextBox textBox_ProgramFileName2;
        private TextBox textBox_ProgramFileName1;
        #endregion
        /// <summary>
        /// SaveProject always enables this box, and checks it only when a project name, an MCU name
        /// and at least one file box are filled in.
        /// </summary>
        private CheckBox checkBox_Editing;
        private ToolStripMenuItem Upload_ToolStripMenuItem;
        private ToolStripMenuItem FileCheckSumCalc_ToolStripMenuItem;

        // プロジェクト保存
        private void SaveProject()
        {
            // Starts as the bare file name from textBox_ProjectName; the full path is built later
            // into Project_FileName.
            string Pathfilename;    // ファイル名+パス
            string work3;
            // Working copy of the six recent-project slots, from LAST_PRJ down to OLD_PRJ5, used
            // to reorder the list.
            string[] sw = { "", "", "", "", "", "" };
            // The classic Windows path limit; the saved path is held to 13 characters fewer, 247.
            const int MAX_PATH = 260;

            string CommonDialog_Title;
            // Picks the folder dialog title by the UI culture, Japanese for ja-JP and English for
            // everything else.
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                CommonDialog_Title = "保存先を選択してください。";
            }
            else
            {
                CommonDialog_Title = "Please select the save location.";
            }

            //---新規プロジェクトファイル名---
            if (textBox_ProjectName.Text.EndsWith("."))
            {
                // A trailing dot gets only the extension text, so "abc." becomes "abc.prj" rather
                // than "abc..prj".
                textBox_ProjectName.Text += "prj";
            }
            else if (Path.GetExtension(textBox_ProjectName.Text).ToLower() == String.Empty)
            {
                // A name with no extension gets ".prj", so "abc" becomes "abc.prj"; a name such as
                // "abc.txt" is left alone and rejected by the extension check below.
                textBox_ProjectName.Text += ".prj";
            }
            Pathfilename = textBox_ProjectName.Text;
            //---ファイル名が183字を超えないかチェック---
            if (Pathfilename.Length > Define.MAX_FILE_NAME_LEN)
            {
                // UTF-16形式で2文字としてカウントされる文字の文字数を求める
                string warningChars = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(Pathfilename));
                // Stays empty unless the name holds characters that count twice in UTF-16, in
                // which case the error message lists them.
                string warningCharsMessage = "";
                if (!String.IsNullOrEmpty(warningChars))
                {
                    warningCharsMessage = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + warningChars;
                }
                MessageBox.Show(String.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN) + Environment.NewLine +
                    String.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN) + warningCharsMessage,
                    Properties.Resources.ERR_MSG_エラー,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Nothing is written and no dialog is shown when the name is too long.
                return;
            }
            //---prjファイルかチェック---
            if (Path.GetExtension(Pathfilename).ToLower() != ".prj")
            {
                // Reached only when the user typed an extension other than .prj, since missing
                // extensions were added above.
                MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクト名称が正しくありません + Environment.NewLine +
                    Properties.Resources.ERR_MSG_プロジェクトファイルの拡張子はPRJとしてください,
                    Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (CommonOpenFileDialog tgt_folder = new CommonOpenFileDialog())
            {
                // The last project folder is the start directory only when it is non-empty and its
                // parent directory exists; otherwise the application data folder is used.
                if (!String.IsNullOrEmpty(ProjectFileFolder) && Directory.Exists(Path.GetDirectoryName(ProjectFileFolder)))
                {
                    work3 = ProjectFileFolder;
                }
                else
                {
                    work3 = Define.AppDataFolderDir;
                }
                tgt_folder.Title = CommonDialog_Title;
                tgt_folder.InitialDirectory = work3;
                // Folder picker mode: the user chooses only the target folder, and the file name
                // still comes from the text box.
                tgt_folder.IsFolderPicker = true;
                if (tgt_folder.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // ProjectFileFolder is updated as soon as the user confirms, so it keeps the
                    // new folder even if the length check below rejects the path.
                    ProjectFileFolder = tgt_folder.FileName;
                    Project_FileName = Path.Combine(ProjectFileFolder, Pathfilename);

                    //---ファイルパスが247字を超えないかチェック---
                    if (Project_FileName.Length > MAX_PATH - 13)
                    {
                        // UTF-16形式で2文字としてカウントされる文字の文字数を求める
                        string warningChars = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(Project_FileName));
                        string warningCharsMessage = "";
                        if (!String.IsNullOrEmpty(warningChars))
                        {
                            warningCharsMessage = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + warningChars;
                        }
                        MessageBox.Show(String.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, MAX_PATH - 13) + Environment.NewLine +
                            String.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, MAX_PATH - 13) + warningCharsMessage,
                        Properties.Resources.ERR_MSG_エラー,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        // A path longer than 247 characters, for example a 200-character folder
                        // plus a 50-character name, stops the save before any file is written.
                        return;
                    }
                }
                else
                {
                    // Cancelling the folder dialog leaves the project file and settings untouched.
                    return;
                }
            }
            //---プロジェクトファイル作成---

            // 型番情報
            if (mcu_information.MCU_Name != "")
            {
                // Rebuilt only when an MCU is chosen, as "family,type,name"; otherwise the MCU
                // line already held in Project_File is written unchanged.
                Project_File.MCU = comboBox_Famry.Text + "," +
                    mcu_information.MCU_Type + "," +
                    mcu_information.MCU_Name;
            }
            // プロジェクトファイル情報格納
            string savebuf = Project_File.MCU + Environment.NewLine;
            savebuf += Project_File.COM_PORT_NAME + Environment.NewLine;
            savebuf += Project_File.PBT_FILE + Environment.NewLine;
            savebuf += Project_File.PBT_DATA1 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA2 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA3 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA4 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA5 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA6 + Environment.NewLine;
            savebuf += Project_File.PBT_DATA7 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE1 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE2 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE3 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE4 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE5 + Environment.NewLine;
            savebuf += Project_File.PROG_FILE6 + Environment.NewLine;
            try
            {
                // Overwrites any existing file at that path with the whole buffer in UTF-8.
                File.WriteAllText(Project_FileName, savebuf, System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクトファイルの書き込みに失敗しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here on a write failure leaves the recent list and the settings file
                // as they were.
                return;
            }
            //---設定ファイル更新---
            if (Ini_File_Info.LAST_PRJ != Project_FileName)
            {
                //---古いファイル情報作成---
                sw[0] = Ini_File_Info.LAST_PRJ;
                sw[1] = Ini_File_Info.OLD_PRJ1;
                sw[2] = Ini_File_Info.OLD_PRJ2;
                sw[3] = Ini_File_Info.OLD_PRJ3;
                sw[4] = Ini_File_Info.OLD_PRJ4;
                sw[5] = Ini_File_Info.OLD_PRJ5;
                //---同じファイル名が入っているかチェック---
                int index = Array.IndexOf(sw, Project_FileName);
                if (index >= 0)
                {
                    Project_FileName = sw[index];
                    for (int i = index + 1; i < sw.Length; i++)
                    {
                        sw[i - 1] = sw[i];
                    }
                }
                //---new---
                Ini_File_Info.LAST_PRJ = Project_FileName;
                Ini_File_Info.OLD_PRJ1 = sw[0];
                Ini_File_Info.OLD_PRJ2 = sw[1];
                Ini_File_Info.OLD_PRJ3 = sw[2];
                Ini_File_Info.OLD_PRJ4 = sw[3];
                Ini_File_Info.OLD_PRJ5 = sw[4];
            }
            // Runs on every successful save, even when the list did not change, so the current
            // folder settings are written too.
            SaveIniFile();
            //---プロジェクトを開くメニューを更新---
            FileMenuUpdate();
            //---新規登録または編集---
            if (!String.IsNullOrEmpty(textBox_ProjectName.Text) && !String.IsNullOrEmpty(comboBox_McuName.Text))
            {
                // Any one of the six program file boxes or the PBT box being filled is enough to
                // check the box.
                if (!String.IsNullOrEmpty(textBox_ProgramFileName1.Text) ||
                    !String.IsNullOrEmpty(textBox_ProgramFileName2.Text) ||
                    !String.IsNullOrEmpty(textBox_ProgramFileName3.Text) ||
                    !String.IsNullOrEmpty(textBox_ProgramFileName4.Text) ||
                    !String.IsNullOrEmpty(textBox_ProgramFileName5.Text) ||
                    !String.IsNullOrEmpty(textBox_ProgramFileName6.Text) ||
                    !String.IsNullOrEmpty(textBox_PbtFile.Text))
                {
                    checkBox_Editing.Checked = true;    // 編集可
                }
            }
            // Enabled whether or not the box was checked above.
            checkBox_Editing.Enabled = true;    // 編集可
        }
        //--------------------------------------.
        // 設定ファイルを保存するかチェック       
        // 設定ファイルと保存しているメンバーを 
        // 比較し、保存確認でキャンセルされた場合にtrue
        //--------------------------------------.
        private bool SaveIniFileCheck()
        {
            //---使用変数宣言---
            int i;
            // One line at a time from the project file on disk.
            string ReadStr;
            // Compare result: 0 means no change, 1 means only the folder settings changed, 2 means
            // the project differs from the one on disk.
            int check_r = 0;
            string work1, work2, work3;

            // Becomes true only when the user answers Cancel to the save prompt.
            bool ReturnVal = false;
            //---設定ファイル比較---
            work1 = Ini_File_Info.UPDATE_SET_INFO1 + ","
                      + Ini_File_Info.UPDATE_SET_INFO2 + ","
                      + Ini_File_Info.UPDATE_NOW_STATE_INFO + ","
                      + Ini_File_Info.UPDATE_CONNECT_EFP_INFO + ","
                      + Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Define.INI_FILE_INFO));
                StreamReader reader = new StreamReader(Define.IniFilePath, new UTF8Encoding(false));
                // From here on the in-memory settings are the ones read from disk, so a later
                // SaveIniFile writes the file's update info together with the current folder
                // fields.
                Ini_File_Info = (Define.INI_FILE_INFO)serializer.Deserialize(reader);
                // The reader is closed only after a successful deserialize.
                reader.Close();
                work2 = Ini_File_Info.UPDATE_SET_INFO1 + ","
                          + Ini_File_Info.UPDATE_SET_INFO2 + ","
                          + Ini_File_Info.UPDATE_NOW_STATE_INFO + ","
                          + Ini_File_Info.UPDATE_CONNECT_EFP_INFO + ","
                          + Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO;
                // Folder differences are looked at only when the update info matches; if the
                // update info differs and nothing else does, check_r stays 0 and nothing is saved.
                if (work1 == work2)
                {// 更新情報は同じ
                    if ((InportFileFolder != Ini_File_Info.INPORT_FOLDER_NAME) ||
                       (PBTFileFolder != Ini_File_Info.OUTPUT_FOLDER_NAME) ||
                       (UpLoadFileFolder != Ini_File_Info.UPLOAD_FOLDER_NAME) ||
                       (ProjectFileFolder != Ini_File_Info.PROJECT_FOLDER_NAME))
                    {
                        // Only the four folder paths differ, so the settings are rewritten without
                        // asking the user.
                        check_r = 1;
                    }
                }
                // A different last project sets 2, which forces the save prompt even if the
                // folders also differ. A file without LAST_PRJ compares as no project.
                if ((Ini_File_Info.LAST_PRJ ?? "") != Project_FileName)
                {// 差異あり
                    // This value wins over 1 because it is assigned after the folder check.
                    check_r = 2;
                }
            }
            catch (FileNotFoundException)
            {
                // ファイルが見つからない場合は無視する
            }
            catch (Exception ex)
            {
                // Any other read or parse failure shows the HRESULT in hex, for example
                // 0x80070005, and ends the process.
                MessageBox.Show(Properties.Resources.ERR_MSG_設定ファイルの読み込み時エラーが発生しました + Environment.NewLine
                                              + String.Format("(0x{0:X08})", ex.HResult) + Environment.NewLine
                                              + Environment.NewLine + String.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName)
                                              , Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit ends the process at once, so the project comparison below never runs after
                // this error.
                System.Environment.Exit(32800);
            }

            //---プロジェクトファイル比較---
            i = 0;
            // The project file is compared only when it exists and both the project name and MCU
            // name are filled in; otherwise only the settings comparison counts.
            if ((File.Exists(Project_FileName)) &&
               (!String.IsNullOrEmpty(textBox_ProjectName.Text)) &&
               (!String.IsNullOrEmpty(comboBox_McuName.Text)))
            {
                // Reads the file written by SaveProject line by line, with i as the line index;
                // lines after index 15 are read but not compared.
                StreamReader sr = new StreamReader(Project_FileName, System.Text.Encoding.UTF8);
                // A null COM port is treated as empty, because a line read from the file is never
                // null and would otherwise always count as a change.
                work3 = Project_File.COM_PORT_NAME ?? "";
                while (!sr.EndOfStream)
                {
                    ReadStr = sr.ReadLine();
                    switch (i)
                    {
                        // Example: "famX,typeY,nameZ" compares only "nameZ" with
                        // mcu_information.MCU_Name, so a family or type change alone is not
                        // detected.
                        case 0:
                            // A first line with fewer than three comma fields counts as a difference.
                            // Only the third field, the MCU name, is compared.
                            string[] Readbuff = ReadStr.Split(',');
                            if ((Readbuff.Length < 3) || (mcu_information.MCU_Name != Readbuff[2]))
                            {
                                check_r = 2;
                            }
                            break;
                        case 1:
                            // The second line holds the COM port name.
                            if (work3 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 2:
                            // The third line holds the PBT file name.
                            if (Project_File.PBT_FILE != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 3:
                            // The seven PBT data lines are compared only when
                            // PBT_RegistrationStatus is 1; with any other value they are ignored.
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA1 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 4:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA2 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 5:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA3 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 6:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA4 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 7:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA5 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 8:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA6 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 9:
                            if ((PBT_RegistrationStatus == 1) && (Project_File.PBT_DATA7 != ReadStr))
                            {
                                check_r = 2;
                            }
                            break;
                        case 10:
                            if (Project_File.PROG_FILE1 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 11:
                            if (Project_File.PROG_FILE2 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 12:
                            if (Project_File.PROG_FILE3 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 13:
                            if (Project_File.PROG_FILE4 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 14:
                            if (Project_File.PROG_FILE5 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                        case 15:
                            if (Project_File.PROG_FILE6 != ReadStr)
                            {
                                check_r = 2;
                            }
                            break;
                    }
                    i++;
                }
                // The stream is closed only after the whole file has been read without an
                // exception.
                if (sr != null)
                {
                    sr.Close();
                }
            }
            // Acts on the strongest difference found; only case 2 involves the user.
            switch (check_r)
            {
                case 0: //---比較の結果変更なし---
                    break;
                // Folder settings changed: saved without a prompt and false is returned.
                case 1: //---比較の結果変更あり ini Save---
                    SaveIniFile();
                    break;
                case 2: //---比較の結果変更あり Project Save---
                        //---保存確認---
                    DialogResult ChangeSaveResult = MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクトの設定が変更されました + Environment.NewLine +
                            Properties.Resources.ERR_MSG_プロジェクトファイルに保存しますか,
                            Properties.Resources.ERR_MSG_確認, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    // No discards the differences and returns false, the same as when nothing
                    // changed.
                    if (ChangeSaveResult == System.Windows.Forms.DialogResult.No) { }
                    else if (ChangeSaveResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Yes runs the full SaveProject flow, folder dialog included; if the user
                        // cancels that dialog, this method still returns false.
                        SaveProject();
                    }
                    else if (ChangeSaveResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel is the only answer that makes the method return true.
                        ReturnVal = true;
                    }
                    break;
            }
            return ReturnVal;
        }
        /// <summary>
        /// Copies the current folder fields into Ini_File_Info and serializes the whole object as
        /// XML to the settings path. The recent-project entries are written as they stand in
        /// Ini_File_Info, so callers update them first.
        /// </summary>
        private void SaveIniFile()
        {
            // The version written to the settings file is always "1.00".
            Ini_File_Info.FILE_VERSION = "1.00";
            Ini_File_Info.INPORT_FOLDER_NAME = InportFileFolder;
            Ini_File_Info.OUTPUT_FOLDER_NAME = PBTFileFolder;
            Ini_File_Info.UPLOAD_FOLDER_NAME = UpLoadFileFolder;
            Ini_File_Info.PROJECT_FOLDER_NAME = ProjectFileFolder;
            XmlSerializer serializer = new XmlSerializer(typeof(Define.INI_FILE_INFO));
            try
            {
                // Overwrites the settings file in UTF-8 without a byte order mark, matching the
                // encoding SaveIniFileCheck reads with.
                using (StreamWriter wr = new StreamWriter(Define.IniFilePath, false, new UTF8Encoding(false)))
                {
                    serializer.Serialize(wr, Ini_File_Info);
                }
            }
            catch (Exception)
            {
                // A write failure only shows a message; the caller keeps going.
                MessageBox.Show(Properties.Resources.ERR_MSG_設定ファイルの書き込みに失敗しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //--------------------------------------.
        // UpLoadFileを作成する場合は呼ばれる    
        // プログラムを文字列に保存する          
        // no データの格納先                   
        //--------------------------------------.
        private string ProgramFile_To_Text(int no)
        {
            //---使用変数宣言---
            int work1 = no;
            // An empty string is returned for a slot with no file, so an unused slot becomes an
            // empty line.
            string Save_Text = "";

            if (String.IsNullOrEmpty(Program_Files[work1].FullFileName))
            {// データなし
                return Save_Text;
            }
            // Only the second comma field of the file information string is used, and it becomes
            // the slot's FileRenewDate before the line is built.
            string[] linebuf = Get_FileInformation(Program_Files[work1].FullFileName).Split(',');
            Program_Files[work1].FileRenewDate = linebuf[1].ToString();
            // Ten comma fields in a fixed order: type, specify, start address, end address, data
            // size, additive checksum, subtractive checksum, completion data, renew date, full
            // path. ProgramFile_Load_Text reads this same order back.
            Save_Text = Program_Files[work1].FileType + "," + Program_Files[work1].Specify + "," + Program_Files[work1].StartAddress + "," +
                       Program_Files[work1].EndAddress + "," + Program_Files[work1].DataSize + "," + Program_Files[work1].CheckSumAdd + "," +
                       Program_Files[work1].CheckSumSub + "," + Program_Files[work1].CompletionData + "," +
                       Program_Files[work1].FileRenewDate + "," + Program_Files[work1].FullFileName;
            return Save_Text;
        }

        //--------------------------------------.
        // プログラムをテキストから格納          
        // FileName 格納データ                  
        // no 格納先                            
        //--------------------------------------.
        private void ProgramFile_Load_Text(string FileName, int no)
        {
            //---使用変数宣言---
            int work1 = no;
            // Splits a ten-field line made by ProgramFile_To_Text; a non-empty first field needs
            // all ten fields to be present.
            string[] linebuf = FileName.Split(',');
            Program_Files[work1].FileType = linebuf[0].ToString();
            // An empty type, as in the empty line of an unused slot, leaves every other field of
            // the slot as it was.
            if (Program_Files[work1].FileType != "")
            {// データあり
                Program_Files[work1].Specify = linebuf[1].ToString();
                Program_Files[work1].StartAddress = linebuf[2].ToString();
                Program_Files[work1].EndAddress = linebuf[3].ToString();
                Program_Files[work1].DataSize = linebuf[4].ToString();
                Program_Files[work1].CheckSumAdd = linebuf[5].ToString();
                Program_Files[work1].CheckSumSub = linebuf[6].ToString();
                Program_Files[work1].CompletionData = linebuf[7].ToString();
                Program_Files[work1].FileRenewDate = linebuf[8].ToString();
                Program_Files[work1].FullFileName = linebuf[9].ToString();
                // The short name is derived from the stored full path rather than being stored as
                // its own field.
                Program_Files[work1].FileName = Path.GetFileName(Program_Files[work1].FullFileName);
            }
        }

        //--------------------------------------.
        // プロジェクトメニュー更新              
        //--------------------------------------.
        private void FileMenuUpdate()
        {
            //---使用変数宣言---
            string Csv_stop;
            string Csv_Consw;
            // Both menu texts are read into locals here.
            Csv_stop = Upload_ToolStripMenuItem.Text;
            Csv_Consw = FileCheckSumCalc_ToolStripMenuItem.Text;
            //---EventHandler削除---
            HisProjectAsMenuItem.Click -= new EventHandler(History_Project_ToolStripMenuItem_Click);
            OldProjectAsMenuItem1.Click -= new EventHandler(History_Project1_ToolStripMenuItem_Click);
            OldProjectAsMenuItem2.Click -= new EventHandler(History_Project2_ToolStripMenuItem_Click);
            OldProjectAsMenuItem3.Click -= new EventHandler(History_Project3_ToolStripMenuItem_Click);
            OldProjectAsMenuItem4.Click -= new EventHandler(History_Project4_ToolStripMenuItem_Click);
            OldProjectAsMenuItem5.Click -= new EventHandler(History_Project5_ToolStripMenuItem_Click);
            exitMenuItem.Click -= new EventHandler(Close_ToolStripMenuItem_Click);
            //---ファイルMenuを更新---
            File_ToolStripMenuItem.DropDownItems.Remove(exitMenuItem);
            // Every separator after the first two is removed; the separator this method adds below
            // is among them, so rebuilds do not pile up separators.
            foreach (ToolStripSeparator separator in File_ToolStripMenuItem.DropDownItems.OfType<ToolStripSeparator>().Skip(2).ToList())
            {
                File_ToolStripMenuItem.DropDownItems.Remove(separator);
            }
            File_ToolStripMenuItem.DropDownItems.Remove(HisProjectAsMenuItem);
            File_ToolStripMenuItem.DropDownItems.Remove(OldProjectAsMenuItem1);
            File_ToolStripMenuItem.DropDownItems.Remove(OldProjectAsMenuItem2);
            File_ToolStripMenuItem.DropDownItems.Remove(OldProjectAsMenuItem3);
            File_ToolStripMenuItem.DropDownItems.Remove(OldProjectAsMenuItem4);
            File_ToolStripMenuItem.DropDownItems.Remove(OldProjectAsMenuItem5);
            //---直近のプロジェクト、古いプロジェクト---
            if (!String.IsNullOrEmpty(Ini_File_Info.LAST_PRJ))
            {
                HisProjectAsMenuItem.Text = Ini_File_Info.LAST_PRJ;
                HisProjectAsMenuItem.Click += new EventHandler(History_Project_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(HisProjectAsMenuItem);
            }
            if (!String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ1))
            {
                OldProjectAsMenuItem1.Text = Ini_File_Info.OLD_PRJ1;
                OldProjectAsMenuItem1.Click += new EventHandler(History_Project1_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(OldProjectAsMenuItem1);
            }
            if (!String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ2))
            {
                OldProjectAsMenuItem2.Text = Ini_File_Info.OLD_PRJ2;
                OldProjectAsMenuItem2.Click += new EventHandler(History_Project2_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(OldProjectAsMenuItem2);
            }
            if (!String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ3))
            {
                OldProjectAsMenuItem3.Text = Ini_File_Info.OLD_PRJ3;
                OldProjectAsMenuItem3.Click += new EventHandler(History_Project3_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(OldProjectAsMenuItem3);
            }
            if (!String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ4))
            {
                OldProjectAsMenuItem4.Text = Ini_File_Info.OLD_PRJ4;
                OldProjectAsMenuItem4.Click += new EventHandler(History_Project4_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(OldProjectAsMenuItem4);
            }
            if (!String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ5))
            {
                OldProjectAsMenuItem5.Text = Ini_File_Info.OLD_PRJ5;
                OldProjectAsMenuItem5.Click += new EventHandler(History_Project5_ToolStripMenuItem_Click);
                File_ToolStripMenuItem.DropDownItems.Add(OldProjectAsMenuItem5);
            }
            // One separator goes between the history items and Exit, and only when at least one
            // history item was added.
            if (!String.IsNullOrEmpty(Ini_File_Info.LAST_PRJ) ||
               !String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ1) ||
               !String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ2) ||
               !String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ3) ||
               !String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ4) ||
               !String.IsNullOrEmpty(Ini_File_Info.OLD_PRJ5))
            {
                File_ToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            }
            //---終了情報---
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                exitMenuItem.Text = "終了(&X)";
            }
            else
            {
                exitMenuItem.Text = "Exit(&X)";
            }
            // Exit is appended after the history items so it always comes last in the File menu.
            File_ToolStripMenuItem.DropDownItems.Add(exitMenuItem);
            //---EventHandler登録---
            exitMenuItem.Click += new EventHandler(Close_ToolStripMenuItem_Click);
        }
        #region プロジェクトファイルメニュー操作
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void Open_Project_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //---プロジェクトファイル指定---
            ofd.Filter = "Project File(*.prj)|*.prj";
            // Starts in the open project's folder with its file name selected; otherwise in the
            // last project folder; otherwise in the application data folder.
            ofd.Title = "Select Project File";
            if (!String.IsNullOrEmpty(Project_FileName))
            {// プロジェクトが開かれている場合はそのパスをダイアログに指定
                ofd.InitialDirectory = Path.GetDirectoryName(Project_FileName);
                ofd.FileName = Path.GetFileName(Project_FileName);
            }
            else if (!String.IsNullOrEmpty(ProjectFileFolder))
            {
                ofd.InitialDirectory = ProjectFileFolder;
                ofd.FileName = string.Empty;
            }
            else
            {// APPDATAフォルダパスをデフォルトの場所にする
                ofd.InitialDirectory = Define.AppDataFolderDir;
                ofd.FileName = string.Empty;
            }
            // The process's current directory is restored after the dialog closes, so browsing
            // here does not change it.
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed selection opens a project; cancelling changes nothing.
                Project_Open(ofd.FileName);
            }
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu text holds the full path copied from LAST_PRJ by FileMenuUpdate.
            Project_Open(HisProjectAsMenuItem.Text);
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project1_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The text here is the OLD_PRJ1 path set by FileMenuUpdate; the other history handlers
            // work the same way with their own entries.
            Project_Open(OldProjectAsMenuItem1.Text);
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project2_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Open(OldProjectAsMenuItem2.Text);
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project3_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Open(OldProjectAsMenuItem3.Text);
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project4_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Project_Open(OldProjectAsMenuItem4.Text);
        }
        //--------------------------------------.
        // プロジェクトを開く                    
        //--------------------------------------.
        private void History_Project5_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler opens the path from the oldest entry, OLD_PRJ5.
            Project_Open(OldProjectAsMenuItem5.Text);
        }

        #endregion

    }
}
