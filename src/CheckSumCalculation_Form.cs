/*
 * Shows up to six program files with their address areas, fill values and three checksums in
 * read-only boxes. The constructor casts the passed object to a Define.PROGRAM_FILES array and
 * blanks and disables every text box. For each slot with a file name it then fills
 * m_CalcChecksumFiles with the path, the lower-case extension, the parsed fill byte and, through
 * FileExChang.GetProgramFileArea, the start and end addresses. The Load handler reads that same
 * array and, for each slot with a stored path, calls FileExChang.GetProgramFileCheckSum and prints
 * the add, subtract and CRC sums in hex. A box is enabled only when its value was produced, so a
 * disabled box means no data.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class CheckSumCalculation_Form : Form
    {
        //プログラムファイル情報表示コントロール配列
        public Define.PROGRAM_FILES[] m_ProgramFiles = new Define.PROGRAM_FILES[6];
        //プログラムファイル情報作成コントロール配列
        public Define.CALC_CHECKSUM_FILE_INFO[] m_CalcChecksumFiles = new Define.CALC_CHECKSUM_FILE_INFO[6];

        //コマンド情報格納クラス
        public LcComHandler m_LcComHandler = new LcComHandler();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_ProgramFiles">プログラムファイル情報</param>
        public CheckSumCalculation_Form(object _ProgramFiles)
        {
            // InitializeComponent must come first: ClearTextBox walks this.Controls, which holds
            // no boxes until the designer code has created and added them.
            InitializeComponent();

            // The argument is cast, not copied, so this form works on the caller's array. Anything
            // other than a Define.PROGRAM_FILES[] throws InvalidCastException here.
            // InitDispProgramFilesInfo later reads indexes 0 to 5, so the array needs at least six
            // elements.
            this.m_ProgramFiles = (Define.PROGRAM_FILES[])_ProgramFiles;

            // Clearing runs before the display step because it empties and disables every box; if
            // it ran afterwards, it would wipe the file names and addresses just written.
            ClearTextBox(this);

            // The m_CalcChecksumFiles entries set here are the only input the Load handler has, so
            // this call must finish before the form loads.
            InitDispProgramFilesInfo(this.m_ProgramFiles);
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
	private void CheckSumCalculation_Form_Load(object sender, EventArgs e)
        {
            //プログラムファイル情報格納クラスの宣言
            FileExChang ItText = new FileExChang();

            //指定ファイルのチェックサムを算出
            //1ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[0].strFullFileName))
            {
                // The entry is passed by ref so GetProgramFileCheckSum can write the three sums
                // into the array slot itself. A false return leaves all three boxes as
                // ClearTextBox set them, empty and disabled. The path is stored before the fill
                // value and area are checked, so this call also runs for a slot whose row stayed
                // blank in the constructor.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[0]))
                {
                    // X8 pads to eight upper-case hex digits; for example, an add sum of 0x1A2B
                    // shows as 00001A2B.
                    this.textBox_AddSumFile1.Text = string.Format("{0:X8}", m_CalcChecksumFiles[0].u32AddCheckSum);
                    // Enabling marks the box as holding a real result, since ClearTextBox left
                    // every box disabled.
                    this.textBox_AddSumFile1.Enabled = true;
                    this.textBox_SubSumFile1.Text = string.Format("{0:X8}", m_CalcChecksumFiles[0].u32SubCheckSum);
                    this.textBox_SubSumFile1.Enabled = true;
                    // The CRC is a 16-bit value, so X4 gives exactly four digits; for example,
                    // 0x00A1 shows as 00A1.
                    this.textBox_CrcSumFile1.Text = string.Format("{0:X4}", m_CalcChecksumFiles[0].u16CrcCheckSum);
                    this.textBox_CrcSumFile1.Enabled = true;
                }
            }

            //指定ファイルのチェックサムを算出
            //2ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[1].strFullFileName))
            {
                // Each slot is handled on its own, so a failed file leaves only its own row of sum
                // boxes blank and the other slots still run.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[1]))
                {
                    // Index 1 of the array feeds the File2 boxes; the box suffix is always one
                    // more than the array index.
                    textBox_AddSumFile2.Text = string.Format("{0:X8}", m_CalcChecksumFiles[1].u32AddCheckSum);
                    textBox_AddSumFile2.Enabled = true;
                    textBox_SubSumFile2.Text = string.Format("{0:X8}", m_CalcChecksumFiles[1].u32SubCheckSum);
                    textBox_SubSumFile2.Enabled = true;
                    this.textBox_CrcSumFile2.Text = string.Format("{0:X4}", m_CalcChecksumFiles[1].u16CrcCheckSum);
                    this.textBox_CrcSumFile2.Enabled = true;
                }
            }

            //指定ファイルのチェックサムを算出
            //3ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[2].strFullFileName))
            {
                // The same FileExChang instance is reused for every slot in this handler.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[2]))
                {
                    textBox_AddSumFile3.Text = string.Format("{0:X8}", m_CalcChecksumFiles[2].u32AddCheckSum);
                    textBox_AddSumFile3.Enabled = true;
                    textBox_SubSumFile3.Text = string.Format("{0:X8}", m_CalcChecksumFiles[2].u32SubCheckSum);
                    textBox_SubSumFile3.Enabled = true;
                    this.textBox_CrcSumFile3.Text = string.Format("{0:X4}", m_CalcChecksumFiles[2].u16CrcCheckSum);
                    this.textBox_CrcSumFile3.Enabled = true;
                }
            }

            //指定ファイルのチェックサムを算出
            //4ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[3].strFullFileName))
            {
                // Only a non-empty path reaches the checksum call. A slot whose path was never set
                // in the constructor is skipped without touching its boxes.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[3]))
                {
                    textBox_AddSumFile4.Text = string.Format("{0:X8}", m_CalcChecksumFiles[3].u32AddCheckSum);
                    textBox_AddSumFile4.Enabled = true;
                    textBox_SubSumFile4.Text = string.Format("{0:X8}", m_CalcChecksumFiles[3].u32SubCheckSum);
                    textBox_SubSumFile4.Enabled = true;
                    this.textBox_CrcSumFile4.Text = string.Format("{0:X4}", m_CalcChecksumFiles[3].u16CrcCheckSum);
                    this.textBox_CrcSumFile4.Enabled = true;
                }
            }

            //指定ファイルのチェックサムを算出
            //5ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[4].strFullFileName))
            {
                // The sum boxes are filled here even if the constructor left this row's file name
                // and address boxes blank, because only the stored path is tested.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[4]))
                {
                    textBox_AddSumFile5.Text = string.Format("{0:X8}", m_CalcChecksumFiles[4].u32AddCheckSum);
                    textBox_AddSumFile5.Enabled = true;
                    textBox_SubSumFile5.Text = string.Format("{0:X8}", m_CalcChecksumFiles[4].u32SubCheckSum);
                    textBox_SubSumFile5.Enabled = true;
                    this.textBox_CrcSumFile5.Text = string.Format("{0:X4}", m_CalcChecksumFiles[4].u16CrcCheckSum);
                    this.textBox_CrcSumFile5.Enabled = true;
                }
            }

            //指定ファイルのチェックサムを算出
            //6ファイル目
            if (!string.IsNullOrEmpty(m_CalcChecksumFiles[5].strFullFileName))
            {
                // Last slot: m_CalcChecksumFiles was created with exactly six entries, so indexes
                // 0 to 5 cover it.
                if (ItText.GetProgramFileCheckSum(ref m_CalcChecksumFiles[5]))
                {
                    textBox_AddSumFile6.Text = string.Format("{0:X8}", m_CalcChecksumFiles[5].u32AddCheckSum);
                    textBox_AddSumFile6.Enabled = true;
                    textBox_SubSumFile6.Text = string.Format("{0:X8}", m_CalcChecksumFiles[5].u32SubCheckSum);
                    textBox_SubSumFile6.Enabled = true;
                    this.textBox_CrcSumFile6.Text = string.Format("{0:X4}", m_CalcChecksumFiles[5].u16CrcCheckSum);
                    // After this the handler ends; rows whose checksum call failed stay empty and
                    // disabled.
                    this.textBox_CrcSumFile6.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ”取り消し”ボタンをクリックした際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            //フォーム閉じれ
            Close();
        }

        /// <summary>
        /// 全コントロールのクリア
        /// </summary>
        /// <param name="hParent"></param>
        public static void ClearTextBox(Control hParent)
        {
            //全てのコントロール（TextBox）を初期化
            foreach (Control hControl in hParent.Controls)
            {
                // ネストした子要素を処理
                if (hControl.HasChildren == true)
                {
                    // Recursion reaches boxes inside panels or group boxes, because
                    // hParent.Controls lists only direct children.
                    ClearTextBox(hControl);
                }

                // TextBoxBase also matches RichTextBox and MaskedTextBox, so those are cleared as
                // well.
                if (hControl is TextBoxBase)
                {
                    hControl.Text = String.Empty;
                    // Disabled is the "no data" state; later code enables a box only once it has
                    // written a value into it.
                    hControl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// プログラムファイル情報を初期表示する
        /// </summary>
        /// <param name="FilesInfo">プログラムファイル情報デバイス情報</param>
        public void InitDispProgramFilesInfo(Define.PROGRAM_FILES[] FilesInfo)
        {
            // This is a separate FileExChang instance from the one the Load handler creates; here
            // it is used only for area lookups.
            FileExChang ItText = new FileExChang();

            // bRet carries each slot through three steps: the fill value check, the area lookup,
            // then display. It is assigned again at the start of every slot, so a failure in one
            // slot does not carry into the next.
            bool bRet;

            //指定ファイルのヘッダ解析
            //1ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[0].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[0].strFullFileName = FilesInfo[0].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[0].strFileType = Path.GetExtension(FilesInfo[0].FullFileName).ToLower();
                // The extension is compared after ToLower, so PROG.HXW and prog.hxw both take this
                // branch. Path.GetExtension keeps the leading dot, hence the ".hxw" form.
                if (this.m_CalcChecksumFiles[0].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[0].byCompletionData = 0x00;

                    // An .hxw file needs no fill text, so it passes this check whatever
                    // CompletionData holds.
                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[0].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[0].byCompletionData = byData;

                        // HexNumber parsing takes hex digits without a prefix and must fit a byte;
                        // for example, "FF" gives 255 and "0A" gives 10.
                        bRet = true;
                    }
                    else
                    {
                        // Text that doesn't parse as a byte fails here and skips the area lookup
                        // below. Examples are "1FF" (over 255), "0xFF" (prefix), an empty string
                        // or null.
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // The checksum entry goes by ref so GetProgramFileArea can fill
                    // u32AreaStartAddr and u32AreaEndAddr in the array slot. A false return leaves
                    // this whole row blank and disabled.
                    bRet = ItText.GetProgramFileArea((FilesInfo[0]), ref m_CalcChecksumFiles[0]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile1.Text = FilesInfo[0].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile1.Select(this.textBox_FileNameFile1.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile1.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile1.Text = $"{this.m_CalcChecksumFiles[0].u32AreaStartAddr:X8}";
                    // X8 pads addresses to eight digits; for example, an end address of 0x7FFFF
                    // shows as 0007FFFF.
                    this.textBox_EndAddrFile1.Text = $"{this.m_CalcChecksumFiles[0].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile1.Enabled = true;
                    this.textBox_EndAddrFile1.Enabled = true;

                    // The extension is tested again here because byCompletionData is 0 both for
                    // .hxw files and for a parsed "00", so the byte alone can't choose between "-"
                    // and the entered text.
                    if (this.m_CalcChecksumFiles[0].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile1.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile1.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile1.Text = FilesInfo[0].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile1.Enabled = true;
                    }
                }
            }

            //指定ファイルのヘッダ解析
            //2ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[1].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[1].strFullFileName = FilesInfo[1].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[1].strFileType = Path.GetExtension(FilesInfo[1].FullFileName).ToLower();
                // The second slot repeats the first with index 1 and the File2 boxes. When editing
                // any block, keep the array index and the box suffix in step.
                if (this.m_CalcChecksumFiles[1].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[1].byCompletionData = 0x00;

                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[1].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[1].byCompletionData = byData;

                        bRet = true;
                    }
                    else
                    {
                        // A failed parse leaves the File2 row blank, but the path stored above
                        // still lets the Load handler attempt its checksum.
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // Runs only after the fill value was accepted, so a slot with an unreadable
                    // fill value never reaches the file.
                    bRet = ItText.GetProgramFileArea((FilesInfo[1]), ref m_CalcChecksumFiles[1]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile2.Text = FilesInfo[1].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile2.Select(this.textBox_FileNameFile2.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile2.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile2.Text = $"{this.m_CalcChecksumFiles[1].u32AreaStartAddr:X8}";
                    this.textBox_EndAddrFile2.Text = $"{this.m_CalcChecksumFiles[1].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile2.Enabled = true;
                    this.textBox_EndAddrFile2.Enabled = true;

                    // The fill box shows the raw CompletionData text rather than the parsed byte,
                    // so an input like "0F" keeps its two digits while byCompletionData holds 15.
                    if (this.m_CalcChecksumFiles[1].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile2.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile2.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile2.Text = FilesInfo[1].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile2.Enabled = true;
                    }
                }
            }

            //指定ファイルのヘッダ解析
            //3ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[2].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[2].strFullFileName = FilesInfo[2].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[2].strFileType = Path.GetExtension(FilesInfo[2].FullFileName).ToLower();
                // Index 2 feeds the File3 boxes; the branch logic matches the earlier slots.
                if (this.m_CalcChecksumFiles[2].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[2].byCompletionData = 0x00;

                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[2].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[2].byCompletionData = byData;

                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // Addresses come only from GetProgramFileArea. If it fails, the File3 address
                    // boxes keep the empty text from ClearTextBox.
                    bRet = ItText.GetProgramFileArea((FilesInfo[2]), ref m_CalcChecksumFiles[2]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile3.Text = FilesInfo[2].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile3.Select(this.textBox_FileNameFile3.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile3.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile3.Text = $"{this.m_CalcChecksumFiles[2].u32AreaStartAddr:X8}";
                    this.textBox_EndAddrFile3.Text = $"{this.m_CalcChecksumFiles[2].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile3.Enabled = true;
                    this.textBox_EndAddrFile3.Enabled = true;

                    // For .hxw the fill box is written but left disabled, so "-" appears greyed
                    // while the address boxes beside it are enabled.
                    if (this.m_CalcChecksumFiles[2].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile3.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile3.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile3.Text = FilesInfo[2].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile3.Enabled = true;
                    }
                }
            }

            //指定ファイルのヘッダ解析
            //4ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[3].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[3].strFullFileName = FilesInfo[3].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[3].strFileType = Path.GetExtension(FilesInfo[3].FullFileName).ToLower();
                // Index 3 feeds the File4 boxes.
                if (this.m_CalcChecksumFiles[3].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[3].byCompletionData = 0x00;

                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[3].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[3].byCompletionData = byData;

                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // The ItText created at the top of this method serves all six area lookups.
                    bRet = ItText.GetProgramFileArea((FilesInfo[3]), ref m_CalcChecksumFiles[3]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile4.Text = FilesInfo[3].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile4.Select(this.textBox_FileNameFile4.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile4.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile4.Text = $"{this.m_CalcChecksumFiles[3].u32AreaStartAddr:X8}";
                    this.textBox_EndAddrFile4.Text = $"{this.m_CalcChecksumFiles[3].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile4.Enabled = true;
                    this.textBox_EndAddrFile4.Enabled = true;

                    // This check uses the strFileType stored earlier in this block, not the file
                    // name text.
                    if (this.m_CalcChecksumFiles[3].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile4.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile4.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile4.Text = FilesInfo[3].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile4.Enabled = true;
                    }
                }
            }

            //指定ファイルのヘッダ解析
            //5ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[4].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[4].strFullFileName = FilesInfo[4].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[4].strFileType = Path.GetExtension(FilesInfo[4].FullFileName).ToLower();
                // Index 4 feeds the File5 boxes.
                if (this.m_CalcChecksumFiles[4].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[4].byCompletionData = 0x00;

                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[4].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[4].byCompletionData = byData;

                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // Reached only when bRet is still true from the fill value step of this same
                    // slot.
                    bRet = ItText.GetProgramFileArea((FilesInfo[4]), ref m_CalcChecksumFiles[4]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile5.Text = FilesInfo[4].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile5.Select(this.textBox_FileNameFile5.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile5.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile5.Text = $"{this.m_CalcChecksumFiles[4].u32AreaStartAddr:X8}";
                    this.textBox_EndAddrFile5.Text = $"{this.m_CalcChecksumFiles[4].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile5.Enabled = true;
                    this.textBox_EndAddrFile5.Enabled = true;

                    // Non-.hxw files show their fill text enabled; .hxw files show "-" disabled.
                    if (this.m_CalcChecksumFiles[4].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile5.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile5.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile5.Text = FilesInfo[4].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile5.Enabled = true;
                    }
                }
            }

            //指定ファイルのヘッダ解析
            //6ファイル目
            if (!string.IsNullOrEmpty(FilesInfo[5].FullFileName))
            {
                //ファイルパスをグローバル変数へ代入
                this.m_CalcChecksumFiles[5].strFullFileName = FilesInfo[5].FullFileName;

                //「.hxw」以外のファイルは、データ補完値が16進数変換可能な文字列かチェック
                this.m_CalcChecksumFiles[5].strFileType = Path.GetExtension(FilesInfo[5].FullFileName).ToLower();
                // Last slot: index 5 feeds the File6 boxes.
                if (this.m_CalcChecksumFiles[5].strFileType == ".hxw")
                {
                    //補完データ値へ「0」代入（16進で「FF」などありえないため）
                    this.m_CalcChecksumFiles[5].byCompletionData = 0x00;

                    bRet = true;
                }
                else
                {
                    //データ補完値を16進数に変換
                    if (byte.TryParse(FilesInfo[5].CompletionData, System.Globalization.NumberStyles.HexNumber, null, out byte byData))
                    {
                        //補完データ値へ代入
                        this.m_CalcChecksumFiles[5].byCompletionData = byData;

                        bRet = true;
                    }
                    else
                    {
                        bRet = false;
                    }
                }

                //先頭及び終了アドレス取得
                if (bRet)
                {
                    // After this lookup no slot remains, so m_CalcChecksumFiles now holds
                    // everything the Load handler will read.
                    bRet = ItText.GetProgramFileArea((FilesInfo[5]), ref m_CalcChecksumFiles[5]);
                }

                //ファイルチェック
                if (bRet)
                {
                    //ファイル名（フルパス）をテキストボックスに表示
                    this.textBox_FileNameFile6.Text = FilesInfo[5].FullFileName;

                    ////テキストボックスのカーソルを一番右へ移動
                    this.textBox_FileNameFile6.Select(this.textBox_FileNameFile6.Text.Length, 0);

                    //テキストボックスを使用可能
                    this.textBox_FileNameFile6.Enabled = true;

                    //スタートアドレス表示＆コントロールを使用可能
                    this.textBox_StartAddrFile6.Text = $"{this.m_CalcChecksumFiles[5].u32AreaStartAddr:X8}";
                    this.textBox_EndAddrFile6.Text = $"{this.m_CalcChecksumFiles[5].u32AreaEndAddr:X8}";
                    this.textBox_StartAddrFile6.Enabled = true;
                    this.textBox_EndAddrFile6.Enabled = true;

                    // When the method returns, every row is either filled and enabled or left
                    // blank and disabled by ClearTextBox.
                    if (this.m_CalcChecksumFiles[5].strFileType == ".hxw")
                    {
                        //データ補完に「-」を表示
                        this.textBox_CompletionValueFile6.Text = "-";

                        //データ補完コントロールを使用不可
                        this.textBox_CompletionValueFile6.Enabled = false;
                    }
                    else
                    {
                        //プログラム情報から取得したデータ補完情報を書き込み
                        this.textBox_CompletionValueFile6.Text = FilesInfo[5].CompletionData;

                        //データ補完コントロールを使用可能
                        this.textBox_CompletionValueFile6.Enabled = true;
                    }
                }
            }
        }
    }
}
