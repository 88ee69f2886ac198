/*
 * Sets up the PBT creation form when it loads, using mcu_information and program_file. After
 * resetting the inputs, it enables, hides, relabels and fills each group of controls depending on
 * whether the device reports that function as NONEFUNCTION. It picks Japanese or English text by
 * the exact UI culture name. The flash memory map is parsed from address and block strings into a
 * local string table, which then feeds both the block grid and the block tree in the same row
 * order. Optional tab pages are removed and re-added only when needed. When PBT_Type is set,
 * LoadPbt fills in saved data while the cell-change handler is detached.
 */
using System;
using static QuataTix.Define;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Globalization;

namespace QuataTix
{
    public partial class MakePBT_Form : Form
    {
        /// <summary>
        /// Load handler for the form. Every decision below reads mcu_information, so it must be
        /// filled before the form is shown. Several instance members are written here and keep
        /// their values after the handler returns: total_count, digit, CodeflashSize,
        /// DataflashSize, UserBootSize, the six Hxw file and address pairs, and the OptionName
        /// flags.
        /// </summary>
        private void MakePBT_Form_Load(object sender, EventArgs e)
        {
            // Scratch string that later holds one binary digit at a time while the Option bit
            // flags are parsed into the OptionName members.
            string dummy = "";

            // Clearing the text boxes and resetting settings come first. Everything below starts
            // from that state and only sets what the current device calls for.
            ClearTextBox(this);
            SettingClear();

            // The form size comes from a constant in Define, which is imported with using static.
            this.Size = MAKE_PBT_FORM_SIZE;

            // Tabs 2 to 6 are detached here and re-added further down only when the device needs
            // them. TabPages.Add appends, so the order of those later Add calls decides the tab
            // order: security, option, other options, the RA-only page, and then the programming
            // mode page, which is always added.
            tabControl1.TabPages.Remove(tabPage2);
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage4);
            tabControl1.TabPages.Remove(tabPage5);
            tabControl1.TabPages.Remove(tabPage6);

