/*
 * Lets a user pick files stored on a device reached over a COM port, upload the chosen ones and
 * save them in a local folder. GetUpLoadFileAreaInfoList reads nine file-info slots through
 * m_LcComHandler into g_UploadFileInfoList, and UpdateFileInfoTextBoxDisp maps those slots onto
 * text boxes and check boxes. Button_AllRead_Click reads the list again, checks names and path
 * lengths, then calls ExecFileUpload for each ticked slot. ExecFileUpload runs the transfer on a
 * worker task into a temporary file and then converts or re-encodes it into the chosen folder.
 * Steps report failure through the handler's shared error code, and the progress callback adds
 * each file's bytes onto the bytes of files already finished.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;

using Microsoft.WindowsAPICodePack.Dialogs;

namespace QuataTix
{
    //Upload_Form class
    public partial class UpLoad_Form : Form
    {
        /// <summary>
        /// Count of slots that held an uploadable file on the last list read; reset to zero at the
        /// start of GetUpLoadFileAreaInfoList and raised once per accepted slot, so it is at most
        /// 9.
        /// </summary>
        byte m_byUpLoadFileNum = 0;

        /// <summary>
        /// Bytes of files already uploaded in the current run; ShowUploadProgressBar adds it to the
        /// in-file progress so the bar covers the whole run, and Button_AllRead_Click resets it
        /// before a run.
        /// </summary>
        int m_nUploadedDataSize = 0;

        /// <summary>
        /// Progress dialog helper created anew for each upload run in Button_AllRead_Click and
        /// closed when that run ends.
        /// </summary>
        public ProgressThread ProgThread;

        /// <summary>
        /// Nine-slot list from the last successful or changed read of the device; null until
        /// GetUpLoadFileAreaInfoList first stores a list, and used both to draw the form and to
        /// spot changes on later reads.
        /// </summary>
        private ComDefine.UPLOAD_FILE_AREA_INFO[] g_UploadFileInfoList = null;

        /// <summary>
        /// Save format for program files; written by the radio-button handler and by
        /// SetUpLoadDataFileType, and read both when names are checked and when converted files are
        /// saved, so these two stay in step.
        /// </summary>
        private ComDefine.DATA_FILE_TYPE m_UpLoadDataFileType;   // アップロードファイルを保存時のファイル形式

        /// <summary>
        /// Save folder for uploaded files; may be set before the form loads, otherwise the Load
        /// handler fills in a default under the application data folder.
        /// </summary>
        public string UpLoadFileFolder
        {
            get { return m_UpLoadFileFolder; }
            set { m_UpLoadFileFolder = value; }
        }

        /// <summary>
        /// Starts empty, which the Load handler reads as "not set yet".
        /// </summary>
        string m_UpLoadFileFolder = "";

        /// <summary>
        /// Port name passed in by the creator and given to ComPortSetting before each open; the
        /// port is opened and closed per operation rather than held.
        /// </summary>
        public string m_strComPortName = "";    //使用メインウィンドのポート名
        /// <summary>
        /// One handler per form; besides the port it holds the error code that
        /// GetUpLoadFileAreaInfoList, ExecFileUpload and the click handler use to pass results to
        /// each other.
        /// </summary>
        public LcComHandler m_LcComHandler = new LcComHandler();    //通信管轄クラス作成

        //=================================================================================================
        /// <summary>
        /// Contractor:フォームコンストラクタ
        /// </summary>
        /// <par>機能：</par>
        ///     フォーム部品初期化
        ///     内部変数初期化
        /// <param name="_ComPortName">使用メインウィンドのポート名</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        public UpLoad_Form(object _ComPortName)
        {
            // The designer controls must exist before the clearing helpers below walk the control
            // tree.
            InitializeComponent();

            //使用メインウィンドのポート名保存
            m_strComPortName = (string)_ComPortName;

            // フォームのコントロールを初期化
            ClearTextBox(this);             // ファイル名、フォルダ用テキストボックス
            // Disables every check box, including select-all; they are enabled again per slot once
            // file info is shown.
            ClearCheckBox(this);            // アップロードファイル選択用チェック

            // ClearTextBox disabled every text box, so the folder box is switched back on here;
            // the result box is switched on later in the Load handler.
            textBox_UploadFolder.Enabled = true;    // 保存フォルダ用テキストボックスは常時有効
            textBox_UploadResult.Text = "";
            // Selects MOT as the starting save format and disables the format buttons until a
            // program file is found.
            SetUpLoadDataFileRadioButton(false, ComDefine.DATA_FILE_TYPE.MOT);  // アップールフォーマット指定用ラジオボタン
        }

        //=================================================================================================
        /// <summary>
        /// GetUpLoadFileAreaInfoList:アップロードファイルエリア配列情報取得
        /// </summary>
        /// <par>機能：</par>
        ///     全てのファイル情報リストアップロードして配列に設定する。
        ///     外部メンバ変数(g_UploadFileInfoList, m_byUpLoadFileNum)に作成した配列の内容を設定する。
        /// <param name="無し"></param>
        ///  <returns>成功:true / 失敗:false</returns>
        //=================================================================================================
        public bool GetUpLoadFileAreaInfoList()
        {
            // One info buffer is reused for every slot; its contents are stored into a slot only
            // when that slot's read succeeds.
            ComDefine.CF_FILE_INFO CfFileInfo = new ComDefine.CF_FILE_INFO();
            ComDefine.FILE_INFO_AREA_NO eFileAreaNo;
            ComDefine.ERR_CODE eRet;
            ComDefine.FILE_TYPE eFileType;
            // Built as a fresh array so that a later comparison with g_UploadFileInfoList can tell
            // whether the device contents changed.
            ComDefine.UPLOAD_FILE_AREA_INFO[] UploadFileInfoList = new ComDefine.UPLOAD_FILE_AREA_INFO[9];

            // Reset so the count reflects only this read.
            m_byUpLoadFileNum = 0;  //ファイル数クリア

            //COMポート設定
            if (!m_LcComHandler.ComPortSetting(m_strComPortName))
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);    //COMポートに接続できない
                // A failed setting or open leaves COM_OPEN_ERROR on the handler, which the caller
                // reads to pick its message.
                return false;
            }
            //COMポートオープン
            if (!m_LcComHandler.ComPortOpen())
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);    //COMポートに接続できない
                return false;
            }

            // 内蔵フラッシュRO領域よりEFP内部データを、内蔵SRAM・内蔵フラッシュの領域よりユーザファイルのファイル情報取得する
            // EFP内部情報リストは内蔵フラッシュROに保存されているため、必ず参照可能
            for (int i = 0; i < 9; i++)
            {
                // Each slot starts with its own list number and no file type, so an area that is
                // skipped is shown as empty and its controls are disabled.
                UploadFileInfoList[i].eListNo = (ComDefine.FILE_INFO_LIST_NO)i;
                UploadFileInfoList[i].eFileType = ComDefine.FILE_TYPE.FileType_NON;

                // The list position is turned into the device area number that the handler
                // queries; for example FileInfo_HXW3 maps to FileAreaNo_HXW3.
                eFileAreaNo = GetFileInfoAreaNo((ComDefine.FILE_INFO_LIST_NO)i);
                eRet = m_LcComHandler.GetFileInfoSearchArea_ForFileList(ref CfFileInfo, (byte)eFileAreaNo);
                // FILE_SEC_UPLOAD_ERROR still means a file exists, only one marked secure, so it
                // is accepted here and later shown disabled.
                if ((eRet == ComDefine.ERR_CODE.NO_ERROR) || (eRet == ComDefine.ERR_CODE.FILE_SEC_UPLOAD_ERROR))
                {
                    // A file that reports success with no name ends the whole read with an error;
                    // the port is closed before the dialog so it is not left open.
                    if (string.IsNullOrEmpty(CfFileInfo.strFileName))
                    {
                        m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_NON_ERROR);    //ファイル名なし
                        m_LcComHandler.ComPortClose();
                        MessageBox.Show(Properties.Resources.ERR_MSG_ファイル形式異常です,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // The type comes from the slot position rather than from the device data, so
                    // this test rejects only positions outside the nine known ones.
                    eFileType = GetFileInfoType((ComDefine.FILE_INFO_LIST_NO)i);
                    if((eFileType != ComDefine.FILE_TYPE.FileType_TXT)
                     && (eFileType != ComDefine.FILE_TYPE.FileType_PBT)
                     && (eFileType != ComDefine.FILE_TYPE.FileType_HXW_RD)
                     && (eFileType != ComDefine.FILE_TYPE.FileType_HXW_DL))
                    {
                        m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR);    //ファイル種類異常
                        m_LcComHandler.ComPortClose();
                        MessageBox.Show(Properties.Resources.ERR_MSG_ファイル形式異常です,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Only a slot that passed both checks gets a type other than FileType_NON;
                    // display and upload code test that value to decide whether the slot holds a
                    // file.
                    UploadFileInfoList[i].eListNo = (ComDefine.FILE_INFO_LIST_NO)i;
                    UploadFileInfoList[i].eFileType = eFileType;
                    UploadFileInfoList[i].FileInfo = CfFileInfo;
                    // A secure slot counts as present but UpdateFileInfoTextBoxDisp leaves its
                    // check box disabled, so it cannot be selected for upload.
                    UploadFileInfoList[i].bSecure = (eRet == ComDefine.ERR_CODE.FILE_SEC_UPLOAD_ERROR);

                    // Secure files are counted too, so a device holding only secure files still
                    // passes the zero-file check below.
                    m_byUpLoadFileNum++;
                }
                else if(eRet != ComDefine.ERR_CODE.FILE_SIZE_ERROR)
                {
                    // FILE_SIZE_ERROR falls past both branches and leaves the slot empty; any
                    // other error ends the read with this dialog and puts that error on the
                    // handler.
                    MessageBox.Show(Properties.Resources.ERR_MSG_EFP内部データの取得に失敗しました,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_LcComHandler.SetErrorCode((uint)eRet);    //アップロード出来るデータがない
                    m_LcComHandler.ComPortClose();
                   return false;
                }
            }
            // The port is closed after a full pass so the click handler can open it again for the
            // transfer.
            m_LcComHandler.ComPortClose();

            // ユーザが保存しているファイルが1つもない場合はエラー(この時点では未取得のユーザファイルも存在する可能性あり)
            if (m_byUpLoadFileNum == 0)
            {
                // A null stored list means this is the first read; a non-null list means the user
                // pressed upload, so UPLOAD_CANCEL_ERROR is set and the click handler closes the
                // form.
                if (g_UploadFileInfoList == null)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_アップロード出来るファイルデータがありません,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // On the first read no error code is set here, so the caller sees whatever the
                    // handler last held.
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.UPLOAD_CANCEL_ERROR);    //アップロード出来るデータがない
                    MessageBox.Show(Properties.Resources.ERR_MSG_アップロード出来るファイルデータがありません + Environment.NewLine
                                  + Properties.Resources.ERR_MSG_EFP内部データのアップロードを中止します,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // ファイル情報取得後に更新されていたら対応の通知を行う
            if (g_UploadFileInfoList != null)
            {
                // Slots are compared by value through Equals; a change in name, size, type or the
                // secure flag in any of the nine slots counts as an update.
                for (int i = 0; i < 9; i++)
                {
                    // On the first mismatch the new list replaces the old one and the method
                    // returns false, so the user must check the new list and press upload again.
                    if (!g_UploadFileInfoList[i].Equals(UploadFileInfoList[i]))
                    {
                        m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.UPLOAD_CHANGE_INFO_ERROR);    //ファイル情報更新
                        MessageBox.Show(Properties.Resources.ERR_MSG_EFPの内部データが更新されました + Environment.NewLine
                                      + Properties.Resources.ERR_MSG_アップロードするファイルを確認してください,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Redraws with the new list, which can enable or disable check boxes and
                        // the format buttons.
                        UpdateFileInfoTextBoxDisp(UploadFileInfoList);                      // 見つけたファイル情報を表示する
                        checkBox_SelectAll.CheckState = CheckState.Unchecked;    // ファイル選択を取り消す
                        // Stored so the next press compares against what is now on screen; without
                        // this the same change would be reported again.
                        g_UploadFileInfoList = UploadFileInfoList;
                        return false;
                    }
                }
            }

            // The list is stored only on success or on the change path above; other failures keep
            // the earlier list.
            g_UploadFileInfoList = UploadFileInfoList;
            return true;
        }

        //=================================================================================================
        /// <summary>
        /// Contractor:フォーム起動時Load処理
        /// </summary>
        /// <par>機能：</par>
        ///     ファイル一覧を表示する。
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void UpLoad_Form_Load(object sender, EventArgs e)
        {
            // An empty folder falls back to an UploadData folder under the application data
            // folder; it is not created here, only shown.
            if (string.IsNullOrEmpty(m_UpLoadFileFolder))
            {
                m_UpLoadFileFolder = Path.Combine(Define.AppDataFolderDir, "UploadData");
            }
            textBox_UploadFolder.Text = m_UpLoadFileFolder;

            // アップロードファイル一覧表示
            UpdateFileInfoTextBoxDisp(g_UploadFileInfoList);
            // Re-enables the result box that ClearTextBox disabled in the constructor.
            textBox_UploadResult.Enabled = true;
        }

        //=================================================================================================
        /// <summary>
        /// UpdateFileInfoTextBoxDisp:ファイル情報表示更新
        /// </summary>
        /// <par>機能：</par>
        /// <param name="pFileInfo">アップロードファイル情報配列</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void UpdateFileInfoTextBoxDisp(ComDefine.UPLOAD_FILE_AREA_INFO[] pFileInfo)
        {
            // Set when at least one slot can be selected; it decides whether select-all is
            // switched on.
            bool bEnabled = false;
            bool bEnableThis;
            // Set only by program-file slots (HXW1 to HXW6 and HXW_RD), since the save format
            // applies only to those; log and PBT slots do not enable the format buttons.
            bool bSave = false;

            // Expects a nine-entry list; a null list, as in a Load before a successful read,
            // throws at the first index.
            for(int i = 0; i < 9; i++)
            {
                // A slot can be selected only if it holds a file and is not secure; for example a
                // secure HXW2 slot shows its name but stays greyed out.
                bEnableThis = (pFileInfo[i].eFileType != ComDefine.FILE_TYPE.FileType_NON) && !pFileInfo[i].bSecure;
                // The switch goes by the slot's list number, not its array index: HXW_RD uses
                // checkBox_File3 and HXW1 to HXW6 use checkBox_File4 to checkBox_File9.
                switch (pFileInfo[i].eListNo)
                {
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                        textBox_LogFileName.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_LogFileName.Enabled = bEnableThis;
                        checkBox_File1.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        break;

                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                        textBox_PbtFileName.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_PbtFileName.Enabled = bEnableThis;
                        checkBox_File2.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        break;

                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                        textBox_ProgramFileName1.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName1.Enabled = bEnableThis;
                        checkBox_File4.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                        textBox_ProgramFileName2.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName2.Enabled = bEnableThis;
                        checkBox_File5.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                        textBox_ProgramFileName3.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName3.Enabled = bEnableThis;
                        checkBox_File6.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                        textBox_ProgramFileName4.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName4.Enabled = bEnableThis;
                        checkBox_File7.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                        textBox_ProgramFileName5.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName5.Enabled = bEnableThis;
                        checkBox_File8.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                        textBox_ProgramFileName6.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ProgramFileName6.Enabled = bEnableThis;
                        checkBox_File9.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;

                    case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                        textBox_ReadFileName.Text = pFileInfo[i].FileInfo.strFileName;
                        textBox_ReadFileName.Enabled = bEnableThis;
                        checkBox_File3.Enabled = bEnableThis;
                        bEnabled |= bEnableThis;
                        bSave |= bEnableThis;
                        break;
                }
            }

            // Select-all is only switched on here, never off, so it keeps its old enabled state
            // when no slot is selectable.
            if(bEnabled)
            {
                checkBox_SelectAll.Enabled = true;
            }
            // NOT_SET keeps the current format choice and only sets whether the format buttons can
            // be used.
            SetUpLoadDataFileRadioButton(bSave, ComDefine.DATA_FILE_TYPE.NOT_SET);
        }

        //=================================================================================================
        /// <summary>
        /// Button_AllRead_Click:アップロード開始ボタンクリック
        /// </summary>
        /// <par>機能：</par>
        ///     選択されたファイルをアップロードする
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private async void Button_AllRead_Click(object sender, EventArgs e)
        {
            // The same source is handed to the progress dialog thread and to every ExecFileUpload
            // call, so a cancel request stops the files that have not started yet.
            CancellationTokenSource tokenSource = new CancellationTokenSource();

            // Disabling buttons also disables the file check boxes and format buttons through
            // ChangeCheckBoxEnabled, so the selection cannot change during the run.
            ChangeButtonEnabled(this, false);   // ボタンを無効にする

            // Cleared so the progress bar starts from zero for this run.
            m_nUploadedDataSize = 0;
            textBox_UploadResult.Text = Properties.Resources.ERR_MSG_アップロード開始;

            // Reads the device list again before uploading so that a change made since the form
            // opened is caught before any transfer.
            if (!GetUpLoadFileAreaInfoList())   // アップロードするファイルを取得
            {
                ChangeButtonEnabled(this, true);    //ボタンを有効にする

                // The handler's error code tells which failure happened: no files closes the form,
                // changed contents keep it open for a new choice, and anything else closes it.
                if ((uint)ComDefine.ERR_CODE.UPLOAD_CANCEL_ERROR == m_LcComHandler.GetErrorCode())    // アップロード出来るデータがない
                {
                    textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_アップロード出来るファイルデータがありません + Environment.NewLine +
                                                                               "> " + Properties.Resources.ERR_MSG_EFP内部データのアップロードを中止します);
                    // Close here happens after the buttons were enabled again, so the form does
                    // not stay locked if closing is refused.
                    Close();
                }
                else if ((uint)ComDefine.ERR_CODE.UPLOAD_CHANGE_INFO_ERROR == m_LcComHandler.GetErrorCode())    // ファイル情報更新
                {
                    textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_EFPの内部データが更新されました + Environment.NewLine +
                                                                               "> " + Properties.Resources.ERR_MSG_アップロードするファイルを確認してください);
                }
                else
                {
                    textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_EFP内部データの取得に失敗しました + Environment.NewLine +
                                                                               "> " + Properties.Resources.ERR_MSG_EFP内部データのアップロードを中止します);
                    Close();
                }
                return;
            }

            // NOT_SET is only a request value for SetUpLoadDataFileRadioButton and is not stored
            // by the shown paths, so this check passes whenever a format value has been stored.
            if (ComDefine.DATA_FILE_TYPE.NOT_SET == GetUpLoadSaveFileType())
            {
                textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_データファイル保存ファイル形式を選択して下さい);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_データファイル保存ファイル形式を選択して下さい,
                                                     Properties.Resources.ERR_MSG_エラー,
                                                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            // The folder must already exist; this handler does not create it, unlike the
            // folder-browse button.
            if (!Directory.Exists(m_UpLoadFileFolder))
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_DIR_FOUND_ERROR);    //フォルダなし
                textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_アップロードフォルダが存在しません);
                MessageBox.Show(Properties.Resources.ERR_MSG_アップロードフォルダが存在しません,
                                Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            ComDefine.FILE_INFO_AREA_NO eFileAreaNo;
            String strError;
            String strErrMsg;

            // Counts slots that hold a file whether ticked or not, separating "nothing on the
            // device" from "nothing ticked".
            int nOrgFileNum = 0;    // メモリに保存されているファイル数
            int nDlFileNum = 0;     // 保存するフォルダに選択させているファイル数
            int nTotalSize = 0;     // アップロードするデータのサイズ

            // Among ticked slots whose save path is too long, these track the one with the longest
            // save name; it is used to work out how short the folder would have to be.
            int iNameLengthMaxIndex = 0;
            int iNameLengthMax = 0;

            bool bIsFileNameLong = false;       // アップロードするファイル名のチェックフラグ
            // Per-slot flags say which labels to list in the error message, and the single flag
            // says whether to stop at all.
            bool[] bIsFileNameLongOne = new bool[9];

            // The path check uses the saved name, which may be longer than the device name because
            // of the "Up_" prefix and the extra extension part.
            bool bIsPathLong = false;           // アップロードするファイルを保存するフォルダまでのパスのチェックフラグ
            bool[] bIsPathLongOne = new bool[9];
            string[] strDownloadFileNameList = new string[9];
            string[] strDownLoadFilePathList = new string[9];

            // A single pass over the nine slots counts files, checks limits and builds the save
            // names and paths that the error messages use.
            for (int i = 0; i < 9; i++)     // ファイル数とアップロードするデータのサイズをカウント
            {
                // Counts slots that hold a file, including secure ones.
                if (g_UploadFileInfoList[i].eFileType != ComDefine.FILE_TYPE.FileType_NON)
                {
                    nOrgFileNum++;
                }

                // チェックボックスでアップロードを選んでいるファイルを対象にアップロードに失敗する条件をチェック
                if (GetUploadFileSelect((ComDefine.FILE_INFO_LIST_NO)i))
                {
                    // ファイル名が255文字を超えている場合はアップロード失敗
                    // チェックで使用しているGetstrSaveUploadFileName関数でファイル名に"Up_"等のプレフィックス追加
                    // もしくは.HXW -> .mot、 .HEX -> .mot変更等のサフィックス変更が存在するので400よりも厳しい183文字以下とする
                    if(g_UploadFileInfoList[i].FileInfo.strFileName.Length > Define.MAX_FILE_NAME_LEN)
                    {
                        bIsFileNameLongOne[i] = true;
                        bIsFileNameLong = true;
                    }

                    // Built with the current format choice, so it matches the name ExecFileUpload
                    // later builds; for example "prog.hex" with MOT chosen becomes
                    // "Up_prog_hex.mot".
                    strDownloadFileNameList[i] = GetstrSaveUploadFileName(ref (g_UploadFileInfoList[i]));
                    // ダウンロード時に.hxwのファイルデータは新規に.mot等に変換するので保存後のファイル名長も再度チェック
                    strDownLoadFilePathList[i] = Path.Combine(m_UpLoadFileFolder, strDownloadFileNameList[i]);
                    // The full path, folder plus save name, is compared with the limit rather than
                    // the name alone.
                    if (strDownLoadFilePathList[i].Length > Define.MAX_UPLOAD_FILE_PATH_LEN) // null文字があるので255-1 = 254
                    {
                        // A strict greater-than keeps the first slot when two names have the same
                        // length.
                        if (iNameLengthMax < strDownloadFileNameList[i].Length)
                        {
                            iNameLengthMax = strDownloadFileNameList[i].Length;
                            iNameLengthMaxIndex = i;
                        }

                        bIsPathLongOne[i] = true;
                        bIsPathLong = true;
                    }

                    // Ticked slots are counted even when they fail a length check; those checks
                    // stop the run before any transfer.
                    nDlFileNum++;
                    // Sizes come from the list read just above and add up to the progress bar's
                    // maximum; for example 1,000 and 3,000 bytes give a total of 4,000.
                    nTotalSize += (int)g_UploadFileInfoList[i].FileInfo.dwFileSize;
                }
            }

            // Cannot happen right after a successful read, which needs at least one file, but it
            // is checked before the selection test.
            if (nOrgFileNum == 0)
            {
                textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_アップロード出来るファイルデータがありません);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_アップロード出来るファイルデータがありません,
                                                     Properties.Resources.ERR_MSG_エラー,
                                                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            // At least one ticked slot is needed; otherwise the run stops with the buttons enabled
            // again.
            if (nDlFileNum == 0)
            {
                textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_アップロードするファイルが選択されていません);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_アップロードするファイルが選択されていません,
                                                     Properties.Resources.ERR_MSG_エラー,
                                                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            #region アップロード失敗条件チェック
            // A name that is too long stops the whole run before the port opens, and the message
            // lists the labels of every slot affected.
            if (bIsFileNameLong)
            {
                strError = "";
                for (int i = 0; i < 9; i++)
                {
                    if (bIsFileNameLongOne[i])
                    {
                        string strName;
                        // The label text names each slot in the message; the mapping from slot to
                        // label is the same as in the display code.
                        switch ((ComDefine.FILE_INFO_LIST_NO)i)
                        {
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                                strName = this.label_UploadFile1.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                                strName = this.label_UploadFile2.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                                strName = this.label_UploadFile4.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                                strName = this.label_UploadFile5.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                                strName = this.label_UploadFile6.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                                strName = this.label_UploadFile7.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                                strName = this.label_UploadFile8.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                                strName = this.label_UploadFile9.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                                strName = this.label_UploadFile3.Text;
                                break;
                            default:
                                strName = "";
                                break;
                        }
                        strErrMsg = strName;
                        this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                        strError += Environment.NewLine + strErrMsg;
                    }
                }

                // Formatting with an empty string leaves no file name in the generic failure line;
                // the slot labels above already say which files failed.
                strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "");
                this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                strError += Environment.NewLine + "  " + strErrMsg;
                // The limit shown to the user is the same constant the check used.
                strErrMsg = " " + string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN);
                this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                strError += Environment.NewLine + "  " + strErrMsg;
                MessageBox.Show(strError, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            // Checked only after the name check passes, so a single message covers one kind of
            // failure.
            if (bIsPathLong)
            {
                strError = "";
                for (int i = 0; i < 9; i++)
                {
                    if (bIsPathLongOne[i])
                    {
                        string strName;
                        switch ((ComDefine.FILE_INFO_LIST_NO)i)
                        {
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                                strName = this.label_UploadFile1.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                                strName = this.label_UploadFile2.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                                strName = this.label_UploadFile4.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                                strName = this.label_UploadFile5.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                                strName = this.label_UploadFile6.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                                strName = this.label_UploadFile7.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                                strName = this.label_UploadFile8.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                                strName = this.label_UploadFile9.Text;
                                break;
                            case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                                strName = this.label_UploadFile3.Text;
                                break;
                            default:
                                strName = "";
                                break;
                        }
                        strErrMsg = strName;
                        this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                        strError += Environment.NewLine + strErrMsg;
                    }
                }

                // Advice is worked out from the longest save name, since a folder short enough for
                // it is short enough for the others.
                string strFileName = strDownloadFileNameList[iNameLengthMaxIndex];
                string strDownLoadFilePath = strDownLoadFilePathList[iNameLengthMaxIndex];
                // The drive root is the shortest folder possible, so if even root plus name is too
                // long no folder change can help.
                string strPathRoot = Path.GetPathRoot(m_UpLoadFileFolder);

                // This branch tells the user the file cannot be saved under any folder, with no
                // folder-length advice.
                if (Path.Combine(strPathRoot, strFileName).Length > Define.MAX_UPLOAD_FILE_PATH_LEN)    // null文字があるので255-1 = 254
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, "");
                    this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                    strError += Environment.NewLine + "  " + strErrMsg;
                    strErrMsg = " " + string.Format(Properties.Resources.ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています, Define.MAX_UPLOAD_FILE_PATH_LEN);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                    strError += Environment.NewLine + "  " + strErrMsg;
                }
                else
                {
                    // The allowed folder length is the limit minus the name and one separator; for
                    // example a limit of 254 and a 50-character name allow a 203-character folder.
                    int iDownLoadFolderPathMax = Define.MAX_UPLOAD_FILE_PATH_LEN - strFileName.Length - 1; // null文字があるので255-1 = 254
                    // The advice never goes below the root's own length; when it is raised to that
                    // value the root itself is given as the example below.
                    if (strPathRoot.Length > iDownLoadFolderPathMax)
                    {
                        iDownLoadFolderPathMax = strPathRoot.Length;
                    }

                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_アップロードファイルのパスの長さが制限_x文字_を超えています, Define.MAX_UPLOAD_FILE_PATH_LEN);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                    strError += Environment.NewLine + "  " + strErrMsg;
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_保存フォルダパスがx文字以下となるよう保存フォルダを変更してください, iDownLoadFolderPathMax);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                    strError += Environment.NewLine + "  " + strErrMsg;
                    // The root is shown as an example only when it is the sole folder short
                    // enough.
                    if (strPathRoot.Length == iDownLoadFolderPathMax)
                    {
                        strErrMsg = string.Format(" ({0}: {1})", Properties.Resources.ERR_MSG_例, strPathRoot);
                        this.textBox_UploadResult.AppendText(strErrMsg);
                        strError += strErrMsg;
                    }

                    // Lists the characters in the folder that the helper counts as two, which
                    // helps explain why a folder that looks short can be over the limit.
                    string[] arryFileNameLongDigit = GlobalUtilities.GetFileNameUtf16DoubleCountCharsArry(Path.GetDirectoryName(strDownLoadFilePath));
                    int czFileNameLongDigit = arryFileNameLongDigit.Length;
                    if (0 != czFileNameLongDigit)
                    {
                        strErrMsg = Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます;
                        this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + Environment.NewLine + ">   " + strErrMsg);
                        strError += Environment.NewLine + "  " + Environment.NewLine + "  " + strErrMsg;
                        for (int i = 0; i < czFileNameLongDigit; i++)
                        {
                            strErrMsg = arryFileNameLongDigit[i];
                            this.textBox_UploadResult.AppendText(Environment.NewLine + ">   " + strErrMsg);
                            strError += Environment.NewLine + "  " + strErrMsg;
                        }
                    }
                }

                MessageBox.Show(strError, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }
            #endregion


            //COMポート設定
            if (!m_LcComHandler.ComPortSetting(m_strComPortName))
            {
                // The port is closed even on a setting failure so no half-set state is left before
                // the buttons come back.
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);    //COMポートに接続できない
                m_LcComHandler.ComPortClose();  //COMポートクローズ
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }
            //COMポートオープン
            if (!m_LcComHandler.ComPortOpen())
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);    //COMポートに接続できない
                m_LcComHandler.ComPortClose();  //COMポートクローズ
                ChangeButtonEnabled(this, true);    //ボタンを有効にする
                return;
            }

            // A new progress dialog per run; the total set here is the byte sum of ticked files.
            ProgThread = new ProgressThread();
            ProgThread.StartProgressDlgThread(this.Text, nTotalSize, tokenSource);

            // ファイル単位にファイルサイズ・ファイルデータをアップロードして選択されたファイルにファイル保存する。
            // ファイルのアップロードはデータ/パルス信号取得中でもアップロード出来るように設計しているので、
            // ユーザファイルサイズが大きい場合は取得処理が終了するまでアップロードに時間が掛かる場合がある。
            for (int i = 0; i < 9; i++)
            {
                // Files are uploaded in slot order, and only slots that hold a file and are ticked
                // are sent.
                if ((g_UploadFileInfoList[i].eFileType != ComDefine.FILE_TYPE.FileType_NON)
                 && (GetUploadFileSelect((ComDefine.FILE_INFO_LIST_NO)i)))
                {
                    strError = string.Format(Properties.Resources.ERR_MSG_xファイルデータをアップロードしています, g_UploadFileInfoList[i].FileInfo.strFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strError);

                    eFileAreaNo = GetFileInfoAreaNo((ComDefine.FILE_INFO_LIST_NO)i);
                    // The returned code is not used; the result is read from the handler's error
                    // code, which ExecFileUpload sets on every failure path.
                    await ExecFileUpload(eFileAreaNo, g_UploadFileInfoList[i].FileInfo.strFileName, tokenSource);

                    // Zero is taken as success; any other code that is not the empty-slot size
                    // case stops the loop, so later files are not tried.
                    uint eRet = m_LcComHandler.GetErrorCode();
                    if (eRet == 0u)
                    {   // 正常終了
                        this.textBox_UploadResult.AppendText(Environment.NewLine);
                    }
                    else if ((eRet == (uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR)
                          && (g_UploadFileInfoList[i].eFileType == ComDefine.FILE_TYPE.FileType_NON))
                    {   // ファイルサイズ異常（ユーザファイルエリアに無保存だった場合は正常扱いとしている）
                        m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.NO_ERROR);
                    }
                    else
                    {   // エラー発生
                        // After an error the remaining slots are skipped, but the port is still
                        // closed and the dialog still shut below.
                        break;
                    }
                }
            }

            // ポートクローズ(必ず行う)
            if (m_LcComHandler.ComPortIsOpen())
            {
                // Closed only if open, since ExecFileUpload does not close the port itself.
                m_LcComHandler.ComPortClose();
            }

            // The success line is shown only if no file failed; the messages for each file were
            // already written by ExecFileUpload.
            if (m_LcComHandler.GetErrorCode() == 0u)
            {
                this.textBox_UploadResult.AppendText(Environment.NewLine + Properties.Resources.ERR_MSG_アップロード完了);
            }
            // Closed on every path that reached the upload loop, success or failure.
            ProgThread.CloseProgressDlgThread();

            // Enabling again also restores the check boxes and format buttons from the stored
            // list.
            ChangeButtonEnabled(this, true);    //ボタンを有効にする
        }

        /// <summary>
        /// Uploads one device area, using the UI thread for checks and messages and a worker task
        /// for the transfer. It asks for the file info again, checks that the name matches and the
        /// size is non-zero, sends the data into a temporary file chosen by extension, then saves
        /// it to the folder: program files through FileExChang conversion, text files by
        /// re-encoding to UTF-8. Each failure puts a code on the handler, shows a dialog and
        /// returns early.
        /// </summary>
        private async Task<ComDefine.ERR_CODE> ExecFileUpload(ComDefine.FILE_INFO_AREA_NO eFileAreaNo, string strFieName, CancellationTokenSource tokenSource)
        {
            ComDefine.CF_FILE_INFO CfFileInfo = new ComDefine.CF_FILE_INFO();
            ComDefine.ERR_CODE eRet;
            ComDefine.DATA_FILE_TYPE eSaveFileType = ComDefine.DATA_FILE_TYPE.NON;
            string strUploadFolder = null;
            string strUpLoadFileName = null;
            string TempFolder = null;
            string strSaveFileName = null;
            string strErrMsg = null;
            string strFileAddErrMsg = null;
            string strExt;

            // Cancellation is checked only before a file starts; a cancel during a transfer is
            // left to the token given to the worker task.
            if(tokenSource.Token.IsCancellationRequested)
            {
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + Properties.Resources.ERR_MSG_アップロードはキャンセルされました);
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.USER_CANCEL_ERROR);    //ユーザーキャンセル
                MessageBox.Show(Properties.Resources.ERR_MSG_アップロードはキャンセルされました, this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return ComDefine.ERR_CODE.USER_CANCEL_ERROR;
            }

            // 指定のファイルエリアよりファイル情報(サイズ・名前)を取得する(同時にアップロード要求を通知する)
            // 送信条件(送信可能かの判断)は取得型の種類によって異なりる(候補：シーケンス完了時、シーケンス待機 など)
            eRet = m_LcComHandler.GetFileInfoSearchArea_ForUpload(ref CfFileInfo, (byte)eFileAreaNo);
            // The read here also starts the upload on the device side, as its own comment says,
            // and a secure file is refused at this stage with its own message.
            if (eRet == ComDefine.ERR_CODE.FILE_SEC_UPLOAD_ERROR)
            {    // セキュアエラー
                strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, strFieName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                strFileAddErrMsg = strErrMsg;

                strErrMsg = string.Format("({0})", Properties.Resources.ERR_MSG_セキュリティアップロードエラー);
                this.textBox_UploadResult.AppendText(strErrMsg);
                strFileAddErrMsg += Environment.NewLine + strErrMsg;

                m_LcComHandler.SetErrorCode((uint)eRet);    //ファイル情報アップロードエラー
                MessageBox.Show(strFileAddErrMsg, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return eRet;
            }

            // Other read errors are passed on as they came, both in the handler and in the return
            // value.
            if (eRet != ComDefine.ERR_CODE.NO_ERROR)
            {    // ファイル情報取得中エラー
                strFileAddErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, strFieName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strFileAddErrMsg);
                m_LcComHandler.SetErrorCode((uint)eRet);    //ファイル情報アップロードエラー
                MessageBox.Show(strFileAddErrMsg, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return eRet;
            }

            // The device must still report the name that was shown and ticked; a different name
            // means the area changed after the list was read.
            if (CfFileInfo.strFileName != strFieName)
            {    // 転送要求したファイル名と実際のアップロード(出力を指示した)のファイル名が一致しない
                strFileAddErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, CfFileInfo.strFileName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strFileAddErrMsg);
                // On this path the handler gets FILE_SIZE_ERROR while the return value is
                // FILE_NAME_ERROR; the caller uses the handler's code.
                eRet = ComDefine.ERR_CODE.FILE_SIZE_ERROR;
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR);    //ファイル情報サイズエラー
                MessageBox.Show(Properties.Resources.ERR_MSG_ファイルデータサイズ異常_0バイト, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ComDefine.ERR_CODE.FILE_NAME_ERROR;
            }

            // A zero size is refused before the transfer.
            if (CfFileInfo.dwFileSize == 0)
            {    // アップロードサイズが異常
                strFileAddErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, CfFileInfo.strFileName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strFileAddErrMsg);
                eRet = ComDefine.ERR_CODE.FILE_SIZE_ERROR;
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR);    //ファイル情報サイズエラー
                MessageBox.Show(Properties.Resources.ERR_MSG_ファイルデータサイズ異常_0バイト, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ComDefine.ERR_CODE.FILE_SIZE_ERROR;
            }

            #region アップロードファイルの振り分け処理
            // ファイル送信前にアップロードファイルの種類を取得して振り分けを行う
            // ファイル種類によって一時保存ファイルが異なる(temp)ので注意！！
            //  .hxw  -> temp/Hxw.tmp
            //  .txt  -> temp/Txt.tmp
            //  .pbt  -> temp/Txt.tmp
            //  .mot  -> temp/Hxw.tmp
            //  .hex  -> temp/Hxw.tmp
            strExt = Path.GetExtension(CfFileInfo.strFileName).ToLower();
            // Temporary files sit in a "temp" folder under the application data folder, created
            // here when missing.
            TempFolder = Path.Combine(Define.AppDataFolderDir, "temp");
            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
            }

            string strTmpFilePath;
            // The extension is compared in lower case, so ".HXW" and ".hxw" both go to Hxw.tmp;
            // any other extension, including .txt and .pbt, goes to Txt.tmp.
            if ((strExt == ".mot") || (strExt == ".hex") || (strExt == ".hxw"))
            {
                strTmpFilePath = Path.Combine(TempFolder, "Hxw.tmp");
                if (File.Exists(strTmpFilePath))
                {   // テンポラリファイルがあった場合は削除する（消せなくても処理は継続）
                    // A stale temporary file is deleted so old data is not mixed into this upload;
                    // if the delete fails the upload still goes on.
                    try
                    {
                        File.Delete(strTmpFilePath);
                    }
                    catch (Exception)
                    { }
                }

                strUploadFolder = TempFolder;
                strUpLoadFileName = "Hxw.tmp";
            }
            else
            {
                strTmpFilePath = Path.Combine(TempFolder, "Txt.tmp");
                if (File.Exists(strTmpFilePath))
                {   // テンポラリファイルがあった場合は削除する（消せなくても処理は継続）
                    try
                    {
                        File.Delete(strTmpFilePath);
                    }
                    catch (Exception)
                    { }
                }

                strUploadFolder = TempFolder;
                strUpLoadFileName = "Txt.tmp";
            }
            #endregion

            // シーケンス完了・シーケンス待機処理時以外の設定時間を超えた場合はタイムアウトエラーが返ってくるので注意
            var progress = new Progress<int>(ShowUploadProgressBar);
            // The transfer runs on the thread pool so the form keeps responding; the Progress
            // object was made on the UI thread, so its callback runs there too.
            eRet = await Task.Run(() => TaskFileUpLoadExec( progress, strUploadFolder, strUpLoadFileName, CfFileInfo.dwFileSize, tokenSource.Token));
            if (eRet != ComDefine.ERR_CODE.NO_ERROR)
            {    // アップロード中エラー
                strFileAddErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードに失敗しました, CfFileInfo.strFileName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strFileAddErrMsg);
                m_LcComHandler.SetErrorCode((uint)eRet);    //ファイル情報アップロードエラー
                MessageBox.Show(strFileAddErrMsg, Properties.Resources.ERR_MSG_エラー,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return eRet;
            }
            // Added only after a successful transfer, so the next file's progress starts where
            // this one ended.
            m_nUploadedDataSize += (int)CfFileInfo.dwFileSize;

            strFileAddErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルデータのアップロードが完了しました, CfFileInfo.strFileName);
            this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strFileAddErrMsg);

            //============================================================
            // アップロードしたファイルを保存する
            //============================================================
            // テンポラリファイル名で振り分け
            if (strUpLoadFileName == "Hxw.tmp")
            {
                string strFileName;
                string strOptName;
                string strSaveFileOptExt;

                // 保存ファイル名を作成
                strFileName = Path.GetFileNameWithoutExtension(CfFileInfo.strFileName);
                strOptName = null;
                strSaveFileOptExt = null;

                // The format is read again here rather than passed in, matching what the name
                // check in the click handler used.
                eSaveFileType = GetUpLoadSaveFileType();    // 保存ファイルタイプ取得

                if (eSaveFileType == ComDefine.DATA_FILE_TYPE.HXW)
                {
                    strSaveFileOptExt = ".hxw";
                }
                else if (eSaveFileType == ComDefine.DATA_FILE_TYPE.MOT)
                {
                    strSaveFileOptExt = ".mot";
                }
                else if (eSaveFileType == ComDefine.DATA_FILE_TYPE.HEX)
                {
                    strSaveFileOptExt = ".hex";
                }
                else
                {
                    // Do nothing.
                }

                // When the device extension differs from the save extension, the three characters
                // after the dot are kept in the name so sources that differ only in extension do
                // not collide; for example "a.hxw" saved as HEX becomes "Up_a_hxw.hex".
                if (strExt != strSaveFileOptExt)
                {   // 拡張子が異なる場合は、オプションとして拡張子（"_をプレフィックスにして._")を付加
                    strOptName = "_" + strExt.Substring(1, 3);
                }

                // 保存ファイル名を作成
                strSaveFileName = "Up_" + strFileName + strOptName + strSaveFileOptExt;
                // Saved files go straight into the chosen folder, and a file already there with
                // the same name is left to the converter.
                string strSaveFilePath = Path.Combine(m_UpLoadFileFolder, strSaveFileName);

                strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルを保存しています, strSaveFileName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);

                // The converter gets the device file info along with the temporary file and the
                // chosen format.
                FileExChang fileexchang = new FileExChang();

                // HXWファイル保存形式の場合は変換のみ処理を行う
                if (fileexchang.ConvertHxwToProgFile(strTmpFilePath, eSaveFileType, strSaveFilePath, CfFileInfo))
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルの保存が完了しました, strSaveFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                }
                else
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルの保存に失敗しました, strSaveFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                    eRet = ComDefine.ERR_CODE.FILE_SAVE_ERROR;
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SAVE_ERROR);    //ファイル情報エラー
                    MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ComDefine.ERR_CODE.FILE_SAVE_ERROR;
                }
            }
            else if (strUpLoadFileName == "Txt.tmp")
            {
                //ログファイル、パルス・時間情報ファイルは、ファイル名を付けただけ
                strSaveFileName = "Up_" + CfFileInfo.strFileName;
                string strSaveFilePath = Path.Combine(m_UpLoadFileFolder, strSaveFileName);

                strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルを保存しています, strSaveFileName);
                this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);

                // The text file's encoding is checked first; a file that fails is not saved.
                if (GlobalUtilities.CheckTextFileEncoding(strTmpFilePath) != ComDefine.ERR_CODE.NO_ERROR)
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルの保存に失敗しました, strSaveFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                    eRet = ComDefine.ERR_CODE.FILE_SAVE_ERROR;    //ファイル情報エラー
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SAVE_ERROR);
                    MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ComDefine.ERR_CODE.FILE_SAVE_ERROR;
                }

                // Written as UTF-8 without a byte order mark, with an encoder set to throw on
                // characters it cannot encode.
                eRet = GlobalUtilities.ConvertTxtFileEncoding(strTmpFilePath, strSaveFilePath, new UTF8Encoding(false, true));
                if (eRet == ComDefine.ERR_CODE.NO_ERROR)
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルの保存が完了しました, strSaveFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                }
                else
                {
                    strErrMsg = string.Format(Properties.Resources.ERR_MSG_xファイルの保存に失敗しました, strSaveFileName);
                    this.textBox_UploadResult.AppendText(Environment.NewLine + "> " + strErrMsg);
                    eRet = ComDefine.ERR_CODE.FILE_SAVE_ERROR;    //ファイル情報エラー
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SAVE_ERROR);

                    MessageBox.Show(strErrMsg, Properties.Resources.ERR_MSG_エラー,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ComDefine.ERR_CODE.FILE_SAVE_ERROR;
                }
            }

            // Reached after a successful save; NO_ERROR is returned but the handler's code is not
            // set here, so the caller relies on it not being set by earlier steps.
            return ComDefine.ERR_CODE.NO_ERROR;
        }

        //=================================================================================================
        /// <summary>
        /// ClearTextBox: ClearTextBoxを利用してフォームのコントロールを初期化
        /// </summary>
        /// <param name="hParent"></param>
        //=================================================================================================
        public static void ClearTextBox(Control hParent)
        {
            // Depth first: child controls of a container are cleared before the container itself
            // is checked.
            foreach (Control ChildControl in hParent.Controls)
            {
                if (ChildControl.HasChildren)
                {
                    ClearTextBox(ChildControl);
                }

                // TextBoxBase covers both TextBox and RichTextBox.
                if (ChildControl is TextBoxBase)
                {
                    ChildControl.Text = string.Empty;
                    // Text boxes are disabled as well as cleared; the form enables the ones it
                    // needs later.
                    ChildControl.Enabled = false;
                }
            }
        }

        //=================================================================================================
        /// <summary>
        /// ClearCheckBox: ClearCheckBoxを利用してフォームのチェックボックスを初期化
        /// </summary>
        /// <param name="hParent"></param>
        //=================================================================================================
        public static void ClearCheckBox(Control hParent)
        {
            // Same depth-first walk as ClearTextBox.
            foreach (Control ChildControl in hParent.Controls)
            {
                if (ChildControl.HasChildren)
                {
                    ClearCheckBox(ChildControl);
                }

                if (ChildControl is CheckBox)
                {
                    // Check boxes are only disabled; their checked state is left as it is.
                    ChildControl.Enabled = false;
                }
            }
        }

        //=================================================================================================
        /// <summary>
        /// ChangeCheckBoxEnabled:CheckBoxEnable変更
        /// </summary>
        /// <par>機能：</par>
        ///     CheckBoxを有効・無効にする。有効にする場合はファイルの状態を判断して個別に対応する。
        /// <param name="bEnabled">操作タイプ情報</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        internal void ChangeCheckBoxEnabled(bool bEnabled)
        {
            // Set when at least one slot can be selected again; decides whether select-all is
            // switched back on.
            bool bEnabledOne = false;
            bool bEnableThis;
            bool bSave = false;
            // The enable branch needs a nine-entry list; the disable branch does not index it, so
            // it works before any list is stored.
            ComDefine.UPLOAD_FILE_AREA_INFO[] tmpUploadFileInfoList = this.GetUploadFileInfoList();

            // Disabling covers all nine file boxes, select-all and the format buttons, while
            // keeping the format choice.
            if (!bEnabled)
            {
                this.checkBox_File1.Enabled = false;
                this.checkBox_File2.Enabled = false;
                this.checkBox_File3.Enabled = false;
                this.checkBox_File4.Enabled = false;
                this.checkBox_File5.Enabled = false;
                this.checkBox_File6.Enabled = false;
                this.checkBox_File7.Enabled = false;
                this.checkBox_File8.Enabled = false;
                this.checkBox_File9.Enabled = false;
                this.checkBox_SelectAll.Enabled = false;
                this.SetUpLoadDataFileRadioButton(false, ComDefine.DATA_FILE_TYPE.NOT_SET);
            }
            else
            {
                // Enabling repeats the per-slot rule from UpdateFileInfoTextBoxDisp: a slot with a
                // file that is not secure.
                for (int i = 0; i < 9; i++)
                {
                    // For example, an empty PBT slot stays disabled after an upload run even
                    // though every button is enabled again.
                    bEnableThis = (tmpUploadFileInfoList[i].eFileType != ComDefine.FILE_TYPE.FileType_NON) && !tmpUploadFileInfoList[i].bSecure;
                    switch (tmpUploadFileInfoList[i].eListNo)
                    {
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                            this.checkBox_File1.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            break;

                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                            this.checkBox_File2.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            break;

                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                            this.checkBox_File4.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                            this.textBox_ProgramFileName2.Enabled = bEnableThis;
                            this.checkBox_File5.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                            this.textBox_ProgramFileName3.Enabled = bEnableThis;
                            this.checkBox_File6.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                            this.textBox_ProgramFileName4.Enabled = bEnableThis;
                            this.checkBox_File7.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                            this.textBox_ProgramFileName5.Enabled = bEnableThis;
                            this.checkBox_File8.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                            this.textBox_ProgramFileName6.Enabled = bEnableThis;
                            this.checkBox_File9.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;

                        case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                            this.textBox_ReadFileName.Enabled = bEnableThis;
                            this.checkBox_File3.Enabled = bEnableThis;
                            bEnabledOne |= bEnableThis;
                            bSave |= bEnableThis;
                            break;
                    }
                }

                // As in the display method, select-all is only switched on here; it stays off if
                // no slot qualifies.
                if (bEnabledOne)
                {
                    this.checkBox_SelectAll.Enabled = true;
                }

                // The format buttons come back only if a program-file slot can be selected,
                // whatever value was passed in.
                bEnabled = bSave;
                SetUpLoadDataFileRadioButton(bEnabled, ComDefine.DATA_FILE_TYPE.NOT_SET);
            }
        }

        //=================================================================================================
        /// <summary>
        /// ChangeButtonEnabled:ボタンEnable変更
        /// </summary>
        /// <par>機能：</par>
        ///     全てのボタンを有効・無効にする。
        ///     ファイル情報作成後は個別にボタンの有効・無効を設定する
        /// <param name="hParent">すべてのフォーム</param>
        /// <param name="bEnabled">bEnabled</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        public void ChangeButtonEnabled(Control hParent, bool bEnabled)
        {
            // Walks the whole control tree so buttons inside group boxes and panels change too.
            foreach (Control ChildControl in hParent.Controls)
            {
                if (ChildControl.HasChildren)
                {
                    ChangeButtonEnabled(ChildControl, bEnabled);      // 再帰処理
                }
                // Only Button controls change here; check boxes and radio buttons are handled by
                // ChangeCheckBoxEnabled.
                if (ChildControl is Button)
                {
                    ChildControl.Enabled = bEnabled;
                }
            }
            // Called once per recursion level, so a nested call also runs the check-box update;
            // the outermost call runs last and sets the final state.
            ChangeCheckBoxEnabled(bEnabled);
        }

        //=================================================================================================
        /// <summary>
        /// Button_Cancel_Click:キャンセルボタンクリック
        /// </summary>
        /// <par>機能：</par>
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the form without changing the stored list or folder.
            Close();
        }

        //=================================================================================================
        /// <summary>
        /// Button_RefUploadFolder_Click:ファイルフォルダボタンクリック処理関数
        /// </summary>
        /// <par>機能：</par>
        ///     フォルダ参照
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void Button_RefUploadFolder_Click(object sender, EventArgs e)
        {
            // The dialog starts in the folder shown in the text box when it exists.
            string strDefaultFolderPath, strFolderCaption = null;

            // ダウンロードフォルダ取得
            strDefaultFolderPath = textBox_UploadFolder.Text;

            // ファイル保存ボタンを押したが、appdataフォルダーがない場合は作成する
            if (!Directory.Exists(textBox_UploadFolder.Text))
            {
                // A missing folder is replaced by the default UploadData folder, which is created
                // so the dialog can open in it.
                strDefaultFolderPath = Path.Combine(Define.AppDataFolderDir, "UploadData");
                Directory.CreateDirectory(strDefaultFolderPath);
            }

            // フォルダ表示言語選択
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                // The dialog title follows the UI culture: Japanese for ja-JP and English for all
                // other cultures.
                strFolderCaption = "フォルダを選択してください。";
            }
            else
            {
                strFolderCaption = "Please select a folder.";
            }

            // The dialog is disposed after use; only an OK result changes the stored folder.
            using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
            {
                dialog.Title = strFolderCaption;
                dialog.InitialDirectory = strDefaultFolderPath;
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    // ファイル選択ダイアログよりフォルダ名を取得
                    m_UpLoadFileFolder = dialog.FileName;
                    // The field and the text box are kept the same, and the click handler checks
                    // the field.
                    textBox_UploadFolder.Text = m_UpLoadFileFolder;
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread; FileUpLoadTask reports progress and honours the token, and its
        /// result is read back from the handler's error code.
        /// </summary>
        internal ComDefine.ERR_CODE TaskFileUpLoadExec(IProgress<int> progress, String strFolder, String strFileName, uint dwFileSize, CancellationToken token)
        {
            m_LcComHandler.FileUpLoadTask(progress, strFolder, strFileName, dwFileSize, token);

            // Casting the handler's numeric code back to ERR_CODE lets the awaiting UI code
            // compare it with NO_ERROR.
            return (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();
        }

        private void ShowUploadProgressBar(int nProgress)
        {
            // The in-file progress is added to bytes already done; for example after a 1,000-byte
            // file, a report of 300 shows as 1,300.
            ProgThread.UpdateProgressValue(m_nUploadedDataSize + nProgress);
        }

        /// <summary>
        /// アップロードファイル保存ファイル形式設定処理関数
        /// </summary>
        /// <param name="bEnabled">ラジオボタンを有効・無効の指示</param>
        /// <param name="eType">選択するファイル形式(NOT_SETの場合は選択を変更しない)</param>
        /// <par>機能：</par>
        ///     ラジオボタンを有効にする（保存用のファイルが１つでもある場合は有効にする）
        /// <returns>無し</returns>
        private void SetUpLoadDataFileRadioButton(bool bEnabled, ComDefine.DATA_FILE_TYPE eType)
        {
            // HEXファイル・MOTファイル・HXWファイルラジオボタン状態設定
            if (eType != ComDefine.DATA_FILE_TYPE.NOT_SET)
            {
                // Exactly one button is checked for a known format and none for any other value;
                // setting Checked also fires RadioButton_FileType_CheckedChanged.
                if (eType == ComDefine.DATA_FILE_TYPE.HXW)
                {
                    this.radioButton_HXW.Checked = true;
                    this.radioButton_MOT.Checked = false;
                    this.radioButton_HEX.Checked = false;
                }
                else if (eType == ComDefine.DATA_FILE_TYPE.MOT)
                {
                    this.radioButton_HXW.Checked = false;
                    this.radioButton_MOT.Checked = true;
                    this.radioButton_HEX.Checked = false;
                }
                else if (eType == ComDefine.DATA_FILE_TYPE.HEX)
                {
                    this.radioButton_HXW.Checked = false;
                    this.radioButton_MOT.Checked = false;
                    this.radioButton_HEX.Checked = true;
                }
                else
                {
                    this.radioButton_HXW.Checked = false;
                    this.radioButton_MOT.Checked = false;
                    this.radioButton_HEX.Checked = false;
                }
                // Stores the requested value directly so the field matches eType even after the
                // change handler has run.
                SetUpLoadDataFileType(eType);
            }

            // ファイルタイプ（HXW、MOT、HEX)設定用ラジオボタン有効・無効用(ファイル項目がある場合のみ有効とする）
            this.panel_UploadDataFileType.Enabled = bEnabled;
            // The panel and each button are set together, so a button is not left usable inside a
            // disabled panel.
            this.radioButton_HXW.Enabled = bEnabled;
            this.radioButton_MOT.Enabled = bEnabled;
            this.radioButton_HEX.Enabled = bEnabled;
        }

        //=================================================================================================
        /// <summary>
        /// GetUploadFileInfoList:アップロードファイル情報リスト取得
        /// </summary>
        /// <par>機能：</par>
        ///     全てのファイル情報リストを返す。
        /// <param name="無し"></param>
        /// <returns>UPLOAD_FILE_AREA_INFO配列</returns>
        //=================================================================================================
        private ComDefine.UPLOAD_FILE_AREA_INFO[] GetUploadFileInfoList()
        {
            // Returns the stored array itself, so callers see later replacements only by calling
            // again.
            return g_UploadFileInfoList;
        }

        /// <summary>
        /// アップロードファイル保存ファイル形式設定処理関数
        /// </summary>
        /// <param name="eType">アップロード保存ファイル形式種類</param>
        /// <par>機能：</par>
        ///     HEX,MOT,HXW 
        /// <returns>無し</returns>
        private void SetUpLoadDataFileType(ComDefine.DATA_FILE_TYPE eType)
        {
            // The single writer of the save-format field, used by both the radio handler and the
            // radio setter.
            m_UpLoadDataFileType = eType;
        }

        /// <summary>
        /// アップロードファイル保存ファイル形式取得処理関数
        /// </summary>
        /// <param name="無し"></param>
        /// <par>機能：</par>
        ///     HEX,MOT,HXW 
        /// <returns>アップロード保存ファイル形式種類</returns>
        private ComDefine.DATA_FILE_TYPE GetUpLoadSaveFileType()
        {
            // Read just before building save names, both in the pre-run check and in
            // ExecFileUpload.
            return m_UpLoadDataFileType;
        }

        /// <summary>
        /// Shared by all three format buttons; it fires for both the button losing and the button
        /// gaining the check, and the last call sets the final value.
        /// </summary>
        private void RadioButton_FileType_CheckedChanged(object sender, EventArgs e)
        {
            ComDefine.DATA_FILE_TYPE eType;

            // HEXファイル・MOTファイル・HXWファイルラジオボタン状態設定
            if (radioButton_HXW.Checked)
            {
                eType = ComDefine.DATA_FILE_TYPE.HXW;
            }
            else if (radioButton_MOT.Checked)
            {
                eType = ComDefine.DATA_FILE_TYPE.MOT;
            }
            else if (radioButton_HEX.Checked)
            {
                eType = ComDefine.DATA_FILE_TYPE.HEX;
            }
            else
            {
                // NON is stored when no button is checked, which is a different value from
                // NOT_SET.
                eType = ComDefine.DATA_FILE_TYPE.NON;
            }

            // Keeps the field in line with the buttons after each user change.
            SetUpLoadDataFileType(eType);
        }

        /// <summary>
        /// 列挙型ファイルリスト情報ファイルエリア情報受取関数
        /// </summary>
        /// <param name="eListNo"></param>
        /// <par>機能：</par>
        ///     列挙型ファイルリスト情報ファイルエリア情報受取関数
        /// <returns>ファイルエリア情報</returns>
        internal ComDefine.FILE_INFO_AREA_NO GetFileInfoAreaNo(ComDefine.FILE_INFO_LIST_NO eListNo)
        {
            // A one-to-one map from list position to device area; any other value gives
            // FileAreaNo_NON.
            ComDefine.FILE_INFO_AREA_NO eFileAreaNo;

            // Used both when reading the list and before each upload, so the same area is queried
            // in both steps.
            switch (eListNo)
            {
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_TXT;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_PBT;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW1;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW2;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW3;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW4;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW5;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW6;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_HXW_RD;
                    break;
                default :
                    // FileAreaNo_NON is the result for positions outside the nine known ones.
                    eFileAreaNo = ComDefine.FILE_INFO_AREA_NO.FileAreaNo_NON;
                    break;
            }
            return eFileAreaNo;
        }

        /// <summary>
        /// 列挙型ファイルリスト情報ファイル種類情報受取関数
        /// </summary>
        /// <param name="eListNo"></param>
        /// <par>機能：</par>
        ///     列挙型ファイルリスト情報ファイル種類情報受取関数
        /// <returns>ファイル種類情報</returns>
        internal ComDefine.FILE_TYPE GetFileInfoType(ComDefine.FILE_INFO_LIST_NO eListNo)
        {
            // Gives the expected file type for a position, which the list read accepts as the
            // slot's type.
            ComDefine.FILE_TYPE eFileType;

            switch(eListNo)
            {
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                    eFileType = ComDefine.FILE_TYPE.FileType_TXT;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                    eFileType = ComDefine.FILE_TYPE.FileType_PBT;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                    eFileType = ComDefine.FILE_TYPE.FileType_HXW_RD;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                    // The six program slots share FileType_HXW_DL, while the read slot has its own
                    // FileType_HXW_RD.
                    eFileType = ComDefine.FILE_TYPE.FileType_HXW_DL;
                    break;
                default:
                    // Any other position gives FileType_NON, which the list read rejects as a
                    // format error.
                    eFileType = ComDefine.FILE_TYPE.FileType_NON;
                    break;
            }
            return eFileType;
        }

        /// <summary>
        /// アップロードファイル選択チェックボタン状態判断処理関数
        /// </summary>
        /// <param name="eListNo">ファイルリスト情報</param>
        /// <par>機能：</par>
        ///     ファイルリスト情報リストに対応したチェックボックスの状態を返す
        /// <returns>チェックボックスON / OFF</returns>
        internal bool GetUploadFileSelect(ComDefine.FILE_INFO_LIST_NO eListNo)
        {
            // Reads the tick for a position using the same slot-to-box mapping as the display
            // code.
            bool bCheckBoxSts;

            // HXW_RD maps to checkBox_File3 and HXW1 to HXW6 map to checkBox_File4 to
            // checkBox_File9.
            switch (eListNo)
            {
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                    bCheckBoxSts = checkBox_File1.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                    bCheckBoxSts = checkBox_File2.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                    bCheckBoxSts = checkBox_File4.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                    bCheckBoxSts = checkBox_File5.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                    bCheckBoxSts = checkBox_File6.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                    bCheckBoxSts = checkBox_File7.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                    bCheckBoxSts = checkBox_File8.Checked;
                    break;
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                    bCheckBoxSts = checkBox_File9.Checked;
                    break;

                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                    bCheckBoxSts = checkBox_File3.Checked;
                    break;
                default:
                    // Unknown positions count as not ticked.
                    bCheckBoxSts = false;
                    break;
            }
            return bCheckBoxSts;
        }

        //=================================================================================================
        /// <summary>
        /// GetstrSaveUploadFileName:アップロードファイル名取得関数
        /// </summary>
        /// <par>機能：</par>
        ///     ファイル情報から保存時のファイル名を作成する
        /// <param name="pInfo"></param>
        /// <returns>保存ファイル名</returns>
        //=================================================================================================
        internal string GetstrSaveUploadFileName(ref ComDefine.UPLOAD_FILE_AREA_INFO pInfo)
        {
            // A position outside the known ones falls through the switch and gives null.
            string rtnstr = null;   //関数が先に成功に判断されないように注意して、成功するまではnullを返す
            string extstr, tmpstr;
            string OptExt;
            ComDefine.DATA_FILE_TYPE eType;

            // Must build the same name as ExecFileUpload's save step, since the length checks use
            // this result.
            switch (pInfo.eListNo)
            {
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_TXT:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_PBT:
                    // Log and PBT files keep their device name behind the "Up_" prefix, for
                    // example "log.txt" becomes "Up_log.txt".
                    rtnstr = "Up_" + pInfo.FileInfo.strFileName;
                    break;

                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW1:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW2:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW3:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW4:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW5:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW6:
                case ComDefine.FILE_INFO_LIST_NO.FileInfo_HXW_RD:
                    // Lower case lets ".HEX" match ".hex" when compared with the chosen format
                    // extension.
                    extstr = Path.GetExtension(pInfo.FileInfo.strFileName).ToLower();
                    tmpstr = Path.GetFileNameWithoutExtension(pInfo.FileInfo.strFileName);
                    OptExt = null;
                    rtnstr = null;

                    // The current radio choice decides the saved extension.
                    eType = GetUpLoadSaveFileType();    // アップロード保存ファイル形式取得

                    if (eType == ComDefine.DATA_FILE_TYPE.HXW)
                    {
                        OptExt = ".hxw";
                    }
                    else if (eType == ComDefine.DATA_FILE_TYPE.MOT)
                    {
                        OptExt = ".mot";
                    }
                    else if (eType == ComDefine.DATA_FILE_TYPE.HEX)
                    {
                        OptExt = ".hex";
                    }
                    else
                    {
                        // Do nothing.
                    }

                    // When no format is stored OptExt stays null, so the test is true and the
                    // source extension is kept in the name with no new extension.
                    if (extstr != OptExt)
                    {   // 拡張子が異なる場合は、オプションとして拡張子（"_をプレフィックスにして._")を付加
                        // Takes the three characters after the dot; for example "boot.mot" with
                        // HEX chosen becomes "Up_boot_mot.hex".
                        tmpstr = tmpstr + "_" + extstr.Substring(1, 3);
                    }

                    // When the extensions match no extra part is added: "boot.mot" with MOT chosen
                    // becomes "Up_boot.mot".
                    rtnstr =  "Up_" + tmpstr + OptExt;

                    break;
            }
            return rtnstr;
        }

        //=================================================================================================
        /// <summary>
        /// CheckBox_SelectAll_CheckStateChanged:全部選択のチェックボタンが別のタイプに変化が発生時
        /// </summary>
        /// <par>機能：</par>
        ///     全部選択のチェックボタンがCheck/Uncheck/Indeterminateのタイプに変化を発生した。
        ///     選択可能な全てチェックボタンのCheckstateを切り替える
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void CheckBox_SelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            // Indeterminate is a display state only and does not push a value to the file boxes.
            if(checkBox_SelectAll.CheckState != CheckState.Indeterminate)
            {
                // Checked is true only for Checked, so Unchecked clears the boxes.
                bool bChk = checkBox_SelectAll.Checked;
                // A disabled box is forced to unchecked, so "select all" ticks only slots that can
                // be uploaded.
                checkBox_File1.Checked = checkBox_File1.Enabled ? bChk : false;
                checkBox_File2.Checked = checkBox_File2.Enabled ? bChk : false;
                checkBox_File3.Checked = checkBox_File3.Enabled ? bChk : false;
                checkBox_File4.Checked = checkBox_File4.Enabled ? bChk : false;
                checkBox_File5.Checked = checkBox_File5.Enabled ? bChk : false;
                checkBox_File6.Checked = checkBox_File6.Enabled ? bChk : false;
                checkBox_File7.Checked = checkBox_File7.Enabled ? bChk : false;
                checkBox_File8.Checked = checkBox_File8.Enabled ? bChk : false;
                checkBox_File9.Checked = checkBox_File9.Enabled ? bChk : false;
            }
        }
        //=================================================================================================
        /// <summary>
        /// CheckBox_SelectAll_Click:全部選択のチェックボタンがクリックされた時
        /// </summary>
        /// <par>機能：</par>
        ///     Indeterminate時にチェックされるイベントにはならないので別にイベントを設定する
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void CheckBox_SelectAll_Click(object sender, EventArgs e)
        {
            // AutoCheck is off for this box, so this handler steps its state itself; Indeterminate
            // goes to Checked, as an empty box would.
            switch(checkBox_SelectAll.CheckState)
            {
                case CheckState.Unchecked:
                    // The new state raises CheckStateChanged, which pushes it to the file boxes.
                    checkBox_SelectAll.CheckState = CheckState.Checked;
                    break;
                case CheckState.Checked:
                    checkBox_SelectAll.CheckState = CheckState.Unchecked;
                    break;
                case CheckState.Indeterminate:
                    // Leaving mixed ticks through a click ticks every enabled file box.
                    checkBox_SelectAll.CheckState = CheckState.Checked;
                    break;
            }
        }
        //=================================================================================================
        /// <summary>
        /// CheckBox_File_CheckedChanged:ファイル選択のチェックボタンが変化が発生時
        /// </summary>
        /// <par>機能：</par>
        ///     ファイル選択のチェックボタンがチャックされた時
        ///     選択可能な全てチェックボタンのChecked状態/Uncheked状態を判別して
        ///     全部選択のチェックボタンのCheckstateを切り替える
        /// <param name="sender">送信側のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        ///  <returns>無し</returns>
        //=================================================================================================
        private void CheckBox_File_CheckedChanged(object sender, EventArgs e)
        {
            // The state is read before any change, because this handler's own updates to
            // select-all can trigger more updates to the file boxes.
            CheckState ChkSts = checkBox_SelectAll.CheckState;
            bool bCheckedSts, bUnCheckedSts;

            // True when no enabled box is unticked; disabled boxes are ignored, so with no enabled
            // boxes both flags are true.
            if(((!checkBox_File1.Enabled) || checkBox_File1.Checked)
            && ((!checkBox_File2.Enabled) || checkBox_File2.Checked)
            && ((!checkBox_File3.Enabled) || checkBox_File3.Checked)
            && ((!checkBox_File4.Enabled) || checkBox_File4.Checked)
            && ((!checkBox_File5.Enabled) || checkBox_File5.Checked)
            && ((!checkBox_File6.Enabled) || checkBox_File6.Checked)
            && ((!checkBox_File7.Enabled) || checkBox_File7.Checked)
            && ((!checkBox_File8.Enabled) || checkBox_File8.Checked)
            && ((!checkBox_File9.Enabled) || checkBox_File9.Checked))
            {
                bCheckedSts = true;
            }
            else
            {
                bCheckedSts = false;
            }

            // True when no enabled box is ticked; when both flags are false the enabled boxes are
            // mixed.
            if(((!checkBox_File1.Enabled) || !checkBox_File1.Checked)
            && ((!checkBox_File2.Enabled) || !checkBox_File2.Checked)
            && ((!checkBox_File3.Enabled) || !checkBox_File3.Checked)
            && ((!checkBox_File4.Enabled) || !checkBox_File4.Checked)
            && ((!checkBox_File5.Enabled) || !checkBox_File5.Checked)
            && ((!checkBox_File6.Enabled) || !checkBox_File6.Checked)
            && ((!checkBox_File7.Enabled) || !checkBox_File7.Checked)
            && ((!checkBox_File8.Enabled) || !checkBox_File8.Checked)
            && ((!checkBox_File9.Enabled) || !checkBox_File9.Checked))
            {
                bUnCheckedSts = true;
            }
            else
            {
                bUnCheckedSts = false;
            }

            // While select-all pushes a new state, each file box change runs this handler; for
            // example going from Unchecked to Checked, the first box makes the state mixed, later
            // boxes keep it mixed, and the last box makes it Checked again, which ends with no
            // further changes.
            switch(ChkSts)
            {
                case CheckState.Unchecked:
                    if (bCheckedSts)
                    {
                        checkBox_SelectAll.CheckState = CheckState.Checked;
                    }
                    else if(!bCheckedSts && !bUnCheckedSts)
                    {
                        // A partial selection from an unticked state shows as Indeterminate.
                        checkBox_SelectAll.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        ;
                    }
                    break;
                case CheckState.Checked:
                    if (!bCheckedSts && !bUnCheckedSts)
                    {
                        // Unticking one of several ticked boxes shows as Indeterminate, and
                        // unticking the only enabled box shows as Unchecked.
                        checkBox_SelectAll.CheckState = CheckState.Indeterminate;
                    }
                    else if(bUnCheckedSts)
                    {
                        checkBox_SelectAll.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        ;
                    }
                    break;
                case CheckState.Indeterminate:
                    // From the mixed state the box settles on Checked or Unchecked once the
                    // enabled boxes agree, and stays mixed otherwise.
                    if (bCheckedSts)
                    {
                        checkBox_SelectAll.CheckState = CheckState.Checked;
                    }
                    else if (bUnCheckedSts)
                    {
                        checkBox_SelectAll.CheckState = CheckState.Unchecked;
                }
                    else
                    {
                        ;
                    }
                    break;
            }
        }
    }
}
