/*
 * Validates the form's script settings and, if they all pass, writes a .pbt script built from
 * per-section command generators. Button_Making_Click checks each enabled section in a fixed
 * order. It returns at the first problem after showing an error box, and it rewrites several text
 * boxes in place (upper case, zero padding) as it goes. It then asks for a save path through the
 * shared dialog sfd, checks the chosen name, and builds ScriptCommand from what each generator
 * leaves in ScriptCommandtmp. After writing, it checks the file's encoding and size;
 * ScriptFileName, pbt_ReturnValue and main_clock keep their values after the click.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class MakePBT_Form : Form
    {
        #region Click

        /// <summary>
        /// Every validation exit is a plain return, so nothing is written unless all checks before
        /// the dialog pass. Text boxes that earlier checks rewrote keep their new text even when a
        /// later check fails.
        /// </summary>
        private void Button_Making_Click(object sender, EventArgs e)
        {
            //スクリプトコマンド初期化
            ScriptCommand = "";
            //VDD制御
            pbt_ReturnValue.VDD_SUPPLY = "";
            //MCU ROM先頭アドレス
            int _romstartaddr_digit = mcu_information.RomStartAddress.Length - 2;
            #region "CHECK SUM"
            //CHECK SUM
            if (checkBox_CheckSum.Checked)
            {
                //Code Flashチェックサム有効
                if ((checkBox_CheckSumCodeFlash.Checked) && (radioButton_CheckSumCodeFlashManual.Checked))
                {
                    //データ未入力
                    if (textBox_CheckSumCodeFlashValue.Text == "")
                    {
                        // Only areas whose checksum is enabled and set to manual need a typed
                        // value; in the other mode this area is not checked at all.
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, @"Code Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The value is upper-cased and padded with zeros on the left to 8 digits, so
                    // "1a2b" becomes "00001A2B". PadLeft never shortens, so a longer entry stays
                    // as typed, and nothing here checks that the characters are hex.
                    textBox_CheckSumCodeFlashValue.Text = textBox_CheckSumCodeFlashValue.Text.ToUpper().PadLeft(8, '0');
                }

                //Data Flashチェックサム有効
                if ((checkBox_CheckSumDataFlash.Checked) && (radioButton_CheckSumDataFlashManual.Checked))
                {
                    //データ未入力
                    if (textBox_CheckSumDataFlashValue.Text == "")
                    {
                        // Same rule as Code Flash: an empty manual value stops the whole
                        // generation.
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, @"Data Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    textBox_CheckSumDataFlashValue.Text = textBox_CheckSumDataFlashValue.Text.ToUpper().PadLeft(8, '0');
                }

                //User Bootチェックサム有効
                if ((checkBox_CheckSumUserBoot.Checked) && (radioButton_CheckSumUserBootManual.Checked))
                {
                    //データ未入力
                    if (textBox_CheckSumUserBootValue.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, @"User Boot"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Written back in padded form, like the other two areas, before any later
                    // check can fail.
                    textBox_CheckSumUserBootValue.Text = textBox_CheckSumUserBootValue.Text.ToUpper().PadLeft(8, '0');
                }
            }
            #endregion
            #region "READ"
            //指定領域読出し
            if (checkBox_Read.Checked)
            {
                //読み出しファイル名未入力
                if (textBox_ReadFileName.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出しファイルが未入力です, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //読み出しファイル名に使用できない文字が含まれている場合
                if (GlobalUtilities.HasInvalidFileNameChars(textBox_ReadFileName.Text))
                {
                    // The forbidden-character test runs before any extension is added, so it
                    // checks exactly what the user typed.
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出しファイル名にファイル名に使用できない文字が含まれています + Environment.NewLine + Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません + Environment.NewLine + Properties.Resources.ERR_MSG_ファイル名禁止文字, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //読み出しファイル名拡張子のみの場合
                if (Path.GetFileNameWithoutExtension(textBox_ReadFileName.Text) == string.Empty)
                {
                    // A name such as ".hxw" has nothing before the dot, so
                    // GetFileNameWithoutExtension returns an empty string and the name is refused.
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出しファイル名が有効ではありません, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //読み出しファイル名末尾にドットが入力されている場合
                if (textBox_ReadFileName.Text.EndsWith("."))
                {
                    //ドットの後にHXWを追加
                    textBox_ReadFileName.Text += "hxw";
                }
                //読み出しファイル名拡張子が未入力の場合
                else if (Path.GetExtension(textBox_ReadFileName.Text).ToLower() == string.Empty)
                {
                    //.hxwを追加
                    textBox_ReadFileName.Text += ".hxw";
                }

                // By this point the name has an extension: "dump." and "dump" have both become
                // "dump.hxw", while "dump.bin" is left alone and refused further down by the .hxw
                // test. The length limit therefore applies to the completed name.
                uint start_address;
                // The two parsed addresses serve only the start-versus-end comparison below; they
                // are not stored or passed on.
                uint end_address;

                //読み出しファイル名が長い場合
                if (textBox_ReadFileName.Text.Length > Define.MAX_FILE_NAME_LEN)
                {
                    //読み出しファイル名に含まれる2文字としてカウントする文字が含まれているかどうか調べる
                    string twoCountChars = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(textBox_ReadFileName.Text));

                    //2文字としてカウントする文字が見つかった場合は表記する
                    string addMsg = "";
                    // The length test uses the string Length of the whole text box, which counts
                    // UTF-16 code units. Characters the helper reports are listed under the
                    // message only when it returns a non-empty string.
                    if (!string.IsNullOrEmpty(twoCountChars))
                    {
                        addMsg = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + twoCountChars;
                    }

                    // The same limit appears twice in the text: once as the limit exceeded, once
                    // as the length to shorten to.
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_読み出しファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN) + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN) + addMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //HXWでない場合
                if (Path.GetExtension(textBox_ReadFileName.Text).ToLower() != ".hxw")
                {
                    // ToLower makes the test case-insensitive, so "DUMP.HXW" passes; any other
                    // typed extension is refused rather than replaced.
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出しファイル名が正しくありません + Environment.NewLine + Properties.Resources.ERR_MSG_読み出しファイルの拡張子はHXWとしてください, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //読み出し範囲開始アドレス未入力
                if (textBox_ReadRangeStart.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出し範囲開始アドレスが未入力です, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Addresses are padded to two fewer digits than RomStartAddress has characters.
                // With a 10-character RomStartAddress, "ff00" becomes "0000FF00". The padded text
                // is written back into the box before parsing.
                textBox_ReadRangeStart.Text = textBox_ReadRangeStart.Text.ToUpper().PadLeft(_romstartaddr_digit, '0');

                // HexNumber parsing rejects a "0x" prefix and any value above FFFFFFFF, so such
                // input gets the check-the-value message.
                if (!UInt32.TryParse(textBox_ReadRangeStart.Text, System.Globalization.NumberStyles.HexNumber, null, out start_address))
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出し範囲開始アドレスの入力値を確認してください, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //読み出し範囲終了アドレス未入力
                if (textBox_ReadRangeEnd.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出し範囲終了アドレスが未入力です, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Padded to the same digit count as the start address, so both boxes show the same
                // width.
                textBox_ReadRangeEnd.Text = textBox_ReadRangeEnd.Text.ToUpper().PadLeft(_romstartaddr_digit, '0');

                if (!UInt32.TryParse(textBox_ReadRangeEnd.Text, System.Globalization.NumberStyles.HexNumber, null, out end_address))
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出し範囲終了アドレスの入力値を確認してください, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //入力した範囲が不正に開始アドレスが大きい場合
                if (start_address > end_address)
                {
                    // Only a start greater than the end is refused; equal values pass, so a
                    // one-address range is allowed.
                    MessageBox.Show(Properties.Resources.ERR_MSG_読み出し範囲が開始アドレス_大なり_終了アドレスの値が入力されています, Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
            #region "ID CHECK"
            //ID CHECK
            if (checkBox_IdCheck.Checked)
            {
                // The ID code must have exactly idcode_digit characters. The length is taken
                // before the empty test, but an empty box gets its own message first.
                int _id_datalen = 0;
                _id_datalen = textBox_IdCheckData.Text.Length;

                //IDコードデータ未入力
                if (textBox_IdCheckData.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_IDコードが未入力です, Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //IDコードデータ桁数不足
                if (_id_datalen != idcode_digit)
                {
                    // The test is an inequality, so a code that is too long gets the same message
                    // as one that is too short.
                    MessageBox.Show(Properties.Resources.ERR_MSG_IDコードデータ桁数が不足しています, Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
            #region "SECURITY SETTTING"
            //セキュリティ設定
            if (checkBox_SecuritySettings.Checked)
            {
                // Start and end protection blocks are required only when FswSet is 0. Block
                // numbers are padded to three hex digits, "A" to "00A", and the start must not be
                // greater than the end.
                if (mcu_information.FswSet == 0)
                {
                    //StartBlock未入力
                    if (textBox_StartBlock.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_SecuritySettings.Text, label_StartBlock.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    textBox_StartBlock.Text = textBox_StartBlock.Text.ToUpper().PadLeft(3, '0');
                    //EndBlock未入力
                    if (textBox_EndBlock.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_SecuritySettings.Text, label_EndBlock.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    textBox_EndBlock.Text = textBox_EndBlock.Text.ToUpper().PadLeft(3, '0');
                    //触診防止禁止ブロック
                    int StartBlock = Convert.ToInt32(textBox_StartBlock.Text, 16);
                    // Both values are read in base 16, so "010" is block 16, not block 10.
                    int EndBlock = Convert.ToInt32(textBox_EndBlock.Text, 16);
                    // A start equal to the end is accepted as a single block.
                    if (StartBlock > EndBlock)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_y_大なり_z_となっています, checkBox_SecuritySettings.Text, label_StartBlock.Text, label_EndBlock.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //GROUP-0ではブートブロックなしのためチェックしない
                if (mcu_information.Fsw_block != 0)
                {
                    //BootBlockNo未入力
                    if (textBox_BootBlockNo.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_SecuritySettings.Text, label_BootBlockNo.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            #endregion
            #region "FLASH READ PROTECTION"
            //FlashReadProtection
            if (checkBox_FlashReadProtection.Checked)
            {
                // Flash read protection needs a start and an end block only when FlashReadProtect
                // is non-zero; with zero, a ticked box passes without any input.
                int EndBlock = 0;
                //GROUP-0ではFRPなしのためチェックしない
                if (mcu_information.FlashReadProtect != 0)
                {
                    //StartAddr未入力
                    if (textBox_FrpStart.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_FlashReadProtection.Text, label_FrpStart.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Padded to three digits like the security blocks, so "5" becomes "005" before
                    // it is read as hex.
                    textBox_FrpStart.Text = textBox_FrpStart.Text.ToUpper().PadLeft(3, '0');
                    //EndBlock未入力
                    if (textBox_FrpEnd.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_FlashReadProtection.Text, label_FrpEnd.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    textBox_FrpEnd.Text = textBox_FrpEnd.Text.ToUpper().PadLeft(3, '0');

                    int StartBlock = Convert.ToInt32(textBox_FrpStart.Text, 16);
                    EndBlock = Convert.ToInt32(textBox_FrpEnd.Text, 16);
                    // Same ordering rule as the security blocks: start greater than end is
                    // refused, equal is allowed.
                    if (StartBlock > EndBlock)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_y_大なり_z_となっています, checkBox_FlashReadProtection.Text, label_FrpStart.Text, label_FrpEnd.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            #endregion
            #region "FSW SETTINGS"
            //FSW使用宣言
            if (checkBox_FswSettings.Checked)
            {
                //RL78/G22,G23G(FSW有効)
                if (mcu_information.FswSet == 1)
                {
                    //FSWセクタ開始ブロック未入力
                    if (textBox_FswStartBlockNo.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_FswSettings.Text, label_FswStartBlockNo.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // FSW sector blocks are asked for only when FswSet is 1, while the security
                    // start and end blocks need FswSet 0. For any one MCU, at most one of the two
                    // block pairs is checked.
                    textBox_FswStartBlockNo.Text = textBox_FswStartBlockNo.Text.ToUpper().PadLeft(3, '0');
                    //FSWセクタ終了ブロック未入力
                    if (textBox_FswEndBlockNo.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_FswSettings.Text, label_FswEndBlockNo.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The end block is padded only after the start block passed its empty test, so
                    // an empty end box leaves the start box already rewritten.
                    textBox_FswEndBlockNo.Text = textBox_FswEndBlockNo.Text.ToUpper().PadLeft(3, '0');

                    int StartBlock = Convert.ToInt32(textBox_FswStartBlockNo.Text, 16);
                    int EndBlock = Convert.ToInt32(textBox_FswEndBlockNo.Text, 16);
                    if (StartBlock > EndBlock)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_y_大なり_z_となっています, checkBox_FswSettings.Text, label_FswStartBlockNo.Text, label_FswEndBlockNo.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            #endregion
            #region "ACCESS WINDOW"
            //アクセスウィンドウ
            if (checkBox_AccessWindow.Checked)
            {
                // Access window addresses are checked only when the MCU's AccWindow is non-zero;
                // otherwise a ticked box passes with no addresses.
                int EndAddr = 0;
                //アクセスウィンドウなしのMCUではチェックしない
                if (mcu_information.AccWindow != 0)
                {
                    //開始アドレス未入力
                    if (textBox_AW_StartAddr.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_AccessWindow.Text, label_AW_StartAddr.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Window addresses use the same digit count as the read range, taken from
                    // RomStartAddress.
                    textBox_AW_StartAddr.Text = textBox_AW_StartAddr.Text.ToUpper().PadLeft(_romstartaddr_digit, '0');
                    //終了アドレス未入力
                    if (textBox_AW_EndAddr.Text == "")
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_yに値が入力されていません, checkBox_AccessWindow.Text, label_AW_EndAddr.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    textBox_AW_EndAddr.Text = textBox_AW_EndAddr.Text.ToUpper().PadLeft(_romstartaddr_digit, '0');

                    int StartAddr = Convert.ToInt32(textBox_AW_StartAddr.Text, 16);
                    EndAddr = Convert.ToInt32(textBox_AW_EndAddr.Text, 16);
                    // As with the other ranges, equal start and end addresses pass and only a
                    // reversed pair is refused.
                    if (StartAddr > EndAddr)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x_y_大なり_z_となっています, checkBox_AccessWindow.Text, label_AW_StartAddr.Text, label_AW_EndAddr.Text), Properties.Resources.ERR_MSG_エラー_セキュリティ, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            #endregion
            #region "OPTION"
            //オプション
            if (checkBox_Option.Checked)
            {
                // With the optional register setting on, both OFS0 and OFS1 must be filled; one
                // empty box is enough to stop.
                if (checkBox_SetOptionalRegister.Checked)
                {
                    //OFSレジスタ未入力
                    if ((textBox_Ofs0.Text == "") || (textBox_Ofs1.Text == ""))
                    {
                        MessageBox.Show(Properties.Resources.ERR_MSG_OFS設定で未入力箇所があります, Properties.Resources.ERR_MSG_エラー_オプション, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                //TM無効エリア未入力
                if ((checkBox_TmArea.Checked) && (textBox_TmData.Text == ""))
                {
                    // TM data is required only when the TM area box is ticked, and this test runs
                    // whether or not the optional register setting is on.
                    MessageBox.Show(Properties.Resources.ERR_MSG_TM設定で未入力箇所があります, Properties.Resources.ERR_MSG_エラー_オプション, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            #endregion
            #region "OPTION ETC"
            //オプション他
            if (checkBox_ExtraOption.Checked)
            {
                //エクストラオプションデータ
                if (textBox_ExtraOptionData.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_エクストラオプションデータが未入力です, Properties.Resources.ERR_MSG_エラー_オプション他, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The extra option data must be exactly 26 characters; a longer entry gets the
                // same message as a shorter one.
                if (textBox_ExtraOptionData.Text.Length != 26)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_エクストラオプションデータ桁数が不足しています, Properties.Resources.ERR_MSG_エラー_オプション他, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            //BTBLS
            if (checkBox_BTBLS.Checked && comboBox_BTBLS_Setting.SelectedIndex == -1)
            {
                //設定値未選択
                MessageBox.Show(Properties.Resources.ERR_MSG_BTBLS_BTBLS設定値を選択してください, Properties.Resources.ERR_MSG_エラー_オプション他, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reached when BTBLS is ticked but no entry is chosen (SelectedIndex -1). This
                // check and the secure driver check below run whatever the extra-option checkbox
                // says.
                return;
            }
            //セキュアドライバ
            if (checkBox_SecureDriver.Checked && comboBox_SecureDriverFile.SelectedIndex == -1)
            {
                //未選択
                MessageBox.Show(Properties.Resources.ERR_MSG_セキュアドライバ_ファイルが未選択です, Properties.Resources.ERR_MSG_エラー_オプション他, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The secure driver combo box is tested the same way: ticked with no selected item
                // stops generation.
                return;
            }
            #endregion
            #region FLMD0
            //RL78/D1A(FLMD0)アクセスが有効の場合
            if (mcu_information.ModeEntry == 1)
            {
                // main_clock is cleared first, so any exit from this block leaves it at 0 rather
                // than at a value from an earlier click.
                main_clock = 0;

                if (textBox_MainClock.Text == "")
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_メインクロック周波数が未入力です, Properties.Resources.ERR_MSG_エラー_EFP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //メインクロックの入力値チェック
                int check_main_clock = 0;
                // The helper fills check_main_clock through ref and returns false for a bad value;
                // this method then returns without a message of its own.
                if (!TextBox_MainClock_CheckInputValue(ref check_main_clock))
                {
                    //エラー
                    return;
                }

                // The form field takes the value only after the helper has accepted it.
                main_clock = check_main_clock;

                // A clock of zero ends the click silently, with no dialog and no file.
                if (main_clock == 0)
                {
                    return;
                }

                //通信速度が未設定
                if (comboBox_BaudRate.Text == "")
                {
                    // The baud rate is tested through the combo box's Text, not its SelectedIndex.
                    MessageBox.Show(Properties.Resources.ERR_MSG_MCUとの通信速度が未設定です, Properties.Resources.ERR_MSG_エラー_EFP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            #endregion

            //デフォルトのファイル名
            if (string.IsNullOrEmpty(ScriptFileName))
            {
                // A first save proposes the project name with its extension replaced by .pbt, so
                // "Sample.prj" gives "Sample.pbt", in OutputFileFolder.
                sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(ProjectName) + ".pbt";
                sfd.InitialDirectory = OutputFileFolder;
            }
            //すでにスクリプトファイルを生成していた場合
            else
            {
                // Later saves reopen the dialog on the previous script's folder and file name.
                sfd.FileName = Path.GetFileName(ScriptFileName);
                sfd.InitialDirectory = Path.GetDirectoryName(ScriptFileName);
            }

            // The filter only lists .pbt files; the .pbt extension is enforced by the check after
            // the dialog, not by the dialog.
            sfd.Filter = "Script File(*.pbt)|*.pbt";
            sfd.Title = "Select Script File";
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes.
            sfd.RestoreDirectory = true;

            // On Cancel, everything below is skipped: ScriptFileName keeps its old value and
            // VDD_SUPPLY stays the empty string set at the start.
            DialogResult result = sfd.ShowDialog();

            if (result == DialogResult.OK)
            {
                //保存ファイル名に変わったら，VDD制御は，Nonに．．
                pbt_ReturnValue.VDD_SUPPLY = "Non";

                // The chosen name is stored before it is checked, so a refused name still becomes
                // the default the next time the dialog opens.
                ScriptFileName = sfd.FileName;

                if (string.IsNullOrEmpty(ScriptFileName) || string.IsNullOrEmpty(Path.GetFileName(ScriptFileName)))
                {
                    // FILE_NOT_SELECTED is recorded on the communication handler before the
                    // message is shown.
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NOT_SELECTED);
                    MessageBox.Show(Properties.Resources.ERR_MSG_ファイルを選択してください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //ファイル名使用できない文字が含まれている場合
                if (GlobalUtilities.HasInvalidFileNameChars(Path.GetFileName(ScriptFileName)))
                {
                    // Only this check and the empty-name check record an error code on
                    // m_LcComHandler; the length and extension checks below only show a message.
                    m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.PBT_FILE_NAME_INCORRECT);
                    MessageBox.Show(Properties.Resources.ERR_MSG_ファイル名に使用できない文字が含まれています + Environment.NewLine + Properties.Resources.ERR_MSG_次の文字はファイル名に使用できません + Environment.NewLine + Properties.Resources.ERR_MSG_ファイル名禁止文字, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //保存ファイル名が長い場合
                if (Path.GetFileName(ScriptFileName).Length > Define.MAX_FILE_NAME_LEN)
                {
                    //ファイル名に含まれる2文字としてカウントする文字が含まれているかどうか調べる
                    string twoCountChars = GlobalUtilities.GetFileNameUtf16DoubleCountChars(Path.GetFileName(ScriptFileName));

                    //2文字としてカウントする文字が見つかった場合は表記する
                    string addMsg = "";
                    // This limit counts the UTF-16 code units of the file name part only; the full
                    // path has its own, separate limit below.
                    if (!string.IsNullOrEmpty(twoCountChars))
                    {
                        addMsg = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + twoCountChars;
                    }

                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_ファイル名がx文字を超えています, Define.MAX_FILE_NAME_LEN) + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_x文字以下にファイル名を変更してください, Define.MAX_FILE_NAME_LEN) + addMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //ファイルパスが長い場合
                if (ScriptFileName.Length > Define.MAX_FILE_PATH_LEN)
                {
                    //ファイルパスに含まれる2文字としてカウントする文字が含まれているかどうか調べる
                    string twoCountChars = GlobalUtilities.GetFileNameUtf16DoubleCountChars(ScriptFileName);

                    //2文字としてカウントする文字が見つかった場合は表記する
                    string addMsg = "";
                    // Here the whole path goes to the helper, so double-counted characters in
                    // folder names are listed as well.
                    if (!string.IsNullOrEmpty(twoCountChars))
                    {
                        addMsg = Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_以下の文字は2文字としてカウントされます + Environment.NewLine + twoCountChars;
                    }

                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_ファイルパスがx文字を超えています, Define.MAX_FILE_PATH_LEN) + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_x文字以下にファイルパスを変更してください, Define.MAX_FILE_PATH_LEN) + addMsg, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //拡張子が.pbtでない場合
                if (Path.GetExtension(ScriptFileName).ToLower() != ".pbt")
                {
                    // ToLower makes ".PBT" acceptable; any other extension stops before anything
                    // is generated.
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイル名が正しくありません + Environment.NewLine + Properties.Resources.ERR_MSG_PBTファイルの拡張子はPBTとしてください, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The path and its folder are placed in pbt_ReturnValue before the script is
                // written, so they stay set even if the write below fails.
                pbt_ReturnValue.PBT_FILE_NAME = ScriptFileName;
                pbt_ReturnValue.PBT_FOLDER_NAME = Path.GetDirectoryName(ScriptFileName);

                //MCU設定
                MCU_SetCommand();
                // The first generator's text is assigned rather than appended, so ScriptCommand
                // starts without a leading newline.
                ScriptCommand = ScriptCommandtmp;
                //VDD電源専用コマンド
                VDD_SupplyCommand();
                // Each later block is joined with Environment.NewLine only when it is non-empty;
                // blocks "A", "" and "B" give "A", a newline, then "B". A generator that adds
                // nothing must leave ScriptCommandtmp empty, or the previous block would be
                // appended a second time.
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //通信速度設定
                BaudRateSetCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //Mode_Entry設定
                Mode_EntryCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //認証
                ID_CheckCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //シグネチャ読出し
                SignatureCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //消去
                EraseCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //オプション設定
                OptionCommand(0);
                // OptionCommand is called with 0 here and with 1 after the access window, and
                // SecuritySetttingCommand likewise at the end. Moving any call changes the order
                // of commands in the written script.
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //触診防止設定
                SecuritySetttingCommand(0);
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //ブランクチェック
                BlankCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //プログラム
                ProgramCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //ベリファイ
                VerifyCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //チェックサム
                CheckSumCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //指定領域読み出し
                ReadCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //Lockビット
                LockBitCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //アクセスウィンドウ
                AccessWindowCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //オプション設定-機能選択
                OptionCommand(1);
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //フラッシュリードプロテクション
                FlashReadProtectionCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //FSW使用宣言
                FswSetttingCommand();
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //触診防止設定-機能選択
                SecuritySetttingCommand(1);
                // After this last block, ScriptCommand holds the complete script text.
                if (ScriptCommandtmp != "")
                {
                    ScriptCommand = ScriptCommand + System.Environment.NewLine + ScriptCommandtmp;
                }
                //stream write
                try
                {
                    // StreamWriter given only a path overwrites an existing file and writes UTF-8
                    // without a byte order mark. Any exception while opening or writing gets one
                    // generic message.
                    using (StreamWriter sw = new StreamWriter(ScriptFileName))
                    {
                        sw.Write(ScriptCommand);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの書き込みに失敗しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                FileExChang fileex = new FileExChang();

                //生成したPBTファイルの文字コードを確認
                ComDefine.ERR_CODE errCode = GlobalUtilities.CheckTextFileEncoding(ScriptFileName);
                //文字コードが判別できない場合
                if (errCode == ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR)
                {
                    // A file whose encoding cannot be identified gets its own reason line; any
                    // other result that is not NORMAL gets the bare message.
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました + Environment.NewLine + string.Format("({0})", Properties.Resources.ERR_MSG_文字コードが判別出来ませんでした), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //その他エラー
                else if (errCode != ComDefine.ERR_CODE.NORMAL)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                uint UiFile;

                try
                {
                    FileInfo fi = new FileInfo(ScriptFileName);
                    // The length is read back from disk after writing, so it counts encoded bytes
                    // rather than characters of ScriptCommand.
                    UiFile = (uint)fi.Length;
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_PBTファイルの読み込み時エラーが発生しました, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The limit is 65536 bytes, shown as 64 KB; a file of exactly 65536 bytes passes.
                // An oversized file has already been written and is left on disk.
                if (UiFile > 65536u)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_登録するPBTファイルのデータサイズが登録可能なデータサイズ_xKB_を超えているため登録できません, 64), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

        }

        #endregion
    }
}
