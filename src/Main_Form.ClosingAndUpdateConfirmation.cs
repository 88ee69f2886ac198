/*
 * Main_Form logic for clearing registered program files, checking them before the checksum dialog
 * opens, showing or hiding the program-file panel, and stopping the form from closing when asked
 * to. It also reads the connected unit's firmware version over a serial port and checks for
 * updates. UpdateConfirmation downloads an XML info file into Info_File_Info and sets CHECK_UPDATE
 * to 1; both confirmation methods return false while CHECK_UPDATE is 0. UpdateConfirmationSoftware
 * sets APP_CHECK_STATE, and UpdateConfirmationFirmware reads it, so the firmware check is skipped
 * only when the software check has already flagged a pending update. The firmware routines parse
 * ConnectedProductVersion and ConnectedProductType, which are set by a successful
 * GetEfpFirmwareVersion call.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuataTix
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// プログラムファイル6の解除
        /// </summary>
        private void CheckBox_Release6_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox works like a push button. The work runs only on the transition to
            // checked. The reset at the end raises this handler again with Checked false, and that
            // second pass does nothing.
            if (checkBox_Release6.Checked == true)
            {
                DialogResult ret;
                // The confirmation text is built by formatting the resource with slot number 6.
                // The "are you sure" line and an OK/Cancel choice follow it; only OK clears the
                // slot.
                ret = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 6) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか, Properties.Resources.ERR_MSG_確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (ret == DialogResult.OK)
                {
                    // Slots are numbered from 1 for the user but ProgramFileRelease takes a
                    // zero-based index, so slot 6 becomes 5 and selects the last case.
                    ProgramFileRelease(6 - 1);
                }
                else
                {
                    //Do Nothing
                }
                // Unchecking happens whether the user chose OK or Cancel, so the box never stays
                // ticked.
                checkBox_Release6.Checked = false;
            }
        }

        /// <summary>
        /// プログラム開放
        /// </summary>
        private void ProgramFileRelease(int no)
        {
            // The argument is a zero-based slot index from 0 to 5. Any other value matches no
            // case, but the PBT handling and the two download checks below still run.
            switch (no)
            {
                // プログラムNO1
                case 0:
                    textBox_ProgramFileName1.Text = "";
                    // The slot entry is reset to Clear_FileData. Button_ShowDetails_Click skips
                    // entries whose FullFileName is empty, and numbers files by their position in
                    // Program_Files.
                    Program_Files[0] = Clear_FileData;
                    Project_File.PROG_FILE1 = "";
                    // The release checkbox for this slot is disabled because the slot has nothing
                    // left to release. It stays disabled until other code enables it again.
                    checkBox_Release1.Enabled = false;
                    break;
                // プログラムNO2
                case 1:
                    textBox_ProgramFileName2.Text = "";
                    Program_Files[1] = Clear_FileData;
                    Project_File.PROG_FILE2 = "";
                    checkBox_Release2.Enabled = false;
                    break;
                // プログラムNO3
                case 2:
                    textBox_ProgramFileName3.Text = "";
                    Program_Files[2] = Clear_FileData;
                    Project_File.PROG_FILE3 = "";
                    checkBox_Release3.Enabled = false;
                    break;
                // プログラムNO4
                case 3:
                    textBox_ProgramFileName4.Text = "";
                    Program_Files[3] = Clear_FileData;
                    Project_File.PROG_FILE4 = "";
                    checkBox_Release4.Enabled = false;
                    break;
                // プログラムNO5
                case 4:
                    textBox_ProgramFileName5.Text = "";
                    Program_Files[4] = Clear_FileData;
                    Project_File.PROG_FILE5 = "";
                    checkBox_Release5.Enabled = false;
                    break;
                // プログラムNO6
                case 5:
                    textBox_ProgramFileName6.Text = "";
                    Program_Files[5] = Clear_FileData;
                    Project_File.PROG_FILE6 = "";
                    checkBox_Release6.Enabled = false;
                    break;
                default:
                    break;
            }

            // プログラムファイル登録によりPBTの簡易作成は解除
            if (PBT_RegistrationStatus == 1)
            {
                // A PBT registration status of 1 cannot outlive a change to the program files. The
                // user is warned, then the PBT file, VDD text, project entry, first Pbt_Files slot
                // and status are cleared, and the make-PBT button is re-enabled.
                MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録によりPBT簡易作成は無効化されます, Properties.Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                button_MakePbt.Enabled = true;
                textBox_PbtFile.Text = "";
                button_ReleasePbtFile.Enabled = false;
                textBox_VddSetting.Text = "";
                Project_File.PBT_FILE = "";
                PBT_RegistrationStatus = 0;
                Pbt_Files[0] = Clear_FileData;
            }
            else
            {
                // When no such PBT is registered, only the PBT button states are refreshed to
                // match the new file list.
                Button_PBT_StatusUpdate();
            }

            // Download type and download possibility are recomputed after every slot change, in
            // this order, so the download controls match the files that remain.
            CheckDownLoadTypeSelect();
            CheckDownloadPossibility();
        }

        /// <summary>
        /// フォームが閉じる時
        /// </summary>
        private void Main_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// チェックサムをボタン押下時
        /// </summary>
        private void Button_ShowDetails_Click(object sender, EventArgs e)
        {
            // The file checker is created before the empty check, so it also exists on the
            // early-return path.
            FileExChang f = new FileExChang();
            // Buttons stay disabled while files are checked and the dialog is open. Each of the
            // three exit paths below re-enables them.
            ChangeButtonEnabled(false);
            // 未登録時
            if ((textBox_ProgramFileName1.Text == "") && (textBox_ProgramFileName2.Text == "") && (textBox_ProgramFileName3.Text == "")
                && (textBox_ProgramFileName4.Text == "") && (textBox_ProgramFileName5.Text == "") && (textBox_ProgramFileName6.Text == ""))
            {
                // All six file-name boxes are empty, so no program file is registered and the
                // checksum dialog is not opened.
                MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイルが登録されていません, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(true);
                return;
            }
            // 登録済みのファイルチェック
            int nFileNo = 1;
            // nFileNo advances for every slot, empty or not, so error messages name the real slot.
            // For example, if slots 1 and 2 are empty and slot 3 fails, the message reports file
            // 3.
            foreach (Define.PROGRAM_FILES data in Program_Files)
            {
                if (string.IsNullOrEmpty(data.FullFileName) != true)
                {
                    string sErrMsg = "";
                    // The first file that fails the check ends the method. The checker's error
                    // text is shown on an indented second line, and the remaining files are not
                    // checked.
                    if (f.CheckProgramFile_GetErrMsg(data.FullFileName, false, ref sErrMsg) != FileExChang.eResult.OK)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルx_, nFileNo) + Environment.NewLine + "  " + sErrMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ChangeButtonEnabled(true);
                        return;
                    }
                }
                nFileNo++;
            }
            // チェックサム詳細表示
            CheckSumCalculation_Form flm = new CheckSumCalculation_Form(Program_Files);
            // The dialog is modal, so buttons are re-enabled only after the user closes it.
            flm.ShowDialog(this);
            ChangeButtonEnabled(true);
        }

        /// <summary>
        /// 登録されているプログラムファイルの表示切り替え
        /// </summary>
        private void CheckBox_ProgramFilesView_CheckedChanged(object sender, EventArgs e)
        {
            // The logic is inverted: an unchecked box means the program-file panel is shown, and a
            // checked box means it is hidden.
            if (checkBox_ProgramFilesView.Checked == false)
            {
                // 表示
                checkBox_ProgramFilesView.Image = Properties.Resources.up_15pixel;
                panel_ProgramFiles.Visible = true;
                // Expanding moves panel_Others down by the panel's height and grows the form by
                // the same amount; collapsing subtracts the same value. For example, with a
                // 120-pixel panel, panel_Others at Y 300 moves to 420 and the form gains 120. If
                // the panel's height changed between toggles, the layout would drift.
                panel_Others.Location = new Point(panel_Others.Location.X, panel_Others.Location.Y + panel_ProgramFiles.Size.Height);
                Height += panel_ProgramFiles.Size.Height;
            }
            else
            {
                // 非表示
                checkBox_ProgramFilesView.Image = Properties.Resources.down_15pixel;
                panel_ProgramFiles.Visible = false;
                panel_Others.Location = new Point(panel_Others.Location.X, panel_Others.Location.Y - panel_ProgramFiles.Size.Height);
                Height -= panel_ProgramFiles.Size.Height;
            }
        }

        /// <summary>
        /// フォームが閉じる時
        /// </summary>
        private void Main_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When SaveIniFileCheck returns true, the close is cancelled and the form stays open.
            if (SaveIniFileCheck() == true)
            {
                e.Cancel = true;
            }
        }

        private void ComboBox_DownLoadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the download type only re-evaluates whether a download is currently
            // possible.
            CheckDownloadPossibility();
        }

        #region 関数定義
        /// <summary>
        /// EFPからファームウェア情報取得
        /// </summary>
        /// <param name="eComOpenMode">シリアルポートのオープン処理の実行パターン（0:1回実行、1:5回リトライ、2:timeoutを500ms）</param>
        internal bool GetEfpFirmwareVersion(ComDefine.COM_OPEN_MODE eComOpenMode)
        {
            // VerInfo is filled by GetEfpFirmwareInfo. The port is set up, opened in the requested
            // mode, queried, and then closed again before the result is checked, so it is never
            // left open.
            Define.EFP_FW_VER_INFO VerInfo = new Define.EFP_FW_VER_INFO();
            bool bRet = false;

            // 通信ポート設定
            if (m_LcComHandler.ComPortSetting(ComPortName) == false)
            {
                // The port is closed even when setup fails, before returning false.
                m_LcComHandler.ComPortClose();
                return false;
            }
            // Each mode maps to one open call. A value that matches no case leaves bRet false, so
            // the port is closed and false is returned.
            switch (eComOpenMode)
            {
                case ComDefine.COM_OPEN_MODE.NO_RETRY:
                    bRet = m_LcComHandler.ComPortOpen();
                    break;
                case ComDefine.COM_OPEN_MODE.RETRY_5TIMES:
                    // This open variant is given a retry count of 5.
                    bRet = m_LcComHandler.ComPortOpen_ErrorRetry(5);
                    break;
                case ComDefine.COM_OPEN_MODE.TIMEOUT_500MS:
                    // The 500 passed here is the 500 ms timeout named in the parameter
                    // documentation.
                    bRet = m_LcComHandler.ComPortOpen((uint)500);
                    break;
            }
            if (bRet == false)
            {
                m_LcComHandler.ComPortClose();
                return false;
            }
            // ファームウェアバージョン情報の取得
            bRet = m_LcComHandler.GetEfpFirmwareInfo(ref VerInfo);

            // 通信ポートクローズ
            if (m_LcComHandler.ComPortIsOpen() == true)
            {
                // The port is closed whether or not the version query succeeded, and only if it is
                // still open.
                m_LcComHandler.ComPortClose();
            }
            // 取得異常
            if (bRet == false)
            {
                // When the query fails, every connected-product field, the text box and the saved
                // connection info are emptied before the error message.
                FirmwareVersion = "";
                textBox_FwVersion.Text = "";
                ConnectedProducts = "";
                ConnectedProductType = "";
                ConnectedProductVersion = "";
                Ini_File_Info.UPDATE_CONNECT_EFP_INFO = "";
                // ファームウェアバージョン情報を取得できませんでした。通信環境をご確認ください。
                MessageBox.Show(Properties.Resources.ERR_MSG_EFPバージョン情報の取得に失敗しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // ファームウェア種別（名称、タイプ、バージョン）をチェック
            bRet = m_LcComHandler.CheckAplSupportedEfpFirmwareType(VerInfo);

            // 非対応のファームウェア
            if (bRet == false)
            {
                // Unsupported firmware is still displayed as name, type and version joined by
                // spaces. The product fields and saved connection info are emptied, so only the
                // display keeps the reading.
                FirmwareVersion = string.Format("{0} {1} {2}", VerInfo.strName, VerInfo.strType, VerInfo.strVersion);
                textBox_FwVersion.Text = FirmwareVersion;
                ConnectedProducts = "";
                ConnectedProductType = "";
                ConnectedProductVersion = "";
                Ini_File_Info.UPDATE_CONNECT_EFP_INFO = "";
                string txt = string.Format("{0} {1} {2}", VerInfo.strName, VerInfo.strType, VerInfo.strVersion);
                MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xは本アプリで使用できません, txt), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // On success the display string and the three product fields are set from VerInfo.
            FirmwareVersion = string.Format("{0} {1} {2}", VerInfo.strName, VerInfo.strType, VerInfo.strVersion);
            textBox_FwVersion.Text = FirmwareVersion;
            ConnectedProducts = VerInfo.strName;
            ConnectedProductType = VerInfo.strType;
            ConnectedProductVersion = VerInfo.strVersion;

            // The displayed FirmwareVersion keeps the original type text. Only
            // ConnectedProductType is remapped, so the later type comparisons treat this unit as
            // Type-RX.
            if (ConnectedProductType == "Type-ALL")
            {
                // Type-ALLの場合Type-RXに変更
                ConnectedProductType = "Type-RX";
            }
            // The saved connection info joins name, type and version with underscores. For
            // example, name N, type Type-RX and version V give "N_Type-RX_V".
            Ini_File_Info.UPDATE_CONNECT_EFP_INFO = ConnectedProducts + "_" + ConnectedProductType + "_" + ConnectedProductVersion;
            return true;
        }

        /// <summary>
        /// 最新版情報取得ファイルをダウンロードして情報を取得する
        /// </summary>
        public void UpdateConfirmation()
        {
            string identifie;

            // The info-file URL is built by plain concatenation of the three Define strings; no
            // separator is added.
            string DIR = Define.HP_Address + Define.UpdateFile_CheckAddress + Define.InfoFileName;
            WebClient web = new WebClient();
            try
            {
                //ファイルのダウンロード
                web.DownloadFile(DIR, Define.InfoFilePath);
                // The WebClient is disposed only when the download succeeds.
                web.Dispose();

                try
                {
                    // If the file cannot be parsed as XML, SetUpdateState runs and the method
                    // returns before CHECK_UPDATE is set.
                    UpdateXmlData = XElement.Load(Define.InfoFilePath);
                }
                catch (System.Exception)
                {
                    SetUpdateState();
                    return;
                }
                // Each child element needs a Name child. A missing Name, or a missing field inside
                // a matched entry, makes .Value throw, and the outer catch calls SetUpdateState.
                // Unrecognised names are skipped. If a name appears twice, the later entry
                // overwrites the earlier one.
                foreach (XElement ServiceElm in UpdateXmlData.Elements())
                {
                    //要素名を見て判断
                    identifie = ServiceElm.Element("Name").Value;
                    // The application entry supplies its update type, version and four file names:
                    // two Japanese and two English.
                    if (identifie == "EFP-LC2_Download_Manager")       // 起動型番判定
                    {
                        Info_File_Info.APP_TYPE = ServiceElm.Element("UpDateType").Value;
                        Info_File_Info.APP_VERSION = ServiceElm.Element("Ver").Value;
                        Info_File_Info.APP_FILENAMEj1 = ServiceElm.Element("FileName1").Value;
                        Info_File_Info.APP_FILENAMEj2 = ServiceElm.Element("FileName2").Value;
                        Info_File_Info.APP_FILENAMEe1 = ServiceElm.Element("FileName1e").Value;
                        Info_File_Info.APP_FILENAMEe2 = ServiceElm.Element("FileName2e").Value;
                    }
                    else if (identifie == "EFP-LC2_Type-R8C")
                    {
                        // Each firmware entry supplies UpDateType, Ver and FileName.
                        // UpdateConfirmationFirmware reads the UpDateType value stored in
                        // FW_TYPE_* as EfpFileName and compares it with "0" and "1".
                        Info_File_Info.FW_TYPE_R8C = ServiceElm.Element("UpDateType").Value;
                        Info_File_Info.FW_VERSION_R8C = ServiceElm.Element("Ver").Value;
                        Info_File_Info.FW_FILENAME_R8C = ServiceElm.Element("FileName").Value;
                    }
                    else if (identifie == "EFP-LC2_Type-RL78")
                    {
                        Info_File_Info.FW_TYPE_RL78 = ServiceElm.Element("UpDateType").Value;
                        Info_File_Info.FW_VERSION_RL78 = ServiceElm.Element("Ver").Value;
                        Info_File_Info.FW_FILENAME_RL78 = ServiceElm.Element("FileName").Value;
                    }
                    else if (identifie == "EFP-LC2_Type-RX")
                    {
                        Info_File_Info.FW_TYPE_RX = ServiceElm.Element("UpDateType").Value;
                        Info_File_Info.FW_VERSION_RX = ServiceElm.Element("Ver").Value;
                        Info_File_Info.FW_FILENAME_RX = ServiceElm.Element("FileName").Value;
                    }
                    else if (identifie == "EFP-LC2_Type-RA")
                    {
                        Info_File_Info.FW_TYPE_RA = ServiceElm.Element("UpDateType").Value;
                        Info_File_Info.FW_VERSION_RA = ServiceElm.Element("Ver").Value;
                        Info_File_Info.FW_FILENAME_RA = ServiceElm.Element("FileName").Value;
                    }

                }
                // The local copy is deleted only after a full parse. CHECK_UPDATE is then set to
                // 1, which lets both confirmation methods run.
                File.Delete(Define.InfoFilePath);
                Info_File_Info.CHECK_UPDATE = 1;
            }
            catch (System.Exception)
            {
                // Any exception from the download, the element reads or the delete ends here in
                // SetUpdateState, and CHECK_UPDATE is not set.
                SetUpdateState();
            }
        }

        /// <summary>
        /// アプリバージョンの確認を行う
        /// </summary>
        /// <returns>true:要求、false:不要</returns>
        private bool UpdateConfirmationSoftware()
        {
            string InformationPageAddress;
            int result;
            bool IntervalNGFlag = false;
            System.DateTime t = DateTime.Today;
            WebClient web = new WebClient();

            // Without a successful UpdateConfirmation, no comparison is made and no prompt is
            // shown.
            if (Info_File_Info.CHECK_UPDATE == 0)
            {
                return false;
            }
            System.DateTime dateLastConfirmation;
            // If the saved date does not parse, it is left at DateTime.MinValue; if the interval
            // does not parse, it is 0. The next due date is then MinValue, so today is always on
            // or after it and the reminder is always due.
            DateTime.TryParse(Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO, out dateLastConfirmation);
            int updateInterval;
            int.TryParse(Ini_File_Info.UPDATE_SET_INFO2, out updateInterval);
            // The next reminder falls updateInterval days after the last confirmation. For
            // example, with an interval of 7, the reminder becomes due on the seventh day after
            // the saved date.
            System.DateTime nextUpdateConfirmationDate = (dateLastConfirmation).AddDays(updateInterval);

            // --------フォーマット--------
            // 年下１桁 + 月（２桁） + 日（２桁） + チギリ（２桁）
            //      例）1年 2月 3日 8回目の場合
            //          19 + 02 + 03 + 08
            //      つまり2019年 2月3日 8回目
            string appVersion = Info_File_Info.APP_VERSION;
            appVersion = appVersion.Substring(0, 1)
                         + appVersion.Substring(2, 2)
                         + appVersion.Substring(5, 2)
                         + appVersion.Substring(8, 2);
            int appVersion2 = int.Parse(appVersion);

            // --------フォーマット--------
            // 年下１桁 + 月（２桁） + 日（２桁）
            //      例）1年 2月 3日の場合
            //          19 + 02 + 03
            //      つまり2019年 2月3日
            appVersion = Info_File_Info.APP_VERSION;
            appVersion = appVersion.Substring(0, 1)
                         + appVersion.Substring(2, 2)
                         + appVersion.Substring(5, 2);
            int appDateVersion2 = int.Parse(appVersion);

            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            int nowVersion = int.Parse(ver.FileVersion.Substring(0, 1)
                                       + ver.FileVersion.Substring(2, 2)
                                       + ver.FileVersion.Substring(5, 2)
                                       + ver.FileVersion.Substring(8, 2));

            int nowDateVersion = int.Parse(ver.FileVersion.Substring(0, 1)
                                           + ver.FileVersion.Substring(2, 2)
                                           + ver.FileVersion.Substring(5, 2));
            // Matching versions record state 3 (latest in use) and return without prompting.
            if (nowVersion == appVersion2)
            {
                Info_File_Info.APP_CHECK_STATE = 3;
                return false;    // 最新バージョン使用中
            }
            else if ((nowVersion < appVersion2) && (Info_File_Info.APP_TYPE == "0"))
            {
                // For update type "0", a newer published version sets state 1. The first time
                // UPDATE_NOW_STATE_INFO is not "1", it is marked and the prompt is shown. After
                // that, the prompt is shown again only once the interval has passed; before then,
                // the method returns false.
                Info_File_Info.APP_CHECK_STATE = 1;
                if (Ini_File_Info.UPDATE_NOW_STATE_INFO != "1")
                {
                    Ini_File_Info.UPDATE_NOW_STATE_INFO = "1";
                    IntervalNGFlag = true;
                }
                else
                {
                    // 同じバージョンアップ情報を表示しないために日数ベースで確認する事によってチェックサムチェック日を合わせるようにしています
                    if (t >= nextUpdateConfirmationDate)
                    {
                        IntervalNGFlag = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if ((nowVersion < appVersion2) && (Info_File_Info.APP_TYPE == "1"))
            {
                // Type "1" compares only the date part. A newer build on the same date, such as
                // 1020309 against 1020308 (both 10203), ends in the last branch with state 2 and
                // no prompt.
                if ((nowDateVersion < appDateVersion2) && (Ini_File_Info.UPDATE_NOW_STATE_INFO != "1"))
                {
                    Ini_File_Info.UPDATE_NOW_STATE_INFO = "1";
                    Info_File_Info.APP_CHECK_STATE = 1;
                    IntervalNGFlag = true;
                }
                else if ((nowDateVersion < appDateVersion2) && (t >= nextUpdateConfirmationDate))
                {
                    Info_File_Info.APP_CHECK_STATE = 1;
                    IntervalNGFlag = true;
                }
                else if (nowDateVersion < appDateVersion2)
                {
                    // The date is newer but the interval has not passed: state 1 is recorded and
                    // IntervalNGFlag stays false, so the method falls through and returns false
                    // without a prompt.
                    Info_File_Info.APP_CHECK_STATE = 1;
                }
                else
                {
                    Info_File_Info.APP_CHECK_STATE = 2;
                    return false;    // 最新バージョン使用中
                }
            }
            else
            {
                // A running version newer than the published one, or any other APP_TYPE value,
                // returns false and leaves APP_CHECK_STATE untouched.
                return false;
            }

            if (IntervalNGFlag == true)
            {
                string txt = Properties.Resources.ERR_MSG_最新版ソフトウェアが存在します + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_最新版ソフトウェアをダウンロードしますか;
                // The current UI culture chooses between the Japanese and English update-history
                // pages shown in the dialog.
                if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    InformationPageAddress = Define.HP_Address + Define.UpdateHistory_Address1j;
                }
                else
                {
                    InformationPageAddress = Define.HP_Address + Define.UpdateHistory_Address1e;
                }

                SoftwareUpdateConfirmation_Form f = new SoftwareUpdateConfirmation_Form(txt, InformationPageAddress);
                f.ShowDialog(this);
                // ReturnValue 1 means the user chose yes and 0 means no. Any other value takes
                // neither branch and simply returns true.
                result = f.ReturnValue;

                if (result == 1)        //「はい」が選択された時
                {
                    //「OK」が選択された時
                    //「フォルダ選択の表示」
                    string FolderSelectText;
                    string downloadFileSource1;
                    string downloadFileSource2;
                    string downloadPath1;
                    string downloadPath2;
                    // Both download URLs and the folder-dialog title follow the UI culture. The
                    // English sources add an "\e\" segment and use the English file names.
                    if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        FolderSelectText = "ダウンロード先を選択してください。";
                        downloadFileSource1 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEj1;
                        downloadFileSource2 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEj2;
                    }
                    else
                    {
                        FolderSelectText = "Please select the download location.";
                        downloadFileSource1 = Define.HP_Address + Define.UpdateFile_CheckAddress + "\\e\\" + Info_File_Info.APP_FILENAMEe1;
                        downloadFileSource2 = Define.HP_Address + Define.UpdateFile_CheckAddress + "\\e\\" + Info_File_Info.APP_FILENAMEe2;
                    }

                    // The folder picker opens in the app-data folder. The using block disposes it
                    // on every path except the final process exit.
                    using (var cofd = new CommonOpenFileDialog())
                    {
                        cofd.Title = FolderSelectText;
                        cofd.InitialDirectory = Define.AppDataFolderDir;
                        cofd.IsFolderPicker = true;
                        if (cofd.ShowDialog() == CommonFileDialogResult.Ok)
                        {
                            // Local file names come from APP_FILENAMEj1 and APP_FILENAMEj2 in both
                            // cultures, so English downloads are saved under those names too.
                            downloadPath1 = cofd.FileName + "\\" + Info_File_Info.APP_FILENAMEj1;
                            downloadPath2 = cofd.FileName + "\\" + Info_File_Info.APP_FILENAMEj2;
                            try
                            {
                                //ファイルのダウンロード
                                web.DownloadFile(downloadFileSource1, downloadPath1);
                                // Both files must download. If either fails, it is handled in the
                                // catch below and nothing is launched.
                                web.DownloadFile(downloadFileSource2, downloadPath2);
                                web.Dispose();
                            }
                            catch (System.Exception)
                            {
                                // After a failed download, SELECT_NO_UPDATE is set to 1 and true
                                // is returned, because the prompt was shown.
                                MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Info_File_Info.SELECT_NO_UPDATE = 1;
                                return IntervalNGFlag;
                            }
                        }
                        else
                        {
                            // ダウンロード先が未指定の場合
                            //「キャンセル」が選択された時
                            Info_File_Info.SELECT_NO_UPDATE = 1;
                            // Cancelling the folder choice is recorded the same way as declining
                            // the update.
                            return IntervalNGFlag;

                        }

                        //ダウンロード成功メッセージ
                        MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードが完了しました + Environment.NewLine + Properties.Resources.ERR_MSG_ダウンロードしたアプリのインストールを開始します + Environment.NewLine + Properties.Resources.ERR_MSG_アップデート後ファームウェア更新してください, Properties.Resources.ERR_MSG_確認, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The first downloaded file is started and the application ends at once
                        // with exit code 32800, so this path never returns to the caller.
                        Process.Start(downloadPath1);
                        Environment.Exit(32800);
                    }
                }
                else if (result == 0)      //「いいえ」が選択された時
                {
                    // Declining sets SELECT_NO_UPDATE to 1. UpdateConfirmationFirmware shows its
                    // interval prompt only while SELECT_NO_UPDATE is 0.
                    Info_File_Info.SELECT_NO_UPDATE = 1;
                    //何もしない
                }
            }
            // True means an update prompt was due and shown, whatever the user chose. False means
            // no prompt was due.
            return IntervalNGFlag;
        }

        /// <summary>
        /// ファームウェアバージョンの確認を行う
        /// </summary>
        /// <returns>true:要求、false:不要</returns>
        private bool UpdateConfirmationFirmware()
        {
            string InformationPageAddress;
            bool exeDownloadFlag = false;
            bool makeFileFlag = false;
            bool IntervalNGFlag = false;
            string txt;
            string EfpFileName = "";
            string EfpPath = "";
            // Caseno holds the minimum supported firmware value for the connected type. These
            // thresholds match those in CheckEfpFirmwareMinVersion. An unrecognised type leaves
            // Caseno at 0.
            int Caseno = 0;
            int efpVersion;
            int NEW_EFP_VERSION = 0;
            int NEW_EFP_DATE_VERSION = 0;

            int NOW_EFP_VERSION = 0;
            string NEW_EFP_VERSION_st = "";
            string accessUrl;
            System.DateTime t = DateTime.Today;
            WebClient web = new WebClient();
            FileExChang fileExChang = new FileExChang();
            // This method makes no comparison until UpdateConfirmation has loaded the info file.
            if (Info_File_Info.CHECK_UPDATE == 0)
            {
                return false;
            }
            System.DateTime dateLastConfirmation;
            DateTime.TryParse(Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO, out dateLastConfirmation);
            int updateInterval;
            int.TryParse(Ini_File_Info.UPDATE_SET_INFO2, out updateInterval);
            // The reminder date is worked out as in UpdateConfirmationSoftware: an unparsable date
            // or interval makes the reminder always due.
            System.DateTime nextUpdateConfirmationDate = (dateLastConfirmation).AddDays(updateInterval);

            // --------フォーマット--------
            // 年下１桁 + 月（２桁） + 日（２桁） + チギリ（２桁）
            //      例）1年 2月 3日 8回目の場合
            //          19 + 02 + 03 + 08
            //      つまり2019年 2月3日 8回目
            efpVersion = int.Parse(ConnectedProductVersion.Substring(4, 1)
                                   + ConnectedProductVersion.Substring(6, 2)
                                   + ConnectedProductVersion.Substring(9, 2));

            // --------フォーマット--------
            // 年下１桁 + 月（２桁） + 日（２桁）
            //      例）1年 2月 3日の場合
            //          19 + 02 + 03
            //      つまり2019年 2月3日
            NOW_EFP_VERSION = int.Parse(ConnectedProductVersion.Substring(4, 1)
                                        + ConnectedProductVersion.Substring(6, 2));

            // Above, efpVersion takes character 4 and characters 6–7 and 9–10 of
            // ConnectedProductVersion, while NOW_EFP_VERSION drops the last pair. Text whose
            // characters from index 4 read "1.02.03" gives 10203 and 102.
            if (ConnectedProductType == "Type-R8C")
            {
                Caseno = 1;
                // EfpFileName receives the entry's update type ("0" or "1"), not a file name, and
                // EfpPath receives the file name. An entry that was missing from the info file
                // leaves them empty.
                EfpFileName = Info_File_Info.FW_TYPE_R8C;
                NEW_EFP_VERSION_st = Info_File_Info.FW_VERSION_R8C;
                EfpPath = Info_File_Info.FW_FILENAME_R8C;
            }
            else if (ConnectedProductType == "Type-RL78")
            {
                Caseno = 10200;
                EfpFileName = Info_File_Info.FW_TYPE_RL78;
                NEW_EFP_VERSION_st = Info_File_Info.FW_VERSION_RL78;
                EfpPath = Info_File_Info.FW_FILENAME_RL78;
            }
            else if (ConnectedProductType == "Type-RX")
            {
                Caseno = 10200;
                EfpFileName = Info_File_Info.FW_TYPE_RX;
                NEW_EFP_VERSION_st = Info_File_Info.FW_VERSION_RX;
                EfpPath = Info_File_Info.FW_FILENAME_RX;
            }
            else if (ConnectedProductType == "Type-RA")
            {
                Caseno = 1;
                EfpFileName = Info_File_Info.FW_TYPE_RA;
                NEW_EFP_VERSION_st = Info_File_Info.FW_VERSION_RA;
                EfpPath = Info_File_Info.FW_FILENAME_RA;
            }
            else
            {
                // case の指定以外の型番が入って来た場合
                // 上記に指定がない場合は更新しないので処理する必要はないと思われる
                // 本アプリの更新チェックは EFP の 型番 を指定してチェックしているため。
            }

            // 最新ファームウェアのバージョン情報
            if (string.IsNullOrEmpty(EfpFileName) != true)
            {
                // Published values are parsed only when the info file had an entry for this type,
                // using the same positions as the connected version. exeDownloadFlag then records
                // that a firmware download exists.
                NEW_EFP_VERSION = int.Parse(NEW_EFP_VERSION_st.Substring(4, 1)
                                            + NEW_EFP_VERSION_st.Substring(6, 2)
                                            + NEW_EFP_VERSION_st.Substring(9, 2));

                NEW_EFP_DATE_VERSION = int.Parse(NEW_EFP_VERSION_st.Substring(4, 1)
                                            + NEW_EFP_VERSION_st.Substring(6, 2));
                exeDownloadFlag = true;
            }

            // Firmware below the type minimum, such as 10199 against 10200, is marked unsupported.
            // The flow then goes to the prompt unless there is nothing to download or updates are
            // blocked.
            if (efpVersion < Caseno)
            {
                Ini_File_Info.UPDATE_NOW_STATE_INFO = "2";
                Info_File_Info.NOT_SUPPORT_FW = 1;
                Info_File_Info.FW_CHECK_STATE = 1;
                if (exeDownloadFlag == false)
                {
                    // No published firmware exists for this type, so only the error is shown and
                    // false is returned.
                    MessageBox.Show(Properties.Resources.ERR_MSG_現在のファームウェアは本アプリで使用できません, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                {
                    // SELECT_NO_UPDATE 2 blocks firmware delivery. The user is told to update the
                    // software instead, and no prompt follows.
                    if ((Info_File_Info.SELECT_NO_UPDATE == 2) != false)
                    {
                        // 本アプリでのファーム更新ができないと連絡を受けているバージョンなので、ソフトウェア更新が行われるまで、配信はしない
                        MessageBox.Show(Properties.Resources.ERR_MSG_現在のファームウェアは本アプリで使用できません + Environment.NewLine + Properties.Resources.ERR_MSG_最新版ソフトウェアに更新してください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            else
            {
                // APP_CHECK_STATE 1, set by UpdateConfirmationSoftware, means an application
                // update is pending, so firmware is not offered.
                if (Info_File_Info.APP_CHECK_STATE == 1)
                {
                    return false;       // アプリの更新が必要なので、ファーム更新は行われない
                }
                if (exeDownloadFlag == false)
                {
                    return false;
                }
                if ((Info_File_Info.SELECT_NO_UPDATE == 2) != false)
                {
                    // 本アプリでのファーム更新ができないと連絡を受けているバージョンなので、ソフトウェア更新が行われるまで、配信はしない
                    return false;
                }
                // Equal versions record state 3 and end without a prompt.
                if (efpVersion == NEW_EFP_VERSION)
                {
                    Info_File_Info.FW_CHECK_STATE = 3;
                    return false;    // 最新バージョン使用中
                }
                else if ((efpVersion < NEW_EFP_VERSION) && (EfpFileName == "0"))
                {
                    // Type "0" follows the application pattern, using state marker "2": prompt the
                    // first time, then only after the interval has passed.
                    Info_File_Info.FW_CHECK_STATE = 1;
                    if (Ini_File_Info.UPDATE_NOW_STATE_INFO != "2")
                    {
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "2";
                        IntervalNGFlag = true;
                    }
                    else
                    {
                        // 同じバージョンアップ情報を表示しないために日数ベースで確認する事によってチェックサムチェック日を合わせるようにしています
                        if (t >= nextUpdateConfirmationDate)
                        {
                            IntervalNGFlag = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if ((efpVersion < NEW_EFP_VERSION) && (EfpFileName == "1"))
                {
                    // Type "1" compares date-only values, so a newer build on the same date
                    // records state 2 and returns false.
                    if ((NOW_EFP_VERSION < NEW_EFP_DATE_VERSION) && (Ini_File_Info.UPDATE_NOW_STATE_INFO != "2"))
                    {
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "2";
                        Info_File_Info.FW_CHECK_STATE = 1;
                        IntervalNGFlag = true;
                    }
                    else if ((NOW_EFP_VERSION < NEW_EFP_DATE_VERSION) && (t >= nextUpdateConfirmationDate))
                    {
                        Info_File_Info.FW_CHECK_STATE = 1;
                        IntervalNGFlag = true;
                    }
                    else if (NOW_EFP_VERSION < NEW_EFP_DATE_VERSION)
                    {
                        // The date is newer but the interval has not passed: state 1 is recorded
                        // without a prompt, and IntervalNGFlag stays false.
                        Info_File_Info.FW_CHECK_STATE = 1;
                    }
                    else
                    {
                        Info_File_Info.FW_CHECK_STATE = 2;
                        return false;    // 最新バージョン使用中
                    }
                }
                else
                {
                    // Connected firmware newer than the published version, or any other update
                    // type, ends with no state change.
                    return false;
                }
            }

            // && binds tighter than ||, so the prompt shows when NOT_SUPPORT_FW is 1, or when the
            // interval is due and SELECT_NO_UPDATE is 0. NOT_SUPPORT_FW can also be 1 already from
            // CheckEfpFirmwareMinVersion.
            if ((Info_File_Info.NOT_SUPPORT_FW == 1) || IntervalNGFlag == true && (Info_File_Info.SELECT_NO_UPDATE == 0) != false)
            {
                if (Info_File_Info.NOT_SUPPORT_FW == 1)
                {
                    // The unsupported-firmware prompt gets an empty information-page address. The
                    // normal prompt gets the culture-specific firmware history page.
                    txt = Properties.Resources.ERR_MSG_現在のファームウェアは本アプリで使用できません + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_最新版ソフトウェアをダウンロードしますか;
                    InformationPageAddress = "";
                }
                else
                {
                    txt = Properties.Resources.ERR_MSG_最新版ソフトウェアが存在します + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_最新版ソフトウェアをダウンロードしますか;
                    if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        InformationPageAddress = Define.HP_Address + Define.UpdateHistory_Address2j;
                    }
                    else
                    {
                        InformationPageAddress = Define.HP_Address + Define.UpdateHistory_Address2e;
                    }
                }

                SoftwareUpdateConfirmation_Form f = new SoftwareUpdateConfirmation_Form(txt, InformationPageAddress);
                f.ShowDialog(this);

                // Only ReturnValue 1 starts a download; any other value leaves everything as it
                // is.
                if (f.ReturnValue == 1)      //「はい」が選択された時
                {
                    //「OK」が選択された時
                    //最新ファームウェアのダウンロード先URL
                    if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        // Both culture branches build the same firmware URL from EfpPath.
                        accessUrl = Define.HP_Address + Define.UpdateFile_CheckAddress + EfpPath;
                    }
                    else
                    {
                        accessUrl = Define.HP_Address + Define.UpdateFile_CheckAddress + EfpPath;
                    }
                    //ファームウェアのダウンロード先 pcのローカルパス
                    string downloadPath = Define.AppDataFolderDir + "\\" + EfpPath;

                    // The firmware is saved in the app-data folder under EfpPath, overwriting any
                    // earlier copy at that path.
                    try
                    {
                        //ファイルのダウンロード
                        web.DownloadFile(accessUrl, downloadPath);
                        web.Dispose();
                        // makeFileFlag is set only when the download finishes without an
                        // exception, so a failed download skips the validation and update below.
                        makeFileFlag = true;
                    }
                    catch (System.Exception)
                    {
                        MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_サイトエラーのため時間おいてお試しください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (makeFileFlag == true)
                    {
                        // The downloaded file must pass the firmware check before it is passed,
                        // with the port name and both info objects, to the update dialog.
                        if (fileExChang.CheckFirmwareFile(downloadPath, false) == FileExChang.eResult.OK)
                        {
                            FwUpdate_Form fo = new FwUpdate_Form(ComPortName, downloadPath, Ini_File_Info, Info_File_Info);
                            // Only an OK result from the update dialog marks firmware as current
                            // and clears the unsupported flag. The display then shows the new
                            // version in the underscore-joined form, not the space-joined form set
                            // by GetEfpFirmwareVersion.
                            if (fo.ShowDialog(this) == DialogResult.OK)
                            {
                                Info_File_Info.FW_CHECK_STATE = 3;
                                Info_File_Info.NOT_SUPPORT_FW = 0;
                                Ini_File_Info.UPDATE_CONNECT_EFP_INFO = ConnectedProducts + "_" + ConnectedProductType + "_" + NEW_EFP_VERSION_st;
                                textBox_FwVersion.Text = Ini_File_Info.UPDATE_CONNECT_EFP_INFO;
                                // State "3" moves on to "4" only after a successful update. Any
                                // other state is left as it is.
                                if (Ini_File_Info.UPDATE_NOW_STATE_INFO == "3")
                                {
                                    // EFPファームが異常で、最新版のファームに更新できぬ状態から、ソフトウェアの更新で現行版でいけるようになった。
                                    Ini_File_Info.UPDATE_NOW_STATE_INFO = "4";
                                }
                            }
                        }
                        else
                        {
                            // ダウンロードしたファイルが、ファーム更新に適したものでない場合（最新ファームしか流しませんが、念のために）
                            // 更新に適したものでなければ、ファイルを削除
                            if (File.Exists(downloadPath))
                            {
                                // A failed delete is ignored, and the error message below is still
                                // shown.
                                try
                                {
                                    File.Delete(downloadPath);
                                }
                                catch (System.Exception)
                                {
                                    //' とりあえず、消さないでおきます。
                                }
                            }
                            // ダウンロードファイルのエラー　
                            MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                }
            }


            // The result reports whether an interval prompt was due. An unsupported-firmware
            // prompt with IntervalNGFlag still false returns false even though a dialog was shown.
            return IntervalNGFlag;
        }

        /// <summary>
        /// 接続EFPの型番・タイプ毎に最低限必要なバージョンを満たしているかチェック
        /// </summary>
        /// <returns>true:最低限ファームウェアバージョン確認OK、false:NG</returns>
        private bool CheckEfpFirmwareMinVersion()
        {
            // f_no is the minimum for the connected type. It stays 0 for unrecognised types, which
            // then always pass.
            int f_no = 0;

            // The version is packed as in UpdateConfirmationFirmware. For example, characters from
            // index 4 reading "1.02.03" give 10203, which passes every threshold below.
            int VerNo = int.Parse(ConnectedProductVersion.Substring(4, 1)
                                                 + ConnectedProductVersion.Substring(6, 2)
                                                 + ConnectedProductVersion.Substring(9, 2));

            if (ConnectedProductType == "Type-R8C")
            {
                f_no = 1;
            }
            else if (ConnectedProductType == "Type-RL78")
            {
                f_no = 10200;
            }
            else if (ConnectedProductType == "Type-RX")
            {
                f_no = 10200;
            }
            else if (ConnectedProductType == "Type-RA")
            {
                f_no = 1;
            }
            else
            {
                //case の指定以外の型番が入って来た場合
                //上記に指定がない場合は更新しないので処理する必要はないと思われる
            }

            // A version below the minimum records the same unsupported state as
            // UpdateConfirmationFirmware, then returns false with no message.
            if (VerNo < f_no)
            {
                Ini_File_Info.UPDATE_NOW_STATE_INFO = "2";
                Info_File_Info.NOT_SUPPORT_FW = 1;
                Info_File_Info.FW_CHECK_STATE = 1;
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

    }
}
