/*
 * Filters and validates the main clock frequency entry, and moves the form's settings to and from
 * the string fields of pbt_setting_stete. SavePbt writes each feature as "0" when its checkbox is
 * off. Otherwise it writes a comma-separated record whose first field is a flag or bit sum,
 * followed by control texts. LoadPbt splits those same records back into the controls, and skips
 * features whose mcu_information value is 0. The grid's Blank, Erase and Lock columns are stored
 * as run-length lists of "flag:count," pairs. The two methods share field positions and bit
 * values, so a change to one record layout must be made in both.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace QuataTix
{
    public partial class MakePBT_Form : Form
    {
        /// <summary>
        /// メインクロック周波数テキストボックスでのキー入力制限を行う処理
        /// <para>0.0～125.0のみ</para>
        /// </summary>
        private void TextBox_MainClock_KeyPress(object sender, KeyPressEventArgs e)
        {
            //数字・BackSpace・.以外は受け付けない
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                // Control keys other than backspace are swallowed here, along with signs, letters
                // and commas. Backspace then passes every later rule, because each of them tests
                // only for '0', '.' or a digit.
                e.Handled = true;
                return;
            }
            //0始まりは不可
            if (e.KeyChar == '0' && ((TextBox)sender).SelectionStart == 0)
            {
                // SelectionStart 0 means the caret is at the front, so a typed value cannot begin
                // with a zero.
                e.Handled = true;
                return;
            }
            //.始まりは不可
            if (e.KeyChar == '.' && ((TextBox)sender).SelectionStart == 0)
            {
                // A dot at the front is refused as well, so at least one digit comes before the
                // dot.
                e.Handled = true;
                return;
            }
            //.は1つまで
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                // IndexOf returns -1 when there is no dot, so a second dot is refused wherever the
                // caret is, even when the selection covers the existing dot.
                e.Handled = true;
                return;
            }
            //2桁入力時に最大値確定(.を含まない)
            if (!((TextBox)sender).Text.Contains('.') && ((TextBox)sender).TextLength >= 2 && '0' <= e.KeyChar && e.KeyChar <= '9')
            {
                // With no dot, a text that already has two characters takes no third digit. For
                // example, "12" still accepts '.' but not '3'. The test uses the whole text
                // length, not the selection, so typing a digit over a selection in a two-character
                // text is also refused.
                e.Handled = true;
                return;
            }
            //現在0.00で.を含む。Deleteで編集できないように
            if (((TextBox)sender).Text.Contains('.') && ((TextBox)sender).Text.IndexOf('.') + 2 < ((TextBox)sender).SelectionStart && '0' <= e.KeyChar && e.KeyChar <= '9')
            {
                // Digits are refused when the caret is more than two places past the dot. With
                // "12.34" the dot is at index 2 and the caret at the end is at 5; since 2 + 2 < 5,
                // a third decimal cannot be appended there.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// メインクロック周波数入力のチェック
        /// <para>空・入力値エラー・範囲外の場合はエラーや整形</para>
        /// </summary>
        private bool TextBox_MainClock_CheckInputValue(ref int nMainClock)
        {
            // On success, nMainClock receives the frequency in hundredths and the text box is
            // rewritten with two decimals. On any failure an error box is shown, false is returned
            // and nMainClock keeps the value the caller passed in.
            string sMainClock = textBox_MainClock.Text;

            //数値か
            double dInputedMainClock;
            //空
            if (String.IsNullOrEmpty(sMainClock))
            {
                MessageBox.Show(global::QuataTix.Properties.Resources.ERR_MSG_メインクロック周波数が未入力です, global::QuataTix.Properties.Resources.ERR_MSG_エラー_EFP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //数値ではない
            if (!Double.TryParse(sMainClock, out dInputedMainClock))
            {
                // Double.TryParse uses the current culture, which is also the culture the later
                // "{0:F2}" formatting uses, so the rewritten text parses back the same way.
                MessageBox.Show(global::QuataTix.Properties.Resources.ERR_MSG_メインクロック周波数の入力値を確認してください, global::QuataTix.Properties.Resources.ERR_MSG_エラー_EFP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //0MHz以上125MHz以下
            if (dInputedMainClock < MIN_MAIN_CLOCK_VAL || MAX_MAIN_CLOCK_VAL < dInputedMainClock)
            {
                // Both bounds are inclusive: a value equal to MIN_MAIN_CLOCK_VAL or
                // MAX_MAIN_CLOCK_VAL passes. The message fills its two placeholders with those
                // limits.
                MessageBox.Show(string.Format(
                    global::QuataTix.Properties.Resources.ERR_MSG_メインクロック周波数がx_yMHzの範囲外の値が設定されています,
                    MIN_MAIN_CLOCK_VAL, MAX_MAIN_CLOCK_VAL), global::QuataTix.Properties.Resources.ERR_MSG_エラー_EFP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //100の整数か
            nMainClock = (int)Math.Round(dInputedMainClock * 100);
            //形式を整形
            string fixedMainClock = string.Format("{0:F2}", nMainClock / 100.0);
            // The value is scaled to hundredths and rounded to the nearest integer before
            // formatting. So "12.5" becomes 1250 and is shown as "12.50", and "8" becomes 800 and
            // is shown as "8.00". The text is written back only when it differs from that
            // normalised form.
            if (!textBox_MainClock.Text.Equals(fixedMainClock))
            {
                textBox_MainClock.Text = fixedMainClock;
            }

            return true;
        }

        /// <summary>
        /// .pbtファイル作成設定ファイルから設定状態を読み込む処理
        /// </summary>
        public void LoadPbt()
        {
            // These are running row indexes into dataGridView, one per map column, advanced by the
            // run-length decoding below. now_sec_num holds the length of the run being decoded.
            int now_sec_num = 0;
            int now_blank_map_num = 0;
            int now_erase_map_num = 0;
            int now_lock_map_num = 0;
            //1ページ目（動作指定）
            //各操作にチェックを付ける
            String[] edit_data;
            String orig_data;//mcu_informationから固定で取得した動作情報を元書き換えて設定ファイルにセットする用

            //ブランクチェック
            orig_data = pbt_setting_stete.Ope_BlankCheck;
            // SavePbt stores Ope_BlankCheck as "0" when off, "1" for a normal check and "3" when
            // the all-blank box is ticked. Any other non-zero value ticks only the main box. A
            // BrankType of 0 clears both boxes whatever was stored.
            if ((mcu_information.BrankType == 0) || (orig_data == "0"))
            {
                checkBox_BlankCheck.Checked = false;
                checkBox_AllBlankCheck.Checked = false;
            }
            else
            {
                checkBox_BlankCheck.Checked = true;
                if (orig_data == "3")
                {
                    checkBox_AllBlankCheck.Checked = true;
                }
                else
                {
                    checkBox_AllBlankCheck.Checked = false;
                }
            }
            //イレース
            orig_data = pbt_setting_stete.Ope_Erase;
            // When on, Ope_Erase is a three-character string from SavePbt. Its first character is
            // the OptionMemoryClear flag, the second the AllErase flag and the third "1". For
            // example, "101" ticks Erase and OptionMemoryClear but not AllErase. Substring needs
            // at least two characters, so a stored non-zero value of length 1 throws
            // ArgumentOutOfRangeException.
            if ((mcu_information.EraseType == 0) || (orig_data == "0"))
            {
                checkBox_Erase.Checked = false;
                checkBox_AllErase.Checked = false;
                checkBox_OptionMemoryClear.Checked = false;
            }
            else
            {
                checkBox_Erase.Checked = true;
                // sOmc, taken from index 1, drives AllErase, and sAllE, taken from index 0, drives
                // OptionMemoryClear. This matches the order in which SavePbt builds the string.
                string sOmc = orig_data.Substring(1, 1);
                string sAllE = orig_data.Substring(0, 1);
                if (sOmc == "0")
                {
                    checkBox_AllErase.Checked = false;
                }
                else
                {
                    checkBox_AllErase.Checked = true;
                }

                if (sAllE == "0")
                {
                    checkBox_OptionMemoryClear.Checked = false;
                }
                else
                {
                    checkBox_OptionMemoryClear.Checked = true;
                }

            }
            //プログラミング
            if ((mcu_information.Program == 0) || (pbt_setting_stete.Ope_Programming == "0"))
            {
                checkBox_Programming.Checked = false;
            }
            else
            {
                checkBox_Programming.Checked = true;
            }
            //ベリファイ
            if ((mcu_information.VerifyType == 0) || (pbt_setting_stete.Ope_Verify == "0"))
            {
                checkBox_Verify.Checked = false;
            }
            else
            {
                checkBox_Verify.Checked = true;
            }
            //チェックサム
            orig_data = pbt_setting_stete.Ope_CheckSum;//メモリ分類と範囲
            // ChecksumType 2 stores a hex bit sum plus three manual values. Types 1 and 3 store
            // only "1". Any other type leaves the box unticked.
            if ((mcu_information.ChecksumType == 0) || (orig_data == "0"))
            {
                checkBox_CheckSum.Checked = false;
            }
            else if ((mcu_information.ChecksumType == 2) && (orig_data != "0"))
            {
                //フォームにセットするために分割
                edit_data = pbt_setting_stete.Ope_CheckSum.Split(',');
                // Field 0 is parsed as hexadecimal because SavePbt writes it with "{0:X02}". For
                // example, "07" is 1 + 2 + 4: checksum on, code flash on, code flash manual. Bit
                // value 1 itself is not tested here, only the bit values 2 to 64.
                byte byChkSumType = 0;
                //条件ビット値取得
                if (!byte.TryParse(edit_data[0],
                    System.Globalization.NumberStyles.HexNumber,
                    null,
                    out byChkSumType))
                {
                    // A bad bit field reports which tab and option failed, then returns. Every
                    // control after this point keeps the value it had before LoadPbt was called.
                    System.Windows.Forms.MessageBox.Show(
                       QuataTix.Properties.Resources.ERR_MSG_PBTファイル作成情報の読み取りに失敗しました + Environment.NewLine
                       + string.Format("({0} - {1})", this.tabPage0.Text, this.checkBox_CheckSum.Text),
                       QuataTix.Properties.Resources.ERR_MSG_エラー,
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Error);

                    return;
                }

                checkBox_CheckSum.Checked = true;
                // Each area has an enable bit with a manual bit directly above it (2/4, 8/16,
                // 32/64). The manual value is read from field 1, 2 or 3 only when its manual bit
                // is set. These branches only tick controls and never clear them.
                if ((byChkSumType & 2) == 2)
                {
                    checkBox_CheckSumCodeFlash.Checked = true;
                    if ((byChkSumType & 4) == 4)
                    {
                        radioButton_CheckSumCodeFlashManual.Checked = true;
                        textBox_CheckSumCodeFlashValue.Text = edit_data[1];
                    }
                }
                if ((byChkSumType & 8) == 8)
                {
                    checkBox_CheckSumDataFlash.Checked = true;
                    if ((byChkSumType & 16) == 16)
                    {
                        radioButton_CheckSumDataFlashManual.Checked = true;
                        textBox_CheckSumDataFlashValue.Text = edit_data[2];
                    }
                }
                if ((byChkSumType & 32) == 32)
                {
                    checkBox_CheckSumUserBoot.Checked = true;
                    if ((byChkSumType & 64) == 64)
                    {
                        radioButton_CheckSumUserBootManual.Checked = true;
                        textBox_CheckSumUserBootValue.Text = edit_data[3];
                    }
                }
            }
            else
            {
                // Types 1 and 3 hold just "1" or "0", so only the main checkbox is set.
                if ((mcu_information.ChecksumType == 1) || (mcu_information.ChecksumType == 3))
                {
                    if (orig_data == "1")
                    {
                        checkBox_CheckSum.Checked = true;
                    }
                    else
                    {
                        checkBox_CheckSum.Checked = false;
                    }
                }
                else
                {
                    checkBox_CheckSum.Checked = false;
                }
            }
            //リード
            orig_data = pbt_setting_stete.Ope_Read;//フォーマット・ファイル名・範囲先頭・範囲終了
            if ((mcu_information.Read == 0) || (orig_data == "0"))
            {
                checkBox_Read.Checked = false;
            }
            else
            {
                // Ope_Read is "1,file,start,end". Field 0 is examined only through the "0" test,
                // and fields 1 to 3 fill the file name and range boxes.
                string[] buf = orig_data.Split(',');
                checkBox_Read.Checked = true;
                textBox_ReadFileName.Text = buf[1];
                textBox_ReadRangeStart.Text = buf[2];
                textBox_ReadRangeEnd.Text = buf[3];
            }

            //MAP各種情報をGridViewに設定
            if (mcu_information.BrankType != 0)
            {
                // Map_Blank is a run-length list such as "1:2,0:3,", meaning two selected rows and
                // then three unselected ones. The trailing comma leaves an empty last element
                // after Split, which Length - 1 skips. Runs fill consecutive grid rows, so the
                // grid must already hold at least as many rows as the counts add up to, or Rows[]
                // throws.
                String[] aryBlankMap = pbt_setting_stete.Map_Blank.Split(',');
                for (int MapNum = 0; MapNum < aryBlankMap.Length - 1; MapNum++)
                {
                    String[] aryBlankTmp = aryBlankMap[MapNum].Split(':');
                    now_sec_num = int.Parse(aryBlankTmp[1]);
                    for (int i = 0; i < now_sec_num; i++)
                    {
                        // Any flag other than "0" counts as selected.
                        if (aryBlankTmp[0] == "0")
                            this.dataGridView.Rows[now_blank_map_num].Cells["select_Blank"].Value = false;
                        else
                            this.dataGridView.Rows[now_blank_map_num].Cells["select_Blank"].Value = true;
                        now_blank_map_num++;
                    }
                }
            }

            if (mcu_information.EraseType != 0)
            {
                // Erase runs use the same encoding. They have their own row counter, so this
                // column also starts at row 0.
                String[] aryEraseMap = pbt_setting_stete.Map_Erase.Split(',');
                for (int MapNum = 0; MapNum < aryEraseMap.Length - 1; MapNum++)
                {
                    String[] aryEraseTmp = aryEraseMap[MapNum].Split(':');
                    now_sec_num = int.Parse(aryEraseTmp[1]);
                    for (int i = 0; i < now_sec_num; i++)
                    {
                        if (aryEraseTmp[0] == "0")
                            this.dataGridView.Rows[now_erase_map_num].Cells["select_Erase"].Value = false;
                        else
                            this.dataGridView.Rows[now_erase_map_num].Cells["select_Erase"].Value = true;
                        now_erase_map_num++;
                    }
                }
            }

            if (mcu_information.LockBit != 0)
            {
                // Lock bit runs are decoded the same way into the select_Lock column.
                String[] aryLockMap = pbt_setting_stete.Map_Lockbit.Split(',');
                for (int MapNum = 0; MapNum < aryLockMap.Length - 1; MapNum++)
                {
                    String[] aryLockTmp = aryLockMap[MapNum].Split(':');
                    now_sec_num = int.Parse(aryLockTmp[1]);
                    for (int i = 0; i < now_sec_num; i++)
                    {
                        if (aryLockTmp[0] == "0")
                            this.dataGridView.Rows[now_lock_map_num].Cells["select_Lock"].Value = false;
                        else
                            this.dataGridView.Rows[now_lock_map_num].Cells["select_Lock"].Value = true;
                        now_lock_map_num++;
                    }
                }
            }

            //2ページ目（セキュリティ設定）
            //IDチェック情報
            orig_data = pbt_setting_stete.Sec_ID;
            // SavePbt writes Sec_ID as "1,type,data,count,blank". The blank-product flag in field
            // 4 is read only when IdCheck is 4; otherwise that checkbox keeps its current state.
            if ((mcu_information.IdCheck == 0) || (orig_data == "0"))
            {
                checkBox_IdCheck.Checked = false;
            }
            else
            {
                checkBox_IdCheck.Checked = true;
                edit_data = pbt_setting_stete.Sec_ID.Split(',');
                //2つ目選択
                comboBox_IdCheckType.Text = edit_data[1];
                //入力値
                textBox_IdCheckData.Text = edit_data[2];
                //コード数
                comboBox_IdCheckNum.Text = edit_data[3];
                if (mcu_information.IdCheck == 4)
                {
                    if (edit_data[4] == "0")
                        checkBox_BlankProduct.Checked = false;
                    else
                        checkBox_BlankProduct.Checked = true;
                }
            }
            //プロテクト
            orig_data = pbt_setting_stete.Sec_Security;
            // When off, the setting radio button is still selected, so a later SavePbt adds no
            // verify bit.
            if ((mcu_information.SecritySet == 0) || (orig_data == "0"))
            {
                checkBox_SecuritySettings.Checked = false;
                radioButton_SecuritySetting.Checked = true;
            }
            else
            {
                checkBox_SecuritySettings.Checked = true;
                edit_data = pbt_setting_stete.Sec_Security.Split(',');
                //書式
                int sec_info = int.Parse(edit_data[0]);

                // Field 0 is a decimal bit sum. Convert.ToString(..., 2) with PadLeft(8) gives an
                // eight-character binary string in which index 7 is bit value 1 and index 0 is bit
                // value 128, so index 6 is the verify bit 2. For example, 7 gives "00000111":
                // verify and boot cluster on, the rest off. The fixed indexes assume the sum fits
                // in eight bits, as SavePbt's bit values 1 to 128 do.
                String tmp_sec_info = System.Convert.ToString(sec_info, 2);
                tmp_sec_info = tmp_sec_info.PadLeft(8, '0');

                orig_data = tmp_sec_info.Substring(6, 1);
                if (orig_data == "1")
                    radioButton_SecurityVerify.Checked = true;
                else
                    radioButton_SecuritySetting.Checked = true;

                orig_data = tmp_sec_info.Substring(5, 1);
                if (orig_data == "1")
                    checkBox_BootCluster.Checked = true;
                else
                    checkBox_BootCluster.Checked = false;

                orig_data = tmp_sec_info.Substring(4, 1);
                if (orig_data == "1")
                    checkBox_NotErase.Checked = true;
                else
                    checkBox_NotErase.Checked = false;

                orig_data = tmp_sec_info.Substring(3, 1);
                if (orig_data == "1")
                    checkBox_NotProgramming.Checked = true;
                else
                    checkBox_NotProgramming.Checked = false;

                orig_data = tmp_sec_info.Substring(2, 1);
                if (orig_data == "1")
                    checkBox_ProgrammerIdAuthentication.Checked = true;
                else
                    checkBox_ProgrammerIdAuthentication.Checked = false;

                orig_data = tmp_sec_info.Substring(1, 1);
                if (orig_data == "1")
                    checkBox_ProgrammerConnection.Checked = true;
                else
                    checkBox_ProgrammerConnection.Checked = false;

                // Index 0 is bit value 128, the highest bit SavePbt sets for this record.
                orig_data = tmp_sec_info.Substring(0, 1);
                if (orig_data == "1")
                    checkBox_TestMode.Checked = true;
                else
                    checkBox_TestMode.Checked = false;

                //ブートブロック番号
                textBox_BootBlockNo.Text = edit_data[1];
                //開始ブロック
                textBox_StartBlock.Text = edit_data[2];
                //終了ブロック
                textBox_EndBlock.Text = edit_data[3];
            }

            //署名
            orig_data = pbt_setting_stete.Sec_Signature;
            if ((mcu_information.Signature == 0) || (orig_data == "0"))
            {
                checkBox_Signature.Checked = false;
            }
            else
            {
                // Sec_Signature is "1,text", and only field 1 is used.
                checkBox_Signature.Checked = true;
                edit_data = pbt_setting_stete.Sec_Signature.Split(',');
                textBox_Signature.Text = edit_data[1];
            }
            //アクセスウインドウ
            orig_data = pbt_setting_stete.Sec_AW;
            if ((mcu_information.AccWindow == 0) || (orig_data == "0"))
            {
                checkBox_AccessWindow.Checked = false;
            }
            else
            {
                checkBox_AccessWindow.Checked = true;
                edit_data = pbt_setting_stete.Sec_AW.Split(',');

                // SavePbt writes field 0 as 1 for a plain access window, or 3 when the protect
                // option is added (1 + 2). Fields 1 to 4 fill the two addresses and the two combo
                // boxes.
                if (edit_data[0] == "3")
                    checkBox_AW_Protect.Checked = true;
                else
                    checkBox_AW_Protect.Checked = false;

                //開始アドレス
                textBox_AW_StartAddr.Text = edit_data[1];
                //終了アドレス
                textBox_AW_EndAddr.Text = edit_data[2];
                //処理内容
                comboBox_AW_ProcessingContent.Text = edit_data[3];
                //エリア指定
                comboBox_AW_AreaSpecification.Text = edit_data[4];
            }
            //フラッシュリードプロテクション
            orig_data = pbt_setting_stete.Sec_FRP;
            if ((mcu_information.FlashReadProtect == 0) || (orig_data == "0"))
            {
                checkBox_FlashReadProtection.Checked = false;
            }
            else
            {
                checkBox_FlashReadProtection.Checked = true;
                edit_data = pbt_setting_stete.Sec_FRP.Split(',');
                // As with the access window, "3" means protect on. Fields 1 and 2 are the area
                // start and end.
                if (edit_data[0] == "3")
                    checkBox_FrpProtect.Checked = true;
                else
                    checkBox_FrpProtect.Checked = false;
                //開始フラッシュリードプロテクションエリア
                textBox_FrpStart.Text = edit_data[1];
                //終了フラッシュリードプロテクションエリア
                textBox_FrpEnd.Text = edit_data[2];
            }
            //FSW
            orig_data = pbt_setting_stete.Sec_FSW;
            if ((mcu_information.FswSet == 0) || (orig_data == "0"))
            {
                checkBox_FswSettings.Checked = false;
                radioButton_FswSetting.Checked = true;
            }
            else
            {
                checkBox_FswSettings.Checked = true;
                edit_data = pbt_setting_stete.Sec_FSW.Split(',');
                //書式
                int fsw_info = int.Parse(edit_data[0]);

                //8ビットに整列
                String tmp_fsw_info = System.Convert.ToString(fsw_info, 2);
                // This uses the same binary decoding as the protect record. Index 6 is bit value 2
                // (verify), index 5 is 4 (control combo index 1) and index 4 is 8 (protection).
                // For example, 13 gives "00001101", which selects setting mode, control index 1
                // and protection.
                tmp_fsw_info = tmp_fsw_info.PadLeft(8, '0');
                orig_data = tmp_fsw_info.Substring(6, 1);
                if (orig_data == "1")
                    radioButton_FswVerify.Checked = true;
                else
                    radioButton_FswSetting.Checked = true;

                orig_data = tmp_fsw_info.Substring(5, 1);
                if (orig_data == "1")
                    comboBox_FswControl.SelectedIndex = 1;
                else
                    comboBox_FswControl.SelectedIndex = 0;

                orig_data = tmp_fsw_info.Substring(4, 1);
                if (orig_data == "1")
                    checkBox_FswProtection.Checked = true;
                else
                    checkBox_FswProtection.Checked = false;

                //スタートブロック番号
                textBox_FswStartBlockNo.Text = edit_data[1];
                //最終ブロック番号
                textBox_FswEndBlockNo.Text = edit_data[2];
            }

            //3ページ目（オプション）
            //オプション
            orig_data = pbt_setting_stete.Option;
            if ((mcu_information.Option == 0) || (orig_data == "0"))
            {
                checkBox_Option.Checked = false;
            }
            else
            {
                checkBox_Option.Checked = true;
                // Option holds ten fields in SavePbt's order: two bit sums, then the texts of
                // Ofs0, Ofs1, comboBox_OfsType, TmData, Bank, TmType, RomcodeSet and BankSetting.
                // Each text field is read only when its enabling bit is set.
                edit_data = pbt_setting_stete.Option.Split(',');
                //書式
                int option_info = int.Parse(edit_data[0]);
                //8ビットに整列
                String tmp_option_info = System.Convert.ToString(option_info, 2);
                tmp_option_info = tmp_option_info.PadLeft(8, '0');

                // Index 6 is bit value 2. When it is set, fields 4, 2 and 3 fill the type combo
                // and the two text boxes.
                orig_data = tmp_option_info.Substring(6, 1);
                if (orig_data == "1")
                {
                    checkBox_SetOptionalRegister.Checked = true;
                    comboBox_OfsType.Text = edit_data[4];
                    textBox_Ofs0.Text = edit_data[2];
                    textBox_Ofs1.Text = edit_data[3];
                }
                else
                {
                    checkBox_SetOptionalRegister.Checked = false;
                }

                // Indexes 5 down to 1 are bit values 4 to 64, in the same order in which SavePbt
                // adds them.
                orig_data = tmp_option_info.Substring(5, 1);
                if (orig_data == "1")
                    checkBox_ProtectionSetting.Checked = true;
                else
                    checkBox_ProtectionSetting.Checked = false;

                orig_data = tmp_option_info.Substring(4, 1);
                if (orig_data == "1")
                    checkBox_ReadProtect.Checked = true;
                else
                    checkBox_ReadProtect.Checked = false;

                orig_data = tmp_option_info.Substring(3, 1);
                if (orig_data == "1")
                    checkBox_ProgramProtect.Checked = true;
                else
                    checkBox_ProgramProtect.Checked = false;

                orig_data = tmp_option_info.Substring(2, 1);
                if (orig_data == "1")
                    checkBox_BlockEraseProtect.Checked = true;
                else
                    checkBox_BlockEraseProtect.Checked = false;

                orig_data = tmp_option_info.Substring(1, 1);
                if (orig_data == "1")
                    checkBox_SerialProgrammer.Checked = true;
                else
                    checkBox_SerialProgrammer.Checked = false;

                orig_data = tmp_option_info.Substring(0, 1);
                if (orig_data == "1")
                {
                    // Index 0 is bit value 128. Fields 7, 5 and 6 go to the type combo, the data
                    // box and the bank combo.
                    checkBox_TmArea.Checked = true;
                    comboBox_TmType.Text = edit_data[7];
                    textBox_TmData.Text = edit_data[5];
                    comboBox_Bank.Text = edit_data[6];
                }
                else
                {
                    checkBox_TmArea.Checked = false;
                }

                //書式
                int option_info2 = int.Parse(edit_data[1]);

                //8ビットに整列
                String tmp_option_info2 = System.Convert.ToString(option_info2, 2);
                // Field 1 is a second bit sum: bit value 1 (index 7) is the ROM code flag, 2
                // (index 6) is checkBox_Ocd and 4 (index 5) is the dual switch. For example, 5
                // gives "00000101", which ticks ROM code and dual switch. Field 1 is parsed even
                // when all three are off, so it must still be a number.
                tmp_option_info2 = tmp_option_info2.PadLeft(8, '0');

                orig_data = tmp_option_info2.Substring(7, 1);
                if (orig_data == "1")
                {
                    checkBox_RomCodeSetting.Checked = true;
                    comboBox_RomcodeSet.Text = edit_data[8];
                }
                else
                {
                    checkBox_RomCodeSetting.Checked = false;
                }

                orig_data = tmp_option_info2.Substring(6, 1);
                if (orig_data == "1")
                    checkBox_Ocd.Checked = true;
                else
                    checkBox_Ocd.Checked = false;

                orig_data = tmp_option_info2.Substring(5, 1);
                if (orig_data == "1")
                {
                    checkBox_DualSwitch.Checked = true;
                    comboBox_BankSetting.Text = edit_data[9];
                }
                else
                {
                    checkBox_DualSwitch.Checked = false;
                }
            }
            //お客様IDコード
            orig_data = pbt_setting_stete.Other_Extra;
            if ((mcu_information.CustumerIdType == 0) || (orig_data == "0"))
            {
                checkBox_ExtraOption.Checked = false;
            }
            else
            {
                checkBox_ExtraOption.Checked = true;
                // Other_Extra is "sum,data". At index 6 of the sum's binary form is bit value 2,
                // the write-prohibited flag.
                edit_data = pbt_setting_stete.Other_Extra.Split(',');
                textBox_ExtraOptionData.Text = edit_data[1];

                //書式
                int extra_info = int.Parse(edit_data[0]);

                //8ビットに整列
                String tmp_extra_info = System.Convert.ToString(extra_info, 2);
                tmp_extra_info = tmp_extra_info.PadLeft(8, '0');

                orig_data = tmp_extra_info.Substring(6, 1);
                if (orig_data == "1")
                    checkBox_ExtraOptionWriteProhibited.Checked = true;
                else
                    checkBox_ExtraOptionWriteProhibited.Checked = false;
            }
            //セキュアドライバ
            orig_data = pbt_setting_stete.Other_SecureDriver;
            if ((mcu_information.SecureDriver == 0) || (orig_data == "0"))
            {
                checkBox_SecureDriver.Checked = false;
            }
            else
            {
                // Other_SecureDriver is "1,file", and field 1 selects the binary file by combo
                // text.
                edit_data = pbt_setting_stete.Other_SecureDriver.Split(',');
                checkBox_SecureDriver.Checked = true;

                //セキュドラ変更で使用バイナリファイルはここで設定される
                comboBox_SecureDriverFile.Text = edit_data[1];
            }
            //BTBLS
            orig_data = pbt_setting_stete.Other_Btbls;//書式
            // An empty Other_Btbls is treated like "0", so a record without this entry leaves the
            // box unticked.
            if ((mcu_information.BtblsSet == 0) || (orig_data == "0") || (orig_data == ""))
            {
                checkBox_BTBLS.Checked = false;
            }
            else
            {
                checkBox_BTBLS.Checked = true;

                edit_data = orig_data.Split(',');//書式
                int btbls_info = int.Parse(edit_data[0]);
                //8ビットに整列
                String tmp_btbls_info = System.Convert.ToString(btbls_info, 2);
                tmp_btbls_info = tmp_btbls_info.PadLeft(8, '0');

                orig_data = tmp_btbls_info.Substring(6, 1);
                if (orig_data == "1")
                {
                    radioButton_BTBLS_Verify.Checked = true;
                    // m_bBtblsVerify follows the radio choice because SavePbt reads this field,
                    // not the radio buttons, to decide bit value 2. The field has to match the
                    // radio selection for a save to record it.
                    m_bBtblsVerify = true;
                }
                else
                {
                    radioButton_BTBLS_Set.Checked = true;
                    m_bBtblsVerify = false;
                }

                // Index 5 is bit value 4, the BAPR flag. Field 1 is the setting combo text.
                orig_data = tmp_btbls_info.Substring(5, 1);
                if (orig_data == "1")
                    checkBox_BAPR.Checked = true;
                else
                    checkBox_BAPR.Checked = false;

                comboBox_BTBLS_Setting.Text = edit_data[1];
            }

            //4ページ目（EFPと接続設定）
            //Vdd
            comboBox_Vdd.SelectedIndex = Int32.Parse(pbt_setting_stete.EFP_Vdd);
            //UART通信レート
            if (pbt_setting_stete.EFP_BaudRate == "0")//デフォルトで動作
            {
                // EFP_Vdd and EFP_BaudRate store combo indexes as decimal text. Int32.Parse throws
                // on non-numeric text, and an index outside the item range makes SelectedIndex
                // throw. A stored "0" selects the first baud rate item, the same index the else
                // branch would give.
                comboBox_BaudRate.SelectedIndex = 0;
            }
            else//指定された値で動作
            {
                comboBox_BaudRate.SelectedIndex = Int32.Parse(pbt_setting_stete.EFP_BaudRate);
            }

            //クロック
            orig_data = pbt_setting_stete.EFP_Clock;
            // EFP_Clock is "main,mult,periph" and is applied only when Interface is non-zero.
            // ModeEntry 1 sends the two multipliers to combo boxes and any other value sends them
            // to text boxes, the same choice SavePbt makes for its sources.
            if ((mcu_information.Interface != 0) && (orig_data != "0"))
            {
                //書式
                String[] fsw_info = pbt_setting_stete.EFP_Clock.Split(',');
                textBox_MainClock.Text = fsw_info[0];
                switch (mcu_information.ModeEntry)
                {
                    case 1:
                        comboBox_MainMultiplication.Text = fsw_info[1];
                        comboBox_PeripheralsMultiplication.Text = fsw_info[2];
                        break;
                    default:
                        textBox_MainMultiplication.Text = fsw_info[1];
                        textBox_PeripheralsMultiplication.Text = fsw_info[2];
                        break;
                }
            }
        }

        /// <summary>
        /// .pbtファイル作成設定ファイルに現在の設定状態を保存する処理
        /// </summary>
        public void SavePbt()
        {
            //1ページ目（動作指定）
            //各操作にチェックを付ける
            //ブランクチェック
            if (checkBox_BlankCheck.Checked)
            {
                // Writes "3" when the all-blank option is ticked and "1" otherwise, which are the
                // values LoadPbt tests.
                if (!checkBox_AllBlankCheck.Checked)
                    pbt_setting_stete.Ope_BlankCheck = "1";
                else
                    pbt_setting_stete.Ope_BlankCheck = "3";
            }
            else
                pbt_setting_stete.Ope_BlankCheck = "0";

            //イレース
            String tmp_ope_erase;
            // Builds a three-character value: a trailing "1" for erase on, AllErase as the middle
            // character and OptionMemoryClear as the first. For example, all options ticked gives
            // "111", and AllErase alone gives "011".
            if (checkBox_Erase.Checked)
            {
                if (!checkBox_AllErase.Checked)
                    tmp_ope_erase = "01";
                else
                    tmp_ope_erase = "11";

                if (!checkBox_OptionMemoryClear.Checked)
                    tmp_ope_erase = "0" + tmp_ope_erase;
                else
                    tmp_ope_erase = "1" + tmp_ope_erase;

                pbt_setting_stete.Ope_Erase = tmp_ope_erase;
            }
            else
                pbt_setting_stete.Ope_Erase = "0";

            //プログラミング
            if (checkBox_Programming.Checked)
                pbt_setting_stete.Ope_Programming = "1";
            else
                pbt_setting_stete.Ope_Programming = "0";

            //ベリファイ
            if (checkBox_Verify.Checked)
                pbt_setting_stete.Ope_Verify = "1";
            else
                pbt_setting_stete.Ope_Verify = "0";

            //チェックサム
            int chksum = 0;
            String tmp_chksum;
            // The manual checksum texts start empty, so an unused area still takes its comma slot
            // and fields 1 to 3 stay at fixed positions.
            string sChkVal = string.Empty;
            string sChkvalrun = string.Empty;
            string sChkvaldata = string.Empty;
            string sChkvalCustomer = string.Empty;
            chksum = 0;
            // The bit sum starts at 1 for checksum on. Each area adds its enable bit and, when
            // manual, the bit above it. For example, code flash manual plus data flash automatic
            // gives 1 + 2 + 4 + 8 = 15, written as "0F,value,,".
            if (checkBox_CheckSum.Checked)
            {
                chksum = 1;
                if (mcu_information.ChecksumType == 2)
                {
                    if (checkBox_CheckSumCodeFlash.Checked)
                    {
                        chksum += 2;
                        if (radioButton_CheckSumCodeFlashManual.Checked)
                        {
                            chksum += 4;
                            sChkvalrun = textBox_CheckSumCodeFlashValue.Text;
                        }
                    }
                    if (checkBox_CheckSumDataFlash.Checked)
                    {
                        chksum += 8;
                        if (radioButton_CheckSumDataFlashManual.Checked)
                        {
                            chksum += 16;
                            sChkvaldata = textBox_CheckSumDataFlashValue.Text;
                        }
                    }
                    if (checkBox_CheckSumUserBoot.Checked)
                    {
                        chksum += 32;
                        if (radioButton_CheckSumUserBootManual.Checked)
                        {
                            chksum += 64;
                            sChkvalCustomer  = textBox_CheckSumUserBootValue.Text;
                        }
                    }
                    // X02 writes the sum as two hexadecimal digits, which is why LoadPbt parses
                    // field 0 with NumberStyles.HexNumber. The largest sum, 127, becomes "7F".
                    tmp_chksum = string.Format("{0:X02}", chksum);
                    pbt_setting_stete.Ope_CheckSum = tmp_chksum + "," + sChkvalrun + "," + sChkvaldata + "," + sChkvalCustomer;

                }
                else if ((mcu_information.ChecksumType == 1) || (mcu_information.ChecksumType == 3))
                {
                    // A ticked box with a ChecksumType other than 1, 2 or 3 matches none of these
                    // branches, so Ope_CheckSum keeps its earlier value.
                    pbt_setting_stete.Ope_CheckSum = "1";
                }
            }
            else
            {
                pbt_setting_stete.Ope_CheckSum = "0";
            }

            //リード
            if (checkBox_Read.Checked)
            {
                // Texts are joined with ',' and LoadPbt splits on ','. They must contain no commas
                // for fields 1 to 3 to come back in place, and the same holds for every record
                // below.
                pbt_setting_stete.Ope_Read = "1" + "," + textBox_ReadFileName.Text + "," + textBox_ReadRangeStart.Text + "," + textBox_ReadRangeEnd.Text;
            }
            else
            {
                pbt_setting_stete.Ope_Read = "0";
            }


            // These run-length encode the three checkbox columns in one pass over total_count
            // rows. A run grows while a row's value matches the previous row, and it is flushed as
            // "flag:count," when the value changes.
            int dwCntBlock = 0;
            int dwCntErase = 0;
            int dwCntLockBit = 0;
            bool bLastBlock = false;
            bool bLastErase = false;
            bool bLastLockBit = false;
            bool bCurBlock = false;
            bool bCurErase = false;
            bool bCurLockBit = false;
            string strMap_Blank = "";
            string strIni_Erase = "";
            string strMap_Lockbit = "";
            for (int i = 0; i < total_count; i++)
            {
                object oVal = dataGridView.Rows[i].Cells["select_Blank"].Value;
                // A null or DBNull cell counts as unticked, so rows that were never touched still
                // encode as "0".
                bCurBlock = (oVal != null) && (oVal != DBNull.Value) && (Convert.ToBoolean(oVal) == true);

                // Row 0 only starts the first run, because there is no earlier value to compare
                // with.
                if (i == 0)
                {
                    dwCntBlock++;
                }
                else if (bLastBlock == bCurBlock)
                {
                    dwCntBlock++;
                }
                else
                {
                    // The finished run belongs to the previous row's value, which is why
                    // bLastBlock, not bCurBlock, picks the flag. The new run starts at 1 for the
                    // current row.
                    if (bLastBlock == true)
                    {
                        strMap_Blank = strMap_Blank + "1" + ":" + dwCntBlock.ToString() + ",";
                    }
                    else
                    {
                        strMap_Blank = strMap_Blank + "0" + ":" + dwCntBlock.ToString() + ",";
                    }
                    dwCntBlock = 1;
                }

                //Erase
                oVal = dataGridView.Rows[i].Cells["select_Erase"].Value;
                // Erase uses the same scheme, with its own counter and previous value.
                bCurErase = (oVal != null) && (oVal != DBNull.Value) && (Convert.ToBoolean(oVal) == true);

                if (i == 0)
                {
                    dwCntErase++;
                }
                else if (bLastErase == bCurErase)
                {
                    dwCntErase++;
                }
                else
                {
                    if (bLastErase == true)
                    {
                        strIni_Erase = strIni_Erase + "1" + ":" + dwCntErase.ToString() + ",";
                    }
                    else
                    {
                        strIni_Erase = strIni_Erase + "0" + ":" + dwCntErase.ToString() + ",";
                    }
                    dwCntErase = 1;
                }

                //LockBit
                oVal = dataGridView.Rows[i].Cells["select_Lock"].Value;
                bCurLockBit = (oVal != null) && (oVal != DBNull.Value) && (Convert.ToBoolean(oVal) == true);

                if (i == 0)
                {
                    dwCntLockBit++;
                }
                else if (bLastLockBit == bCurLockBit)
                {
                    dwCntLockBit++;
                }
                else
                {
                    if (bLastLockBit == true)
                    {
                        strMap_Lockbit = strMap_Lockbit + "1" + ":" + dwCntLockBit.ToString() + ",";
                    }
                    else
                    {
                        strMap_Lockbit = strMap_Lockbit + "0" + ":" + dwCntLockBit.ToString() + ",";
                    }
                    dwCntLockBit = 1;
                }

                // The previous values are updated only after all three columns are compared, so
                // each comparison sees the row before.
                bLastBlock = bCurBlock;
                bLastErase = bCurErase;
                bLastLockBit = bCurLockBit;
            }
            // After the loop, the open run is flushed with the final row's value. For example,
            // rows ticked, ticked, unticked give "1:2,0:1,". With total_count 0 the loop never
            // runs and each list becomes "0:0,", which LoadPbt decodes as zero rows.
            if (bCurBlock)
            {
                strMap_Blank = strMap_Blank + "1" + ":" + dwCntBlock.ToString() + ",";
            }
            else
            {
                strMap_Blank = strMap_Blank + "0" + ":" + dwCntBlock.ToString() + ",";
            }
            if (bCurErase)
            {
                strIni_Erase = strIni_Erase + "1" + ":" + dwCntErase.ToString() + ",";
            }
            else
            {
                strIni_Erase = strIni_Erase + "0" + ":" + dwCntErase.ToString() + ",";
            }
            if (bCurLockBit)
            {
                strMap_Lockbit = strMap_Lockbit + "1" + ":" + dwCntLockBit.ToString() + ",";
            }
            else
            {
                strMap_Lockbit = strMap_Lockbit + "0" + ":" + dwCntLockBit.ToString() + ",";
            }

            //Mapは各セルクリック毎に作るのではなく全セルが一通り入力されてから作る
            pbt_setting_stete.Map_Blank = strMap_Blank;
            pbt_setting_stete.Map_Erase = strIni_Erase;
            pbt_setting_stete.Map_Lockbit = strMap_Lockbit;

            //2ページ目（セキュリティ設定）
            //IDチェック
            string checkBlank = "0";
            // checkBlank defaults to "0", so field 4 is present even when the blank-product box is
            // unticked.
            if (this.checkBox_IdCheck.Checked)
            {
                if (checkBox_BlankProduct.Checked)
                    checkBlank = "1";

                pbt_setting_stete.Sec_ID = "1" + "," + comboBox_IdCheckType.Text + ","
                    + textBox_IdCheckData.Text + "," + comboBox_IdCheckNum.Text + "," + checkBlank;
            }
            else
                pbt_setting_stete.Sec_ID = "0";

            //プロテクト
            chksum = 0;
            // The first field is a decimal bit sum: 1 for on, 2 for verify, 4 for boot cluster,
            // then 8 to 128 for the remaining checkboxes in order. For example, verify with boot
            // cluster gives 7.
            if (checkBox_SecuritySettings.Checked)
            {
                chksum = 1;
                if (radioButton_SecurityVerify.Checked)
                    chksum += 2;
                if (checkBox_BootCluster.Checked)
                    chksum += 4;
                if (checkBox_NotErase.Checked)
                    chksum += 8;
                if (checkBox_NotProgramming.Checked)
                    chksum += 16;
                if (checkBox_ProgrammerIdAuthentication.Checked)
                    chksum += 32;
                if (checkBox_ProgrammerConnection.Checked)
                    chksum += 64;
                if (checkBox_TestMode.Checked)
                    chksum += 128;

                // The sum is written in decimal, unlike the checksum's hex, so LoadPbt reads it
                // with int.Parse.
                tmp_chksum = chksum.ToString();
                pbt_setting_stete.Sec_Security = tmp_chksum + "," + textBox_BootBlockNo.Text + "," + textBox_StartBlock.Text + "," + textBox_EndBlock.Text;
            }
            else
                pbt_setting_stete.Sec_Security = "0";

            //署名
            if (checkBox_Signature.Checked)
                pbt_setting_stete.Sec_Signature = "1" + "," + textBox_Signature.Text;
            else
                pbt_setting_stete.Sec_Signature = "0";

            //アクセスウインドウ
            chksum = 0;
            // Field 0 is 1, or 3 with protect, matching LoadPbt's test for "3".
            if (checkBox_AccessWindow.Checked)
            {
                chksum = 1;
                if (checkBox_AW_Protect.Checked)
                    chksum += 2;

                tmp_chksum = chksum.ToString();
                pbt_setting_stete.Sec_AW = tmp_chksum + "," + textBox_AW_StartAddr.Text + "," + textBox_AW_EndAddr.Text
                    + "," + comboBox_AW_ProcessingContent.Text + "," + comboBox_AW_AreaSpecification.Text;
            }
            else
                pbt_setting_stete.Sec_AW = "0";

            //フラッシュリードプロテクション
            chksum = 0;
            // Uses the same 1-or-3 scheme as the access window.
            if (checkBox_FlashReadProtection.Checked)
            {
                chksum = 1;
                if (checkBox_FrpProtect.Checked)
                    chksum += 2;

                tmp_chksum = chksum.ToString();
                pbt_setting_stete.Sec_FRP = tmp_chksum + "," + textBox_FrpStart.Text + "," + textBox_FrpEnd.Text;
            }
            else
                pbt_setting_stete.Sec_FRP = "0";

            //FSW
            chksum = 0;
            // Bits are 1 for on, 2 for verify, 4 when comboBox_FswControl is at index 1, and 8 for
            // protection. LoadPbt reads them back at binary indexes 6, 5 and 4.
            if (checkBox_FswSettings.Checked)
            {
                chksum = 1;
                if (radioButton_FswVerify.Checked)
                    chksum += 2;
                if (comboBox_FswControl.SelectedIndex == 1)
                    chksum += 4;//ON
                if (checkBox_FswProtection.Checked)
                    chksum += 8;

                tmp_chksum = chksum.ToString();
                pbt_setting_stete.Sec_FSW = tmp_chksum + "," + textBox_FswStartBlockNo.Text + "," + textBox_FswEndBlockNo.Text;
            }
            else
                pbt_setting_stete.Sec_FSW = "0";

            //3ページ目（オプション）
            //オプション
            chksum = 0;
            // chksum2 is the second Option bit sum: 1 for ROM code, 2 for checkBox_Ocd, 4 for dual
            // switch. It is written as field 1 even when zero, and LoadPbt always parses it.
            int chksum2 = 0;

            if (checkBox_Option.Checked)
            {
                chksum = 1;
                if (checkBox_SetOptionalRegister.Checked)
                    chksum += 2;
                if (checkBox_ProtectionSetting.Checked)
                    chksum += 4;
                if (checkBox_ReadProtect.Checked)
                    chksum += 8;
                if (checkBox_ProgramProtect.Checked)
                    chksum += 16;
                if (checkBox_BlockEraseProtect.Checked)
                    chksum += 32;
                if (checkBox_SerialProgrammer.Checked)
                    chksum += 64;
                if (checkBox_TmArea.Checked)
                    chksum += 128;

                if (checkBox_RomCodeSetting.Checked)
                    chksum2 = 1;
                if (checkBox_Ocd.Checked)
                    chksum2 += 2;
                if (checkBox_DualSwitch.Checked)
                    chksum2 += 4;

                tmp_chksum = chksum.ToString();
                // tmp_ope_erase is reused here to hold the text of the second bit sum.
                tmp_ope_erase = chksum2.ToString();
                // This field order fixes LoadPbt's indexes: 2 Ofs0, 3 Ofs1, 4 OfsType, 5 TmData, 6
                // Bank, 7 TmType, 8 RomcodeSet, 9 BankSetting. Every text is written even when its
                // flag is off.
                pbt_setting_stete.Option = tmp_chksum + "," + tmp_ope_erase + "," + textBox_Ofs0.Text + "," + textBox_Ofs1.Text + ","
                    + comboBox_OfsType.Text + "," + textBox_TmData.Text + "," + comboBox_Bank.Text + "," + comboBox_TmType.Text + ","
                    + comboBox_RomcodeSet.Text + "," + comboBox_BankSetting.Text;
            }
            else
                pbt_setting_stete.Option = "0";

            //お客様IDコード
            if (checkBox_ExtraOption.Checked)
            {
                // chksum is reassigned rather than added to, so the value left from the Option
                // block does not carry over. Field 0 ends up 1, or 3 with write prohibited.
                chksum = 1;
                if (checkBox_ExtraOptionWriteProhibited.Checked)
                    chksum += 2;
                pbt_setting_stete.Other_Extra = chksum.ToString() + "," + textBox_ExtraOptionData.Text;
            }
            else
                pbt_setting_stete.Other_Extra = "0";

            //セキュアドライバ
            if (checkBox_SecureDriver.Checked)
            {
                //セキュドラ変更で使用バイナリファイルはここで設定される
                pbt_setting_stete.Other_SecureDriver = "1" + "," + comboBox_SecureDriverFile.Text;
            }
            else
                pbt_setting_stete.Other_SecureDriver = "0";

            //BTBLS
            if (checkBox_BTBLS.Checked)
            {
                chksum = 1;
                // Bit value 2 comes from m_bBtblsVerify rather than the radio buttons. LoadPbt
                // sets that field from binary index 6.
                if (m_bBtblsVerify)
                    chksum += 2;
                if (checkBox_BAPR.Checked)
                    chksum += 4;

                pbt_setting_stete.Other_Btbls = chksum.ToString() + "," + comboBox_BTBLS_Setting.Text;
            }
            else
                pbt_setting_stete.Other_Btbls = "0";


            //4ページ目（EFPとの接続設定）
            //Vdd
            pbt_setting_stete.EFP_Vdd = (comboBox_Vdd.SelectedIndex).ToString();

            //UART通信レート
            pbt_setting_stete.EFP_BaudRate = (comboBox_BaudRate.SelectedIndex).ToString();

            // Unlike LoadPbt, this writes the clock record regardless of Interface, taking combo
            // boxes for ModeEntry 1 and text boxes otherwise. The main clock text is stored as
            // displayed; the two-decimal form comes only from TextBox_MainClock_CheckInputValue.
            if (mcu_information.ModeEntry == 1)
            {
                pbt_setting_stete.EFP_Clock = textBox_MainClock.Text + "," + comboBox_MainMultiplication.Text
+ "," + comboBox_PeripheralsMultiplication.Text;
            }
            else
            {
                pbt_setting_stete.EFP_Clock = textBox_MainClock.Text + "," + textBox_MainMultiplication.Text + "," + textBox_PeripheralsMultiplication.Text;
            }
        }
    }
}
