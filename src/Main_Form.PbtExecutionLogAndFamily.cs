/*
 * Runs a stored script on the connected device, copies the device's log file to a local folder and
 * opens it, and rebuilds the MCU selection controls when the family combo box changes. Both device
 * handlers follow the same sequence: they disable the form buttons, connect, and configure and
 * open the port through m_LcComHandler. They then query the device and run the long step on a
 * thread-pool task while a ProgThread dialog is shown. Results are read from the handler's shared
 * last error code, so each GetErrorCode call must come straight after the call it checks. The
 * family handler clears the dependent controls, maps the combo text to Series and a family name,
 * and takes the list and EFP type from XmlData.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using QuataTix.Properties;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace QuataTix;

public partial class Main_Form : Form
{
    /// <summary>
    /// Works in three device phases: a before-check that fills CfFileInfo, a start command, and a
    /// completion check that blocks until the script ends. Each phase reports through the handler's
    /// error code rather than only through its return value. tokenSource is handed to both the
    /// marquee dialog and the completion task, so both use the same token.
    /// </summary>
    private async void Button_PBTExecution_Click(object sender, EventArgs e)
    {
        CancellationTokenSource tokenSource = new CancellationTokenSource();
        ComDefine.CF_FILE_INFO CfFileInfo = default(ComDefine.CF_FILE_INFO);
        // Buttons are disabled first so a second device operation cannot start while this one is
        // awaited; every return in this method re-enables them.
        ChangeButtonEnabled(bEnabled: false);
        // The log is replaced rather than appended to, so it shows only this run.
        textBox_log.Text = Resources.ERR_MSG_PBT実行開始;
        if (!Connect_Except_At_Startup())
        {
            // Read right after the failed connect, because the handler keeps only its last error.
            // The mask test below keeps the upper byte, e.g. 0x4123 & 0xFF00 is 0x4100, so it
            // matches a whole band of codes at once.
            uint errorCode = m_LcComHandler.GetErrorCode();
            // A message box is shown only for codes that are not handled below, except that
            // COM_OPEN_TIMEOUT_ERROR also falls in the 0x4000 band that is excluded here.
            // APL_NOT_SUPPORT_FW_ERROR and the 0x40xx codes get log lines only.
            if (errorCode != (uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR && (errorCode & 0xFF00) != (uint)ComDefine.ERR_CODE.COM_OPEN_RELATED_ERROR && errorCode != (uint)ComDefine.ERR_CODE.GET_FW_VER_FAIL_ERROR && errorCode != (uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_EFP_TYPE_ERROR)
            {
                MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行開始に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // For APL_NOT_SUPPORT_FW_ERROR the log asks the user to update the software instead of
            // showing a generic failure.
            if (errorCode == (uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR)
            {
                textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_現在のファームウェアは本アプリで使用できません);
                textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_最新版ソフトウェアに更新してください);
            }
            else if (errorCode == (uint)ComDefine.ERR_CODE.COM_OPEN_TIMEOUT_ERROR)
            {
                textBox_log.AppendText(Environment.NewLine + $"> {Resources.ERR_MSG_PBTファイルの実行開始に失敗しました}({Resources.ERR_MSG_接続タイムアウトエラー})");
            }
            else
            {
                textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行開始に失敗しました);
            }
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // On a setting failure the port is still closed, leaving the handler closed before the
        // early return.
        if (!m_LcComHandler.ComPortSetting(ComPortName))
        {
            m_LcComHandler.ComPortClose();
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行開始に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行開始に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // Opened with an argument of 500, unlike the log display path, which calls ComPortOpen
        // with no argument.
        if (!m_LcComHandler.ComPortOpen(500u))
        {
            m_LcComHandler.ComPortClose();
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行開始に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行開始に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // Fills CfFileInfo through ref with the stored script's information; success or failure is
        // taken from the error code on the next line.
        m_LcComHandler.PbtExecCommand_BeforeCheck(ref CfFileInfo);
        uint execErrorCode = m_LcComHandler.GetErrorCode();
        // Only a zero code with a non-empty file name falls through to the start command. Each
        // known code gets its own log lines and message box, and any unlisted code gets the
        // generic information-failure message.
        if (execErrorCode == 0)
        {
            // A success code with an empty file name still means no script is stored, so
            // FILE_NAME_NON_ERROR is set locally. This makes the shared non-zero exit below close
            // the port.
            if (string.IsNullOrEmpty(CfFileInfo.strFileName))
            {
                execErrorCode = (uint)ComDefine.ERR_CODE.FILE_NAME_NON_ERROR;
                textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません);
                MessageBox.Show(Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                textBox_log.AppendText(Environment.NewLine + Resources.ERR_MSG_PBTファイル_ + CfFileInfo.strFileName);
            }
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_UNABLE_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行開始に失敗しました);
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPのスイッチを操作し内部データ消去を完了してください);
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行開始に失敗しました + Environment.NewLine + Resources.ERR_MSG_EFPのスイッチを操作し内部データ消去を完了してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_START_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBT実行中のためPBTファイルの実行を開始できません);
            MessageBox.Show(Resources.ERR_MSG_PBT実行中のためPBTファイルの実行を開始できません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_DL_FILE_NON_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません);
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにプログラムファイルがダウンロードされていません);
            MessageBox.Show(Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません + Environment.NewLine + Resources.ERR_MSG_EFPにプログラムファイルがダウンロードされていません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_DL_FILE_PBT_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません);
            MessageBox.Show(Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_DL_FILE_HXW_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにプログラムファイルがダウンロードされていません);
            MessageBox.Show(Resources.ERR_MSG_EFPにプログラムファイルがダウンロードされていません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません);
            MessageBox.Show(Resources.ERR_MSG_EFPにPBTファイルがダウンロードされていません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_実行するPBTファイルの情報取得に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_実行するPBTファイルの情報取得に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // Single exit for every non-zero code, including the one set locally for an empty file
        // name; the port was opened above, so it is closed here.
        if (execErrorCode != 0)
        {
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // The start command's bool decides the path; a false result closes the port and returns
        // before any progress dialog exists.
        bool bStarted = m_LcComHandler.PbtExecCommand_Start();
        execErrorCode = m_LcComHandler.GetErrorCode();
        if (bStarted)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルを実行しています);
        }
        else
        {
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行開始に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行開始に失敗しました);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // ProgThread is a form field that is replaced on each run. A marquee dialog is used
        // because the completion check gives no progress amount.
        ProgThread = new ProgressThread();
        ProgThread.StartProgressMarqueeDlgThread(Resources.ERR_MSG_PBTファイルを実行しています, tokenSource);
        // The completion check blocks, so it runs on the thread pool. The await resumes on the UI
        // thread, which lets textBox_log be written after it.
        bool bCompleted = await Task.Run(() => m_LcComHandler.PbtExecCommand_CompCheckTask(tokenSource.Token));
        // The code is read before anything else touches the handler, because the branches below
        // depend on the completion check's code only.
        execErrorCode = m_LcComHandler.GetErrorCode();
        ProgThread.CloseProgressMarqueeDlgThread();
        if (bCompleted)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行が完了しました);
            textBox_log.AppendText(Environment.NewLine);
        }
        else if ((execErrorCode & 0xF000) == (uint)ComDefine.ERR_CODE.COM_RELATED_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイル実行結果の取得に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_PBTファイル実行結果の取得に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else if (execErrorCode == (uint)ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行でエラーが発生しました + $"({Resources.ERR_MSG_文字コードが判別出来ませんでした})");
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行でエラーが発生しました + Environment.NewLine + $"({Resources.ERR_MSG_文字コードが判別出来ませんでした})", Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_PBTファイルの実行でエラーが発生しました);
            MessageBox.Show(Resources.ERR_MSG_PBTファイルの実行でエラーが発生しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // The port may already be closed by this point, so it is closed only if the handler still
        // reports it open.
        if (m_LcComHandler.ComPortIsOpen())
        {
            m_LcComHandler.ComPortClose();
        }
        ChangeButtonEnabled(bEnabled: true);
    }

    /// <summary>
    /// Finds the log file's information, checks the name and path lengths, and uploads the file
    /// into a local folder with a progress bar. It then asks explorer.exe to open the saved copy.
    /// Unlike the script handler, most failures after the connect write their code back with
    /// SetErrorCode, so the handler's last error names the step that failed.
    /// </summary>
    private async void Button_LogDisplay_Click(object sender, EventArgs e)
    {
        ComDefine.CF_FILE_INFO CfFileInfo = default(ComDefine.CF_FILE_INFO);
        CancellationTokenSource tokenSource = new CancellationTokenSource();
        ChangeButtonEnabled(bEnabled: false);
        // A failed connect returns here without touching the log or showing a message.
        if (!Connect_Except_At_Startup())
        {
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // The log header is written only after the connect succeeds, so a failed connect leaves
        // the previous log in place.
        textBox_log.Text = "[" + button_LogDisplay.Text + "]";
        if (!m_LcComHandler.ComPortSetting(ComPortName))
        {
            // COM_OPEN_ERROR is recorded so later readers of the error code see a port failure, since this
            // path shows no message box.
            m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        if (!m_LcComHandler.ComPortOpen())
        {
            m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // This query returns its code directly, unlike BeforeCheck. It is called with an argument
        // of 0.
        ComDefine.ERR_CODE infoErrCode = m_LcComHandler.GetFileInfoSearchArea_ForUpload(ref CfFileInfo, 0);
        if (infoErrCode == ComDefine.ERR_CODE.NO_ERROR)
        {
            // An empty name with a success code is turned into FILE_NAME_NON_ERROR, so the shared
            // exit below treats it as a failure.
            if (string.IsNullOrEmpty(CfFileInfo.strFileName))
            {
                infoErrCode = ComDefine.ERR_CODE.FILE_NAME_NON_ERROR;
                textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_表示できるLOGファイルがありません);
                MessageBox.Show(Resources.ERR_MSG_表示できるLOGファイルがありません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        else if (infoErrCode == ComDefine.ERR_CODE.FILE_SIZE_ERROR)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_表示できるLOGファイルがありません);
            MessageBox.Show(Resources.ERR_MSG_表示できるLOGファイルがありません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_LOGファイルの取得に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_LOGファイルの取得に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // Writes the local code, including FILE_NAME_NON_ERROR set above, back to the handler
        // before the port is closed.
        if (infoErrCode != ComDefine.ERR_CODE.NO_ERROR)
        {
            m_LcComHandler.SetErrorCode((uint)infoErrCode);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // Falls back to an "UploadData" folder under Define.AppDataFolderDir when no upload folder
        // is set.
        string strUploadFolder = UpLoadFileFolder;
        if (string.IsNullOrEmpty(UpLoadFileFolder))
        {
            strUploadFolder = Path.Combine(Define.AppDataFolderDir, "UploadData");
        }
        // Any exception from CreateDirectory is reported as an upload failure and recorded as
        // FILE_DIR_FOUND_ERROR.
        if (!Directory.Exists(strUploadFolder))
        {
            try
            {
                Directory.CreateDirectory(strUploadFolder);
            }
            catch (Exception)
            {
                string strFailMsg = string.Format(Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "LOG");
                textBox_log.AppendText(Environment.NewLine + "> " + strFailMsg);
                MessageBox.Show(strFailMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_DIR_FOUND_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(bEnabled: true);
                return;
            }
        }
        // The saved copy gets an "Up_" prefix, e.g. a device file "a.log" is saved as "Up_a.log".
        // The name check below tests the device name without the prefix.
        string strUpLoadFileName = "Up_" + CfFileInfo.strFileName;
        // string.Length counts UTF-16 code units, so a character stored as a surrogate pair adds 2
        // to the count. Characters returned by GetFileNameUtf16DoubleCountCharsArry are listed so
        // the user can see why the count is higher.
        if (CfFileInfo.strFileName.Length > Define.MAX_FILE_NAME_LEN)
        {
            m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_MAX_LEN_ERROR);
            string strErrMsg = "";
            string strLine = string.Format(Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "LOG");
            textBox_log.AppendText(Environment.NewLine + "> " + strLine);
            // Each message line is added with a leading newline, so the message box text begins
            // with an empty line.
            strErrMsg = strErrMsg + Environment.NewLine + strLine;
            strLine = string.Format(Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN);
            textBox_log.AppendText(Environment.NewLine + "> " + strLine);
            strErrMsg = strErrMsg + Environment.NewLine + strLine;
            string[] fileNameUtf16DoubleCountCharsArry = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(CfFileInfo.strFileName));
            if (fileNameUtf16DoubleCountCharsArry.Length != 0)
            {
                strLine = Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + "  " + strLine;
                for (int i = 0; i < fileNameUtf16DoubleCountCharsArry.Length; i++)
                {
                    strLine = fileNameUtf16DoubleCountCharsArry[i];
                    textBox_log.AppendText(Environment.NewLine + ">   " + strLine);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strLine;
                }
            }
            MessageBox.Show(strErrMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        string strUploadFilePath = Path.Combine(strUploadFolder, strUpLoadFileName);
        // Checks the combined folder and prefixed name against MAX_FILE_PATH_LEN. The messages
        // inside report MAX_UPLOAD_FILE_PATH_LEN.
        if (strUploadFilePath.Length > Define.MAX_FILE_PATH_LEN)
        {
            string strErrMsg = "";
            m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_PATH_MAX_LEN_ERROR);
            string pathRoot = Path.GetPathRoot(strUploadFolder);
            // If even the drive root plus the name exceeds the limit, no folder can fit, so only
            // the limit is reported and no folder length is suggested.
            if (Path.Combine(pathRoot, strUpLoadFileName).Length > Define.MAX_UPLOAD_FILE_PATH_LEN)
            {
                string strLine = string.Format(Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "");
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + strLine;
                strLine = " " + string.Format(Resources.ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています, Define.MAX_UPLOAD_FILE_PATH_LEN);
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + strLine;
            }
            else
            {
                // The 1 accounts for the separator between folder and name. With a limit of 100
                // and "Up_a.log" (8 characters), the folder may be up to 100 - 8 - 1 = 91
                // characters.
                int nFolderPathMax = Define.MAX_UPLOAD_FILE_PATH_LEN - strUpLoadFileName.Length - 1;
                // The suggestion is never shorter than the root. With root "C:\" (3), a
                // 97-character name and a limit of 100, the value is 2; it is raised to 3, and
                // "C:\" is then shown as the example.
                if (pathRoot.Length > nFolderPathMax)
                {
                    nFolderPathMax = pathRoot.Length;
                }
                string strLine = string.Format(Resources.ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています, Define.MAX_UPLOAD_FILE_PATH_LEN);
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + strLine;
                strLine = string.Format(Resources.ERR_MSG_保存フォルダパスがx文字以下となるよう保存フォルダを変更してください, nFolderPathMax);
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + strLine;
                if (pathRoot.Length == nFolderPathMax)
                {
                    strLine = $" ({Resources.ERR_MSG_例}: {pathRoot})";
                    // Appended without a newline, so the example follows the folder-length message
                    // on the same line.
                    textBox_log.AppendText(strLine);
                    strErrMsg += strLine;
                }
            }
            // This lists characters from the prefixed name taken from the full path, not from the
            // device name.
            string[] fileNameUtf16DoubleCountCharsArry = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(strUploadFilePath));
            if (fileNameUtf16DoubleCountCharsArry.Length != 0)
            {
                string strLine = Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                textBox_log.AppendText(Environment.NewLine + "> " + strLine);
                strErrMsg = strErrMsg + Environment.NewLine + "  " + strLine;
                for (int j = 0; j < fileNameUtf16DoubleCountCharsArry.Length; j++)
                {
                    strLine = fileNameUtf16DoubleCountCharsArry[j];
                    textBox_log.AppendText(Environment.NewLine + ">   " + strLine);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strLine;
                }
            }
            MessageBox.Show(strErrMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            m_LcComHandler.ComPortClose();
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        string strMsg = string.Format(Resources.ERR_MSG_xファイルデータをアップロードしています, "LOG");
        textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
        ProgThread = new ProgressThread();
        // The dialog's total is dwFileSize cast to int, so the values reported through progress
        // are measured against the file size.
        ProgThread.StartProgressDlgThread("LOG" + Resources.ERR_MSG_ファイルアップロード, 
        (int)CfFileInfo.dwFileSize, tokenSource);
        // Progress<int> is created on the UI thread, so ShowLogUploadProgressBar runs there even
        // though the upload reports from the thread pool.
        Progress<int> progress = new Progress<int>(ShowLogUploadProgressBar);
        // The upload blocks, so it runs on the thread pool; the same token given to the dialog is
        // passed in.
        ComDefine.ERR_CODE uploadErrCode = await Task.Run(() => TaskLogFileUpLoad(progress, strUploadFolder, strUpLoadFileName, CfFileInfo.dwFileSize, tokenSource.Token));
        if (uploadErrCode == ComDefine.ERR_CODE.NO_ERROR)
        {
            strMsg = string.Format(Resources.ERR_MSG_xファイルデータのアップロードが完了しました, "LOG");
            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
            textBox_log.AppendText(Environment.NewLine + ">  (" + strUploadFilePath + ")");
        }
        else
        {
            strMsg = string.Format(Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "LOG");
            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
            MessageBox.Show(strMsg, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        // The port is closed and the dialog dismissed for both outcomes before a failure returns.
        if (m_LcComHandler.ComPortIsOpen())
        {
            m_LcComHandler.ComPortClose();
        }
        ProgThread.CloseProgressDlgThread();
        if (uploadErrCode != ComDefine.ERR_CODE.NO_ERROR)
        {
            m_LcComHandler.SetErrorCode((uint)uploadErrCode);
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        // Even after a successful upload, the saved file must exist before it is opened.
        if (!File.Exists(strUploadFilePath))
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_LOGファイルの表示に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_LOGファイルの表示に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            ChangeButtonEnabled(bEnabled: true);
            return;
        }
        try
        {
            // explorer.exe with the quoted path opens the file in its associated application. The
            // quotes keep a path that contains spaces as a single argument, and any exception from
            // Process.Start is reported as a display failure.
            Process.Start(new ProcessStartInfo
            {
                FileName = "explorer.exe",
                Arguments = "\"" + strUploadFilePath + "\"",
                UseShellExecute = true
            });
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_LOGファイルを既定のアプリで表示しました);
        }
        catch (Exception)
        {
            textBox_log.AppendText(Environment.NewLine + "> " + Resources.ERR_MSG_LOGファイルの表示に失敗しました);
            MessageBox.Show(Resources.ERR_MSG_LOGファイルの表示に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        ChangeButtonEnabled(bEnabled: true);
    }

    /// <summary>
    /// Turns the blocking upload into a returned ERR_CODE for Task.Run. The upload's outcome is
    /// read through GetErrorCode, so nothing may change the handler's error code between the two
    /// calls.
    /// </summary>
    internal ComDefine.ERR_CODE TaskLogFileUpLoad(IProgress<int> progress, string strFolder, string strFileName, uint dwFileSize, CancellationToken token)
    {
        m_LcComHandler.FileUpLoadTask(progress, strFolder, strFileName, dwFileSize, token);
        return (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();
    }

    /// <summary>
    /// Runs on the UI thread through the Progress&lt;int&gt; built in the log display handler, and
    /// forwards each reported value to the current ProgThread dialog.
    /// </summary>
    private void ShowLogUploadProgressBar(int nProgress)
    {
        ProgThread.UpdateProgressValue(nProgress);
    }

    /// <summary>
    /// Only the two RX entries map to "RX"; every other entry leaves the name empty. The rebuild is
    /// skipped only when no project is open, a group is chosen, and the stored family already
    /// equals that name. For example, with no project open, moving from "RX(Little)" to "RX(Big)"
    /// keeps the chosen group, while choosing an R8C entry after an RX one rebuilds.
    /// </summary>
    private void ComboBox_Famry_SelectedValueChanged(object sender, EventArgs e)
    {
        string strFamilyName = "";
        if (comboBox_Famry.Text == "RX(Little)")
        {
            strFamilyName = "RX";
        }
        else if (comboBox_Famry.Text == "RX(Big)")
        {
            strFamilyName = "RX";
        }
        if (bProjectOpen || (!bProjectOpen && mcu_information.FamilyName != strFamilyName) || (!bProjectOpen && comboBox_Group.Text == ""))
        {
            Change_Famry();
        }
    }

    /// <summary>
    /// Resets everything that depends on the family: the group list is re-enabled and cleared, and
    /// the MCU list, program file slots, PBT controls and download controls are cleared and
    /// disabled. While a project is open, Program_Files, Pbt_Files and the Project_File entries are
    /// kept; only the controls are reset.
    /// </summary>
    private void Change_Famry()
    {
        // The project name and file name are cleared only when a group had already been chosen.
        if (comboBox_Group.Text != "")
        {
            textBox_ProjectName.Text = "";
            Project_FileName = "";
        }
        comboBox_Group.Items.Clear();
        comboBox_Group.Text = "";
        comboBox_Group.Enabled = true;
        comboBox_McuName.Items.Clear();
        comboBox_McuName.Text = "";
        comboBox_McuName.Enabled = false;
        textBox_ProgramFileName1.Text = "";
        textBox_ProgramFileName2.Text = "";
        textBox_ProgramFileName3.Text = "";
        textBox_ProgramFileName4.Text = "";
        textBox_ProgramFileName5.Text = "";
        textBox_ProgramFileName6.Text = "";
        button_ProgramFileRegistration1.Enabled = false;
        button_ProgramFileRegistration2.Enabled = false;
        button_ProgramFileRegistration3.Enabled = false;
        button_ProgramFileRegistration4.Enabled = false;
        button_ProgramFileRegistration5.Enabled = false;
        button_ProgramFileRegistration6.Enabled = false;
        checkBox_Release1.Enabled = false;
        checkBox_Release2.Enabled = false;
        checkBox_Release3.Enabled = false;
        checkBox_Release4.Enabled = false;
        checkBox_Release5.Enabled = false;
        checkBox_Release6.Enabled = false;
        textBox_PbtFile.Text = "";
        button_ReferencePbtFile.Enabled = false;
        button_ReleasePbtFile.Enabled = false;
        button_MakePbt.Enabled = false;
        textBox_VddSetting.Text = "";
        // An index of -1 clears the download type selection without picking an item.
        comboBox_DownLoadType.SelectedIndex = -1;
        comboBox_DownLoadType.Enabled = false;
        button_StartDownload.Enabled = false;
        checkBox_HxwFileSave.Enabled = false;
        if (!bProjectOpen)
        {
            Program_Files[0] = Clear_FileData;
            Program_Files[1] = Clear_FileData;
            Program_Files[2] = Clear_FileData;
            Program_Files[3] = Clear_FileData;
            Program_Files[4] = Clear_FileData;
            Program_Files[5] = Clear_FileData;
            Project_File.PROG_FILE1 = "";
            Project_File.PROG_FILE2 = "";
            Project_File.PROG_FILE3 = "";
            Project_File.PROG_FILE4 = "";
            Project_File.PROG_FILE5 = "";
            Project_File.PROG_FILE6 = "";
            Project_File.PBT_FILE = "";
            Pbt_Files[0] = Clear_FileData;
            PBT_RegistrationStatus = 0;
            Project_File.PBT_DATA1 = "";
            Project_File.PBT_DATA2 = "";
            Project_File.PBT_DATA3 = "";
            Project_File.PBT_DATA4 = "";
            Project_File.PBT_DATA5 = "";
            Project_File.PBT_DATA6 = "";
            Project_File.PBT_DATA7 = "";
        }
        string strFamilyName = comboBox_Famry.Text;
        // Maps the combo text to Series and a family name, e.g. "R8C(R8C/2x)" gives Series "R8C2x"
        // with family "R8C", and "RX(Big)" gives "RX_B" with "RX". Any other text is used
        // unchanged for both.
        if (strFamilyName == "R8C(R8C/1x)")
        {
            Series = "R8C1x";
            strFamilyName = "R8C";
        }
        else if (strFamilyName == "R8C(R8C/2x)")
        {
            Series = "R8C2x";
            strFamilyName = "R8C";
        }
        else if (strFamilyName == "R8C(R8C/3x)")
        {
            Series = "R8C3x";
            strFamilyName = "R8C";
        }
        else if (strFamilyName == "R8C(R8C/Lx)")
        {
            Series = "R8CLx";
            strFamilyName = "R8C";
        }
        else if (strFamilyName == "R8C(R8C/Mx)")
        {
            Series = "R8CMx";
            strFamilyName = "R8C";
        }
        else if (strFamilyName == "RX(Little)")
        {
            Series = "RX_L";
            strFamilyName = "RX";
        }
        else if (strFamilyName == "RX(Big)")
        {
            Series = "RX_B";
            strFamilyName = "RX";
        }
        else
        {
            Series = strFamilyName;
        }
        // Stored before the XML scan, and compared against on the next family change.
        mcu_information.FamilyName = strFamilyName;
        // Each element must have a FamilyName child; a family match also needs MCUType, List and
        // Efp children, or Value is read from a null element. For "RX" and "RL78" every family
        // match qualifies, so the last one wins. Other families must also match Series to MCUType.
        // With no match, List and Efp keep their previous values.
        foreach (XElement item in XmlData.Elements())
        {
            if (strFamilyName == item.Element("FamilyName").Value)
            {
                string value = item.Element("MCUType").Value;
                if (strFamilyName == "RX" || strFamilyName == "RL78")
                {
                    mcu_information.List = item.Element("List").Value;
                    mcu_information.Efp = item.Element("Efp").Value;
                    textBox_EFP_Type.Text = mcu_information.Efp;
                }
                else if (Series == value)
                {
                    mcu_information.List = item.Element("List").Value;
                    mcu_information.Efp = item.Element("Efp").Value;
                    textBox_EFP_Type.Text = mcu_information.Efp;
                }
            }
        }
        // Loads the MCU list from whatever List holds after the scan.
        McuList_Load_Byfamily(mcu_information.List);
    }
}
