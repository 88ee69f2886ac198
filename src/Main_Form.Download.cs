/*
 * Checks the files chosen for download, opens the COM port and sends the queued files one at a
 * time through m_LcComHandler while a progress dialog runs on its own thread. The click handler
 * validates each program slot and the first pbt slot, then queues the entries that pass into a
 * local array. It sums their sizes into a total for the dialog, then awaits ExecFileDownload once
 * per queued entry. ExecFileDownload writes mot/hex files to a temporary hxw copy and pbt files to
 * a UTF-8 copy; hxw files are sent in place. It runs the transfer on a worker thread, and progress
 * reports come back through ShowDownloadProgressBar. The handler's error code is the shared
 * failure signal: ExecFileDownload sets it on each failure path, and the click loop reads it to
 * decide whether to continue.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Management;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Windows.Forms;
using QuataTix.Properties;


namespace QuataTix
{
    public partial class Main_Form : Form
    {
        #region ======= ボタンクリック =======
        /// <summary>
        /// Runs the whole download from the button. It disables the buttons, checks the connection
        /// and the download type, validates and queues files, opens the port, then sends the queue
        /// in order. Every return path calls ChangeButtonEnabled(true) first, so the form is never
        /// left locked.
        /// </summary>
        private async void Button_StartDownload_Click(object sender, EventArgs e)
        {
            // Send queue filled from index 0 up to nPosi. Program files come first in slot order,
            // then at most one pbt entry, which is also the order they are sent.
            Define.PROGRAM_FILES[] DLFileInfo = new Define.PROGRAM_FILES[7];
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            // Count of queued entries; it is also the bound of the send loop.
            int nPosi = 0;
            // Full scale handed to the progress dialog. Each program file adds its hex DataSize
            // plus 512, and the pbt file adds only its DataSize, and only if it parses.
            int nSum = 0;
            ComDefine.ERR_CODE FuncRet = ComDefine.ERR_CODE.NO_ERROR;
            // Set from the combo selection below; together they decide which of the two file
            // groups is examined at all.
            bool bDL_prg_Enabled = false;
            bool bDL_pbt_Enabled = false;
            // These three flags are set by the name and length checks. The handler returns at the
            // first entry that sets any of them, so in practice they only ever describe one file.
            bool bFilePathOver = false;
            bool bFileNameOver = false;
            bool bFileNameInvalidChar = false;
            // strMsg holds the line currently being logged. strErrMsg collects the lines for the
            // error dialog, and each file header assignment restarts it.
            string strMsg = "";
            string strErrMsg = "";
            string[] arChgText;
            int nParam1;
            int nParam2;


            // Keeps the user from starting a second run while this awaited handler is still in
            // progress.
            ChangeButtonEnabled(false);

            // Reset so that progress for this run starts at zero; ExecFileDownload adds each
            // finished file's byte size to it.
            m_nDownloadedDataSize = 0;

            // If the connection step fails, nothing is validated or sent; the buttons are restored
            // and the handler ends.
            if (!Connect_Except_At_Startup())
            {
                ChangeButtonEnabled(true);
                return ;
            }
            //ダウンロード開始

            textBox_log.Text = Properties.Resources.ERR_MSG_ダウンロード開始;
            //ダウンロードファイル種別チェク
            if (comboBox_DownLoadType.SelectedIndex == -1)
            {//ダウンロードファイル種別が未選択
                // Index -1 means nothing is selected in the combo; the run stops before any file
                // is examined.
                textBox_log.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_ダウンロードファイル種別を選択してください);
                MessageBox.Show(Properties.Resources.ERR_MSG_ダウンロードファイル種別を選択してください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(true);
                return;
            }
            else if (comboBox_DownLoadType.SelectedIndex == 0)
            {
                // Index 0 queues both the program files and the pbt file.
                bDL_prg_Enabled = true;
                bDL_pbt_Enabled = true;
            }
            else if (comboBox_DownLoadType.SelectedIndex == 1)
            {
                // Index 1 queues only the program files.
                bDL_prg_Enabled = true;
            }
            else if (comboBox_DownLoadType.SelectedIndex == 2)
            {
                // Index 2 queues only the pbt file.
                bDL_pbt_Enabled = true;
            }

            // Any other index leaves both flags false. Nothing is then queued, but the port is
            // still opened and closed around an empty send loop.
            if (bDL_prg_Enabled)
            {
                // 1-based slot number shown in messages. It advances for empty slots too, so the
                // number matches the slot position, not the count of queued files.
                int i = 1;
                foreach (Define.PROGRAM_FILES file in Program_Files)
                {
                    // Empty slots are skipped silently and are never queued.
                    if (!string.IsNullOrEmpty(file.FullFileName))
                    {
                        //ファイルパスに使用できない文字が入っているか
                        if (GlobalUtilities.HasInvalidFileNameChars(file.FileName))
                        {
                            // The invalid-character check runs on the bare file name, while the
                            // path-length check below uses the full path.
                            bFileNameInvalidChar = true;

                            // Starting strErrMsg here means the dialog text begins at this file's
                            // header. The log box keeps every line written so far.
                            strMsg = string.Format(Properties.Resources.ERR_MSG_プログラムファイルx_, i);
                            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                            strErrMsg = strMsg;

                            strMsg = Properties.Resources.ERR_MSG_ファイル名に使用できない文字が含まれています;
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;

                            strMsg = Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません;
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                            strMsg = Properties.Resources.ERR_MSG_ファイル名禁止文字;
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;

                        }
                        //ファイル最大長のチェック
                        if (file.FullFileName.Length > Define.MAX_FILE_PATH_LEN)
                        {
                            // The path check compares the length of the full path against
                            // MAX_FILE_PATH_LEN, and the name check below compares FileName
                            // against MAX_FILE_NAME_LEN.
                            bFilePathOver = true;

                            strMsg = string.Format(Properties.Resources.ERR_MSG_プログラムファイルx_, i);
                            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                            strErrMsg = strMsg;

                            strMsg = string.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, Define.MAX_FILE_PATH_LEN);
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                            strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, Define.MAX_FILE_PATH_LEN);
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                            // Lists the characters the helper reports for the file name; each
                            // returned entry is logged on its own line after the note. An empty
                            // array adds nothing to the message.
                            arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(file.FullFileName));
                            if (arChgText.Length > 0)
                            {
                                strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                                textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                                {
                                    strMsg = arChgText[nCnt];
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                }
                            }
                        }
                        if (file.FileName.Length > Define.MAX_FILE_NAME_LEN)
                        {
                            // The name-length check runs even when the path is already too long,
                            // so both problems are reported for the same slot.
                            bFileNameOver = true;
                            // When the path check has already written this slot's header, the name
                            // lines are appended under it instead of starting a new message.
                            if (!bFilePathOver)
                            {
                                strMsg = string.Format(Properties.Resources.ERR_MSG_プログラムファイルx_, i);
                                textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                                strErrMsg = strMsg;
                            }
                            strMsg = string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN);
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                            strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN);
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                            arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(file.FileName));
                            if (arChgText.Length > 0)
                            {
                                strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                                textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                                {
                                    strMsg = arChgText[nCnt];
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                }
                            }
                        }
                        // Validation stops at the first slot with any problem. Later slots are not
                        // checked, and nothing has been opened yet, so there is nothing to close.
                        if (bFilePathOver || bFileNameOver || bFileNameInvalidChar)
                        {
                            MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ChangeButtonEnabled(true);

                            return;
                        }

                        // Content check of the file, run only after the name and length checks
                        // pass; the second argument is passed as false.
                        FileExChang FileEx = new FileExChang();
                        FuncRet = FileEx.CheckProgramFile(file.FullFileName,false);
                        if (FuncRet != ComDefine.ERR_CODE.NO_ERROR)
                        {
                            // Each error code gets the slot header followed by its own explanatory
                            // lines; the whole text goes to both the log and the dialog.
                            strMsg = string.Format(Properties.Resources.ERR_MSG_プログラムファイルx_, i);
                            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                            strErrMsg = strMsg;

                            switch (FuncRet)
                            {
                                case ComDefine.ERR_CODE.FILE_NAME_NON_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイルを選択してください;
                                    break;
                                case ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイル名に使用できない文字が含まれています;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    strMsg = Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    strMsg = Properties.Resources.ERR_MSG_ファイル名禁止文字;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                // The checker can report the same name-length and path-length
                                // limits as the local checks above, so these cases repeat that
                                // wording and character listing.
                                case ComDefine.ERR_CODE.FILE_NAME_MAX_LEN_ERROR:
                                    strMsg = string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN);
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN);
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(file.FileName));
                                    if (arChgText.Length > 0)
                                    {
                                        strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                                        textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                        strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                        for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                                        {
                                            strMsg = arChgText[nCnt];
                                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                        }
                                    }
                                    break;
                                case ComDefine.ERR_CODE.FILE_PATH_MAX_LEN_ERROR:
                                    strMsg = string.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, Define.MAX_FILE_PATH_LEN);
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, Define.MAX_FILE_PATH_LEN);
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(file.FullFileName));
                                    if (arChgText.Length > 0)
                                    {
                                        strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                                        textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                        strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                        for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                                        {
                                            strMsg = arChgText[nCnt];
                                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                        }
                                    }
                                    break;
                                case ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイル形式異常です;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                // A missing file and a file that fails to open share one message.
                                case ComDefine.ERR_CODE.FILE_OPEN_ERROR:
                                case ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイルのオープンに失敗しました;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                case ComDefine.ERR_CODE.FILE_FORMAT_HXW_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイルフォーマットエラー_HXW;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                case ComDefine.ERR_CODE.FILE_READ_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイル読出し異常;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                // A SUM format error is reported with the same hxw format message
                                // as FILE_FORMAT_HXW_ERROR.
                                case ComDefine.ERR_CODE.SUM_FORMAT_ERROR:
                                    strMsg = Properties.Resources.ERR_MSG_ファイルフォーマットエラー_HXW;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                                // Any code not listed falls back to the generic error title as its
                                // detail line.
                                default:
                                    strMsg = Properties.Resources.ERR_MSG_エラー;
                                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                                    break;
                            }
                            MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ChangeButtonEnabled(true);
                            return;
                        }
                        // DataSize is read as hex: "1A00" parses to 6656 and adds 6656 + 512 =
                        // 7168 to nSum. A value that does not parse aborts the whole download with
                        // its own message.
                        if (!int.TryParse(file.DataSize, System.Globalization.NumberStyles.HexNumber, null, out nParam1))
                        {
                            MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_データサイズ, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ChangeButtonEnabled(true);
                            return;
                        }
                        // Only a file that passed every check and whose size parsed reaches this
                        // point and is queued.
                        nSum = nSum + nParam1 + 512;
                        //パースに成功した場合のみ、ファイル情報をダウンロードデータに登録
                        DLFileInfo[nPosi] = file;
                        // nPosi advances only for queued files, so there are no gaps in
                        // DLFileInfo.
                        nPosi++;
                    }
                    // Counts every slot, queued or empty, to keep the slot numbers in messages
                    // aligned.
                    i++;
                }
            }
            // Only the first pbt slot is looked at. An empty path skips the pbt part without
            // error, even when the pbt type was selected.
            if (bDL_pbt_Enabled && !string.IsNullOrEmpty(Pbt_Files[0].FullFileName))
            {
                //ファイルパスに使用できない文字が入っているか
                if (GlobalUtilities.HasInvalidFileNameChars(Pbt_Files[0].FileName))
                {
                    // Same name and length checks as for program files, but the header names the
                    // pbt file instead of a slot number.
                    bFileNameInvalidChar = true;

                    strMsg = Properties.Resources.ERR_MSG_PBTファイル_;
                    textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                    strErrMsg = strMsg;

                    strMsg = Properties.Resources.ERR_MSG_ファイル名に使用できない文字が含まれています;
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;

                    strMsg = Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません;
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                    strMsg = Properties.Resources.ERR_MSG_ファイル名禁止文字;
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;

                }
                //ファイル最大長のチェック
                if (Pbt_Files[0].FullFileName.Length > Define.MAX_FILE_PATH_LEN)
                {
                    // The same path-length limit is applied to the pbt file.
                    bFilePathOver = true;

                    strMsg = Properties.Resources.ERR_MSG_PBTファイル_;
                    textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                    strErrMsg = strMsg;

                    strMsg = string.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, Define.MAX_FILE_PATH_LEN);
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                    strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, Define.MAX_FILE_PATH_LEN);
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                    arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(Pbt_Files[0].FullFileName));
                    if (arChgText.Length > 0)
                    {
                        strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                        textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                        strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                        for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                        {
                            strMsg = arChgText[nCnt];
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                        }
                    }
                }
                if (Pbt_Files[0].FileName.Length > Define.MAX_FILE_NAME_LEN)
                {
                    // The same rule as for program files applies: if the path check already wrote
                    // the header, the name lines go under it.
                    bFileNameOver = true;
                    if (!bFilePathOver)
                    {
                        strMsg = Properties.Resources.ERR_MSG_PBTファイル_;
                        textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                        strErrMsg = strMsg;
                    }
                    strMsg = string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN);
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                    strMsg = string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN);
                    textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                    strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                    arChgText = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetFileName(Pbt_Files[0].FileName));
                    if (arChgText.Length > 0)
                    {
                        strMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                        textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                        strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                        for (int nCnt = 0; nCnt < arChgText.Length; nCnt++)
                        {
                            strMsg = arChgText[nCnt];
                            textBox_log.AppendText(Environment.NewLine + ">   " + strMsg);
                            strErrMsg = strErrMsg + Environment.NewLine + "  " + strMsg;
                        }
                    }
                }
                // Any pbt name or length problem stops the run before the port is touched.
                if (bFilePathOver || bFileNameOver || bFileNameInvalidChar)
                {
                    MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ChangeButtonEnabled(true);

                    return;
                }

                //PBTファイルの文字コードをチェックする
                FuncRet = GlobalUtilities.CheckTextFileEncoding(Pbt_Files[0].FullFileName);
                // The encoding is checked before the port is opened, so an undetectable character
                // set stops the run here. ExecFileDownload repeats this check just before the
                // conversion.
                if(FuncRet == ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました + Environment.NewLine + string.Format("({0})", Properties.Resources.ERR_MSG_文字コードが判別出来ませんでした), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ChangeButtonEnabled(true);
                    return;
                }else if(FuncRet != ComDefine.ERR_CODE.NO_ERROR)
                { 
                    // Any other failure from the encoding check gets the read-error message
                    // without the extra encoding note.
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ChangeButtonEnabled(true);
                    return;
                }
                //ファイルサイズチェック
                //暫定データサイズがパースできるかチェック
                if (int.TryParse(Pbt_Files[0].DataSize, System.Globalization.NumberStyles.HexNumber, null, out nParam2))
                {
                    // Unlike program files, a DataSize that fails to parse is not an error. The
                    // file is still queued but adds nothing to nSum, and no 512 is added for it.
                    nSum = nSum + nParam2;
                }
                // The pbt entry is always queued after every program file, so it is sent last.
                DLFileInfo[nPosi] = Pbt_Files[0];
                // The tag sends this entry down the pbt branch of ExecFileDownload.
                DLFileInfo[nPosi].FileType = "pbt";//ダウンロードファイル種別
                nPosi++;
            }

            //comport setting 
            if (!m_LcComHandler.ComPortSetting(ComPortName))
            {
                // If port settings fail, the error code is stored on the handler and the port is
                // closed before returning.
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COMPORT_SETTING_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(true);
                return;
            }
            // A failed open is recorded with the same settings error code as a failed
            // configuration.
            if (!m_LcComHandler.ComPortOpen())
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COMPORT_SETTING_ERROR);
                m_LcComHandler.ComPortClose();
                ChangeButtonEnabled(true);
                return;
            }
            // The dialog is started only after the port is open. It gets nSum as its full scale
            // and the same tokenSource that every transfer receives.
            ProgThread = new ProgressThread();
            ProgThread.StartProgressDlgThread(Properties.Resources.ERR_MSG_ファイルダウンロード, nSum, tokenSource);

            // Files are sent strictly one after another; each await finishes one whole transfer
            // before the next begins.
            for (int i = 0; i < nPosi; i++)
            {
                // The returned code is not examined here; the loop relies on the handler's error
                // code instead.
                FuncRet = await ExecFileDownload(DLFileInfo[i], tokenSource);

                // ExecFileDownload sets the handler's error code on each failure path and has
                // already shown its own message, so the loop only stops.
                if (m_LcComHandler.GetErrorCode() != 0)
                {
                    break;
                }
                // A cancel is noticed only here, between files, after the current transfer
                // returns. It is recorded as DOWNLOAD_CANCEL_ERROR, so the completion line below
                // is not written.
                if (tokenSource.Token.IsCancellationRequested == true)
                {
                    textBox_log.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_ダウンロードはキャンセルされました);
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.DOWNLOAD_CANCEL_ERROR);
                    MessageBox.Show(Properties.Resources.ERR_MSG_ダウンロードはキャンセルされました, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                // A blank line separates the log output of one file from the next.
                textBox_log.AppendText(Environment.NewLine);
            }

            // The port is closed whether the loop finished, failed or was cancelled.
            if (m_LcComHandler.ComPortIsOpen())
            {
                m_LcComHandler.ComPortClose();
            }

            // The completion line appears only when no step recorded an error code on the handler.
            if (m_LcComHandler.GetErrorCode() == (uint)ComDefine.ERR_CODE.NO_ERROR)
            {
                textBox_log.AppendText(Environment.NewLine + Properties.Resources.ERR_MSG_ダウンロード完了);
            }

            // The dialog is closed after the port is closed and the log is written.
            ProgThread.CloseProgressDlgThread();
            ChangeButtonEnabled(true);

            return;

        }

        #endregion

        #region ======= プログラムファイル送信処理 =======
        /// <summary>
        /// Prepares one queued entry and sends it. mot/hex become a temporary hxw copy, pbt becomes
        /// a UTF-8 copy in the same temp folder, and hxw is sent from where it is. Every failure
        /// path stores its code on m_LcComHandler before returning.
        /// </summary>
        async Task<ComDefine.ERR_CODE> ExecFileDownload(Define.PROGRAM_FILES DLFileInfo, CancellationTokenSource tokenSource)
        {
            // These paths keep the temp file names so the copies can be deleted after a successful
            // send.
            string strHxwFileName = null;
            string strPbtFileName = null;
            string strDLFileName = null;
            // Byte size of the file actually sent. It is added to m_nDownloadedDataSize only after
            // success.
            long DLFileSize = 0;
            ComDefine.ERR_CODE FuncRet = ComDefine.ERR_CODE.NO_ERROR;
            string strMsg = null;
            string arChgText = null;

            strMsg = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードを準備しています, Path.GetFileName(DLFileInfo.FileName));
            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
            // Program files in mot or hex form are not sent as they are; they are converted first.
            if ((DLFileInfo.FileType == "mot") || (DLFileInfo.FileType == "hex"))
            {
                FileExChang FileEx = new FileExChang();
                // The temp folder under AppDataFolderDir is created on demand and shared by the
                // hxw and pbt copies.
                string strTempFolderFullPath = Path.Combine(Define.AppDataFolderDir, "temp");
                if (!Directory.Exists(strTempFolderFullPath))
                {
                    Directory.CreateDirectory(strTempFolderFullPath);
                }
                //一時保存先にコピーしてから送信へ回す
                strHxwFileName = Path.Combine(strTempFolderFullPath, DLFileInfo.FileName);

                // The converted file keeps the source file name inside the temp folder. Its size
                // is read from that converted file, not from the source.
                if (FileEx.ConvertProgFileToHxw(DLFileInfo,strHxwFileName))
                {
                    strDLFileName = strHxwFileName;
                    DLFileSize = new FileInfo(strDLFileName).Length;
                }
                else
                {
                    // On a failed conversion a format error is set in the handler and returned, so the
                    // caller's check sees the same failure.
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_ERROR);
                    // The format error is stored on the handler and read back, so the return value
                    // and the caller's check show the same failure.
                    return (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();
                }
            }
            else if (DLFileInfo.FileType == "pbt")
            {
                // A missing pbt file is recorded on the handler and returned without showing a
                // dialog.
                if (!File.Exists(DLFileInfo.FullFileName))
                {//ファイルが存在しない
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR);
                    return ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR;
                }
                // Opening and closing the stream at once only tests that the file can be read now.
                // A lock or permission failure becomes FILE_OPEN_ERROR with its own dialog.
                try
                {
                    using (FileStream file = new FileStream(DLFileInfo.FullFileName, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (System.Exception ex)
                {//ファイルオープンエラー
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);

                    arChgText = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードに失敗しました, Path.GetFileName(DLFileInfo.FullFileName));
                    textBox_log.AppendText(Environment.NewLine + "> " + arChgText);
                    strMsg = arChgText;
                    arChgText = string.Format("({0})", Properties.Resources.ERR_MSG_ファイルのオープンに失敗しました);
                    textBox_log.AppendText(arChgText);
                    strMsg = strMsg + Environment.NewLine + arChgText;
                    MessageBox.Show(strMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ComDefine.ERR_CODE.FILE_OPEN_ERROR;
                }

                //PBTファイルの文字コードをチェックする
                FileExChang FileEx = new FileExChang();
                // Pbt_Files[0] is checked here rather than DLFileInfo. These are the same file,
                // because the click handler queues only that slot as pbt.
                FuncRet = GlobalUtilities.CheckTextFileEncoding(Pbt_Files[0].FullFileName);
                if (FuncRet == ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました + Environment.NewLine + string.Format("({0})", Properties.Resources.ERR_MSG_文字コードが判別出来ませんでした), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR);
                    return ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR;
                }
                else if (FuncRet != ComDefine.ERR_CODE.NO_ERROR)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Any other encoding-check failure is stored and returned as its own code.
                    m_LcComHandler.SetErrorCode((uint)FuncRet);
                    return FuncRet;
                }
                //ダウンロード用にUTF-8へ変換する
                string strTempFolderFullPath = Path.Combine(Define.AppDataFolderDir, "temp");
                if (!Directory.Exists(strTempFolderFullPath))
                {
                    Directory.CreateDirectory(strTempFolderFullPath);
                }
                //一時保存先にコピーしてから送信へ回す
                strPbtFileName = Path.Combine(strTempFolderFullPath, DLFileInfo.FileName);

                // UTF8Encoding(false, true) writes no BOM and throws on invalid bytes. The
                // original pbt file is not changed; the converted copy in temp is what gets sent.
                FuncRet = GlobalUtilities.ConvertTxtFileEncoding(DLFileInfo.FullFileName, strPbtFileName, new UTF8Encoding(false, true));//BOM付無しのUTF-8で保存、BOMが必要な場合は「new UTF8Encoding(true)」を使用する
                if (FuncRet == ComDefine.ERR_CODE.NO_ERROR)
                {
                    strDLFileName = strPbtFileName;
                    // The size is read from the converted copy, which is what gets transferred.
                    DLFileSize = new FileInfo(strDLFileName).Length;
                }
                else
                {
                    // A failed conversion is always reported as FILE_TXT_ENCODE_ERROR, whatever
                    // code the converter returned.
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR);
                    return ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR;

                }
            }
            else if (DLFileInfo.FileType == "hxw")
            {

                // hxw files are sent from their own location with no temp copy, so the cleanup
                // below has nothing to remove for them.
                strDLFileName = DLFileInfo.FullFileName;
                DLFileSize = new FileInfo(DLFileInfo.FullFileName).Length;



            }

            //hxw or PBTファイルダウンロード開始
            strMsg = string.Format(Properties.Resources.ERR_MSG_xファイルをダウンロードしています, Path.GetFileName(strDLFileName));
            // The file name in this message comes from the file about to be sent, which for
            // mot/hex is the temp copy.
            textBox_log.AppendText(Environment.NewLine + "> " + strMsg);

            //UIスレッドの進捗状況を更新処理をデリゲート
            Progress<int> progress = new Progress<int>(ShowDownloadProgressBar);
            //非同期
            FuncRet = await Task.Run(() =>
            {
                // Runs on a thread-pool thread. progress was created on the UI thread, so
                // Progress<int> posts ShowDownloadProgressBar back to it. strDLFileName is passed
                // by ref, and the messages below use whatever value the transfer leaves in it.
                return TaskFileDownloadExec(progress, ref strDLFileName, tokenSource.Token);
            });

            // On success, the file's size is added to the shared running total before the temp
            // copy is removed.
            if (FuncRet == ComDefine.ERR_CODE.NO_ERROR)
            {
                //ダウンロード結果をログに記載
                strMsg = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードが完了しました, Path.GetFileName(strDLFileName));
                textBox_log.AppendText(Environment.NewLine + "> " + strMsg);
                // The running total makes this file's size the offset for the next file's
                // progress. For example, after a 4096-byte file, a report of 1000 for the next
                // file shows 5096.
                m_nDownloadedDataSize = m_nDownloadedDataSize + (int)DLFileSize;
            }
            else
            {
                // A security download error gets the failure line plus a bracketed reason in both
                // the log and the dialog.
                if (FuncRet == ComDefine.ERR_CODE.FILE_SEC_DOWNLOAD_ERROR)
                {
                    arChgText = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードに失敗しました, Path.GetFileName(strDLFileName));
                    textBox_log.AppendText(Environment.NewLine + "> " + arChgText);
                    strMsg = arChgText;
                    arChgText = string.Format("({0})", Properties.Resources.ERR_MSG_セキュリティダウンロードエラー);
                    textBox_log.AppendText(arChgText);
                    strMsg = strMsg + Environment.NewLine + arChgText;
                    // Storing the code on the handler is what makes the click handler's loop stop
                    // after this file. On every failure return, the temp copy is left in place.
                    m_LcComHandler.SetErrorCode((uint)FuncRet);
                    MessageBox.Show(strMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return FuncRet;
                }
                else if (FuncRet == ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
                {
                    arChgText = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードに失敗しました, Path.GetFileName(strDLFileName));
                    textBox_log.AppendText(Environment.NewLine + "> " + arChgText);
                    strMsg = arChgText;
                    arChgText = string.Format("({0})", Properties.Resources.ERR_MSG_文字コードが判別出来ませんでした);
                    textBox_log.AppendText(arChgText);
                    strMsg = strMsg + Environment.NewLine + arChgText;
                    m_LcComHandler.SetErrorCode((uint)FuncRet);
                    MessageBox.Show(strMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return FuncRet;
                    }
                else
                {
                    // Any other failure code gets only the generic failed-download line, with no
                    // reason.
                    arChgText = string.Format(Properties.Resources.ERR_MSG_xファイルのダウンロードに失敗しました, Path.GetFileName(strDLFileName));
                    textBox_log.AppendText(Environment.NewLine + "> " + arChgText);
                    strMsg = arChgText;
                    m_LcComHandler.SetErrorCode((uint)FuncRet);
                    MessageBox.Show(strMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return FuncRet;
                }
            }

            //一時保存のファイルを削除しておく
            if (DLFileInfo.FileType == "mot" || DLFileInfo.FileType == "hex")
            {
                // The temp hxw copy is removed only after a successful send; a failed delete is
                // ignored because the transfer already succeeded.
                if (File.Exists(strHxwFileName))
                {
                    try
                    {
                        File.Delete(strHxwFileName);
                    }
                    catch (System.Exception ex)
                    {

                    }
                }
            }
            else if (DLFileInfo.FileType == "pbt")
            {
                // The UTF-8 pbt copy is removed the same way, and a delete failure is likewise
                // ignored.
                if (File.Exists(strPbtFileName))
                {
                    try
                    {
                        File.Delete(strPbtFileName);
                    }
                    catch (System.Exception ex)
                    {

                    }
                }
            }

            // Only the success path reaches here, so this returns NO_ERROR.
            return FuncRet;
        }

        /// <summary>
        /// Worker-thread wrapper around the handler's transfer. The result is not a return value of
        /// FileDownLoadTask but the handler's error code read right after it ends.
        /// </summary>
        ComDefine.ERR_CODE TaskFileDownloadExec(IProgress<int> progress, ref string strFullPath, CancellationToken token)
        {
            //FileDownload開始
            m_LcComHandler.FileDownLoadTask(progress, ref strFullPath, token);

            // The handler's uint code is cast back to the ERR_CODE enum.
            return (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();
        }

        //進捗状態の表示
        void ShowDownloadProgressBar(int nProgress)
        {
            // nProgress is the current file's own count, so adding the bytes of files already
            // finished gives a value across the whole run; it runs on the UI thread through
            // Progress<int>.
            ProgThread.UpdateProgressValue(m_nDownloadedDataSize + nProgress);
            //ダイアログ側で見た目を更新する
        }

        #endregion
    }
}
