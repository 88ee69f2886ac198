/*
 * Lets the user pick an .fzw firmware file and write it to a device on a serial port. A file
 * arrives from the constructor, from a file dialog, or from a download found through an update
 * info XML; the dialog and download paths check it with FileExChang before m_strFilePath and the
 * text box change. Button_FwUpDate_Click then opens the COM port through the shared
 * m_LcComHandler, compares the device's reported version info with the file's, and runs the
 * transfer on a worker task that reports progress to the UI thread. The three action handlers
 * disable all buttons on entry with ChangeButtonEnabled and re-enable them on every exit path, and
 * most failures are also stored as m_LcComHandler's error code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;
using QuataTix.Properties;

namespace QuataTix
{
    public partial class FwUpdate_Form : Form
    {
        /// <summary>
        /// Holds the serial connection and the last error code; the update and web-download
        /// handlers both open and close the port through it, and TaskFwDownloadExec reads its error
        /// code back as the transfer result.
        /// </summary>
        public LcComHandler m_LcComHandler = new LcComHandler();
        public SerialPortSetting_Form m_SerialPortSetting = new SerialPortSetting_Form();
        public Main_Form m_Main = new Main_Form();
        /// <summary>
        /// One dialog instance is reused, so its Title, Filter and InitialDirectory are set again
        /// on each browse.
        /// </summary>
        public OpenFileDialog ofd = new OpenFileDialog();
        public Define.INI_FILE_INFO Ini_File_Info;
        /// <summary>
        /// Copied from the constructor argument; the web-download handler reads APP_CHECK_STATE
        /// from it to decide whether to fetch the info XML, and writes the parsed file names and
        /// CHECK_UPDATE back into it.
        /// </summary>
        public Define.INFO_FILE_INFO Info_File_Info;
        /// <summary>
        /// Root of the last loaded info XML; assigned and read only inside the web-download
        /// handler.
        /// </summary>
        public XElement UpdateXmlData;
        /// <summary>
        /// Full path of the selected firmware, used by the update handler; m_strFileName keeps only
        /// the name shown in textBox_FwName.
        /// </summary>
        public string m_strFilePath = "";
        public string m_strFileName = "";
        public string m_strComPortName;

        public FwUpdate_Form(Object _ComPortName, string _NewFirmwareName, Object _Ini_File_Info, Object _Info_File_Info)
        {
            InitializeComponent();
            // The port name and both info records arrive as Object and are cast directly, so an
            // argument of the wrong type throws InvalidCastException here.
            m_strComPortName = (string)_ComPortName;
            var newFirmwareName = _NewFirmwareName;
            Ini_File_Info = (Define.INI_FILE_INFO)_Ini_File_Info;
            Info_File_Info = (Define.INFO_FILE_INFO)_Info_File_Info;

            // A non-empty _NewFirmwareName fixes the file: it is shown and the browse and
            // web-download buttons are disabled, leaving only update and cancel. The file is not
            // checked here; the update handler checks it when the transfer starts.
            if (string.IsNullOrEmpty(newFirmwareName) == false)
            {
                m_strFilePath = newFirmwareName;
                m_strFileName = Path.GetFileName(m_strFilePath);
                textBox_FwName.Text = m_strFileName;
                button_ReferenceFwFile.Enabled = false;
                button_WebDownload.Enabled = false;
            }
            else
            {
                m_strFilePath = "";
                m_strFileName = "";
                textBox_FwName.Text = "";
                button_ReferenceFwFile.Enabled = true;
                button_WebDownload.Enabled = true;
            }

            // Progress and result start blank; InitFwUpdateProgressBar resets them again before
            // each transfer.
            progressBar_FwUpdate.Value = 0;
            label_ProgressFwUpdate.Text = "";
            label_ResultFwUpdate.Text = "";
        }

        // --------------------------------------------------------------
        // Function  : Button_ReferenceFwFile_Click
        // Description  : ファームウェアファイルの参照ボタンの処理
        // --------------------------------------------------------------
        private void Button_ReferenceFwFile_Click(object sender, EventArgs e)
        {
            ofd.Title = "Select Firmware File";
            ofd.Filter = @"Firmware File(*.fzw)|*.fzw";

            // RestoreDirectory puts the process's current directory back after the dialog closes.
            ofd.RestoreDirectory = true;
            // Buttons stay disabled while the dialog is open; every return below re-enables them.
            ChangeButtonEnabled(this, false);

            // 初期参照フォルダの指定：参照するファイルが含まれるディレクトリ
            var dlgInitialDir = Define.AppDataFolderDir;
            // The dialog starts in the folder of the current selection if that folder still
            // exists, else in Define.AppDataFolderDir. Example: previous file D:\fw\a.fzw with
            // D:\fw present opens the dialog in D:\fw.
            if (string.IsNullOrEmpty(m_strFilePath) == false)
            {
                var strDirPath = Path.GetDirectoryName(m_strFilePath);
                if (Directory.Exists(strDirPath))
                {
                    // 後で参照できるように、指定したディレクトリを参照する
                    dlgInitialDir = strDirPath;
                }
            }
            ofd.InitialDirectory = dlgInitialDir;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string firmwarePath = ofd.FileName.ToString();
                var cls = new FileExChang();
                ComDefine.ERR_CODE eRet; // 関数の戻り値
                // On a failed check the method returns without touching m_strFilePath, so the
                // earlier selection stays in place.
                if ((eRet = cls.CheckFirmwareFile(firmwarePath, true)) != ComDefine.ERR_CODE.NO_ERROR)
                {
                    ChangeButtonEnabled(this, true);
                    return;
                }

                // 選択した.fzwファイルからファームウェアバージョン情報を取得
                var cls2 = new FileExChang();
                Define.EFP_FW_VER_INFO FzwFileVerInfo = new Define.EFP_FW_VER_INFO();
                if ((eRet = cls2.FzwFileGetVerInfo(firmwarePath, true, ref FzwFileVerInfo)) != ComDefine.ERR_CODE.NO_ERROR)
                {
                    ChangeButtonEnabled(this, true);
                    return;
                }
                // 表示対象のファームウェアファイルが使えるか判別
                string strErrMsg = null;
                // Rejects a file whose version is below the threshold for its type; the message it
                // fills is shown here.
                eRet = FzwFileCheckAplSupportFw(FzwFileVerInfo, ref strErrMsg);
                if (eRet != ComDefine.ERR_CODE.NO_ERROR)
                {
                    MessageBox.Show(strErrMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ChangeButtonEnabled(this, true);
                    return;
                }

                if (eRet == ComDefine.ERR_CODE.NO_ERROR)
                {
                    // 書いている情報がすべて正常ならば表示する
                    m_strFilePath = firmwarePath;
                    m_strFileName = Path.GetFileName(m_strFilePath);
                    textBox_FwName.Text = m_strFileName;
                }
            }
            ChangeButtonEnabled(this, true);

        }
        // --------------------------------------------------------------
        // Function  : Button_FwUpDate_Click
        // Description  : ファームウェアアップデートボタンの処理
        // --------------------------------------------------------------
        private async void Button_FwUpDate_Click(object sender, EventArgs e)
        {
            // Checks run in order: file recheck, port setup and open, device version read, device
            // type support, file version read, file/device match, file version threshold; only
            // then does the transfer start. Port and device failures set DialogResult to Abort,
            // which closes a modally shown form, while file-side failures leave the form open so
            // another file can be chosen.
            Label hLResult = label_ResultFwUpdate;
            // Stays 0 when no path is set; it also becomes the progress bar maximum.
            long firmware_size = 0;
            ComDefine.ERR_CODE eRet;
            bool bret;
            string strErrMsg = null;
            // 参照ボタンとOKボタンを押下不可にする
            ChangeButtonEnabled(this, false);

            // ファイルの再チェック
            FileExChang FileExChg = new FileExChang();
            // The file is checked again because it may have been moved or changed since it was
            // selected.
            if ((eRet = FileExChg.CheckFirmwareFile(m_strFilePath, true)) != ComDefine.ERR_CODE.NO_ERROR)
            {
                ChangeButtonEnabled(this, true);
                return;
            }

            // ファームウェアファイルのサイズを保存する
            if (string.IsNullOrEmpty(m_strFilePath) == false)
            {
                // The size in bytes becomes the progress bar maximum, so the values the download
                // task reports are scaled against it.
                var cFileInfo = new FileInfo(m_strFilePath);
                firmware_size = cFileInfo.Length;
            }
            // ダウンローダに接続
            if (m_LcComHandler.ComPortSetting(m_strComPortName) == false)
            {
                // 失敗
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_CONN_ERROR);
                // Closing on this and every later failure leaves no port open when the handler
                // returns.
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                DialogResult = DialogResult.Abort;
                return;
            }
            if (m_LcComHandler.ComPortOpen() == false)
            {
                // 失敗
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_CONN_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                DialogResult = DialogResult.Abort;
                return;
            }


            // ダウンロード対象のEFPの情報が体型と合うか再チェック
            // EFPのコマンドを使ってファームウェアバージョン情報を取得
            Define.EFP_FW_VER_INFO EfpVerInfo = new Define.EFP_FW_VER_INFO();

            // Reads the device's own name, type, version and memory size over the open port.
            if ((bret = m_LcComHandler.GetEfpFirmwareInfo(ref EfpVerInfo)) == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.DATA_READ_ERROR);
                hLResult.Text = Resources.ERR_MSG_EFPバージョン情報の取得に失敗しました;
                MessageBox.Show(Resources.ERR_MSG_EFPバージョン情報の取得に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                DialogResult = DialogResult.Abort;
                return;
            }
            // 本アプリと通信できるファームウェアが導入されているか確認
            if ((bret = m_LcComHandler.CheckAplSupportedEfpFirmwareType(EfpVerInfo)) == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR);
                // The message names the device as its name, type and version joined by spaces.
                var msgs = $@"{EfpVerInfo.strName} {EfpVerInfo.strType} {EfpVerInfo.strVersion}";
                hLResult.Text = string.Format(Resources.ERR_MSG_xは本アプリで使用できません, msgs);
                MessageBox.Show(string.Format(Resources.ERR_MSG_xは本アプリで使用できません, msgs), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                DialogResult = DialogResult.Abort;
                return;
            }


            // ダウンロード対象のファームウェアバージョン情報と一致するか確認

            // ファームウェアファイルからファームウェアバージョン情報を取得するのは別なので失敗したら中断
            Define.EFP_FW_VER_INFO FzwFileVerInfo = new Define.EFP_FW_VER_INFO();
            FileExChang fileExChang = new FileExChang();

            if ((eRet = fileExChang.FzwFileGetVerInfo(m_strFilePath, false, ref FzwFileVerInfo)) != ComDefine.ERR_CODE.NO_ERROR)
            {
                hLResult.Text = Resources.ERR_MSG_ファイルのオープンに失敗しました;
                MessageBox.Show(Resources.ERR_MSG_ファイルのオープンに失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                return;
            }

            // 製品とType名とMemSizeが合致しなければ不合格 ここは同じファームウェアが対象
            bool bSameFirmware = false;
            // Match rule: name and memory size must be equal, and the types must be equal or
            // either side must be FZW_FILE_VER_FW_TYPE_ALL. Example: file type ALL against device
            // type RX, same name and size, is accepted; file RL78 against device RX is rejected.
            if (FzwFileVerInfo.strName == EfpVerInfo.strName && FzwFileVerInfo.strMemSize == EfpVerInfo.strMemSize)
            {
                if (FzwFileVerInfo.strType == EfpVerInfo.strType)
                {
                    bSameFirmware = true;
                }
                else if (FzwFileVerInfo.strType == Define.FZW_FILE_VER_FW_TYPE_ALL || EfpVerInfo.strType == Define.FZW_FILE_VER_FW_TYPE_ALL)
                {
                    bSameFirmware = true;
                }
            }
            if (bSameFirmware == false)
            {
                strErrMsg = Resources.ERR_MSG_ファームウェアのダウンロードに失敗しました;
                strErrMsg += Environment.NewLine;
                strErrMsg += Resources.ERR_MSG_適合するファームウェアを選択してください;
                hLResult.Text = strErrMsg;
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FW_NOT_SAME_EFP_ERROR);
                MessageBox.Show(strErrMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                return;
            }
            // 本アプリと通信できるファームウェアか確認
            eRet = FzwFileCheckAplSupportFw(FzwFileVerInfo, ref strErrMsg);
            if (eRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                hLResult.Text = strErrMsg;
                MessageBox.Show(strErrMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                return;
            }

            hLResult.Text = Resources.ERR_MSG_ファームウェアをダウンロードしています;

            // ProgressBarを初期化
            InitFwUpdateProgressBar((int)firmware_size);

            // ProgressBar進捗用のハンドラを作成
            var progress = new Progress<int>(ShowFwUpdateProgressBar);

            // Task.Run keeps the form responsive; the await resumes on the UI thread, where the
            // labels and DialogResult below are set. m_strFilePath goes by ref, so the download
            // task may replace it.
            eRet = await Task.Run(() => TaskFwDownloadExec(progress, ref m_strFilePath));

            if (eRet == ComDefine.ERR_CODE.NO_ERROR)
            {
                hLResult.Text = Resources.ERR_MSG_ファームウェアのダウンロードが完了しました;
                DialogResult = DialogResult.OK;
            }
            else if (eRet == ComDefine.ERR_CODE.FILE_SEC_DOWNLOAD_ERROR)
            {
                // A security download error adds a parenthesised note on the label and on a second
                // line of the message box.
                strErrMsg = Resources.ERR_MSG_ファームウェアのダウンロードに失敗しました;
                var strErrMsgAdd = $@"({Resources.ERR_MSG_セキュリティダウンロードエラー})";
                hLResult.Text = strErrMsg + strErrMsgAdd;
                m_LcComHandler.SetErrorCode((uint)eRet);
                MessageBox.Show(strErrMsg + Environment.NewLine + strErrMsgAdd, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else
            {
                hLResult.Text = Resources.ERR_MSG_ファームウェアのダウンロードに失敗しました;
                m_LcComHandler.SetErrorCode((uint)eRet);
                MessageBox.Show(Resources.ERR_MSG_ファームウェアのダウンロードに失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }


            // 使用したCOMポートをクローズ
            if (m_LcComHandler.ComPortIsOpen())
            {
                // Checked first because the port's state after the transfer depends on
                // FwDownLoadTask.
                m_LcComHandler.ComPortClose();
            }

            // 参照ボタンとOKボタンを押下可にする
            ChangeButtonEnabled(this, true);
        }

        /// <summary>
        /// Runs on a thread-pool thread; the outcome is whatever error code the handler holds after
        /// FwDownLoadTask returns, not a value returned by that call.
        /// </summary>
        private ComDefine.ERR_CODE TaskFwDownloadExec(IProgress<int> progress, ref string strFilePath)
        {
            // ファームウェアダウンロードのメイン処理
            m_LcComHandler.FwDownLoadTask(progress, ref strFilePath);
            return (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();
        }

        // ファームウェアアップデート用 プログレスバー表示
        private void ShowFwUpdateProgressBar(int nProgress)
        {
            // 進捗表示
            if (nProgress >= progressBar_FwUpdate.Maximum)
            {
                nProgress = progressBar_FwUpdate.Maximum;
            }
            else if (nProgress < 0)
            {
                nProgress = 0;
            }
            // After clamping to 0..Maximum, a value below Maximum is set directly.
            if (nProgress < progressBar_FwUpdate.Maximum)
            {
                progressBar_FwUpdate.Value = nProgress;
            }
            else
            {
                // nPgbar.Value != nPgbar.Max値になるように設定する
                progressBar_FwUpdate.Maximum = nProgress + 1;
                // Setting the value past the target and then stepping back down makes the
                // visual-styles bar paint the full value at once instead of animating toward it;
                // Maximum ends equal to the original value.
                progressBar_FwUpdate.Value = nProgress + 1;
                progressBar_FwUpdate.Maximum = nProgress;
                progressBar_FwUpdate.Value = nProgress;
                // ここが+1なのは漏れではない
            }
            // パーセント表示
            int iPercentage;
            // Integer percentage of the current maximum, rounded down. Example: Maximum 2048 and
            // progress 512 give 512*100/2048 = 25%.
            iPercentage = nProgress * 100 / (progressBar_FwUpdate.Maximum);
            label_ProgressFwUpdate.Text = $@"{iPercentage.ToString()}%";
            // Refresh repaints the label immediately rather than waiting for the next paint cycle.
            label_ProgressFwUpdate.Refresh();

        }

        private void InitFwUpdateProgressBar(int nSize)
        {
            // Resets the bar for a new transfer; nSize is the firmware file size in bytes.
            progressBar_FwUpdate.Minimum = 0;
            progressBar_FwUpdate.Maximum = nSize;
            progressBar_FwUpdate.Value = 0;
            label_ProgressFwUpdate.Text = "";
        }

        // --------------------------------------------------------------
        // Function  : Button_FwUpDateCancel_Click
        // Description  : ファームウェアアップデートキャンセルボタンの処理
        // --------------------------------------------------------------
        private void Button_FwUpDateCancel_Click(object sender, EventArgs e)
        {
            // The designer turns ControlBox off, so this button is the form's way out; it is
            // disabled with the other buttons while an operation runs.
            Close();
        }

        // 押せるボタンを変更
        public static void ChangeButtonEnabled(Control hParent, bool bEnabled)
        {
            // Recurses into containers so nested buttons are reached too; only ButtonBase controls
            // (buttons, check boxes, radio buttons) change, while text boxes and labels keep their
            // state.
            foreach (Control hControl in hParent.Controls)
            {
                // hParentの直下に他のコントロールが含まれていたら再帰で呼ぶ
                if (hControl.HasChildren) ChangeButtonEnabled(hControl, bEnabled);
                if (hControl is ButtonBase) hControl.Enabled = bEnabled;
            }
        }

        // --------------------------------------------------------------
        // Function  : Button_WebDownload_Click
        // Description  : Check Update処理ボタンの処理
        // --------------------------------------------------------------
        private void Button_WebDownload_Click(object sender, EventArgs e)
        {
            // Finds the firmware file for the connected device and downloads it into
            // Define.AppDataFolderDir: it reads the device info over the port, closes the port,
            // builds a tag name, looks that tag up in the update info, then downloads and checks
            // the file. Only a file that passes CheckFirmwareFile becomes the selection.
            string strComName;
            string Filename = string.Empty;
            // The info file URL is the site address, the update check path and the info file name
            // joined as plain strings.
            string Address = Define.HP_Address + Define.UpdateFile_CheckAddress + Define.InfoFileName;
            WebClient webClient = new WebClient();
            string strFwFilePath;
            string strFwFileAddress;
            var clsFileExChang = new FileExChang();

            // ボタンを押せないようにする
            ChangeButtonEnabled(this, false);

            // COMポートに接続してバージョンを見て自動でファームウェアを選択する
            if (m_LcComHandler.ComPortSetting(m_strComPortName) == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_CONN_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                return;
            }
            if (m_LcComHandler.ComPortOpen() == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_CONN_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(this, true);
                return;
            }
            Define.EFP_FW_VER_INFO EfpVerInfo = new Define.EFP_FW_VER_INFO();
            bool bRet = m_LcComHandler.GetEfpFirmwareInfo(ref EfpVerInfo);
            // 使用したCOMポートをクローズ
            if (m_LcComHandler.ComPortIsOpen())
            {
                // The port is closed right after the read; the rest of the handler does not talk
                // to the device.
                m_LcComHandler.ComPortClose();
            }
            if (bRet == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.DATA_READ_ERROR);
                MessageBox.Show(Resources.ERR_MSG_EFPバージョン情報の取得に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);
                return;
            }
            if (m_LcComHandler.CheckAplSupportedEfpFirmwareType(EfpVerInfo) == false)
            {
                // if not success
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR);
                var msgs = $@"{EfpVerInfo.strName} {EfpVerInfo.strType} {EfpVerInfo.strVersion}";
                MessageBox.Show(String.Format(Resources.ERR_MSG_xは本アプリで使用できません, msgs), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);
                return;
            }
            // ダウンロードしたいインフォファイル上のタグを作る
            strComName = EfpVerInfo.strName + "_" + EfpVerInfo.strType;
            if (EfpVerInfo.strType == Define.FZW_FILE_VER_FW_TYPE_ALL)
            {
                strComName = EfpVerInfo.strName + "_Type-RX";
            }

            // This only reports whether some network interface is up; an unreachable site shows up
            // as an exception caught below.
            if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                // When APP_CHECK_STATE is nonzero nothing is downloaded; the file name comes from
                // the FW_FILENAME fields already in Info_File_Info, chosen by comparing strComName
                // with the type tags.
                if (Info_File_Info.APP_CHECK_STATE == 0)
                {
                    // サイトからInfoファイルをダウンロードする
                    try
                    {
                        // The info XML is saved to Define.InfoFilePath, loaded, then deleted once
                        // parsed.
                        webClient.DownloadFile(Address, Define.InfoFilePath);
                        webClient.Dispose();

                        // Info file Read
                        try
                        {
                            // Info.xmlをXMLとしてを開く
                            UpdateXmlData = XElement.Load(Define.InfoFilePath);
                        }
                        catch (Exception)
                        {
                            // エラー：アップデート情報が異常
                            MessageBox.Show(Resources.ERR_MSG_アップデート情報の取得に失敗しました + Environment.NewLine + Resources.ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ChangeButtonEnabled(this, true);
                            return;
                        }

                        // Infoファイルの読み込み
                        foreach (XElement hXe in UpdateXmlData.Elements())
                        {
                            string hAppName = hXe.Element(Define.INFOFILE_TAG_NAME).Value;
                            if (hAppName == Define.INFOFILE_TAG_NAME_APP)
                            {
                                // アプリケーションのタグの場合
                                // 各パスを格納する 他のファイル名を探したいときに必要となる
                                Info_File_Info.APP_TYPE = hXe.Element(Define.INFOFILE_TAG_UPDATE_TYPE).Value;
                                Info_File_Info.APP_VERSION = hXe.Element(Define.INFOFILE_TAG_VER).Value;
                                Info_File_Info.APP_FILENAMEj1 = hXe.Element(Define.INFOFILE_TAG_FIRST_JP).Value;
                                Info_File_Info.APP_FILENAMEj2 = hXe.Element(Define.INFOFILE_TAG_SECONDS_JP).Value;
                                Info_File_Info.APP_FILENAMEe1 = hXe.Element(Define.INFOFILE_TAG_FIRST_EN).Value;
                                Info_File_Info.APP_FILENAMEe2 = hXe.Element(Define.INFOFILE_TAG_SECONDS_EN).Value;
                            }
                            else if (hAppName == Define.INFOFILE_TAG_NAME_R8C)
                            {
                                // R8Cのタグの場合
                                // 各パスを格納する
                                Info_File_Info.FW_TYPE_R8C = hXe.Element(Define.INFOFILE_TAG_UPDATE_TYPE).Value;
                                Info_File_Info.FW_VERSION_R8C = hXe.Element(Define.INFOFILE_TAG_VER).Value;
                                Info_File_Info.FW_FILENAME_R8C = hXe.Element(Define.INFOFILE_TAG_FILENAME).Value;
                                if (strComName == hAppName)
                                {
                                    Filename = Info_File_Info.FW_FILENAME_R8C;
                                }
                            }
                            else if (hAppName == Define.INFOFILE_TAG_NAME_RL78)
                            {
                                // RL78のタグの場合
                                // 各パスを格納する
                                Info_File_Info.FW_TYPE_RL78 = hXe.Element(Define.INFOFILE_TAG_UPDATE_TYPE).Value;
                                Info_File_Info.FW_VERSION_RL78 = hXe.Element(Define.INFOFILE_TAG_VER).Value;
                                Info_File_Info.FW_FILENAME_RL78 = hXe.Element(Define.INFOFILE_TAG_FILENAME).Value;
                                if (strComName == hAppName)
                                {
                                    Filename = Info_File_Info.FW_FILENAME_RL78;
                                }
                            }
                            else if (hAppName == Define.INFOFILE_TAG_NAME_RX)
                            {
                                // RXのタグの場合
                                // 各パスを格納する
                                Info_File_Info.FW_TYPE_RX = hXe.Element(Define.INFOFILE_TAG_UPDATE_TYPE).Value;
                                Info_File_Info.FW_VERSION_RX = hXe.Element(Define.INFOFILE_TAG_VER).Value;
                                Info_File_Info.FW_FILENAME_RX = hXe.Element(Define.INFOFILE_TAG_FILENAME).Value;
                                if (strComName == hAppName)
                                {
                                    Filename = Info_File_Info.FW_FILENAME_RX;
                                }
                            }
                            else if (hAppName == Define.INFOFILE_TAG_NAME_RA)
                            {
                                // RAのタグの場合
                                // 各パスを格納する
                                Info_File_Info.FW_TYPE_RA = hXe.Element(Define.INFOFILE_TAG_UPDATE_TYPE).Value;
                                Info_File_Info.FW_VERSION_RA = hXe.Element(Define.INFOFILE_TAG_VER).Value;
                                Info_File_Info.FW_FILENAME_RA = hXe.Element(Define.INFOFILE_TAG_FILENAME).Value;
                                if (strComName == hAppName)
                                {
                                    Filename = Info_File_Info.FW_FILENAME_RA;
                                }
                            }
                        }

                        // 古いinfo fileを削除する
                        File.Delete(Define.InfoFilePath);

                        // Marks that the info file was fetched and parsed.
                        Info_File_Info.CHECK_UPDATE = 1; //Infoファイル取得確認
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Resources.ERR_MSG_アップデート情報の取得に失敗しました + Environment.NewLine + Resources.ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ChangeButtonEnabled(this, true);
                        return;
                    }
                }
                else
                {
                    // 既にファイルチェックした場合
                    if (strComName == Define.INFOFILE_TAG_NAME_RX)
                    {
                        // RXの場合
                        Filename = Info_File_Info.FW_FILENAME_RX;
                    }
                    else if (strComName == Define.INFOFILE_TAG_NAME_RA)
                    {
                        // RAの場合
                        Filename = Info_File_Info.FW_FILENAME_RA;
                    }
                    else if (strComName == Define.INFOFILE_TAG_NAME_RL78)
                    {
                        // RLの場合
                        Filename = Info_File_Info.FW_FILENAME_RL78;
                    }
                    else if (strComName == Define.INFOFILE_TAG_NAME_R8C)
                    {
                        // R8Cの場合
                        Filename = Info_File_Info.FW_FILENAME_R8C;
                    }
                }
            }
            else
            {
                // ネットワークにつながっていない
                MessageBox.Show(Resources.ERR_MSG_ネットワークに接続できません + Environment.NewLine + Resources.ERR_MSG_ネットワークへ接続してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);
                return;
            }

            // ファイルDLの前の前処理
            strFwFileAddress = Define.HP_Address + Define.UpdateFile_CheckAddress + Filename;
            strFwFilePath = Path.Combine(Define.AppDataFolderDir, Filename);
            // Filename comes from the downloaded XML, so a name with ".." parts or a rooted path
            // could resolve outside the app data folder; such a name is refused before anything is
            // written.
            if (IsPathInsideFolder(Define.AppDataFolderDir, strFwFilePath) == false)
            {
                MessageBox.Show(Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました + Environment.NewLine + Resources.ERR_MSG_サイトエラーのため時間おいてお試しください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);
                return;
            }

            // アプリケーションにファイルをダウンロードする
            try
            {
                // A file failing CheckFirmwareFile is deleted, ignoring errors from the delete,
                // and the selection is left unchanged.
                webClient.DownloadFile(strFwFileAddress, strFwFilePath);
                webClient.Dispose();

                // ダウンロードしたファームウェアファイルをチェック
                ComDefine.ERR_CODE eRet;
                if ((eRet = clsFileExChang.CheckFirmwareFile(strFwFilePath, false)) == ComDefine.ERR_CODE.NO_ERROR)
                {
                    m_strFilePath = strFwFilePath;
                    m_strFileName = Path.GetFileName(strFwFilePath);
                    textBox_FwName.Text = m_strFileName;
                }
                else
                {
                    // 失敗したら削除
                    if (File.Exists(strFwFilePath))
                    {
                        try
                        {
                            File.Delete(strFwFilePath);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    MessageBox.Show(Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {
                // サイトエラーでソフトダウンロード失敗
                MessageBox.Show(Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました + Environment.NewLine + Resources.ERR_MSG_サイトエラーのため時間おいてお試しください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // ボタンを押せるようにする
            ChangeButtonEnabled(this, true);
        }

        // 指定パスがフォルダ配下にあるか確認
        private static bool IsPathInsideFolder(string strBaseDir, string strPath)
        {
            try
            {
                // The base gets exactly one trailing separator so a sibling folder cannot match by
                // prefix. Example: base C:\Data gives C:\Data\; C:\DataX\f.fzw fails, and
                // C:\Data\..\f.fzw resolves to C:\f.fzw and fails too. An empty base means the
                // current directory.
                string strFullBase = Path.GetFullPath(string.IsNullOrEmpty(strBaseDir) ? "." : strBaseDir)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string strFullPath = Path.GetFullPath(strPath);
                return strFullPath.StartsWith(strFullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any exception from GetFullPath, such as invalid characters, counts as outside
                // the folder.
                return false;
            }
        }

        // ---------------------------------------------------------------------
        // Function  : FzwFileCheckAplSupportFw
        // Description  : 本アプリと通信できるファームウェアか確認
        // Argument  : FzwFileVerInfo(I)ファイルから取得したファームウェアバージョン情報
        // Return  : 関数の戻り値については"INI情報読込み"参照
        // ---------------------------------------------------------------------
        internal ComDefine.ERR_CODE FzwFileCheckAplSupportFw(Define.EFP_FW_VER_INFO FzwFileVerInfo, ref string strErrMsg)
        {
            int iVersion;
            int iChkVersion;

            // Cleared first so callers see null on success.
            strErrMsg = null;

            // バージョン確認
            try
            {
                // Version digits are taken at character positions 4, 6-7 and 9-10 and joined.
                // Example: "Ver.1.02.00" gives "1"+"02"+"00" = 10200. A string too short, with
                // non-digits there, or null throws, and the catch reports FILE_READ_ERROR.
                iVersion = int.Parse($@"{FzwFileVerInfo.strVersion.Substring(4, 1)}{FzwFileVerInfo.strVersion.Substring(6, 2)}{FzwFileVerInfo.strVersion.Substring(9, 2)}");
            }
            catch
            {
                strErrMsg = Resources.ERR_MSG_ファイル読出し異常;
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_READ_ERROR);
                return ComDefine.ERR_CODE.FILE_READ_ERROR;
            }
            string eType = FzwFileVerInfo.strType;
            // A file built for all types is checked against the RX threshold.
            if (eType == Define.FZW_FILE_VER_FW_TYPE_ALL) eType = Define.FZW_FILE_VER_FW_TYPE_RX;
            switch (eType)
            {
                case Define.FZW_FILE_VER_FW_TYPE_R8C:
                    {
                        iChkVersion = 1;
                        break;
                    }
                case Define.FZW_FILE_VER_FW_TYPE_RL78:
                    {
                        iChkVersion = 10200;
                        break;
                    }
                case Define.FZW_FILE_VER_FW_TYPE_RX:
                    {
                        iChkVersion = 10200;
                        break;
                    }
                case Define.FZW_FILE_VER_FW_TYPE_RA:
                    {
                        iChkVersion = 1;
                        break;
                    }
                default:
                    {
                        // Unknown types get threshold 0, so any parsed version passes.
                        iChkVersion = 0;
                        break;
                    }

            }
            // バージョンが低いとエラー
            if(iVersion < iChkVersion)
            {
                // A version below the threshold is refused. Example: an RX file parsing to 10100
                // is below 10200 and fails, while R8C and RA only need 1 or more.
                strErrMsg = Resources.ERR_MSG_このファームウェアは本アプリで使用できません + Environment.NewLine + Resources.ERR_MSG_最新版ソフトウェアに更新してください;
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_VER_ERROR);
                return ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR;
            }
            return ComDefine.ERR_CODE.NO_ERROR;
        }
    }
}
