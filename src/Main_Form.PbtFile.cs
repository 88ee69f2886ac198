/*
 * Registers the .pbt script for the current project, either by picking an existing file or by
 * generating one through a dialog. Picking validates the file's extension, name, length, encoding
 * and size, then Pbt_File_Analysis reads the supply-voltage line and rejects unsupported baud-rate
 * commands. Generating restores saved settings from Project_File.PBT_DATA fields, shows
 * MakePBT_Form, and writes its results back into those fields. Both paths share
 * PBT_RegistrationStatus (2 for a picked file, 1 for a generated one, 0 after clearing),
 * Pbt_Files[0], Project_File.PBT_FILE and PBTFileFolder. Both end by calling
 * CheckDownLoadTypeSelect and then CheckDownloadPossibility.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class Main_Form : Form
    {
        #region イベントハンドラ

        /// <summary>
        /// 参照ボタン押下時のイベント
        /// </summary>
        private void Button_ReferencePbtFile_Click(object sender, EventArgs e)
        {
            ComDefine.ERR_CODE err_chk;
            uint buf_size;
            string buf_voltage;
            string voltage;
            string filename;

            // The current text box path seeds the dialog only when its folder still exists;
            // otherwise the dialog opens in the application data folder with no file name.
            string filetemp = textBox_PbtFile.Text;
            ofd.Filter = "Script File(*.pbt)|*.pbt";
            ofd.Title = "Select Script File";
            if (!string.IsNullOrEmpty(filetemp) && Directory.Exists(Path.GetDirectoryName(filetemp)))
            {
                ofd.InitialDirectory = Path.GetDirectoryName(filetemp);
                ofd.FileName = Path.GetFileName(filetemp);
            }
            else
            {
                ofd.InitialDirectory = Define.AppDataFolderDir;
                ofd.FileName = string.Empty;
            }
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing does not change how relative paths resolve elsewhere.
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                filename = ofd.FileName;
                string onlyfilename = Path.GetFileName(filename);//ファイル名のみを取り出す
                // The extension is lower-cased so ".PBT" is accepted, and it is checked here
                // because a name typed into the dialog can still carry another extension despite
                // the filter.
                string fileExt = Path.GetExtension(filename).ToLower();//拡張子を取得して小文字に変換
                if (string.IsNullOrEmpty(fileExt) || fileExt != ".pbt")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_ファイル形式異常です, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ファイル名に禁止文字が含まれていないか確認
                if (GlobalUtilities.HasInvalidFileNameChars(onlyfilename))
                {
                    // This forbidden-character check is the only check in this method that also
                    // records an error code on m_LcComHandler; the others just show a message and
                    // return.
                    m_LcComHandler.SetErrorCode((UInt32)Define.ERR_CODE.FILE_BIN_FILENAME_CHAR_ERR);
                    MessageBox.Show(Properties.Resources.ERR_MSG_ファイル名に使用できない文字が含まれています + Environment.NewLine +
                                    Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません + Environment.NewLine +
                                    Properties.Resources.ERR_MSG_ファイル名禁止文字, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ファイル名に長さを確認(拡張子なし)
                if (onlyfilename.Length > Define.MAX_FILE_NAME_LEN)
                {
                    //2文字カウントの文字情報を取得
                    string doublecount_filename = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(onlyfilename));

                    //2文字カウントの文字情報がある場合は、情報を付加する。
                    string temp_filename_insert_string = "";
                    // The list of characters that count as two is added to the message only when
                    // GlobalUtilities finds at least one such character.
                    if (!string.IsNullOrEmpty(doublecount_filename))
                    {
                        temp_filename_insert_string = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + doublecount_filename;
                    }
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN) + Environment.NewLine +
                                    string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN) + temp_filename_insert_string,
                                    Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ファイル名に長さを確認(拡張子を含める)
                if (filename.Length > Define.MAX_FILE_PATH_LEN)
                {
                    //2文字カウントの文字情報を取得
                    string doublecount_filename = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(filename));

                    //2文字カウントの文字情報がある場合は、情報を付加する。
                    string temp_filename_insert_string = "";
                    if (!string.IsNullOrEmpty(doublecount_filename))
                    {
                        temp_filename_insert_string = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + doublecount_filename;
                    }
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, Define.MAX_FILE_PATH_LEN) + Environment.NewLine +
                                    string.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, Define.MAX_FILE_PATH_LEN) + temp_filename_insert_string,
                                    Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //文字コードを確認
                err_chk = GlobalUtilities.CheckTextFileEncoding(filename);
                // An undetectable encoding gets its own message; any other non-NONE result from
                // the check falls through to the generic read error below.
                if (err_chk == ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました + Environment.NewLine +
                                    string.Format("({0})", Properties.Resources.ERR_MSG_文字コードが判別出来ませんでした),
                                    Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (err_chk != ComDefine.ERR_CODE.NONE)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ファイルサイズを取得
                try
                {
                    FileInfo fi = new FileInfo(filename);
                    // FileInfo.Length is a long and is cast to UInt32; reading it can throw if the
                    // file disappeared, which the catch reports as a read error.
                    buf_size = (UInt32)fi.Length;
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //data容量制限に引っかからないか確認
                if (buf_size > 65536u)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_登録するPBTファイルのデータサイズが登録可能なデータサイズ_xKB_を超えているため登録できません, 64),
                                    Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //プログラム格納先の情報を変更
                Pbt_Files[0].FullFileName = filename;
                Pbt_Files[0].FileName = onlyfilename;
                textBox_PbtFile.Text = filename;
                button_ReleasePbtFile.Enabled = true;

                //PBTファイルからVDD情報を取得
                buf_voltage = "";
                voltage = "";
                string[] Ret_Pbt_File_Analysis;
                // The analysis returns "1" in element 0 and the voltage text in element 1 on
                // success, and empty strings in both otherwise.
                Ret_Pbt_File_Analysis = Pbt_File_Analysis(Pbt_Files[0].FullFileName);
                if (Ret_Pbt_File_Analysis[0] == "1")
                {
                    buf_voltage = Ret_Pbt_File_Analysis[1];
                    PBT_RegistrationStatus = 2;
                }
                else
                {
                    PBT_RegistrationStatus = 0;
                    textBox_PbtFile.Text = "";
                    button_ReleasePbtFile.Enabled = false;
                    Pbt_Files[0] = Clear_FileData;
                }

                //PBTファイルを正しく取れていた場合
                if (PBT_RegistrationStatus == 2)
                {
                    // Automatic generation is disabled while a picked file is registered.
                    button_MakePbt.Enabled = false;

                    //PBTファイルの情報取得
                    string[] work = Get_FileInformation(Pbt_Files[0].FullFileName).Split(',');
                    Pbt_Files[0].FileMakeDate = work[0].ToString();
                    Pbt_Files[0].FileRenewDate = work[1].ToString();
                    Pbt_Files[0].FileAccDate = work[2].ToString();
                    Pbt_Files[0].FileAttributes = work[3].ToString();
                    Pbt_Files[0].DataSize = work[4].ToString();

                    //プロジェクトファイルの内部変数を更新
                    Project_File.PBT_FILE = "0," + Pbt_Files[0].FileRenewDate + "," + textBox_PbtFile.Text;

                    //プロジェクトファイルの置いてあるフォルダに格納フォルダを変更
                    PBTFileFolder = Path.GetDirectoryName(textBox_PbtFile.Text);

                    voltage = buf_voltage;
                    textBox_VddSetting.Text = voltage;

                    //ダウンロードタイプを選択
                    CheckDownLoadTypeSelect();

                    // Download-type selection runs first, so the possibility check sees the
                    // updated selection.
                    CheckDownloadPossibility();
                }
            }
        }

        /// <summary>
        /// PBTファイルの概要取得
        /// </summary>
        /// <param name="filename">検証するファイルの指定</param>   
        /// <returns>結果(1 or 空文字列),電源電圧,･･･</returns>
        private string[] Pbt_File_Analysis(string filename)
        {
            bool Result_Bool = false;
            // Seven slots are allocated, but only elements 0 and 1 are ever filled by this method.
            string[] Result = new string[] { "", "", "", "", "", "", "" };
            string file = filename;
            // "Non" is kept when no "x=" line reads exactly x=1 or x=2.
            string voltage = "Non";

            // Status is set to 2 on entry and stays there unless a failure below resets it to 0.
            PBT_RegistrationStatus = 2;

            //ファイル解析
            try
            {
                //電源電圧設定の行を検索する
                string[] Pbt_Analysis_Lines1 = File.ReadLines(file, Encoding.UTF8).Where(str => Regex.Replace(str, @"\s", "").StartsWith("x=", StringComparison.CurrentCultureIgnoreCase)).ToArray();

                //電源電圧設定の値を確認する
                if ((Pbt_Analysis_Lines1.Length != 0))
                {
                    // The first line that reduces to x=1 or x=2 decides; e.g. " x = 2 ; note"
                    // becomes "x=2;note", then "x=2" once the text from ';' is removed, giving
                    // "3.3[V]". The equality test is case-sensitive, so "X=1" matches the prefix
                    // search but leaves "Non".
                    foreach (string strTemp in Pbt_Analysis_Lines1)
                    {
                        //空白を削除
                        string strTemp2 = Regex.Replace(strTemp, @"\s", "");

                        //コメント削除
                        int idx = strTemp2.IndexOf(";");
                        if (idx >= 0)
                            strTemp2 = strTemp2.Remove(idx);

                        //数字を確認
                        if (strTemp2 == "x=1")
                        {
                            voltage = "5[V]";
                            break;
                        }
                        else if (strTemp2 == "x=2")
                        {
                            voltage = "3.3[V]";
                            break;
                        }
                    }
                }

                //PBTファイルに使用されていないボーレート設定="s"が宣言されていないか確認
                string[] Pbt_Analysis_Lines2 = File.ReadLines(file, Encoding.UTF8).Where(str => Regex.Replace(str, @"\s", "").StartsWith("s=", StringComparison.CurrentCultureIgnoreCase)).ToArray();
                if ((Pbt_Analysis_Lines2.Length != 0))
                {
                    Result_Bool = true;
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルに未対応のボーレート設定コマンドが使用されています + string.Format("({0})", Pbt_Analysis_Lines2[0]) + Environment.NewLine +
                                    Properties.Resources.ERR_MSG_ボーレート設定コマンドの書式を確認してください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The "n=" search is independent, so a file with both commands shows two messages.
                string[] Pbt_Analysis_Lines3 = File.ReadLines(file, Encoding.UTF8).Where(str => Regex.Replace(str, @"\s", "").StartsWith("n=", StringComparison.CurrentCultureIgnoreCase)).ToArray();
                if ((Pbt_Analysis_Lines3.Length != 0))
                {
                    Result_Bool = true;
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルに未対応のボーレート設定コマンドが使用されています + string.Format("({0})", Pbt_Analysis_Lines3[0]) + Environment.NewLine +
                                    Properties.Resources.ERR_MSG_ボーレート設定コマンドの書式を確認してください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                Result_Bool = true;
                MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました + Environment.NewLine +
                                Properties.Resources.ERR_MSG_PBTファイル情報をクリアします, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Success needs both no rejected command and no exception.
            if (!Result_Bool)
            {
                Result[0] = "1";
                Result[1] = voltage;
            }
            else
            {
                // On failure this clears the form fields, status, PBT_FILE and Pbt_Files[0]
                // itself, so the caller's own clearing repeats part of this.
                textBox_PbtFile.Text = "";
                button_ReleasePbtFile.Enabled = false;
                textBox_VddSetting.Text = "";

                PBT_RegistrationStatus = 0;
                Project_File.PBT_FILE = "";
                Pbt_Files[0] = Clear_FileData;
            }

            return Result;
        }

        /// <summary>
        /// 自動生成ボタン押下時のイベント
        /// </summary>
        private void Button_MakePbt_Click(object sender, EventArgs e)
        {
            bool bPbtRegistered = false;
            // A project name is required because it is handed to the generation dialog.
            if (string.IsNullOrEmpty(textBox_ProjectName.Text))
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクト名称が空欄です, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //プロジェクトファイルにPBTの情報がある場合は、デバイス設定のPBT生成タブに情報を保持
            if (PBT_RegistrationStatus == 1)
            {
                bPbtRegistered = true;

                // Split runs before the emptiness checks; splitting an empty field yields one
                // empty element, which is never read because the empty branch takes over.
                string[] work1 = Project_File.PBT_DATA1.Split('/');
                string[] work2 = Project_File.PBT_DATA2.Split('/');
                string[] work3 = Project_File.PBT_DATA3.Split('/');
                string[] work4 = Project_File.PBT_DATA4.Split('/');
                string[] work5 = Project_File.PBT_DATA5.Split('/');
                string[] work7 = Project_File.PBT_DATA7.Split('/');

                //各項目
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA1))
                {
                    // A non-empty PBT_DATA1 must hold at least six '/'-separated values; PBT_DATA2
                    // below must hold three.
                    pbt_setting_stete.Ope_BlankCheck = work1[0];
                    pbt_setting_stete.Ope_Erase = work1[1];
                    pbt_setting_stete.Ope_Programming = work1[2];
                    pbt_setting_stete.Ope_Verify = work1[3];
                    pbt_setting_stete.Ope_CheckSum = work1[4];
                    pbt_setting_stete.Ope_Read = work1[5];
                }
                else
                {
                    pbt_setting_stete.Ope_BlankCheck = "0";
                    pbt_setting_stete.Ope_Erase = "0";
                    pbt_setting_stete.Ope_Programming = "0";
                    pbt_setting_stete.Ope_Verify = "0";
                    pbt_setting_stete.Ope_CheckSum = "0";
                    pbt_setting_stete.Ope_Read = "0";
                }
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA2))
                {
                    pbt_setting_stete.Map_Blank = work2[0];
                    pbt_setting_stete.Map_Erase = work2[1];
                    pbt_setting_stete.Map_Lockbit = work2[2];
                }
                else
                {
                    pbt_setting_stete.Map_Blank = "0";
                    pbt_setting_stete.Map_Erase = "0";
                    pbt_setting_stete.Map_Lockbit = "0";
                }
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA3))
                {
                    int count = work3.Length;
                    // PBT_DATA3 may be shorter than six values; missing trailing fields keep their
                    // previous values, e.g. "1/0" sets only Sec_ID and Sec_Security.
                    pbt_setting_stete.Sec_ID = work3[0];
                    if (count > 1)
                        pbt_setting_stete.Sec_Security = work3[1];
                    if (count > 2)
                        pbt_setting_stete.Sec_Signature = work3[2];
                    if (count > 3)
                        pbt_setting_stete.Sec_AW = work3[3];
                    if (count > 4)
                        pbt_setting_stete.Sec_FRP = work3[4];
                    if (count > 5)
                        pbt_setting_stete.Sec_FSW = work3[5];
                }
                else
                {
                    pbt_setting_stete.Sec_ID = "0";
                    pbt_setting_stete.Sec_Security = "0";
                    pbt_setting_stete.Sec_Signature = "0";
                    pbt_setting_stete.Sec_AW = "0";
                    pbt_setting_stete.Sec_FRP = "0";
                    pbt_setting_stete.Sec_FSW = "0";
                }
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA4))
                {
                    // Only the first value of PBT_DATA4 is used.
                    pbt_setting_stete.Option = work4[0];
                }
                else
                {
                    pbt_setting_stete.Option = "0";
                }
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA5))
                {
                    int count = work5.Length;
                    // PBT_DATA5 likewise tolerates one to three values.
                    pbt_setting_stete.Other_Extra = work5[0];
                    if (count > 1)
                        pbt_setting_stete.Other_SecureDriver = work5[1];
                    if (count > 2)
                        pbt_setting_stete.Other_Btbls = work5[2];
                }
                else
                {
                    pbt_setting_stete.Other_Extra = "0";
                    pbt_setting_stete.Other_SecureDriver = "0";
                    pbt_setting_stete.Other_Btbls = "0";
                }
                if (!string.IsNullOrEmpty(Project_File.PBT_DATA7))
                {
                    int count = work7.Length;
                    // PBT_DATA7 needs at least Vdd and baud rate; the clock is optional.
                    pbt_setting_stete.EFP_Vdd = work7[0];
                    pbt_setting_stete.EFP_BaudRate = work7[1];
                    if (count > 2)
                    {
                        pbt_setting_stete.EFP_Clock = work7[2];
                    }
                }
                else
                {
                    pbt_setting_stete.EFP_Vdd = "0";
                    pbt_setting_stete.EFP_BaudRate = "0";
                    pbt_setting_stete.EFP_Clock = "0";
                }
            }

            //プログラム格納先を格納
            string backup_filename = "";
            // A path containing a comma would make the split longer than three, leaving the dialog
            // with an empty name.
            string[] str_d = Project_File.PBT_FILE.Split(',');
            if (str_d.Length == 3)
            {
                backup_filename = str_d[2];
            }
            //プログラムファイルコピー／PBTファイルの生成用ダイアログを起動
            MakePBT_Form pro = new MakePBT_Form(bPbtRegistered, mcu_information, Program_Files, backup_filename, pbt_setting_stete, textBox_ProjectName.Text, PBTFileFolder);
            // The dialog is modal; settings are copied back from it right after it closes, even
            // when it reports no change.
            pro.ShowDialog();

            //戻り値取得
            string[] retVal = pro.ReturnValue.Split(',');
            pbt_setting_stete = pro.pbt_setting_stete;

            //状態を変更しないフラグの場合は、何もしない
            if (retVal[0] == "")
            {
                // An empty first field means the dialog asked for no change, so registration state
                // is left as it was.
                return;
            }

            //メインフォームに反映
            textBox_VddSetting.Text = retVal[0];
            textBox_PbtFile.Text = retVal[1];
            button_ReleasePbtFile.Enabled = true;

            //ステータスを書き込み可に変更
            PBT_RegistrationStatus = 1;

            //PBTの配置変更
            Pbt_Files[0].FullFileName = textBox_PbtFile.Text;
            Pbt_Files[0].FileName = Path.GetFileName(Pbt_Files[0].FullFileName);

            //PBTの場所を変えたことで、プロジェクトファイルが起いている位置とフォルダが異なる場合がある
            //その場合は、気を利かせてプログラムファイルのあるフォルダに変更する。
            PBTFileFolder = retVal[2];

            //PBTファイルの情報取得
            string[] work = Get_FileInformation(Pbt_Files[0].FullFileName).Split(',');
            Pbt_Files[0].FileMakeDate = work[0].ToString();
            Pbt_Files[0].FileRenewDate = work[1].ToString();
            Pbt_Files[0].FileAccDate = work[2].ToString();
            Pbt_Files[0].FileAttributes = work[3].ToString();
            Pbt_Files[0].DataSize = work[4].ToString();

            //プロジェクトファイルの内部変数を変更
            Project_File.PBT_FILE = "1," + Pbt_Files[0].FileRenewDate + "," + textBox_PbtFile.Text;
            Project_File.PBT_DATA1 = pbt_setting_stete.Ope_BlankCheck + "/"
                                   + pbt_setting_stete.Ope_Erase + "/"
                                   + pbt_setting_stete.Ope_Programming + "/"
                                   + pbt_setting_stete.Ope_Verify + "/"
                                   + pbt_setting_stete.Ope_CheckSum + "/"
                                   + pbt_setting_stete.Ope_Read;
            Project_File.PBT_DATA2 = pbt_setting_stete.Map_Blank + "/"
                                   + pbt_setting_stete.Map_Erase + "/"
                                   + pbt_setting_stete.Map_Lockbit;
            Project_File.PBT_DATA3 = pbt_setting_stete.Sec_ID + "/"
                                   + pbt_setting_stete.Sec_Security + "/"
                                   + pbt_setting_stete.Sec_Signature + "/"
                                   + pbt_setting_stete.Sec_AW + "/"
                                   + pbt_setting_stete.Sec_FRP + "/"
                                   + pbt_setting_stete.Sec_FSW;
            Project_File.PBT_DATA4 = pbt_setting_stete.Option;
            Project_File.PBT_DATA5 = pbt_setting_stete.Other_Extra + "/"
                                   + pbt_setting_stete.Other_SecureDriver + "/"
                                   + pbt_setting_stete.Other_Btbls;
            // PBT_DATA6 is always cleared here and is not read by this code.
            Project_File.PBT_DATA6 = "";
            Project_File.PBT_DATA7 = pbt_setting_stete.EFP_Vdd + "/"
                                   + pbt_setting_stete.EFP_BaudRate + "/"
                                   + pbt_setting_stete.EFP_Clock;

            //ダウンロードタイプを選択
            CheckDownLoadTypeSelect();

            // Download-type selection is refreshed before the possibility check, as in the
            // picked-file path.
            CheckDownloadPossibility();
        }
        #endregion
    }
}