            // 書込対象ファイル名
            HxwFile1 = program_file[(int)FILE_NO.FILE_1].FileName;
            // Each of the six program file slots is copied by its FILE_NO index. Empty names stay
            // empty strings and are later left out of the secure driver file list.
            HxwFile2 = program_file[(int)FILE_NO.FILE_2].FileName;
            HxwFile3 = program_file[(int)FILE_NO.FILE_3].FileName;
            HxwFile4 = program_file[(int)FILE_NO.FILE_4].FileName;
            HxwFile5 = program_file[(int)FILE_NO.FILE_5].FileName;
            HxwFile6 = program_file[(int)FILE_NO.FILE_6].FileName;
            // プログラムスタートアドレス
            HxwStartAddress1 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_1].StartAddress);
            // Start and end addresses pass through GetAddressValidDegitString before they are
            // stored, so the Hxw address members hold its formatted result rather than the raw
            // program_file strings.
            HxwStartAddress2 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_2].StartAddress);
            HxwStartAddress3 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_3].StartAddress);
            HxwStartAddress4 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_4].StartAddress);
            HxwStartAddress5 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_5].StartAddress);
            HxwStartAddress6 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_6].StartAddress);
            //プログラムエンドアドレス
            HxwEndAddress1 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_1].EndAddress);
            HxwEndAddress2 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_2].EndAddress);
            HxwEndAddress3 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_3].EndAddress);
            HxwEndAddress4 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_4].EndAddress);
            HxwEndAddress5 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_5].EndAddress);
            HxwEndAddress6 = GetAddressValidDegitString(program_file[(int)FILE_NO.FILE_6].EndAddress);

            // ブランクチェックの設定
            if (mcu_information.BrankType == (int)FUNCTION.NONEFUNCTION)
            {
                // A device without blank check keeps the main checkbox visible but disabled, and
                // hides the all-blank variant. The grid's Blank column is hidden by the same test
                // further down.
                checkBox_BlankCheck.Enabled = false;
                checkBox_AllBlankCheck.Visible = false;
            }
            else
            {
                checkBox_BlankCheck.Enabled = true;
                checkBox_AllBlankCheck.Visible = true;
            }
            // 消去の設定
            if (mcu_information.EraseType == (int)FUNCTION.NONEFUNCTION)
            {
                // Without an erase function, the erase checkbox is disabled and both the all-erase
                // and the option memory clear checkboxes are hidden.
                checkBox_Erase.Enabled = false;
                checkBox_AllErase.Visible = false;
                checkBox_OptionMemoryClear.Visible = false;
            }
            else
            {
                checkBox_Erase.Enabled = true;
                checkBox_AllErase.Visible = true;
                // The option memory clear checkbox is hidden here first. It becomes visible below
                // only when the device has Option or SecritySet, and its caption depends on which
                // one it has.
                checkBox_OptionMemoryClear.Visible = false;

                // Only the exact culture name ja-JP selects Japanese text. Every other culture,
                // including other Japanese variants, gets the English strings. Option is tested
                // before SecritySet, so a device with both shows the option memory caption.
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    if (mcu_information.Option != (int)FUNCTION.NONEFUNCTION)
                    {
                        checkBox_OptionMemoryClear.Text = "オプション設定メモリクリア";
                        checkBox_OptionMemoryClear.Visible = true;
                    }
                    else if (mcu_information.SecritySet != (int)FUNCTION.NONEFUNCTION)
                    {
                        checkBox_OptionMemoryClear.Text = "セキュリティリリース";
                        checkBox_OptionMemoryClear.Visible = true;
                    }
                }
                else
                {
                    if (mcu_information.Option != (int)FUNCTION.NONEFUNCTION)
                    {
                        checkBox_OptionMemoryClear.Text = "Clear option setting memory";
                        checkBox_OptionMemoryClear.Visible = true;
                    }
                    else if (mcu_information.SecritySet != (int)FUNCTION.NONEFUNCTION)
                    {
                        checkBox_OptionMemoryClear.Text = "Security release";
                        checkBox_OptionMemoryClear.Visible = true;
                    }
                }
            }
            // 書込の設定
            if (mcu_information.Program == (int)FUNCTION.NONEFUNCTION)
            {
                // Programming follows the same pattern as verify below: the checkbox stays visible
                // and is only enabled or disabled.
                checkBox_Programming.Enabled = false;
            }
            else
            {
                checkBox_Programming.Enabled = true;
            }
            // ベリファイの設定
            if (mcu_information.VerifyType == (int)FUNCTION.NONEFUNCTION)
            {
                checkBox_Verify.Enabled = false;
            }
            else
            {
                checkBox_Verify.Enabled = true;
            }
            // チェックサムの設定
            if (mcu_information.ChecksumType == (int)FUNCTION.NONEFUNCTION)
            {
                // With no checksum function, the main checkbox is disabled and all three region
                // sub-options are hidden together with their panels.
                checkBox_CheckSum.Enabled = false;
                checkBox_CheckSumCodeFlash.Visible = false;
                panel_CheckSumCodeFlash.Visible = false;
                checkBox_CheckSumDataFlash.Visible = false;
                panel_CheckSumDataFlash.Visible = false;
                checkBox_CheckSumUserBoot.Visible = false;
                panel_CheckSumUserBoot.Visible = false;
            }
            else
            {
                checkBox_CheckSum.Enabled = true;

                // The method suffix is appended to the checkbox's current caption, for example the
                // designer text followed by " (Add)". A ChecksumType other than SUBTYPE, ADDTYPE
                // or CRCTYPE leaves the caption unchanged.
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    if (mcu_information.ChecksumType == (int)FUNCTION.SUBTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (減算)";
                    }
                    else if (mcu_information.ChecksumType == (int)FUNCTION.ADDTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (加算)";
                    }
                    else if (mcu_information.ChecksumType == (int)FUNCTION.CRCTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (CRC)";
                    }
                }
                else
                {
                    if (mcu_information.ChecksumType == (int)FUNCTION.SUBTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (Sub)";
                    }
                    else if (mcu_information.ChecksumType == (int)FUNCTION.ADDTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (Add)";
                    }
                    else if (mcu_information.ChecksumType == (int)FUNCTION.CRCTYPE)
                    {
                        checkBox_CheckSum.Text = checkBox_CheckSum.Text + " (CRC)";
                    }
                }
                // All region radio buttons are cleared and every region panel is disabled before
                // the ADDTYPE test. For any other checksum type, the panels therefore stay
                // disabled and unselected.
                radioButton_CheckSumCodeFlashManual.Checked = false;
                radioButton_CheckSumCodeFlashAuto.Checked = false;
                textBox_CheckSumCodeFlashValue.MaxLength = 8;       // 8桁相当
                panel_CheckSumCodeFlash.Enabled = false;

                radioButton_CheckSumDataFlashAuto.Checked = false;
                radioButton_CheckSumDataFlashManual.Checked = false;
                textBox_CheckSumDataFlashValue.MaxLength = 8;
                panel_CheckSumDataFlash.Enabled = false;

                radioButton_CheckSumUserBootAuto.Checked = false;
                radioButton_CheckSumUserBootManual.Checked = false;
                textBox_CheckSumUserBootValue.MaxLength = 8;
                panel_CheckSumUserBoot.Enabled = false;

                // Only the additive checksum offers per-region values. For each region, a
                // non-empty RomSize, DFSize or UserBootStart shows that region's checkbox and
                // panel and preselects Auto. An empty string hides them.
                if (mcu_information.ChecksumType == (int)FUNCTION.ADDTYPE)
                {
                    if (mcu_information.RomSize != "")
                    {
                        // コードフラッシュあり
                        checkBox_CheckSumCodeFlash.Visible = true;
                        panel_CheckSumCodeFlash.Visible = true;
                        radioButton_CheckSumCodeFlashAuto.Checked = true;
                    }
                    else
                    {
                        checkBox_CheckSumCodeFlash.Visible = false;
                        panel_CheckSumCodeFlash.Visible = false;
                    }

                    if (mcu_information.DFSize != "")
                    {
                        // データフラッシュあり
                        checkBox_CheckSumDataFlash.Visible = true;
                        panel_CheckSumDataFlash.Visible = true;
                        radioButton_CheckSumDataFlashAuto.Checked = true;
                    }
                    else
                    {
                        checkBox_CheckSumDataFlash.Visible = false;
                        panel_CheckSumDataFlash.Visible = false;
                    }

                    if (mcu_information.UserBootStart != "")
                    {
                        // ユーザブートあり
                        checkBox_CheckSumUserBoot.Visible = true;
                        panel_CheckSumUserBoot.Visible = true;
                        radioButton_CheckSumUserBootAuto.Checked = true;
                    }
                    else
                    {
                        checkBox_CheckSumUserBoot.Visible = false;
                        panel_CheckSumUserBoot.Visible = false;
                    }
                }
                else
                {
                    // Subtractive and CRC checksums have no per-region options, so all three
                    // region checkboxes and panels are hidden.
                    checkBox_CheckSumCodeFlash.Visible = false;
                    panel_CheckSumCodeFlash.Visible = false;

                    checkBox_CheckSumDataFlash.Visible = false;
                    panel_CheckSumDataFlash.Visible = false;

                    checkBox_CheckSumUserBoot.Visible = false;
                    panel_CheckSumUserBoot.Visible = false;
                }
            }
            //--------------------------------------------------
            // 工程選択
            //--------------------------------------------------
            string[,] table;
            // Working variables for the memory map. code_count, df_count and bt_count count the
            // selectable child blocks of each region; later they decide whether that region's only
            // child row is locked. data_count holds the data flash block count while the table is
            // built and is then reused, like boot_count, as a grid row index.
            ulong block_size;
            string tmp_unit;
            string sz_code_addr, ez_code_addr;
            int boot_count, data_count;
            bool disabled_flg;
            int code_count, rom_count, df_count, bt_count;
            int value_block_count;
            int block_count;
            string temp_str;
            string value_size;
            string[] value_sizeBlock, value_block_sub;
            string[] value_DFSizeBlock;
            DataGridViewTextBoxColumn property_type, property_filename, property_mc_start, property_mc_end;
            DataGridViewTextBoxColumn property_start, property_end, property_size;
            DataGridViewCheckBoxColumn property_sel_blank, property_sel_erase, property_sel_lock;
            string[] view_txt;
            TreeNode code_node;
            TreeNode data_node;
            TreeNode boot_node;

            block_size = 0;
            tmp_unit = "";

            sz_code_addr = "";
            ez_code_addr = "";

            boot_count = 0;
            data_count = 0;
            code_count = 0;
            rom_count = 0;
            df_count = 0;
            bt_count = 0;

            value_size = "";

            disabled_flg = false;

            // Without read support, the read checkbox, its file name and range fields, and their
            // labels are hidden. With read support they are shown, but the file name and range
            // boxes start disabled.
            if (mcu_information.Read == (int)FUNCTION.NONEFUNCTION)
            {
                //リードなし
                label_tabPage0_Separator5.Visible = false;
                checkBox_Read.Visible = false;

                label_FileName.Visible = false;
                label_Range.Visible = false;
                label_Range2.Visible = false;
                textBox_ReadFileName.Visible = false;
                textBox_ReadRangeStart.Visible = false;
                textBox_ReadRangeEnd.Visible = false;
            }
            else
            {
                //リードあり
                label_tabPage0_Separator5.Visible = true;
                checkBox_Read.Visible = true;
                checkBox_Read.Enabled = true;

                // リードファイル名
                label_FileName.Visible = true;
                textBox_ReadFileName.Visible = true;
                textBox_ReadFileName.Enabled = false;

                // リードレンジ設定
                label_Range.Visible = true;
                label_Range2.Visible = true;

                textBox_ReadRangeStart.Visible = true;
                textBox_ReadRangeStart.Enabled = false;
                textBox_ReadRangeEnd.Visible = true;
                textBox_ReadRangeEnd.Enabled = false;

                // The range boxes accept as many characters as the code flash start address has
                // after its two-character prefix. For example, "0x00000000" has length 10, which
                // gives a limit of 8 hex digits.
                int temp_int = mcu_information.RomStartAddress.Length - 2;
                textBox_ReadRangeStart.MaxLength = temp_int;
                textBox_ReadRangeEnd.MaxLength = temp_int;
            }

            // The memory map table has 2048 rows of seven strings: 0 row type, 1 region name
            // (parent rows only), 2 start hex, 3 end hex, 4 and 5 the same addresses with an "h"
            // suffix, 6 size text. Rows are written from the current total_count, while the grid
            // loop reads from row 0, so total_count is expected to be 0 on entry. More than 2048
            // rows would throw on indexing.
            table = new string[2048, 7];

            string val = "";
            ulong val64 = 0;
            ulong end64 = 0;

            // コードフラッシュ情報を作成
            val = mcu_information.RomStartAddress;
            // The first two characters of each address string are dropped before it is parsed as
            // hexadecimal. The number of remaining digits becomes digit, the display width used
            // for every later address in this method, including the data flash rows.
            val = val.Substring(2, val.Length - 2);
            digit = val.Length;
            val64 = Convert.ToUInt64(val, 16);
            val = mcu_information.RomEndAddress;
            val = val.Substring(2, val.Length - 2);
            end64 = Convert.ToUInt64(val, 16);

            temp_str = mcu_information.RomSize;
            // RomSize is treated as a number followed by one unit character. Dropping that
            // character turns, for example, "256K" into "256", which is then stored in
            // CodeflashSize on every pass of the loop below. So CodeflashSize holds that number,
            // not a byte count.
            temp_str = temp_str.Substring(0, temp_str.Length - 1);
            // コードフラッシュブロック情報(RomBlock)をブロック種別(子ビュー)に分解。
            // コードフラッシュでは、ユーザブロックが複数(違うサイズの場合)あることがある。
            value_sizeBlock = mcu_information.RomBlock.Split(',');
            // RomBlock is a comma-separated list of "size×count" entries, each describing
            // consecutive blocks of one size. For example, "8K×2,32K×-1" gives two 8 KB blocks
            // followed by one 32 KB block that is marked as not processed. The blocks of all
            // entries are laid out back to back from RomStartAddress, because val64 is never reset
            // between entries.
            rom_count = value_sizeBlock.Length;
            // The index starts at 1 so that i == 1 marks the first entry, when the Code Flash
            // parent row is written. Each entry is read as value_sizeBlock[i - 1].
            for (int i = 1; i < rom_count + 1; i++)
            {
                // ブロックサイズとブロック数に分解
                value_block_sub = value_sizeBlock[i - 1].Split('×');
                // The unit is the last character of the size part. Here only an uppercase K is
                // recognised; any other ending is parsed as a plain byte count, and a non-digit
                // makes Convert.ToUInt64 throw. Splitting on '×' needs a second part, or the index
                // below throws.
                value_size = value_block_sub[0].Substring(value_block_sub[0].Length - 1);

                // A leading minus on the count marks the whole entry as disabled. The minus is
                // stripped so the count can still be parsed, and every block of that entry becomes
                // a hidden TREEVIEW_CHILD_DISABLE_CODEBLOCK row.
                if (value_block_sub[1].Substring(0, 1) == "-")
                {
                    // 処理対象外
                    disabled_flg = true;
                    value_block_sub[1] = value_block_sub[1].Substring(1, value_block_sub[1].Length - 1);
                }
                else
                {
                    disabled_flg = false;
                }
                // short.Parse throws on a non-numeric count or one above 32767. A count of 0 adds
                // no block rows for that entry.
                value_block_count = short.Parse(value_block_sub[1]);

                // 単位の確認(K)
                if (value_size == "K")
                {
                    // KB換算。1KB = 1024バイトで計算。
                    block_size = Convert.ToUInt64(value_block_sub[0].Substring(0, value_block_sub[0].Length - 1)) * 1024;
                }
                else
                {
                    block_size = Convert.ToUInt64(value_block_sub[0]);
                }

                // コードフラッシュの総量
                CodeflashSize = Convert.ToUInt64(temp_str);

                // コードフラッシュはユーザブロックが複数混在することがあるので、
                // 親ビュー一行目の場合だけ登録する。
                if (i == 1)
                {
                    //コードフラッシュのトータルサイズ
                    table[total_count, 0] = "0";            // タイプ(0:親ビューのコードフラッシュ)
                    // At the first entry, val64 and end64 still hold RomStartAddress and
                    // RomEndAddress, so the parent row shows the whole code flash range. The
                    // format "X0" plus digit, for example "X04", pads the hex value to digit
                    // characters. Column 6 keeps the full RomSize text, such as "256K".
                    table[total_count, 1] = "Code Flash";   // 工程名
                    table[total_count, 2] = val64.ToString("X0" + digit.ToString());   // 工程開始アドレス
                    table[total_count, 3] = end64.ToString("X0" + digit.ToString());     // 工程終了アドレス
                    table[total_count, 4] = val64.ToString("X0" + digit.ToString()) + "h";     // 工程開始アドレス
                    table[total_count, 5] = end64.ToString("X0" + digit.ToString()) + "h";     // 工程終了アドレス
                    table[total_count, 6] = mcu_information.RomSize;    //コードフラッシュ総量
                    total_count++;
                }

                // Each block starts at val64 and then advances val64 by block_size, so its end is
                // the next start minus one. For example, with start 0x0000, digit 4 and entry
                // "1K×2", the rows are 0000–03FF and 0400–07FF, and val64 is left at 0800 for the
                // next entry.
                for (int j = 0; j < value_block_count; j++)
                {
                    // Disabled entries are marked first. Otherwise the first block of each entry
                    // is CHILD_01 and the rest are CHILD_02, so a RomBlock with several entries
                    // yields several CHILD_01 rows. Only enabled blocks add to code_count.
                    if (disabled_flg == true)
                    {
                        table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_DISABLE_CODEBLOCK).ToString();        // 子ビュー(×)コードフラッシュの場合
                    }
                    else if (j == 0)
                    {
                        // 子ビュー一行目
                        table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_01_CODEBLOCK).ToString();
                        code_count++;
                    }
                    else
                    {
                        // 子ビュー二行目以降
                        table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_02_CODEBLOCK).ToString();
                        code_count++;
                    }

                    // ブロック開始アドレスの作成
                    if (digit == 4)
                    {                   
                        // Only widths 4 to 8 are formatted. Any other digit value leaves
                        // sz_code_addr holding its previous string.
                        sz_code_addr = val64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        sz_code_addr = val64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        sz_code_addr = val64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        sz_code_addr = val64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        sz_code_addr = val64.ToString("X8");
                    }
                    table[total_count, 2] = sz_code_addr;
                    table[total_count, 4] = sz_code_addr + "h";

                    val64 += block_size;

                    // ブロック終了アドレスの作成
                    if (digit == 4)
                    {
                        // This formats the next block's start address into sz_code_addr, but that
                        // string is not stored. The end columns are built from end64 just below.
                        sz_code_addr = val64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        sz_code_addr = val64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        sz_code_addr = val64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        sz_code_addr = val64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        sz_code_addr = val64.ToString("X8");
                    }
                    // end64 is overwritten for each block with the last address inside it, so
                    // after the loop it no longer holds RomEndAddress.
                    end64 = val64 - 1;
                    if (digit == 4)
                    {
                        ez_code_addr = end64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        ez_code_addr = end64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        ez_code_addr = end64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        ez_code_addr = end64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        ez_code_addr = end64.ToString("X8");
                    }
                    table[total_count, 3] = ez_code_addr;
                    table[total_count, 5] = ez_code_addr + "h";

                    // ブロックのサイズ
                    if (tmp_unit == "K")
                    {
                        // Both branches store the entry's raw size text, such as "8K" or a plain
                        // byte count. During the code flash loop tmp_unit is still the empty
                        // string it was given at the start, so the else branch runs.
                        table[total_count, 6] = value_block_sub[0];
                    }
                    else
                    {
                        table[total_count, 6] = value_block_sub[0];
                    }
                    total_count++;
                }
            }

            // Data flash rows are built only when DFSize is non-empty. Its start and end addresses
            // lose their two-character prefix and are printed with the digit width taken from the
            // code flash start.
            if (mcu_information.DFSize != "")
            {
                //データフラッシュ情報を作成
                val = mcu_information.DFStartAddress;
                val = val.Substring(2, val.Length - 2);
                val64 = Convert.ToUInt64(val, 16);
                val = mcu_information.DFEndAddress;
                val = val.Substring(2, val.Length - 2);
                end64 = Convert.ToUInt64(val, 16);
                // DataflashSize is the integer KB span plus one. For start 0x1000 and end 0x1FFF,
                // 0xFFF / 1024 is 3, plus 1 gives 4, shown as "4K" in the parent row.
                DataflashSize = ((end64 - val64) / 1024) + 1;

                // DFSize is a single "size×count" entry. For example, "1K×4" gives four 1024-byte
                // blocks. Unlike the code flash unit, the last letter is upper-cased first, so "k"
                // also counts as KB. Data flash has no disabled-entry form.
                value_DFSizeBlock = mcu_information.DFSize.Split('×');
                tmp_unit = value_DFSizeBlock[0].Substring(value_DFSizeBlock[0].Length - 1);
                tmp_unit = tmp_unit.ToUpper();      // 大文字に変換
                data_count = short.Parse(value_DFSizeBlock[1]);

                // 単位の確認(Kのみ)
                if (tmp_unit == "K")
                {
                    // KB換算。1KB = 1024バイトで計算。
                    block_size = Convert.ToUInt64(value_DFSizeBlock[0].Substring(0, value_DFSizeBlock[0].Length - 1)) * 1024;
                }
                else
                {
                    block_size = Convert.ToUInt64(value_DFSizeBlock[0]);
                }

                // データフラッシュのトータルサイズ
                table[total_count, 0] = "0";                // タイプ(0:親のデータフラッシュ)
                // The Data Flash parent row goes in before its blocks, and its range comes from
                // DFStartAddress and DFEndAddress as parsed above.
                table[total_count, 1] = "Data Flash";       // 工程名
                table[total_count, 2] = val64.ToString("X0" + digit.ToString());   // 工程開始アドレス
                table[total_count, 3] = end64.ToString("X0" + digit.ToString());   // 工程終了アドレス
                table[total_count, 4] = val64.ToString("X0" + digit.ToString()) + "h";     // 工程開始アドレス
                table[total_count, 5] = end64.ToString("X0" + digit.ToString()) + "h";     // 工程終了アドレス
                table[total_count, 6] =  DataflashSize.ToString() + "K";        // データフラッシュ総量
                total_count++;

                // データフラッシュのブロック情報
                for (int i = 0; i < data_count; i++)
                {
                    // Data flash blocks use the same start, advance and end-minus-one scheme as
                    // code flash, starting again at DFStartAddress. The first block is CHILD_03
                    // and the rest are CHILD_04, and every block adds to df_count.
                    if (i == 0)
                    {
                        // 子ビュー一行目
                        table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_03_DATAFLASH).ToString();
                        df_count++;
                    }
                    else
                    {
                        // 子ビュー二行目以降
                        table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_04_DATAFLASH).ToString();
                        df_count++;
                    }

                    // ブロック開始アドレスの作成
                    if (digit == 4)
                    {
                        sz_code_addr = val64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        sz_code_addr = val64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        sz_code_addr = val64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        sz_code_addr = val64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        sz_code_addr = val64.ToString("X8");
                    }

                    table[total_count, 2] = sz_code_addr;
                    table[total_count, 4] = sz_code_addr + "h";

                    val64 += block_size;

                    // ブロック終了アドレスの作成
                    if (digit == 4)
                    {
                        sz_code_addr = val64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        sz_code_addr = val64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        sz_code_addr = val64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        sz_code_addr = val64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        sz_code_addr = val64.ToString("X8");
                    }
                    end64 = val64 - 1;
                    if (digit == 4)
                    {
                        ez_code_addr = end64.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        ez_code_addr = end64.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        ez_code_addr = end64.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        ez_code_addr = end64.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        ez_code_addr = end64.ToString("X8");
                    }
                    table[total_count, 3] = ez_code_addr;
                    table[total_count, 5] = ez_code_addr + "h";

                    // ブロックのサイズ
                    if (tmp_unit == "K")
                    {
                        table[total_count, 6] = value_DFSizeBlock[0];
                    }
                    else
                    {
                        table[total_count, 6] = value_DFSizeBlock[0];
                    }
                    total_count++;
                }
            }


            string ubstat_st, uben_ed;
            // User boot is one region with exactly one child row. The parent and its single
            // CHILD_05 child share the same start, end and size, so bt_count becomes 1 whenever
            // user boot exists, and that child row is made read-only in the grid loop.
            if (mcu_information.UserBootStart != "")
            {
                //ユーザブート情報を作成
                val = mcu_information.UserBootStart;
                val = val.Substring(2, val.Length - 2);
                // Unlike the other regions, user boot addresses are shown as the text after the
                // prefix, without reformatting to the digit width.
                ubstat_st = val;
                val64 = Convert.ToUInt64(val, 16);

                val = mcu_information.UserBootEnd;
                val = val.Substring(2, val.Length - 2);
                uben_ed = val;
                end64 = Convert.ToUInt64(val, 16);
                // UserBootSize uses the same KB formula as data flash. For start 0x0000 and end
                // 0x1FFF it is 8191 / 1024 = 7, plus 1 = 8, shown as "8K".
                UserBootSize = ((end64 - val64) / 1024) + 1;

                //ユーザブート情報を作成（表示）
                table[total_count, 0] = "0";                // タイプ(0:ユーザブートの親)
                table[total_count, 1] = "User Boot";        // 工程名
                table[total_count, 2] = ubstat_st;
                table[total_count, 3] = uben_ed;
                table[total_count, 4] = ubstat_st + "h";
                table[total_count, 5] = uben_ed + "h";
                table[total_count, 6] = UserBootSize.ToString() + "K";
                total_count++;

                //ユーザブート情報を作成（表示）
                table[total_count, 0] = ((int)TYPE.TREEVIEW_CHILD_05_USERBOOT).ToString();  // ユーザーブートの子
                bt_count++;

                table[total_count, 2] = ubstat_st;
                table[total_count, 4] = ubstat_st + "h";
                table[total_count, 3] = uben_ed;
                table[total_count, 5] = uben_ed + "h";
                table[total_count, 6] = UserBootSize.ToString() + "K";
                total_count++;
            }

            //データグリッド制作(プロパティ設定)
            dataGridView.EnableHeadersVisualStyles = false;
            // The grid is a fixed, non-sortable list: no row headers, no adding, deleting,
            // resizing or reordering by the user, and whole-row selection. Header selection
            // colours equal the normal header colours, so selecting a row does not recolour the
            // header.
            dataGridView.ScrollBars = ScrollBars.Vertical;
            dataGridView.RowHeadersVisible = false;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToOrderColumns = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = SystemColors.Window;
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;


            //【カラム】工程属性（非表示）
            property_type = new DataGridViewTextBoxColumn();
            // Columns are added in the order the table columns are read: Type, FileName, mc_start,
            // mc_end, start, end, Size, then the three check columns. Rows.Add with seven strings
            // fills the first seven columns. So the region name lands in the hidden FileName
            // column, the plain addresses in the hidden mc_start and mc_end, and the visible start
            // and end show the "h" forms.
            property_type.Name = "Type";
            property_type.HeaderText = "Type";
            property_type.Width = 50;
            dataGridView.Columns.Add(property_type);
            dataGridView.Columns["Type"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["Type"].Visible = false;
            dataGridView.Columns["Type"].SortMode = DataGridViewColumnSortMode.NotSortable;

            //プログラムファイル名（非表示）
            property_filename = new DataGridViewTextBoxColumn();
            property_filename.Name = "FileName";
            property_filename.HeaderText = "Program File";
            property_filename.Width = 135;
            dataGridView.Columns.Add(property_filename);
            dataGridView.Columns["FileName"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["FileName"].Visible = false;
            dataGridView.Columns["FileName"].SortMode = DataGridViewColumnSortMode.NotSortable;

            //メモリ開始アドレス（非表示）
            property_mc_start = new DataGridViewTextBoxColumn();
            property_mc_start.Name = "mc_start";
            property_mc_start.HeaderText = "mc_start";
            property_mc_start.Width = 90;
            dataGridView.Columns.Add(property_mc_start);
            dataGridView.Columns["mc_start"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["mc_start"].Visible = false;
            dataGridView.Columns["mc_start"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The address and size columns use a fixed-width font, so hex addresses of equal digit
            // count line up from row to row.
            dataGridView.Columns["mc_start"].DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 10);

            //メモリ終了アドレス（非表示）
            property_mc_end = new DataGridViewTextBoxColumn();
            property_mc_end.Name = "mc_end";
            property_mc_end.HeaderText = "mc_end";
            property_mc_end.Width = 90;
            dataGridView.Columns.Add(property_mc_end);
            dataGridView.Columns["mc_end"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["mc_end"].Visible = false;
            dataGridView.Columns["mc_end"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns["mc_end"].DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 10);

            // 工程開始アドレス
            property_start = new DataGridViewTextBoxColumn();
            property_start.Name = "start";
            property_start.HeaderText = "Start";
            property_start.Width = 105;
            dataGridView.Columns.Add(property_start);
            dataGridView.Columns["start"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The visible address and size columns are read-only; users can change only the check
            // columns.
            dataGridView.Columns["start"].ReadOnly = true;
            dataGridView.Columns["start"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns["start"].DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 10);

            // 工程終了アドレス
            property_end = new DataGridViewTextBoxColumn();
            property_end.Name = "end";
            property_end.HeaderText = "End";
            property_end.Width = 105;
            dataGridView.Columns.Add(property_end);
            dataGridView.Columns["end"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["end"].ReadOnly = true;
            dataGridView.Columns["end"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns["end"].DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 10);

            // カラム ～ReadOnly設定
            property_size = new DataGridViewTextBoxColumn();
            property_size.Name = "Size";
            property_size.HeaderText = "Size";
            property_size.Width = 55;
            dataGridView.Columns.Add(property_size);
            dataGridView.Columns["Size"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["Size"].ReadOnly = true;
            dataGridView.Columns["Size"].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns["Size"].DefaultCellStyle.Font = new System.Drawing.Font("Consolas", 10);

            // カラム（ブランクチェック）
            property_sel_blank = new DataGridViewCheckBoxColumn();
            // The three check columns are always created so the cell lookups by name below work on
            // every device. Each column is hidden when its function is NONEFUNCTION.
            property_sel_blank.Name = "select_Blank";
            property_sel_blank.HeaderText = "Blank";
            property_sel_blank.Width = 50;
            dataGridView.Columns.Add(property_sel_blank);
            dataGridView.Columns["select_Blank"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["select_Blank"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // 機能がなければ非表示
            if (mcu_information.BrankType == (int)FUNCTION.NONEFUNCTION)
            {
                dataGridView.Columns["select_Blank"].Visible = false;
            }

            // カラム（消去）
            property_sel_erase = new DataGridViewCheckBoxColumn();
            property_sel_erase.Name = "select_Erase";
            property_sel_erase.HeaderText = "Erase";
            property_sel_erase.Width = 50;
            dataGridView.Columns.Add(property_sel_erase);
            dataGridView.Columns["select_Erase"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["select_Erase"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // 機能がなければ非表示
            if (mcu_information.EraseType == (int)FUNCTION.NONEFUNCTION)
            {
                dataGridView.Columns["select_Erase"].Visible = false;
            }

            // カラム（ロックビット）
            property_sel_lock = new DataGridViewCheckBoxColumn();
            property_sel_lock.Name = "select_Lock";
            property_sel_lock.HeaderText = "Lockbit";
            property_sel_lock.Width = 60;
            dataGridView.Columns.Add(property_sel_lock);
            dataGridView.Columns["select_Lock"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView.Columns["select_Lock"].SortMode = DataGridViewColumnSortMode.NotSortable;
            // 機能がなければ非表示
            if (mcu_information.LockBit == (int)FUNCTION.NONEFUNCTION)
            {
                dataGridView.Columns["select_Lock"].Visible = false;
            }

            //データテーブルの初期化
            view_txt = new string[7] { "", "", "", "", "", "", "" };

            // データテーブル設定
            for (int i = 0; i < total_count; i++)
            {
                // view_txt is reused for every row. Rows.Add takes the values at the time of the
                // call, so overwriting the array on the next pass does not change rows already
                // added.
                view_txt[0] = table[i, 0];
                view_txt[1] = table[i, 1];
                view_txt[2] = table[i, 2];
                view_txt[3] = table[i, 3];
                view_txt[4] = table[i, 4];
                view_txt[5] = table[i, 5];
                view_txt[6] = table[i, 6];

                dataGridView.Rows.Add(view_txt);
                // Rows[i] is the row just added only while the grid starts with no rows. That
                // keeps grid row i, table row i and the later tree loop aligned.
                dataGridView.Rows[i].Height = 20;

                // 色変え用
                if (table[i, 0] == ((int)TYPE.TREEVIEW_PARENT_01_CODEBLOCK).ToString())
                {
                    // Parent rows are written with type "0", but here they are recognised through
                    // TREEVIEW_PARENT_01_CODEBLOCK, so both must stay the same value. Parent rows
                    // are grey. The Data Flash and User Boot parent rows also record their row
                    // index in data_count and boot_count.
                    dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                    if (table[i, 1] == "Code Flash")
                    {
                        //何もしない
                    }
                    else if (table[i, 1] == "Data Flash")
                    {
                        data_count = i;
                    }
                    else if (table[i, 1] == "User Boot")
                    {
                        boot_count = i;
                    }
                }
                else if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_01_CODEBLOCK).ToString() ||
                            table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_03_DATAFLASH).ToString())
                {
                    // The first child row of each code flash entry and of data flash gets a light
                    // cyan background. Other child rows keep the default colour.
                    dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.LightCyan;
                }
                else if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_DISABLE_CODEBLOCK).ToString())
                {
                    // Disabled code blocks are grey, hidden from the grid and read-only, but they
                    // remain in the grid rows and the tree so that indexes still match the table.
                    dataGridView.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }

                // 選択不可対象
                if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_DISABLE_CODEBLOCK).ToString())
                {
                    // データグリッドから非表示
                    dataGridView.Rows[i].Visible = false;

                    // ロック
                    dataGridView.Rows[i].ReadOnly = true;
                }
                // A region with exactly one selectable child block gets that row made read-only;
                // with two or more, all its children stay editable. Disabled code blocks do not
                // count toward code_count.
                if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_01_CODEBLOCK).ToString() ||
                    table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_02_CODEBLOCK).ToString())
                {
                    // ユーザコードフラッシュ
                    if (code_count == 1)
                    {
                        // 子ビューロック
                        dataGridView.Rows[i].ReadOnly = true;
                    }
                }
                else if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_03_DATAFLASH).ToString() ||
                    table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_04_DATAFLASH).ToString())
                {
                    // データフラッシュ
                    if (df_count == 1)
                    {
                        // 子ビューロック
                        dataGridView.Rows[i].ReadOnly = true;
                    }
                }
                else if (table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_05_USERBOOT).ToString())
                {
                    // ユーザブート
                    if (bt_count == 1)
                    {
                        // 子ビューロック
                        dataGridView.Rows[i].ReadOnly = true;
                    }
                }

                // MCUによって取得種別が異なるもの
                if (mcu_information.BrankType == (int)FUNCTION.OPTION_SETTING)
                {
                    // When blank check is an OPTION_SETTING type, only parent rows keep an
                    // editable Blank cell.
                    if (
                        table[i, 0] != ((int)TYPE.TREEVIEW_PARENT_01_CODEBLOCK).ToString()
                        )
                    {
                        dataGridView.Rows[i].Cells["select_Blank"].ReadOnly = true;
                    }
                }
                // With lock bit support, only code flash rows keep an editable Lockbit cell. The
                // Data Flash and User Boot parents and all data flash and user boot children are
                // made read-only for it.
                if (mcu_information.LockBit != (int)FUNCTION.NONEFUNCTION)
                {
                    if (
                        table[i, 0] == ((int)TYPE.TREEVIEW_PARENT_01_CODEBLOCK).ToString() &&
                        (
                            table[i, 1] != "Code Flash"
                        )
                        )
                    {
                        dataGridView.Rows[i].Cells["select_Lock"].ReadOnly = true;
                    }
                    else if (
                            table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_03_DATAFLASH).ToString() ||
                            table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_04_DATAFLASH).ToString() ||
                            table[i, 0] == ((int)TYPE.TREEVIEW_CHILD_05_USERBOOT).ToString()
                            )
                    {
                        dataGridView.Rows[i].Cells["select_Lock"].ReadOnly = true;
                    }
                }
                // チェックOFF
                if (dataGridView.Rows[i].Cells["Type"].Value.ToString() != ((int)TYPE.TREEVIEW_PARENT_01_CODEBLOCK).ToString()) {
                    // Child rows get an explicit false in the three check cells. Parent rows are
                    // left without a value, which for a check box cell is null.
                    dataGridView.Rows[i].Cells["select_Erase"].Value = false;
                    dataGridView.Rows[i].Cells["select_Blank"].Value = false;
                    dataGridView.Rows[i].Cells["select_Lock"].Value = false;
                }
            }

            // ブランクチェック、消去チェック、ロックビットアクセス（OFF）固定
            dataGridView.Rows[data_count].Cells["select_Erase"].Value = false;
            // The Data Flash parent row loses its erase and blank ticks, and the User Boot parent
            // row its lock tick. When a region is absent, its index variable stays at its earlier
            // value. With no data flash, data_count is still 0, so the Code Flash parent row at
            // index 0 is set instead.
            dataGridView.Rows[data_count].Cells["select_Blank"].Value = false;
            dataGridView.Rows[boot_count].Cells["select_Lock"].Value = false;

            // The CellPainting handler is attached once every row and style above is in place.
            dataGridView.CellPainting += DataGridView_CellPainting;

            //ツリービュー制作
            code_node = new TreeNode("Code Flash");
            // Nodes are created for all three regions, but only Code Flash is always added to the
            // tree. Data Flash and User Boot are added under the same non-empty tests that decided
            // whether their table rows exist.
            data_node = new TreeNode("Data Flash");
            boot_node = new TreeNode("User Boot");

            //ツリービューの初期化
            treeView.Nodes.Clear();

            //親ビュー設定
            treeView.Nodes.Add(code_node);
            // Each node row in the tree is set to 21 pixels high.
            treeView.ItemHeight = 21;
            if (mcu_information.DFSize != "")
            {
                //データフラッシュがあります
                treeView.Nodes.Add(data_node);
            }
            if (mcu_information.UserBootStart != "")
            {
                //ユーザブートあります
                treeView.Nodes.Add(boot_node);
            }

            //子ビュー設定
            block_count = 0;
            // The tree is built from the same table as the grid, one pass over its rows in order.
            for (int i = 0; i < total_count; i++)
            {

                string type = table[i, 0];

                // block_count numbers blocks across all regions in table order, and it counts
                // disabled code blocks too, so the labels continue from one region to the next.
                // With two code blocks, four data blocks and user boot, the nodes are Block0–1,
                // Block2–5 and Block6. A node object is made for parent rows as well, but it is
                // not attached.
                TreeNode node_block = new TreeNode("Block" + block_count.ToString());
                if (type == ((int)TYPE.TREEVIEW_CHILD_01_CODEBLOCK).ToString() ||
                    type == ((int)TYPE.TREEVIEW_CHILD_02_CODEBLOCK).ToString() ||
                    type == ((int)TYPE.TREEVIEW_CHILD_DISABLE_CODEBLOCK).ToString()
                    )
                {
                    //コードフラッシュ
                    code_node.Nodes.Add(node_block);
                }
                else if (type == ((int)TYPE.TREEVIEW_CHILD_03_DATAFLASH).ToString() ||
                    type == ((int)TYPE.TREEVIEW_CHILD_04_DATAFLASH).ToString())
                {
                    //データフラッシュ
                    data_node.Nodes.Add(node_block);
                }
                else if (type == ((int)TYPE.TREEVIEW_CHILD_05_USERBOOT).ToString())
                {
                    //ユーザブート
                    boot_node.Nodes.Add(node_block);
                }

                // Only non-parent rows advance the block number, so parent rows never consume a
                // label.
                if (type != ((int)TYPE.TREEVIEW_PARENT_01_CODEBLOCK).ToString())
                {
                    block_count++;
                }
            }

            //ツリービューの表示
            treeView.ExpandAll();

            //セキュリティ設定
            if (
                mcu_information.FamilyName != "RL78" ||
                (
                    mcu_information.IdCheck != (int)FUNCTION.NONEFUNCTION ||
                    mcu_information.SecritySet != (int)FUNCTION.NONEFUNCTION ||
                    mcu_information.Signature != (int)FUNCTION.NONEFUNCTION ||
                    mcu_information.FlashReadProtect != (int)FUNCTION.NONEFUNCTION ||
                    mcu_information.FswSet != (int)FUNCTION.NONEFUNCTION
                )
            )
            {
                //必要な場合だけ表示
                if (
                    mcu_information.FamilyName != "RX" ||
                    (
                        mcu_information.IdCheck != (int)FUNCTION.NONEFUNCTION ||
                        mcu_information.AccWindow != (int)FUNCTION.NONEFUNCTION
                    )
                )
                {
                    //必要な場合だけ表示
                    tabControl1.TabPages.Add(tabPage2);

                    // The security tab is added unless the device is RL78 with none of IdCheck,
                    // SecritySet, Signature, FlashReadProtect or FswSet, or RX with neither
                    // IdCheck nor AccWindow. Any other family always gets it. All six panels start
                    // hidden, and the sections below reveal the ones the device supports.
                    panel_IdCheck.Visible = false;
                    panel_AccessWindow.Visible = false;
                    panel_Signature.Visible = false;
                    panel_SecuritySettings.Visible = false;
                    panel_FlashReadProtection.Visible = false;
                    panel_FswSettings.Visible = false;

                    if (mcu_information.FamilyName == "RL78")
                    {
                        // On RL78, the RL security panel is moved to the access window panel's
                        // position. The access window itself is only shown for RX below.
                        panel_SecurityRL.Location = new Point(panel_AccessWindow.Location.X, panel_AccessWindow.Location.Y);
                    }
                }
            }

            // IDコードの設定
            if (mcu_information.IdCheck == (int)FUNCTION.NONEFUNCTION)
            {
                // Without ID check, the panel is still made visible, with a disabled checkbox and
                // all its inputs hidden.
                panel_IdCheck.Visible = true;
                checkBox_IdCheck.Enabled = false;
                labe_lIdCheckType.Visible = false;
                comboBox_IdCheckType.Visible = false;
                textBox_IdCheckData.Visible = false;
                label_IdCheckData.Visible = false;
                comboBox_IdCheckNum.Visible = false;
                label_IdCheckNum.Visible = false;
                checkBox_BlankProduct.Visible = false;
            }
            else
            {
                panel_IdCheck.Visible = true;
                checkBox_IdCheck.Enabled = true;
                //IDコードデータ
                labe_lIdCheckType.Visible = true;
                labe_lIdCheckType.Enabled = false;
                comboBox_IdCheckType.Visible = true;
                comboBox_IdCheckType.Enabled = false;
                // The ID data format offers ASCII and HEX, with ASCII at index 0 preselected. The
                // format combo and data box are shown disabled.
                comboBox_IdCheckType.Items.Add("ASCII");
                comboBox_IdCheckType.Items.Add("HEX");
                comboBox_IdCheckType.SelectedIndex = 0;
                //製品IDだが機能非対応に付き、表示を消して初期値OFF
                checkBox_BlankProduct.Visible = false;

                label_IdCheckData.Visible = true;
                label_IdCheckData.Enabled = false;
                textBox_IdCheckData.Visible = true;
                // The ID data length is limited to the device's idCheckBlock value.
                textBox_IdCheckData.MaxLength = mcu_information.idCheckBlock;
                // ID4DATAFUNC and ID8DATAFUNC0 offer a repeat count of one or three times, with
                // one preselected. ID8DATAFUNC0 also shows the product ID checkbox, disabled. Any
                // ID mode other than these and ID16DATAFUNC8 hides the count combo and its label.
                if (mcu_information.IdCheck == (int)FUNCTION.ID4DATAFUNC ||
                    mcu_information.IdCheck == (int)FUNCTION.ID8DATAFUNC0)
                {
                    //処理内容
                    label_IdCheckNum.Visible = true;
                    label_IdCheckNum.Enabled = false;
                    comboBox_IdCheckNum.Visible = true;
                    comboBox_IdCheckNum.Enabled = false;
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        comboBox_IdCheckNum.Items.Add("1回");
                        comboBox_IdCheckNum.Items.Add("3回");
                        label_IdCheckNum.Text = "処理内容";
                    }
                    else
                    {
                        comboBox_IdCheckNum.Items.Add("One time");
                        comboBox_IdCheckNum.Items.Add("Three times");
                        label_IdCheckNum.Text = "Processing details";
                    }
                    comboBox_IdCheckNum.SelectedIndex = 0;

                    if (mcu_information.IdCheck == (int)FUNCTION.ID8DATAFUNC0)
                    {
                        //製品IDチェックのみ
                        //製品ID
                        checkBox_BlankProduct.Visible = true;
                        checkBox_BlankProduct.Enabled = false;
                    }
                }
                else if (mcu_information.IdCheck == (int)FUNCTION.ID16DATAFUNC8)
                {
                    //処理内容
                    label_IdCheckNum.Visible = true;
                    // ID16DATAFUNC8 reuses the same combo and label to choose the ID type, OCD ID
                    // code or boot mode ID code, instead of a repeat count.
                    label_IdCheckNum.Enabled = false;
                    comboBox_IdCheckNum.Visible = true;
                    comboBox_IdCheckNum.Enabled = false;
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        comboBox_IdCheckNum.Items.Add("OCD IDコード");
                        comboBox_IdCheckNum.Items.Add("ブートモードID認証コード");
                        label_IdCheckNum.Text = "ID種別";
                    }
                    else
                    {
                        comboBox_IdCheckNum.Items.Add("OCD ID code");
                        comboBox_IdCheckNum.Items.Add("Boot mode ID certification code");
                        label_IdCheckNum.Text = "ID type";
                    }
                    comboBox_IdCheckNum.SelectedIndex = 0;
                }
                else
                {
                    //処理内容
                    comboBox_IdCheckNum.Visible = false;
                    label_IdCheckNum.Visible = false;
                }
            }

            // アクセスウインドウの設定
            checkBox_AccessWindow.Visible = false;
            // Every access window control is hidden first, so the section stays empty on non-RX
            // devices or on RX without AccWindow.
            checkBox_AccessWindow.Enabled = false;
            label_AW_StartAddr.Visible = false;
            textBox_AW_StartAddr.Visible = false;
            label_AW_EndAddr.Visible = false;
            textBox_AW_EndAddr.Visible = false;
            checkBox_AW_Protect.Visible = false;
            label_AW_ProcessingContent.Visible = false;
            comboBox_AW_ProcessingContent.Visible = false;
            label_AW_AreaSpecification.Visible = false;
            label_AW_AreaSpecification.Enabled = false;
            comboBox_AW_AreaSpecification.Visible = false;

            // Only RX with an access window function shows this panel. Its checkbox is enabled,
            // while the address boxes start disabled.
            if(mcu_information.FamilyName == "RX" && mcu_information.AccWindow != (int)FUNCTION.NONEFUNCTION)
            {
                panel_AccessWindow.Visible = true;
                checkBox_AccessWindow.Visible = true;
                checkBox_AccessWindow.Enabled = true;

                label_tabPage2_Separator_AW.Visible = true;
                label_tabPage2_Separator_AW.Enabled = true;
                label_AW_StartAddr.Visible = true;
                label_AW_StartAddr.Enabled = false;
                textBox_AW_StartAddr.Visible = true;
                textBox_AW_StartAddr.Enabled = false;
                label_AW_EndAddr.Visible = true;
                label_AW_EndAddr.Enabled = false;
                textBox_AW_EndAddr.Visible = true;
                textBox_AW_EndAddr.Enabled = false;
                // The window address boxes use the same length rule as the read range: the code
                // flash start address length minus its two-character prefix.
                int temp_int = mcu_information.RomStartAddress.Length - 2;
                textBox_AW_StartAddr.MaxLength = temp_int;
                textBox_AW_EndAddr.MaxLength = temp_int;

                // 処理内容
                label_AW_ProcessingContent.Visible = true;
                // ACCWINDOW2 and ACCWINDOW3 add a protect checkbox, shown disabled. ACCWINDOW3
                // also shows the area selection combo, which is filled below.
                if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW2)
                {
                    checkBox_AW_Protect.Visible = true;
                    checkBox_AW_Protect.Enabled = false;
                }
                else if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW3)
                {
                    // エリア指定
                    label_AW_AreaSpecification.Visible = true;
                    comboBox_AW_AreaSpecification.Visible = true;
                    comboBox_AW_AreaSpecification.Enabled = false;

                    // プロテクト
                    checkBox_AW_Protect.Visible = true;
                    checkBox_AW_Protect.Enabled = false;
                }

                // ACCWINDOW1 and ACCWINDOW2 list three operations: set, release and match.
                // ACCWINDOW3 lists only the set operation, plus two fixed startup area entries in
                // the area combo. The item text differs only by culture.
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    label_AW_ProcessingContent.Enabled = false;
                    if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW1 ||
                        mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW2)
                    {
                        comboBox_AW_ProcessingContent.Items.Add("設定");
                        comboBox_AW_ProcessingContent.Items.Add("解除");
                        comboBox_AW_ProcessingContent.Items.Add("照合");
                    }
                    else if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW3)
                    {
                        comboBox_AW_ProcessingContent.Items.Add("設定");
                        comboBox_AW_AreaSpecification.Items.Add("スタートアップ領域: FFFFC000");
                        comboBox_AW_AreaSpecification.Items.Add("スタートアップ領域: FFFFE000");
                    }

                    comboBox_AW_ProcessingContent.Visible = true;
                    comboBox_AW_ProcessingContent.Enabled = false;
                }
                else
                {
                    label_AW_ProcessingContent.Enabled = false;
                    if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW1 ||
                        mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW2)
                    {
                        comboBox_AW_ProcessingContent.Items.Add("Setting");
                        comboBox_AW_ProcessingContent.Items.Add("Release");
                        comboBox_AW_ProcessingContent.Items.Add("Matching");
                    }
                    else if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW3)
                    {
                        comboBox_AW_ProcessingContent.Items.Add("Setting");
                        comboBox_AW_AreaSpecification.Items.Add("Startup Area: FFFFC000");
                        comboBox_AW_AreaSpecification.Items.Add("Startup Area: FFFFE000");
                    }

                    comboBox_AW_ProcessingContent.Visible = true;
                    comboBox_AW_ProcessingContent.Enabled = false;
                }

                // Selecting index 0 needs at least one processing item, which each of ACCWINDOW1
                // to ACCWINDOW3 provides. The area combo is filled and preselected only for
                // ACCWINDOW3.
                comboBox_AW_ProcessingContent.SelectedIndex = 0;

                if (mcu_information.AccWindow == (int)FUNCTION.ACCWINDOW3)
                {
                    comboBox_AW_AreaSpecification.SelectedIndex = 0;
                }
            }

            // シグニチャーの設定
            checkBox_Signature.Enabled = false;
            checkBox_Signature.Visible = false;
            textBox_Signature.Enabled = false;
            textBox_Signature.Visible = false;
            // The signature section appears only for RL78 with a signature function. Its entry box
            // starts disabled and takes up to ten characters.
            if (mcu_information.FamilyName == "RL78" && mcu_information.Signature != (int)FUNCTION.NONEFUNCTION)
            {
                panel_Signature.Visible = true;
                checkBox_Signature.Enabled = true;
                checkBox_Signature.Visible = true;
                label_tabPage2_Separator_Signature.Visible = true;
                label_tabPage2_Separator_Signature.Enabled = true;
                textBox_Signature.Enabled = false;
                textBox_Signature.Visible = true;
                textBox_Signature.MaxLength = 10;
            }

            // セキュリティの設定
            checkBox_SecuritySettings.Visible = false;
            // All security controls start hidden, and the boot block box is read-only, so its
            // value is shown rather than typed.
            radioButton_SecuritySetting.Visible = false;
            radioButton_SecurityVerify.Visible = false;
            label_BootBlockNo.Visible = false;
            textBox_BootBlockNo.Visible = false;
            textBox_BootBlockNo.ReadOnly = true;
            label_StartBlock.Visible = false;
            textBox_StartBlock.Visible = false;
            label_EndBlock.Visible = false;
            textBox_EndBlock.Visible = false;
            checkBox_BootCluster.Visible = false;
            checkBox_NotErase.Visible = false;
            checkBox_NotProgramming.Visible = false;
            checkBox_ProgrammerIdAuthentication.Visible = false;
            checkBox_ProgrammerConnection.Visible = false;
            checkBox_TestMode.Visible = false;
            // Only RL78 with SecritySet shows this section, with Setting preselected over Verify.
            if (mcu_information.FamilyName == "RL78" && mcu_information.SecritySet != (int)FUNCTION.NONEFUNCTION)
            {
                panel_SecuritySettings.Visible = true;
                checkBox_SecuritySettings.Visible = true;
                checkBox_SecuritySettings.Enabled = true;
                label_tabPage2_Separator_Security.Visible = true;
                label_tabPage2_Separator_Security.Enabled = true;
                radioButton_SecuritySetting.Visible = true;
                radioButton_SecurityVerify.Visible = true;
                radioButton_SecuritySetting.Checked = true;

                if (mcu_information.Fsw_block != (int)FUNCTION.NONEFUNCTION)
                {
                    label_BootBlockNo.Visible = true;
                    label_BootBlockNo.Enabled = false;
                    textBox_BootBlockNo.Visible = true;
                    textBox_BootBlockNo.Enabled = false;
                    // Fsw_block is displayed as its decimal ToString value.
                    textBox_BootBlockNo.Text = mcu_information.Fsw_block.ToString();
                }

                // FSW設定しない場合のみ
                if (mcu_information.FswSet == (int)FUNCTION.NONEFUNCTION)
                {
                    label_StartBlock.Visible = true;
                    label_StartBlock.Enabled = false;
                    textBox_StartBlock.Visible = true;
                    textBox_StartBlock.Enabled = false;
                    // Start and end block entry is offered only when the device has no FSW
                    // function, since the FSW section has its own block range. Each box is limited
                    // to three characters.
                    textBox_StartBlock.MaxLength = 3;
                    label_EndBlock.Visible = true;
                    label_EndBlock.Enabled = false;
                    textBox_EndBlock.Visible = true;
                    textBox_EndBlock.Enabled = false;
                    textBox_EndBlock.MaxLength = 3;
                }

                // フラッシュオプションで制御する項目を判定
                temp_str = Convert.ToString(mcu_information.FlashOption, 2);
                // FlashOption is written in binary and left-padded to eight digits, so string
                // index 7 is bit 0 and index 0 is bit 7. For example, 5 becomes "00000101", which
                // shows the boot cluster and no-programming checkboxes. A value above 255 gives
                // more than eight digits, and the negative pad count then makes the string
                // constructor throw.
                temp_str = new string('0', 8 - temp_str.Length) + temp_str;
                if (temp_str.Substring(7, 1) == "1")
                {
                    checkBox_BootCluster.Visible = true;
                    checkBox_BootCluster.Enabled = false;
                }
                if (temp_str.Substring(6, 1) == "1")
                {
                    checkBox_NotErase.Visible = true;
                    checkBox_NotErase.Enabled = false;
                }
                if (temp_str.Substring(5, 1) == "1")
                {
                    checkBox_NotProgramming.Visible = true;
                    checkBox_NotProgramming.Enabled = false;
                }
                // Bits 3 and 4 are read only when MCU_Id is "43", and bit 5 only when it is "44".
                if (mcu_information.MCU_Id == "43")
                {
                    if (temp_str.Substring(4, 1) == "1")
                    {
                        checkBox_ProgrammerIdAuthentication.Visible = true;
                        checkBox_ProgrammerIdAuthentication.Enabled = false;
                    }
                    if (temp_str.Substring(3, 1) == "1")
                    {
                        checkBox_ProgrammerConnection.Visible = true;
                        checkBox_ProgrammerConnection.Enabled = false;
                    }
                }
                if (mcu_information.MCU_Id == "44")
                {
                    if (temp_str.Substring(2, 1) == "1")
                    {
                        // For "44", the test mode checkbox takes the position of the programmer ID
                        // checkbox, which is only shown for "43", so the two never appear
                        // together.
                        checkBox_TestMode.Location = new Point(checkBox_ProgrammerIdAuthentication.Location.X, checkBox_ProgrammerIdAuthentication.Location.Y);
                        checkBox_TestMode.Visible = true;
                        checkBox_TestMode.Enabled = false;
                    }
                }
            }

            // プロテクションの設定
            checkBox_FlashReadProtection.Visible = false;
            label_FrpStart.Visible = false;
            textBox_FrpStart.Visible = false;
            label_FrpEnd.Visible = false;
            textBox_FrpEnd.Visible = false;
            checkBox_FrpProtect.Visible = false;
            // Flash read protection appears only for RL78 with that function. Only its main
            // checkbox starts enabled, and both block boxes take three characters.
            if (mcu_information.FamilyName == "RL78" && mcu_information.FlashReadProtect != (int)FUNCTION.NONEFUNCTION)
            {
                panel_FlashReadProtection.Visible = true;
                checkBox_FlashReadProtection.Visible = true;
                checkBox_FlashReadProtection.Enabled = true;
                label_tabPage2_Separator_Frp.Visible = true;
                label_tabPage2_Separator_Frp.Enabled = true;
                label_FrpStart.Visible = true;
                label_FrpStart.Enabled = false;
                textBox_FrpStart.Visible = true;
                textBox_FrpStart.Enabled = false;
                textBox_FrpStart.MaxLength = 3;
                label_FrpEnd.Visible = true;
                label_FrpEnd.Enabled = false;
                textBox_FrpEnd.Visible = true;
                textBox_FrpEnd.Enabled = false;
                textBox_FrpEnd.MaxLength = 3;
                checkBox_FrpProtect.Visible = true;
                checkBox_FrpProtect.Enabled = false;
            }

            // FSWの設定
            checkBox_FswSettings.Visible = false;
            radioButton_FswSetting.Visible = false;
            radioButton_FswVerify.Visible = false;
            label_FswStartBlockNo.Visible = false;
            textBox_FswStartBlockNo.Visible = false;
            label_FswEndBlockNo.Visible = false;
            textBox_FswEndBlockNo.Visible = false;
            checkBox_FswProtection.Visible = false;
            label_FswControl.Visible = false;
            comboBox_FswControl.Visible = false;
            // FSW settings appear only for RL78 with FswSet. Only the main checkbox is enabled;
            // the mode radios, block boxes, protection and control combo start disabled.
            if (mcu_information.FamilyName == "RL78" && mcu_information.FswSet != (int)FUNCTION.NONEFUNCTION)
            {
                panel_FswSettings.Visible = true;
                label_tabPage2_Separator_Fsw.Visible = true;
                label_tabPage2_Separator_Fsw.Enabled = true;
                checkBox_FswSettings.Enabled = true;
                checkBox_FswSettings.Visible = true;
                radioButton_FswSetting.Enabled = false;
                radioButton_FswSetting.Visible = true;
                radioButton_FswVerify.Enabled = false;
                radioButton_FswVerify.Visible = true;
                label_FswStartBlockNo.Enabled = false;
                label_FswStartBlockNo.Visible = true;
                textBox_FswStartBlockNo.Enabled = false;
                textBox_FswStartBlockNo.Visible = true;
                textBox_FswStartBlockNo.MaxLength = 3;
                label_FswEndBlockNo.Enabled = false;
                label_FswEndBlockNo.Visible = true;
                textBox_FswEndBlockNo.Enabled = false;
                textBox_FswEndBlockNo.Visible = true;
                textBox_FswEndBlockNo.MaxLength = 3;
                checkBox_FswProtection.Enabled = false;
                checkBox_FswProtection.Visible = true;
                label_FswControl.Enabled = false;
                label_FswControl.Visible = true;
                // The FSW control combo is cleared before it is filled. It offers inside or
                // outside the FSW range, with inside preselected.
                comboBox_FswControl.Items.Clear();
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    comboBox_FswControl.Items.Add("FSWを設定した範囲");
                    comboBox_FswControl.Items.Add("FSWを設定した範囲以外");
                }
                else
                {
                    comboBox_FswControl.Items.Add("Within the range set by FSW.");
                    comboBox_FswControl.Items.Add("Outside the range set by FSW.");
                }
                comboBox_FswControl.SelectedIndex = 0;
                comboBox_FswControl.Enabled = false;
                comboBox_FswControl.Visible = true;
            }

            // オプション設定
            if (mcu_information.Option != (int)FUNCTION.NONEFUNCTION)
            {
                // The option tab appears whenever Option is not NONEFUNCTION. Which of its
                // sections show is then decided bit by bit.
                tabControl1.TabPages.Add(tabPage3);

                // Option is split into seven one-bit flags in the same way as FlashOption. Bit 0
                // is OFS, followed by protect, serial, TM, ROM code and OCD, and bit 6 is dual
                // switch; bit 7 is not read. For Option 0x13 the string is "00010011", so OFS,
                // protect and ROM code are 1 and the rest are 0. Values above 255 throw as for
                // FlashOption.
                temp_str = Convert.ToString(mcu_information.Option, 2);
                temp_str = new string('0', 8 - temp_str.Length) + temp_str;

                dummy = temp_str.Substring(7, 1);
                OptionName_Ofs = int.Parse(dummy);

                dummy = temp_str.Substring(6, 1);
                OptionName_Protect = int.Parse(dummy);

                dummy = temp_str.Substring(5, 1);
                OptionName_Serial = int.Parse(dummy);

                dummy = temp_str.Substring(4, 1);
                OptionName_Tm = int.Parse(dummy);

                dummy = temp_str.Substring(3, 1);
                OptionName_RomCode = int.Parse(dummy);

                dummy = temp_str.Substring(2, 1);
                OptionName_Ocd = int.Parse(dummy);

                dummy = temp_str.Substring(1, 1);
                OptionName_DualSwitch = int.Parse(dummy);

                //---------------------
                //オプション設定
                //オプションレジスタ1,2(0xFF8402,3)
                if (OptionName_Ofs == (int)FUNCTION.NONEFUNCTION)
                {
                    // Each flag below holds 0 or 1 and is compared against NONEFUNCTION to hide or
                    // show its section.
                    checkBox_SetOptionalRegister.Visible = false;
                    label_ofs0.Visible = false;
                    textBox_Ofs0.Visible = false;
                    label_ofs1.Visible = false;
                    textBox_Ofs1.Visible = false;
                    label_OptionalRegisterType.Visible = false;
                    comboBox_OfsType.Visible = false;
                }
                else
                {
                    checkBox_SetOptionalRegister.Visible = true;
                    label_ofs0.Visible = true;
                    label_ofs0.Enabled = false;
                    textBox_Ofs0.Visible = true;
                    textBox_Ofs0.Enabled = false;
                    // The two option register boxes take four characters each, and their data
                    // format defaults to ASCII.
                    textBox_Ofs0.MaxLength = 4;
                    label_ofs1.Visible = true;
                    label_ofs1.Enabled = false;
                    textBox_Ofs1.Visible = true;
                    textBox_Ofs1.Enabled = false;
                    textBox_Ofs1.MaxLength = 4;
                    label_OptionalRegisterType.Visible = true;
                    label_OptionalRegisterType.Enabled = false;
                    comboBox_OfsType.Visible = true;
                    comboBox_OfsType.Enabled = false;
                    comboBox_OfsType.Items.Add("ASCII");
                    comboBox_OfsType.Items.Add("HEX");
                    comboBox_OfsType.SelectedIndex = 0;
                }

                //プロテクト
                if (OptionName_Protect == (int)FUNCTION.NONEFUNCTION)
                {
                    // The protection setting shows read, program and block erase protect
                    // checkboxes, all disabled until the main checkbox is used.
                    checkBox_ProtectionSetting.Visible = false;
                    checkBox_ReadProtect.Visible = false;
                    checkBox_ProgramProtect.Visible = false;
                    checkBox_BlockEraseProtect.Visible = false;
                }
                else
                {
                    checkBox_ProtectionSetting.Visible = true;
                    checkBox_ReadProtect.Visible = true;
                    checkBox_ReadProtect.Enabled = false;
                    checkBox_ProgramProtect.Visible = true;
                    checkBox_ProgramProtect.Enabled = false;
                    checkBox_BlockEraseProtect.Visible = true;
                    checkBox_BlockEraseProtect.Enabled = false;
                }

                //シリアルプログラマー
                if (OptionName_Serial == (int)FUNCTION.NONEFUNCTION)
                {
                    // Serial programmer and OCD are single checkboxes with no further inputs.
                    checkBox_SerialProgrammer.Visible = false;

                }
                else
                {
                    checkBox_SerialProgrammer.Visible = true;
                }

                //TM領域
                if (OptionName_Tm == (int)FUNCTION.NONEFUNCTION)
                {
                    // Without TM, its inputs and both bank controls are hidden. With TM, the data
                    // box takes four characters with ASCII as the default format, and
                    // comboBox_Bank is made visible without its label. The dual switch section
                    // below either hides it again or pairs it with label_Bank.
                    checkBox_TmArea.Visible = false;
                    comboBox_Bank.Visible = false;
                    label_Bank.Visible = false;
                    label_TmType.Visible = false;
                    textBox_TmData.Visible = false;
                    comboBox_TmType.Visible = false;
                }
                else
                {
                    checkBox_TmArea.Visible = true;
                    comboBox_Bank.Visible = true;
                    label_TmType.Visible = true;
                    label_TmType.Enabled = false;
                    textBox_TmData.Visible = true;
                    textBox_TmData.Enabled = false;
                    textBox_TmData.MaxLength = 4;
                    comboBox_TmType.Visible = true;
                    comboBox_TmType.Enabled = false;
                    comboBox_TmType.Items.Add("ASCII");
                    comboBox_TmType.Items.Add("HEX");
                    comboBox_TmType.SelectedIndex = 0;
                }


                //ROMコードプロテクト
                if (OptionName_RomCode == (int)FUNCTION.NONEFUNCTION)
                {
                    // ROM code protect offers three choices: protect 1, protect 2 or checking that
                    // protection is disabled. The first is preselected.
                    checkBox_RomCodeSetting.Visible = false;
                    comboBox_RomcodeSet.Visible = false;
                }
                else
                {
                    checkBox_RomCodeSetting.Visible = true;
                    comboBox_RomcodeSet.Visible = true;
                    comboBox_RomcodeSet.Enabled = false;
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        comboBox_RomcodeSet.Items.Add("ROMコードプロテクト1有効");
                        comboBox_RomcodeSet.Items.Add("ROMコードプロテクト2有効");
                        comboBox_RomcodeSet.Items.Add("ROMコードプロテクト無効確認");
                    }
                    else
                    {
                        comboBox_RomcodeSet.Items.Add("ROM Code Protect 1 Valid");
                        comboBox_RomcodeSet.Items.Add("ROM Code Protect 2 Valid");
                        comboBox_RomcodeSet.Items.Add("Check if ROM code protection is disabled");
                    }
                    comboBox_RomcodeSet.SelectedIndex = 0;
                }

                //ＯＣＤ
                if (OptionName_Ocd == (int)FUNCTION.NONEFUNCTION)
                {
                    checkBox_Ocd.Visible = false;
                }
                else
                {
                    checkBox_Ocd.Visible = true;
                }

                //バンク切替
                if (OptionName_DualSwitch == (int)FUNCTION.NONEFUNCTION)
                {
                    // Without dual switch, the bank mode combo and both bank controls are hidden,
                    // overriding what the TM section set.
                    checkBox_DualSwitch.Visible = false;
                    label_Bank.Visible = false;
                    label_Bank.Enabled = false;
                    comboBox_Bank.Visible = false;
                    comboBox_Bank.Enabled = false;
                    comboBox_BankSetting.Visible = false;
                    comboBox_BankSetting.Enabled = false;
                }
                else
                {
                    // label_Bank is shown with the bank combo only when OptionName_Tm equals
                    // TMOPTION. Otherwise comboBox_Bank keeps the visibility the TM section gave
                    // it.
                    checkBox_DualSwitch.Visible = true;
                    //TM領域が表示されている場合
                    if (OptionName_Tm == (int)FUNCTION.TMOPTION)
                    {
                        label_Bank.Visible = true;
                        label_Bank.Enabled = false;
                        comboBox_Bank.Visible = true;
                        comboBox_Bank.Enabled = false;
                    }
                    comboBox_BankSetting.Visible = true;
                    comboBox_BankSetting.Enabled = false;
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        comboBox_BankSetting.Items.Add("リニアモード");
                        comboBox_BankSetting.Items.Add("デュアルモード(BANKSWP:000)");
                        comboBox_BankSetting.Items.Add("デュアルモード(BANKSWP:111)");
                        comboBox_Bank.Items.Add("リニア");
                        comboBox_Bank.Items.Add("デュアル");
                    }
                    else
                    {
                        comboBox_BankSetting.Items.Add("Linear mode");
                        comboBox_BankSetting.Items.Add("Dual mode(BANKSWP:000)");
                        comboBox_BankSetting.Items.Add("Dual mode(BANKSWP:111)");
                        comboBox_Bank.Items.Add("Linear");
                        comboBox_Bank.Items.Add("Dual");
                    }
                    // The bank mode list has linear and two dual modes, and the bank combo has
                    // linear and dual; both preselect the first item.
                    comboBox_BankSetting.SelectedIndex = 0;
                    comboBox_Bank.SelectedIndex = 0;
                }
            }

            // その他
            if (mcu_information.CustumerIdType != (int)FUNCTION.NONEFUNCTION ||
                mcu_information.BtblsSet != (int)FUNCTION.NONEFUNCTION ||
                mcu_information.SecureDriver != (int)FUNCTION.NONEFUNCTION)
            {
                // The other options tab appears when any of customer ID, boot cluster or secure
                // driver is supported. Its title is set by culture here.
                tabControl1.TabPages.Add(tabPage4);

                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    tabPage4.Text = "オプション";
                }
                else
                {
                    tabPage4.Text = "Option";
                }

                // 独自エリア
                panel_ExtraOption.Visible = false;
                // Panels are stacked in the order extra option, boot cluster, secure driver. Each
                // one is placed 6 pixels below the previous visible panel, or at
                // panel_ExtraOption's top when nothing precedes it. A separator label is shown
                // only when another panel sits above.
                label_tabPage4_Separator_ExtraOptin.Visible = false;
                if (mcu_information.CustumerIdType != (int)FUNCTION.NONEFUNCTION)
                {
                    panel_ExtraOption.Visible = true;

                    checkBox_ExtraOption.Visible = true;
                    checkBox_ExtraOption.Enabled = true;
                    label_ExtraOptionData.Visible = true;
                    label_ExtraOptionData.Enabled = false;
                    textBox_ExtraOptionData.Visible = true;
                    textBox_ExtraOptionData.Enabled = false;
                    // The extra option data box takes up to 26 characters and starts disabled, as
                    // does its write-prohibit checkbox.
                    textBox_ExtraOptionData.MaxLength = 26;
                    checkBox_ExtraOptionWriteProhibited.Visible = true;
                    checkBox_ExtraOptionWriteProhibited.Enabled = false;
                }

                // ブートクラスタ
                panel_BTBLS.Visible = false;
                label_tabPage4_Separator_BTBLS.Visible = false;
                if (mcu_information.BtblsSet != (int)FUNCTION.NONEFUNCTION)
                {
                    if (mcu_information.CustumerIdType == (int)FUNCTION.NONEFUNCTION)
                    {
                        panel_BTBLS.Top = panel_ExtraOption.Top;
                    }
                    else
                    {
                        label_tabPage4_Separator_ExtraOptin.Visible = true;
                        panel_BTBLS.Top = panel_ExtraOption.Bottom + 6;
                    }
                    panel_BTBLS.Visible = true;
                    checkBox_BTBLS.Visible = true;
                    checkBox_BTBLS.Enabled = true;

                    radioButton_BTBLS_Set.Visible = true;
                    radioButton_BTBLS_Set.Enabled = false;
                    radioButton_BTBLS_Verify.Visible = true;
                    radioButton_BTBLS_Verify.Enabled = false;
                    // Set is preselected over Verify, and the BAPR checkbox starts ticked but
                    // disabled.
                    radioButton_BTBLS_Set.Checked = true;
                    label_BTBLS_Setting.Visible = true;
                    label_BTBLS_Setting.Enabled = false;
                    comboBox_BTBLS_Setting.Visible = true;
                    comboBox_BTBLS_Setting.Enabled = false;
                    // The boot cluster list is cleared and refilled. Item 0 is Fh, the default,
                    // and items from index 1 are 0h, 1h and so on, so list index n stands for
                    // value n - 1. Sizes 4h to 6h appear only up to BootClusterSizeMax, and 7h
                    // only when BankSwap is exactly 1. With BootClusterSizeMax 5 and no bank swap,
                    // the list is Fh and 0h to 5h.
                    comboBox_BTBLS_Setting.Items.Clear();
                    checkBox_BAPR.Visible = true;
                    checkBox_BAPR.Enabled = false;
                    checkBox_BAPR.Checked = true;
                    string settingstr;
                    string bankswapstr;

                    // アイテムとして追加する内容の取得
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                    {
                        settingstr = "ブートクラスタサイズ ";
                        bankswapstr = "バンクスワップを使用する";
                    }
                    else
                    {
                        settingstr = "Boot Cluster Size ";
                        bankswapstr = "Use bank swap";
                    }

                    // 値0は不正のため選択不可
                    comboBox_BTBLS_Setting.Items.Add("Fh: " + settingstr + "16KB(Default)");
                    comboBox_BTBLS_Setting.Items.Add("0h: " + settingstr + "2KB");
                    comboBox_BTBLS_Setting.Items.Add("1h: " + settingstr + "4KB");
                    comboBox_BTBLS_Setting.Items.Add("2h: " + settingstr + "8KB");
                    comboBox_BTBLS_Setting.Items.Add("3h: " + settingstr + "16KB");
                    if(mcu_information.BootClusterSizeMax >= 4)
                    {
                        comboBox_BTBLS_Setting.Items.Add("4h: " + settingstr + "32KB");
                    }
                    if(mcu_information.BootClusterSizeMax >= 5)
                    {
                        comboBox_BTBLS_Setting.Items.Add("5h: " + settingstr + "64KB");
                    }
                    if(mcu_information.BootClusterSizeMax >= 6)
                    {
                        comboBox_BTBLS_Setting.Items.Add("6h: " + settingstr + "128KB");
                    }
                    if (mcu_information.BankSwap == 1)
                    {
                        // 01h < BankSwap
                        comboBox_BTBLS_Setting.Items.Add("7h: " + bankswapstr);
                    }

                    comboBox_BTBLS_Setting.SelectedIndex = 0;
                }

                // TSIP-Lite
                panel_SecureDriver.Visible = false;
                // The secure driver panel goes below boot cluster if that is shown, otherwise
                // below extra option if that is shown, otherwise at the top.
                if (mcu_information.SecureDriver != (int)FUNCTION.NONEFUNCTION)
                {
                    if (mcu_information.BtblsSet != (int)FUNCTION.NONEFUNCTION)
                    {
                        label_tabPage4_Separator_BTBLS.Visible = true;
                        panel_SecureDriver.Top = panel_BTBLS.Bottom + 6;
                    }
                    else if (mcu_information.CustumerIdType != (int)FUNCTION.NONEFUNCTION)
                    {
                        label_tabPage4_Separator_ExtraOptin.Visible = true;
                        panel_SecureDriver.Top = panel_ExtraOption.Bottom + 6;
                    }
                    else
                    {
                        panel_SecureDriver.Top = panel_ExtraOption.Top;
                    }
                    panel_SecureDriver.Visible = true;

                    checkBox_SecureDriver.Visible = true;
                    checkBox_SecureDriver.Enabled = true;
                    label_SecureDriverFile.Visible = true;
                    label_SecureDriverFile.Enabled = false;
                    comboBox_SecureDriverFile.Visible = true;
                    comboBox_SecureDriverFile.Enabled = false;
                    // Only non-empty program file names are listed, in slot order. When earlier
                    // slots are empty, a list index no longer matches a FILE_NO slot.
                    // SelectedIndex -1 leaves nothing chosen.
                    if (HxwFile1 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile1);
                    }
                    if (HxwFile2 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile2);
                    }
                    if (HxwFile3 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile3);
                    }
                    if (HxwFile4 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile4);
                    }
                    if (HxwFile5 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile5);
                    }
                    if (HxwFile6 != "")
                    {
                        comboBox_SecureDriverFile.Items.Add(HxwFile6);
                    }
                    comboBox_SecureDriverFile.SelectedIndex = -1;
                }
            }

            // The RA-only tab is added between the other options tab and the programming mode tab.
            if (mcu_information.FamilyName == "RA")
            {
                tabControl1.TabPages.Add(tabPage5);
            }

            // プログラミングモード設定
            {
                // The programming mode tab is always added, and always last.
                tabControl1.TabPages.Add(tabPage6);

                // Vdd供給設定
                if (mcu_information.VDDSupply == (int)FUNCTION.NONEFUNCTION)
                {
                    comboBox_Vdd.Enabled = false;
                }
                else
                {
                    // With power supply support, the combo offers target supply, 5.0 V or 3.3 V,
                    // with target supply preselected.
                    comboBox_Vdd.Enabled = true;
                    comboBox_Vdd.Items.Add("Target Supply");
                    comboBox_Vdd.Items.Add("5.0[V] Supply");
                    comboBox_Vdd.Items.Add("3.3[V] Supply");
                    comboBox_Vdd.SelectedIndex = 0;
                }

                // 通信速度の設定
                int min = 0;
                int max = 0;
                int com_i = 0;
                // With no interface function, the baud list is emptied and disabled, except for
                // MCU_Id "41", which gets one fixed enabled entry. Otherwise InterfaceMinMax,
                // unless it is "0", is read as "min,max" positions in LC2_COM; for example, "2,5"
                // keeps positions 2 through 5.
                if (mcu_information.Interface == (int)FUNCTION.NONEFUNCTION)
                {
                    comboBox_BaudRate.Enabled = false;
                    comboBox_BaudRate.Items.Clear();
                    if (mcu_information.MCU_Id == "41")
                    {
                        comboBox_BaudRate.Items.Add("115,200 bps");
                        comboBox_BaudRate.SelectedIndex = 0;
                        comboBox_BaudRate.Enabled = true;
                    }
                }
                else
                {
                    comboBox_BaudRate.Enabled = true;
                    comboBox_BaudRate.Items.Clear();
                    if (mcu_information.InterfaceMinMax != "0")
                    {
                        string[] value_Interface = mcu_information.InterfaceMinMax.Split(',');
                        min = Convert.ToInt32(value_Interface[0]);
                        max = Convert.ToInt32(value_Interface[1]);
                    }
                }
                // Each interface kind walks LC2_COM in the order Enum.GetValues returns, with
                // com_i as the position. LOW_CODE accepts positions 0–6, MIDDLE_CODE 4–6 and
                // LOWMIDDLE_CODE 0–10. Each range is narrowed further to min..max when
                // InterfaceMinMax is set.
                if (mcu_information.Interface == (int)FUNCTION.LOW_CODE)
                {
                    foreach (LC2_COM item in Enum.GetValues(typeof(LC2_COM)))
                    {
                        string name = "";
                        int num_name;
                        // The display name is the member name without "COM_". If the rest is a
                        // number, it is shown with the culture's group separators plus " bps";
                        // otherwise an empty string is added as the entry.
                        if (Int32.TryParse((Enum.GetName(typeof(LC2_COM), item)).Replace("COM_", ""), out num_name))
                        {
                            //数値のみ
                            name = num_name.ToString("N0") + " bps";
                        }
                        if (0 <= com_i && 6 >= com_i)
                        {
                            //設定するか確認
                            if (mcu_information.InterfaceMinMax != "0")
                            {
                                if (min <= com_i && max >= com_i)
                                {
                                    comboBox_BaudRate.Items.Add(name);
                                }
                            }
                            else
                            {
                                comboBox_BaudRate.Items.Add(name);
                            }
                        }
                        com_i++;
                    }
                    // LOW_CODE preselects the second entry, which needs at least two accepted
                    // positions, or SelectedIndex throws. The middle and combined kinds preselect
                    // the first entry.
                    comboBox_BaudRate.SelectedIndex = 1;
                }
                else if (mcu_information.Interface == (int)FUNCTION.MIDDLE_CODE)
                {
                    foreach (LC2_COM item in Enum.GetValues(typeof(LC2_COM)))
                    {
                        string name = "";
                        int num_name;
                        if (Int32.TryParse((Enum.GetName(typeof(LC2_COM), item)).Replace("COM_", ""), out num_name))
                        {
                            //数値のみ
                            name = num_name.ToString("N0") + " bps";
                        }
                        if (4 <= com_i && 6 >= com_i)
                        {
                            //設定するか確認
                            if (mcu_information.InterfaceMinMax != "0")
                            {
                                if (min <= com_i && max >= com_i)
                                {
                                    comboBox_BaudRate.Items.Add(name);
                                }
                            }
                            else
                            {
                                comboBox_BaudRate.Items.Add(name);
                            }
                        }
                        com_i++;
                    }
                    comboBox_BaudRate.SelectedIndex = 0;
                }
                else if (mcu_information.Interface == (int)FUNCTION.LOWMIDDLE_CODE)
                {
                    foreach (LC2_COM item in Enum.GetValues(typeof(LC2_COM)))
                    {
                        string name = "";
                        int num_name;
                        if (Int32.TryParse((Enum.GetName(typeof(LC2_COM), item)).Replace("COM_", ""), out num_name))
                        {
                            //数値のみ
                            name = num_name.ToString("N0") + " bps";
                        }
                        if (0 <= com_i && 10 >= com_i)
                        {
                            //設定するか確認
                            if (mcu_information.InterfaceMinMax != "0")
                            {
                                if (min <= com_i && max >= com_i)
                                {
                                    comboBox_BaudRate.Items.Add(name);
                                }
                            }
                            else
                            {
                                comboBox_BaudRate.Items.Add(name);
                            }
                        }
                        com_i++;
                    }
                    comboBox_BaudRate.SelectedIndex = 0;
                }

                // メインクロック20～200MHzの設定

                label_tabPage6_Separator2.Visible = false;
                // The main clock and multiplication controls start hidden. The range label is
                // built from the shared minimum and maximum clock constants.
                label_MainClock.Visible = false;
                textBox_MainClock.Visible = false;
                label_MainClockRange.Text = string.Format("({0}～{1}[MHz])", MIN_MAIN_CLOCK_VAL, MAX_MAIN_CLOCK_VAL);
                label_MainClockRange.Visible = false;
                label_MainMultiplication.Visible = false;
                textBox_MainMultiplication.Visible = false;
                comboBox_MainMultiplication.Visible = false;
                label_PeripheralsMultiplication.Visible = false;
                textBox_PeripheralsMultiplication.Visible = false;
                comboBox_PeripheralsMultiplication.Visible = false;

                // SERIAL_PROGRAMMING_1 shows the clock entry, limited to five characters and left
                // empty. The two multiplication boxes are read-only, each paired with a combo of
                // allowed values.
                if (mcu_information.ModeEntry == (int)FUNCTION.SERIAL_PROGRAMMING_1)
                {
                    // RX(start)
                    label_tabPage6_Separator2.Visible = true;
                    label_MainClock.Visible = true;
                    textBox_MainClock.Visible = true;
                    textBox_MainClock.MaxLength = 5;
                    textBox_MainClock.Text = "";        // Init時は未指定とする
                    label_MainClockRange.Visible = true;

                    // 逓倍率
                    label_MainMultiplication.Visible = true;
                    textBox_MainMultiplication.ReadOnly = true;
                    textBox_MainMultiplication.MaxLength = 2;
                    textBox_MainMultiplication.Text = "";        // Init時は未指定とする
                    comboBox_MainMultiplication.Visible = true;
                    label_PeripheralsMultiplication.Visible = true;
                    textBox_PeripheralsMultiplication.ReadOnly = true;
                    textBox_PeripheralsMultiplication.MaxLength = 2;
                    textBox_PeripheralsMultiplication.Text = "";        // Init時は未指定とする
                    comboBox_PeripheralsMultiplication.Visible = true;

                    string[] MainMultiplication_value;
                    // MainMultiplication is a '/'-separated list. For "4/8" the combo holds "4"
                    // and "8", and the read-only box starts at "4", overwriting the empty text set
                    // above. PeripheralsMultiplication is handled the same way.
                    MainMultiplication_value = mcu_information.MainMultiplication.Split('/');
                    textBox_MainMultiplication.Text = MainMultiplication_value[0];
                    for (int i = 0; i < MainMultiplication_value.Length; i++)
                    {
                        comboBox_MainMultiplication.Items.Add(MainMultiplication_value[i]);
                    }
                    comboBox_MainMultiplication.SelectedIndex = 0;

                    string[] PeripheralsMultiplication_value;
                    PeripheralsMultiplication_value = mcu_information.PeripheralsMultiplication.Split('/');
                    textBox_PeripheralsMultiplication.Text = PeripheralsMultiplication_value[0];
                    for (int i = 0; i < PeripheralsMultiplication_value.Length; i++)
                    {
                        comboBox_PeripheralsMultiplication.Items.Add(PeripheralsMultiplication_value[i]);
                    }
                    comboBox_PeripheralsMultiplication.SelectedIndex = 0;
                    // RX(end)
                }
                else if (mcu_information.ModeEntry == (int)FUNCTION.SERIAL_PROGRAMMING_2 ||
                            mcu_information.ModeEntry == (int)FUNCTION.SERIAL_PROGRAMMING_3_RA4M)
                {
                    label_tabPage6_Separator2.Visible = true;
                    // RA(start)
                    textBox_MainClock.Text = mcu_information.MainClock;
                    // For SERIAL_PROGRAMMING_2 and SERIAL_PROGRAMMING_3_RA4M, the three values are
                    // copied as whole strings, but the boxes and their labels stay hidden from the
                    // defaults above; only the separator is shown.
                    textBox_MainMultiplication.Text = mcu_information.MainMultiplication;
                    textBox_PeripheralsMultiplication.Text = mcu_information.PeripheralsMultiplication;
                    // RA(end)
                }
            }

            // PBTの場合は、データを表示
            if (PBT_Type == true)
            {
                //データグリッドイベント
                dataGridView.CellValueChanged -= DataGridView_CellValueChanged;
                // CellValueChanged is detached while LoadPbt fills the grid, so the values it
                // loads do not run the change handler. Removing a handler that is not attached
                // does nothing, so this is correct even on first load. It is attached again right
                // after.
                LoadPbt();
                dataGridView.CellValueChanged += DataGridView_CellValueChanged;
            }
        }
    }
}
