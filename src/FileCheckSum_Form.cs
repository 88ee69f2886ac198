/*
 * Computes an add checksum, a subtract checksum and a CRC for a program file (.hex, .mot or .hxw)
 * over a range of addresses given in hex. The constructor takes earlier settings and, if they
 * differ from the defaults and the user agrees, reloads them only after checking that the file
 * still passes `CheckProgramFile` and still spans the same start and end addresses. The browse
 * handler resets to defaults and reads the new file's address range into `FileAddrInfo`. The
 * calculate handler copies the controls into `m_FileCheckSumInfo` through
 * `GetFileCheckSumSettingInfo`, parses the hex fields and hands them to
 * `FileExChang.GetProgramFileCheckSum`. `m_FileCheckSumInfo` and `FileAddrInfo` are the state the
 * handlers share, and callers read the settings back through `GetFileCheckSumInfo`.
 */
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace QuataTix
{
    public partial class FileCheckSum_Form : Form
    {
        #region "空値(初期化用)"
        /// <summary>
        /// Default settings, with only the fill byte set to "FF". The constructor compares incoming
        /// settings with this to decide whether there is anything to reload, and the form falls
        /// back to it when reloading fails or a new file is chosen.
        /// </summary>
        public Define.FILE_CHECKSUM_SET ClearFileCheckSumInfo = new Define.FILE_CHECKSUM_SET
        {
            strCompletionData = "FF"
        };
        #endregion

        #region "変数定義"
        /// <summary>
        /// Working settings that feed the controls. They start equal to the defaults and are
        /// replaced by a reload, by choosing a file, and by every press of the calculate button.
        /// </summary>
        public Define.FILE_CHECKSUM_SET m_FileCheckSumInfo = new Define.FILE_CHECKSUM_SET
        {
            strCompletionData = "FF"
        };

        /// <summary>
        /// Address range found by the last analysis of a program file. `GetFileCheckSumSettingInfo`
        /// formats it into the saved file start and end addresses.
        /// </summary>
        public Define.PROG_FILE_ADDR_INFO FileAddrInfo;
        public uint u32FileStartAddr;
        public uint u32FileEndAddr;
        #endregion

        #region "設定用/取得用メソッド"
        /// <summary>
        /// Replaces the working settings without updating the controls; only the constructor and
        /// the browse handler call `InitDialogItem`.
        /// </summary>
        public void SetFileCheckSumInfo(Define.FILE_CHECKSUM_SET Info)
        {
            m_FileCheckSumInfo = Info;
        }
        public Define.FILE_CHECKSUM_SET GetFileCheckSumInfo()
        {
            return m_FileCheckSumInfo;
        }
        #endregion

        public string ReturnValue = "";

        #region "初期化処理"
        /// <summary>
        /// The argument must be a `FILE_CHECKSUM_SET`, because the cast below assumes it.
        /// </summary>
        public FileCheckSum_Form(object _fileCheckSumInfo)
        {
            InitializeComponent();

            Define.FILE_CHECKSUM_SET FileCheckSumInfo = (Define.FILE_CHECKSUM_SET)_fileCheckSumInfo;
            FileExChang fileExChang = new FileExChang();

            // Settings equal to the defaults mean nothing was saved, so the user is not asked and
            // the form shows the defaults.
            if (!FileCheckSumInfo.Equals(ClearFileCheckSumInfo))
            {
                if (DialogResult.Yes == MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_前回ファイルチェックサム算出時の設定情報を読み込みますか, QuataTix.Properties.Resources.ERR_MSG_確認, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    FileAddrInfo = new Define.PROG_FILE_ADDR_INFO();

                    bool bFuncResult;
                    // With no file name there is nothing to check against, so the saved settings
                    // are accepted as they are.
                    if (string.IsNullOrEmpty(FileCheckSumInfo.strFileName))
                    {
                        bFuncResult = true;
                    }
                    else if (!fileExChang.CheckProgramFile(FileCheckSumInfo.strFileName, false).Equals(Define.PROGRAM_FILE_CHECK_RESULT.SUCCESS))
                    {
                        bFuncResult = false;
                    }
                    else
                    {
                        string strFileType = Path.GetExtension(FileCheckSumInfo.strFileName).ToLower();
                        bFuncResult = fileExChang.ProgramFileAnalyzeGetAddr(FileCheckSumInfo.strFileName, strFileType, ref FileAddrInfo);
                        if (bFuncResult)
                        {
                            // The saved range must match the file's current range exactly as eight
                            // uppercase hex digits. For example, dwStartAddr 0x1000 formats as
                            // "00001000", so settings recorded for a file whose range has since
                            // changed are rejected.
                            if (FileCheckSumInfo.strFileStartAddr == string.Format("{0:X08}", FileAddrInfo.dwStartAddr) && FileCheckSumInfo.strFileEndAddr == string.Format("{0:X08}", FileAddrInfo.dwEndAddr))
                            {
                                bFuncResult = true;
                            }
                            else
                            {
                                bFuncResult = false;
                            }
                        }
                        else
                        {
                            bFuncResult = false;
                        }
                    }

                    if (bFuncResult)
                    {
                        m_FileCheckSumInfo = FileCheckSumInfo;
                    }
                    else
                    {
                        MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_前回ファイルチェックサム算出時の設定情報の読み込みに失敗しました, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Answering No leaves the working settings at their initializer, which
                        // matches these defaults, so the form opens the same way after either
                        // outcome.
                        m_FileCheckSumInfo = ClearFileCheckSumInfo;
                    }
                }
            }

            InitDialogItem(m_FileCheckSumInfo);
        }    
        
        /// <summary>
        /// With the area box unchecked, the fields show the file's own range and are read-only;
        /// with it checked, they show the user's range and can be edited. The result boxes are
        /// emptied because they belong to earlier settings.
        /// </summary>
        private void InitDialogItem(Define.FILE_CHECKSUM_SET Info)
        {
            textBox_FileName.Text = Info.strFileName;
            textBox_FileName.Select(textBox_FileName.Text.Length, 0);  //入力項目が多いのでファイルパスは末端を表示する
            textBox_CompletionData.Text = Info.strCompletionData;
            checkBox_AreaSpecification.Checked = Info.bSpecify;
            if (!Info.bSpecify)
            {
                textBox_AreaStart.Text = Info.strFileStartAddr;
                textBox_AreaEnd.Text = Info.strFileEndAddr;
                textBox_AreaStart.ReadOnly = true;
                textBox_AreaEnd.ReadOnly = true;
            }
            else
            {
                textBox_AreaStart.Text = Info.strAreaStartAddr;
                textBox_AreaEnd.Text = Info.strAreaEndAddr;
                textBox_AreaStart.ReadOnly = false;
                textBox_AreaEnd.ReadOnly = false;
            }
            textBox_AddSum.Text = "";
            textBox_SubSum.Text = "";
            textBox_CRC.Text = "";
        }

       
        #endregion

        #region "指定領域チェックボックス状態変更イベント"
        /// <summary>
        /// Unchecking throws away any typed range and restores the file range held in the working
        /// settings. Checking keeps whatever text is shown and only makes it editable.
        /// </summary>
        private void CheckBox_AreaSpecification_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_AreaSpecification.Checked)
            {
                textBox_AreaStart.ReadOnly = false;
                textBox_AreaEnd.ReadOnly = false;
            }
            else
            {
                textBox_AreaStart.Text = m_FileCheckSumInfo.strFileStartAddr;
                textBox_AreaEnd.Text = m_FileCheckSumInfo.strFileEndAddr;
                textBox_AreaStart.ReadOnly = true;
                textBox_AreaEnd.ReadOnly = true;
            }
        }
        #endregion

        #region "ファイル参照ボタン押下イベント"
        private void Button_FileReference_Click(object sender, System.EventArgs e)
        {
            string strInitDir = textBox_FileName.Text;

            OpenFileDialog ofileDialog = new OpenFileDialog
            {
                Title = "Select Program/Read File",
                Filter = "Program/Read File|*.hex;*.mot;*.hxw",
                RestoreDirectory = true,
                CheckFileExists = false,
                InitialDirectory = strInitDir,
            };

            if(ofileDialog.ShowDialog() == DialogResult.OK)
            {

                FileExChang fileExChang = new FileExChang();
                bool bFuncResult;

                // Resets to defaults first, so the fill byte and area chosen for the previous file
                // do not carry over to the new one.
                m_FileCheckSumInfo = ClearFileCheckSumInfo;
                if (!fileExChang.CheckProgramFile(ofileDialog.FileName.ToString(), true).Equals(Define.PROGRAM_FILE_CHECK_RESULT.SUCCESS))
                {
                    //ファイルエラーの場合は念のためファイル名はクリアする
                    m_FileCheckSumInfo.strFileName = null;
                }
                else
                {
                    m_FileCheckSumInfo.strFileName = ofileDialog.FileName.ToString();

                    FileAddrInfo = new Define.PROG_FILE_ADDR_INFO();
                    string strFileType = Path.GetExtension(m_FileCheckSumInfo.strFileName).ToLower();
                    bFuncResult = fileExChang.ProgramFileAnalyzeGetAddr(m_FileCheckSumInfo.strFileName, strFileType, ref FileAddrInfo);
                    // If analysis fails, the start and end addresses keep their default values and
                    // the file name stays set.
                    if (bFuncResult)
                    {
                        m_FileCheckSumInfo.strFileStartAddr = string.Format("{0:X08}", FileAddrInfo.dwStartAddr);
                        m_FileCheckSumInfo.strFileEndAddr = string.Format("{0:X08}", FileAddrInfo.dwEndAddr);
                    }
                }

                InitDialogItem(m_FileCheckSumInfo);
            }

        }
        #endregion

        #region "算出ボタン押下イベント"
        /// <summary>
        /// Each early return below sets the cursor back, because the wait cursor is set first.
        /// </summary>
        private void Button_Calculation_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FileExChang fileExChang = new FileExChang();

            textBox_AddSum.Text = "";
            textBox_SubSum.Text = "";
            textBox_CRC.Text = "";

            // Saves the controls before validating them, so the settings returned to the caller
            // reflect the last attempt even when it fails.
            GetFileCheckSumSettingInfo(ref this.m_FileCheckSumInfo);

            //Fileの存在確認
            if (!fileExChang.CheckProgramFile(m_FileCheckSumInfo.strFileName, true).Equals(Define.PROGRAM_FILE_CHECK_RESULT.SUCCESS))
            {
                this.Cursor = Cursors.Default;
                return;
            }

            byte byCompletionData;
            uint u32AreaStartAddr;
            uint u32AreaEndAddr;

            if (textBox_CompletionData.Text == "")
            {
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_データ補完値を入力してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                // The key filter allows any number of hex digits, so the value can still be out of
                // range. For example, "1FF" does not fit in a byte and is rejected, while "FF"
                // parses to 255.
                if (!byte.TryParse(textBox_CompletionData.Text, System.Globalization.NumberStyles.HexNumber, null, out byCompletionData))
                {
                    MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_データ補完値を確認してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            if (textBox_AreaStart.Text == "")
            {
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_開始アドレスを入力してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                // A uint holds at most eight hex digits, so a nine-digit entry such as "100000000"
                // fails here.
                if (!uint.TryParse(textBox_AreaStart.Text, System.Globalization.NumberStyles.HexNumber, null, out u32AreaStartAddr))
                {
                    MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_開始アドレスの入力値を確認してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            if (textBox_AreaEnd.Text == "")
            {
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_終了アドレスを入力してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                if (!uint.TryParse(textBox_AreaEnd.Text, System.Globalization.NumberStyles.HexNumber, null, out u32AreaEndAddr))
                {
                    MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_終了アドレスの入力値を確認してください, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    return;
                }
            }

            // Equal start and end addresses pass, which gives a one-address range.
            if (u32AreaStartAddr > u32AreaEndAddr)
            {
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています, QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }

            string strFileType = Path.GetExtension(m_FileCheckSumInfo.strFileName).ToLower();
            // Both bounds are always marked as specified. When the area box is unchecked, the text
            // fields hold the file's own range, so the whole file is covered.
            Define.CALC_CHECKSUM_FILE_INFO calc_checksum_file_info = new Define.CALC_CHECKSUM_FILE_INFO
            {
                strFullFileName = m_FileCheckSumInfo.strFileName,
                strFileType = strFileType,
                byCompletionData = byCompletionData,
                u32AreaStartAddr = u32AreaStartAddr,
                u32AreaEndAddr = u32AreaEndAddr,
                bSpecifyStart = true,
                bSpecifyEnd = true,
            };
            //算出処理実行
            if (fileExChang.GetProgramFileCheckSum(ref calc_checksum_file_info))
            {
                // The two sums show as eight hex digits and the 16-bit CRC as four, so 0x1A2B
                // appears as "1A2B". If the calculation fails, the boxes stay empty from the
                // clearing above.
                textBox_AddSum.Text = string.Format("{0:X8}", calc_checksum_file_info.u32AddCheckSum);
                textBox_SubSum.Text = string.Format("{0:X8}", calc_checksum_file_info.u32SubCheckSum);
                textBox_CRC.Text = string.Format("{0:X4}", calc_checksum_file_info.u16CrcCheckSum);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region "キャンセルボタン押下イベント"
        /// <summary>
        /// The designer turns the control box off, so this button is the form's own way to close.
        /// It leaves `m_FileCheckSumInfo` as it is, so `GetFileCheckSumInfo` still returns the last
        /// saved settings.
        /// </summary>
        private void Button_Cancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = "";
            Close();
        }
        #endregion

        #region "テキストキー入力イベント"
        /// <summary>
        /// Shared by the fill-byte and address fields. Backspace is let through so users can still
        /// edit. Lowercase a to f is accepted and turned into capitals by the designer's
        /// CharacterCasing.Upper setting.
        /// </summary>
        private void TextBox_KeyPressHex(object sender, KeyPressEventArgs e)
        {
            // 入力されたキーが0～9, a～f or A～F でなかったらイベントをキャンセルする。
            if (!(('0' <= e.KeyChar && e.KeyChar <= '9') || ('a' <= e.KeyChar && e.KeyChar <= 'f') || ('A' <= e.KeyChar && e.KeyChar <= 'F') || (e.KeyChar == '\b')))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region "設定情報取得関数"
        /// <summary>
        /// The file range comes from `FileAddrInfo` rather than the text fields, so it stays the
        /// analyzed range even while the user edits a custom area.
        /// </summary>
        public void GetFileCheckSumSettingInfo(ref Define.FILE_CHECKSUM_SET SettingInfo)
        {
            Define.FILE_CHECKSUM_SET FileCheckSumInfo = new Define.FILE_CHECKSUM_SET
            {
                strFileName = this.textBox_FileName.Text,
                strCompletionData = this.textBox_CompletionData.Text,
                bSpecify = this.checkBox_AreaSpecification.Checked,
                strAreaStartAddr = this.textBox_AreaStart.Text,
                strAreaEndAddr = this.textBox_AreaEnd.Text,
                strFileStartAddr = string.Format("{0:X08}", FileAddrInfo.dwStartAddr),
                strFileEndAddr = string.Format("{0:X08}", FileAddrInfo.dwEndAddr)
            };

            SettingInfo = FileCheckSumInfo;
        }
        #endregion
    }
}
