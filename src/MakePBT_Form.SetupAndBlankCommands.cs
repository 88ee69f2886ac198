/*
 * Turns the device record in mcu_information and the current state of the form's controls into the
 * text of individual script commands, with one builder method per command kind. Each builder first
 * clears the shared field ScriptCommandtmp and then writes its result there. The result is a
 * caption line starting with ';', in Japanese when the UI culture is ja-JP and in English
 * otherwise, followed by the command line itself, which does not change with the culture. A
 * builder leaves the field empty when the device record marks the feature as absent (its flag is
 * 0) or when the matching option is not chosen. The next builder overwrites the field, so the
 * caller must take the text after each call. The lock-bit and blank-check builders walk the first
 * total_count rows of dataGridView and merge adjacent selected memory rows into address ranges;
 * the other builders read single controls.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class MakePBT_Form : Form
    {
        /// <summary>
        /// MCUセットコマンド作成
        /// </summary>
        private void MCU_SetCommand()
        {
            // Unlike the other builders, this one always produces output: a framed header block,
            // then a caption, then the device-select line.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            string File_Path_Name;
            // Reads the file version resource of the running assembly; its FileVersion string is
            // what follows "Ver." in the product line.
            FileVersionInfo ver_info = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";MCUセットコマンド: ";
            else
                tmp = ";MCU Set command: ";

            // Local time of generation. In a custom format string, '/' and ':' are replaced by the
            // current culture's date and time separators, so the stamp can look different on other
            // machines.
            DateTime today = DateTime.Now;
            string DateToday = today.ToString("yyyy/MM/dd HH:mm:ss");

            string Device;
            // The device path is Family/Group/Name, but a group name may already carry the family
            // prefix. Example: family "AB", group "AB/CD" and name "X1" give "AB/CD/X1". With
            // group "CD" the family is prepended, and the result is the same. The ordinal
            // comparison keeps this check independent of culture.
            string Genearation = mcu_information.FamilyName + "/";
            if (mcu_information.GroupName.StartsWith(Genearation, StringComparison.Ordinal))
                Device = mcu_information.GroupName + "/" + mcu_information.MCU_Name;
            else
                Device = mcu_information.FamilyName + "/" + mcu_information.GroupName + "/" + mcu_information.MCU_Name;
            // Only the file name goes into the header, so the directory part of ScriptFileName
            // never appears in the script.
            File_Path_Name = Path.GetFileName(ScriptFileName);
            // The framed header lines use tabs for alignment. Every line ends with
            // Environment.NewLine, so line endings follow the platform.
            ScriptCommandtmp = ";*************************************************" + Environment.NewLine;
            ScriptCommandtmp += "; File Name\t\t: " + File_Path_Name + Environment.NewLine;
            ScriptCommandtmp += "; Product Name\t: " + Define.SoftwareName + " Ver." + ver_info.FileVersion + Environment.NewLine;
            ScriptCommandtmp += "; Device\t\t: " + Device + Environment.NewLine;
            ScriptCommandtmp += "; Creation Date\t: " + DateToday + Environment.NewLine;
            ScriptCommandtmp += "; Copyright(C) Northwind Labs Inc." + Environment.NewLine;
            ScriptCommandtmp += ";*************************************************" + Environment.NewLine;

            ScriptCommandtmp += tmp + Environment.NewLine;
            // The device-select command is "t=" followed by the MCU_Id string as stored; for
            // example, an id of 43 gives "t=43".
            ScriptCommandtmp = ScriptCommandtmp + "t=" + mcu_information.MCU_Id + Environment.NewLine;
        }

        /// <summary>
        /// VDD供給設定コマンド作成
        /// </summary>
        private void VDD_SupplyCommand()
        {
            // Output appears only when VDDSupply is non-zero and the combo box is at index 1 or 2.
            // Index 0 or any other index leaves the field empty and leaves
            // pbt_ReturnValue.VDD_SUPPLY unchanged.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";VDD供給コマンド: ";
            else
                tmp = ";VDD Supply Command: ";

            if (mcu_information.VDDSupply != 0) 
            {
                // Index 1 maps to code x=1 (5.0 V) and index 2 to code x=2 (3.3 V), so the item
                // order of comboBox_Vdd must stay in step with these codes.
                if (comboBox_Vdd.SelectedIndex == 1) 
                {
                    ScriptCommandtmp = tmp + "VDD Supply = 5.0[V]" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "x=1" + Environment.NewLine;
                    // Records the chosen voltage in readable form on pbt_ReturnValue, alongside
                    // the script text.
                    pbt_ReturnValue.VDD_SUPPLY = "5[V]";
                }
                else if (comboBox_Vdd.SelectedIndex == 2) 
                {
                    ScriptCommandtmp = tmp + "VDD Supply = 3.3[V]" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "x=2" + Environment.NewLine;
                    pbt_ReturnValue.VDD_SUPPLY = "3.3[V]";
                }
            }
        }

        /// <summary>
        /// モードエントリコマンド作成
        /// </summary>
        private void Mode_EntryCommand()
        {
            // Picks one command form from mcu_information.ModeEntry. Value 0 emits nothing, 1
            // sends the clock the user entered, 2 sends the values in the three text boxes, and 3
            // sends a constant setting. Any other value also leaves the field empty.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            string tmp2;
            string tmp3;
            string tmp4;
            string tmp5;

            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                tmp = ";モードエントリコマンド: ";
                tmp2 = "メインクロック周波数 = ";
                tmp3 = "メインクロック逓倍比 = ";
                tmp4 = "ペリフェラルクロック逓倍比 = ";
                tmp5 = "ブートモード専用設定";
            }
            else
            {
                tmp = ";Mode Entry Command: ";
                tmp2 = "Main clock frequency = ";
                tmp3 = "Main Frequency multiplication ratio = ";
                tmp4 = "Peripheral Frequency multiplication ratio = ";
                tmp5 = "Boot mode only settings";
            }

            if (mcu_information.ModeEntry == 0) //クロック設定が存在しない場合
                return;
            else if (mcu_information.ModeEntry == 1) //クロック入力されている場合
            {
                // Removes the decimal point by joining the first two pieces around '.'. For
                // example, "12.50" gives "1250", while the caption keeps "12.50MHz". Only str[0]
                // and str[1] are read, so the text is expected to contain a dot.
                string[] str = textBox_MainClock.Text.Split('.');
                string setclock = str[0] + str[1];
                ScriptCommandtmp = tmp + tmp2 + textBox_MainClock.Text + "MHz," + tmp3 + comboBox_MainMultiplication.Text + ","
                                   + tmp4 + comboBox_PeripheralsMultiplication.Text + Environment.NewLine;
                // The command line is "m,<clock without dot>,<main ratio>,<peripheral ratio>";
                // with combo texts 4 and 2 this gives "m,1250,4,2".
                ScriptCommandtmp = ScriptCommandtmp + "m," + setclock + "," + comboBox_MainMultiplication.Text + ","
                                   + comboBox_PeripheralsMultiplication.Text + Environment.NewLine;
            }
            else if (mcu_information.ModeEntry == 2)//クロック固定の場合以下を設定し無条件で送る
            {
                ScriptCommandtmp = tmp + tmp5 + Environment.NewLine;
                // In this fixed-clock case the text box contents are copied unchanged, including
                // any decimal point, unlike in the ModeEntry 1 branch.
                ScriptCommandtmp = ScriptCommandtmp + "m," + textBox_MainClock.Text + "," + textBox_MainMultiplication.Text + ","
                                   + textBox_PeripheralsMultiplication.Text + Environment.NewLine;
            }
            else if (mcu_information.ModeEntry == 3)
            {
                // The caption has no detail text here, and the command is the constant "m,oco,1".
                ScriptCommandtmp = tmp + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "m,oco,1" + Environment.NewLine;
            }
        }

        /// <summary>
        /// ボーレート設定コマンド作成
        /// </summary>
        private void BaudRateSetCommand()
        {
            // select is the baud index written to the script. It stays 0 when Interface is
            // non-zero but is not 1, 2 or 3.
            int select = 0;
            ScriptCommandtmp = ""; //初期化
            string text;
            string tmp;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";ボーレート設定コマンド: ";
            else
                tmp = ";Baud rate Setting Command: ";

            // Interface 0 means the device has no baud setting, and the field stays empty.
            if (mcu_information.Interface != 0) //ボーレートが存在していたら設定
            {
                // Caption form of the combo text: for example, "115200 bps" becomes "115200[bps]".
                // Only the caption uses it.
                text = comboBox_BaudRate.Text.Replace(" bps", "[bps]");
                int com_select = comboBox_BaudRate.SelectedIndex;
                if (mcu_information.Interface == 1)
                {
                    select = com_select;
                }
                else if (mcu_information.Interface == 2)
                {
                    // Interface type 2 offsets the combo index by four, so combo index 1 is
                    // written as "s2=5".
                    select = com_select + 4;
                }
                else if (mcu_information.Interface == 3)
                {
                    select = com_select;
                }

                // The caption shows the numeric index followed by the readable rate, for example
                // "5(115200[bps])" after the prefix.
                ScriptCommandtmp = tmp + select.ToString() + "(" + text + ")" + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "s2=" + select.ToString() + Environment.NewLine;
            }
        }

        /// <summary>
        /// シグネチャコマンド作成
        /// </summary>
        private void SignatureCommand()
        {
            // No device flag is checked here; the output depends only on checkBox_Signature.
            // Checked with text gives "g,<text>", checked with an empty box gives a bare "g", and
            // unchecked leaves the field empty.
            ScriptCommandtmp = ""; //初期化
            if (checkBox_Signature.Checked)
            {
                string tmp;
                // The text goes into both the caption and the command exactly as typed, with no
                // trimming or validation.
                string signature_txt = textBox_Signature.Text;
                if (!string.IsNullOrEmpty(signature_txt))
                {
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                        tmp = ";シグネチャコマンド: ";
                    else
                        tmp = ";Signature command: ";

                    ScriptCommandtmp = tmp + signature_txt + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "g," + signature_txt + Environment.NewLine;
                }
                else
                {
                    // For the empty-text case the caption drops the trailing ": " because no value
                    // follows it.
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                        tmp = ";シグネチャコマンド";
                    else
                        tmp = ";Signature command";

                    ScriptCommandtmp = tmp + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "g" + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// ロックビットコマンド作成
        /// </summary>
        private void LockBitCommand()
        {
            // Builds lock-bit commands from grid rows whose select_Lock cell is true and whose
            // Type is "1" or "2". LockBit 1 writes one "k,<end>" line per such row. LockBit 2
            // merges each run of adjacent such rows into one "k,<start>,<end>" line. LockBit 0
            // writes nothing.
            string Type = "";
            ulong select_StartAddress = 0;
            ulong select_EndAddress = 0;
            // True while a LockBit 2 run is open. While it is true, con_start_address holds the
            // first row's start and con_end_address holds the latest row's end.
            bool con_flag = false;      //コマンド連続設定フラグ
            string hexString_EndAddress = "";
            string hexString_StartAddress = "";
            string con_start_address = "";
            string con_end_address = "";
            string tmp;
            string tmp_con;

            ScriptCommandtmp = ""; //初期化

            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                tmp = ";ロックビットコマンド";
                tmp_con = ";ロックビットコマンド(連続)";
            }
            else
            {
                tmp = ";Lock-bit Setting Command";
                tmp_con = ";Lock-bit Setting Command(Continuous)";
            }

            if (mcu_information.LockBit == 0)
                return;

            object cell;
            for (int i = 0; i < total_count; i++)
            {
                // A null or DBNull checkbox cell counts as unchecked. The Type cell must hold a
                // value, because ToString is called on it directly.
                cell = dataGridView.Rows[i].Cells["select_Lock"].Value;
                bool select_flag = (cell != null && cell != DBNull.Value && Convert.ToBoolean(cell));
                Type = dataGridView.Rows[i].Cells["Type"].Value.ToString();
                // Rows of any other type are never locked. In LockBit 2 mode such a row, even if
                // it is selected, closes the current run.
                if (select_flag && (Type == "1" || Type == "2"))
                {

                    // Grid addresses are hex text. Parsing them and reformatting with X8 gives
                    // eight upper-case digits; for example, "ff00" becomes "0000FF00".
                    select_EndAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    select_StartAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_start"].Value.ToString(), 16);
                    hexString_EndAddress = select_EndAddress.ToString("X8");
                    hexString_StartAddress = select_StartAddress.ToString("X8");

                    if (mcu_information.LockBit == 1)
                    {
                        // The caption is written once, before the first command line, so several
                        // rows share one caption.
                        if (ScriptCommandtmp == "")
                        {
                            ScriptCommandtmp = tmp + Environment.NewLine;
                        }
                        // This form of the command carries only the row's end address.
                        ScriptCommandtmp = ScriptCommandtmp + "k," + hexString_EndAddress + Environment.NewLine;
                    }
                    else if (mcu_information.LockBit == 2) //一つでも選択していたら
                    {
                        // The start comes from the first row of a run; each later row in the run
                        // only moves the end forward.
                        if (!con_flag)
                        {
                            con_start_address = hexString_StartAddress;
                        }
                        con_end_address = hexString_EndAddress;
                        con_flag = true;
                    }
                }
                else if (mcu_information.LockBit == 2)
                {
                    // A row that breaks the run closes it. Example: rows 0x0000–0x0FFF and
                    // 0x1000–0x1FFF selected, then an unselected row, give "k,00000000,00001FFF".
                    if (con_flag)
                    {
                        con_flag = false;
                        if (ScriptCommandtmp == "")
                        {
                            ScriptCommandtmp = tmp_con + Environment.NewLine;
                        }
                        ScriptCommandtmp = ScriptCommandtmp + "k," + con_start_address + "," + con_end_address + Environment.NewLine;
                    }
                }
            }
            // A run still open after the last row is written here; without this, a selection that
            // reaches the final row would produce no line.
            if (mcu_information.LockBit == 2)
            {
                if (con_flag)
                {
                    con_flag = false;
                    if (ScriptCommandtmp == "")
                    {
                        ScriptCommandtmp = tmp_con + Environment.NewLine;
                    }
                    ScriptCommandtmp = ScriptCommandtmp + "k," + con_start_address + "," + con_end_address + Environment.NewLine;
                }
            }
        }

        /// <summary>
        /// ID照合コマンド作成
        /// </summary>
        private void ID_CheckCommand()
        {
            // Builds ID code check lines according to mcu_information.IdCheck. Types 1, 2 and 3
            // emit output only when checkBox_IdCheck is checked. Type 4 always emits a caption and
            // a command.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            string hexString;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";ID照合コマンド";
            else
                tmp = ";ID Code Check Command";

            if (mcu_information.IdCheck != 0)
            {
                // Types 1 to 3 pass this test only when the box is checked, while type 4 passes
                // either way. Type 4 then branches on the box itself further down.
                if ((checkBox_IdCheck.Checked) || (mcu_information.IdCheck != 1 && mcu_information.IdCheck != 2 && mcu_information.IdCheck != 3))
                {
                    // The index of the combo box, not its text, becomes the last field of each
                    // command.
                    string select_index = comboBox_IdCheckType.SelectedIndex.ToString();

                    ScriptCommandtmp = tmp + Environment.NewLine;
                    if (mcu_information.IdCheck == 1)
                    {
                        // This family takes no address field. Other type-1 devices put
                        // mcu_information.idCheckAddress before the ID data.
                        if (mcu_information.FamilyName == "RL78")
                        {
                            ScriptCommandtmp = ScriptCommandtmp + "i," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                        }
                        else
                        {
                            ScriptCommandtmp = ScriptCommandtmp + "i," + mcu_information.idCheckAddress + "," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                        }
                    }
                    else if (mcu_information.IdCheck == 2)
                    {
                        // Types 2 and 3 write the same line: the index of comboBox_IdCheckNum,
                        // then the ID data, then the check type index.
                        ScriptCommandtmp = ScriptCommandtmp + "i," + comboBox_IdCheckNum.SelectedIndex.ToString() + "," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                    }
                    else if (mcu_information.IdCheck == 3)
                    {
                        ScriptCommandtmp = ScriptCommandtmp + "i," + comboBox_IdCheckNum.SelectedIndex.ToString() + "," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                    }
                    else if (mcu_information.IdCheck == 4 && !checkBox_IdCheck.Checked)
                    {
                        // With the box unchecked, type 4 writes a default ID of 'F' characters,
                        // two per unit of idCheckBlock. An idCheckBlock of 16 gives 32 F's, as
                        // "i,0,FFFF…,1".
                        hexString = new string('F', mcu_information.idCheckBlock * 2);
                        ScriptCommandtmp = ScriptCommandtmp + "i,0," + hexString + ",1" + Environment.NewLine;
                    }
                    else if (mcu_information.IdCheck == 4 && checkBox_IdCheck.Checked)
                    {
                        // When the blank-product box is also checked, two lines are written: first
                        // the all-F default under the selected number, then the user's ID data
                        // with 2 as its first field.
                        if (checkBox_BlankProduct.Checked)
                        {
                            hexString = new string('F', mcu_information.idCheckBlock * 2);
                            ScriptCommandtmp = ScriptCommandtmp + "i," + comboBox_IdCheckNum.SelectedIndex.ToString() + "," + hexString + ",1" + Environment.NewLine;
                            ScriptCommandtmp = ScriptCommandtmp + "i,2," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                        }
                        else
                        {
                            ScriptCommandtmp = ScriptCommandtmp + "i," + comboBox_IdCheckNum.SelectedIndex.ToString() + "," + textBox_IdCheckData.Text + "," + select_index + Environment.NewLine;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// セキュリティ設定コマンド作成
        /// </summary>
        private void SecuritySetttingCommand(int select)
        {
            // A SecritySet of 0 leaves the field empty whatever select is.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            string tmp2;

            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                tmp = ";セキュリティリリースコマンド";
                tmp2 = ";セキュリティ設定コマンド";
            }
            else
            {
                tmp = ";Security Release Command";
                tmp2 = ";Security Setting Command";
            }

            if (mcu_information.SecritySet == 0)
                return;

            // select chooses the command. Value 0 writes the release command "d" if
            // checkBox_OptionMemoryClear is checked. Value 1 writes a setting command if
            // checkBox_SecuritySettings is checked. Any other combination leaves the field empty.
            if (checkBox_OptionMemoryClear.Checked && select == 0)
            {
                ScriptCommandtmp = tmp + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "d" + Environment.NewLine;
            }
            else if (checkBox_SecuritySettings.Checked && select == 1)
            {
                //setting
                string verify_txt = "";
                // Verify mode appends ",v" to the end of the setting command.
                if (radioButton_SecurityVerify.Checked)
                {
                    verify_txt = ",v";
                }
                // casting is a bit mask built from the checkboxes: boot cluster 1, not-erase 2 and
                // not-programming 4, plus device-specific bits 8 and 16.
                int casting = 0;
                if (checkBox_BootCluster.Checked)
                {
                    casting = 1;
                }
                if (checkBox_NotErase.Checked)
                {
                    casting += 2;
                }
                if (checkBox_NotProgramming.Checked)
                {
                    casting += 4;
                }

                // The extra bits depend on MCU_Id. Id "43" adds 8 and 16 for its two programmer
                // options, and id "44" adds 8 for test mode.
                if (mcu_information.MCU_Id == "43")
                {
                    if (checkBox_ProgrammerIdAuthentication.Checked)
                    {
                        casting += 8;
                    }
                    if (checkBox_ProgrammerConnection.Checked)
                    {
                        casting += 16;
                    }
                }
                else if (mcu_information.MCU_Id == "44")
                {
                    if (checkBox_TestMode.Checked)
                    {
                        casting += 8;
                    }
                }

                // Only ids "37", "43" and "44" produce a setting command. Any other id leaves the
                // field empty even when the box is checked.
                if (mcu_information.MCU_Id == "37")
                {
                    ScriptCommandtmp = tmp2 + Environment.NewLine;
                    // X01 writes the mask as at least one hex digit. Not-erase plus
                    // not-programming gives 6, so the line is "l,<boot>,<start>,<end>,6".
                    ScriptCommandtmp = ScriptCommandtmp + "l," + textBox_BootBlockNo.Text + "," + textBox_StartBlock.Text + ","
                                       + textBox_EndBlock.Text + "," + string.Format("{0:X01}", casting) + verify_txt + Environment.NewLine;
                }
                else if (mcu_information.MCU_Id == "43")
                {
                    ScriptCommandtmp = tmp2 + Environment.NewLine;
                    // X02 pads the mask to two digits, since this id can set bit 16. All five
                    // options give 1+2+4+8+16 = 31, written "1F"; the boot-cluster option alone
                    // gives "01".
                    ScriptCommandtmp = ScriptCommandtmp + "l2,1," + string.Format("{0:X02}", casting) + verify_txt + Environment.NewLine;
                }
                else if (mcu_information.MCU_Id == "44")
                {
                    ScriptCommandtmp = tmp2 + Environment.NewLine;
                    // This uses the same one-digit format; with bit 8 set the mask can reach 15,
                    // written "F".
                    ScriptCommandtmp = ScriptCommandtmp + "l3," + textBox_StartBlock.Text + "," + textBox_EndBlock.Text + "," + string.Format("{0:X01}", casting) + verify_txt + Environment.NewLine;

                }
            }
        }
        
        /// <summary>
        /// FSW設定コマンド作成
        /// </summary>
        private void FswSetttingCommand()
        {
            // Emits output only when FswSet is non-zero and checkBox_FswSettings is checked;
            // otherwise the field stays empty.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";FSW設定コマンド";
            else
                tmp = ";FSW Setting Command";
            if (mcu_information.FswSet == 0)
                return;
            if (checkBox_FswSettings.Checked)
            {
                string verify_txt = "";
                if (radioButton_FswVerify.Checked)
                {
                    verify_txt = ",v";
                }
                // The mask is 1 when the control combo box is at index 1, plus 2 for protection,
                // giving values 0 to 3 written in decimal.
                int casting = 0;
                if (comboBox_FswControl.SelectedIndex == 1)
                {
                    casting = 1;
                }
                if (checkBox_FswProtection.Checked)
                {
                    casting += 2;
                }
                ScriptCommandtmp = tmp + Environment.NewLine;
                // Example: blocks 0 and 7, both options on and verify selected give
                // "l2,0,0,7,3,v". This command shares the "l2" prefix with the id-43 security
                // setting (first field 1) and the read protection command (first field 2).
                ScriptCommandtmp += "l2,0," + textBox_FswStartBlockNo.Text + "," + textBox_FswEndBlockNo.Text + "," + casting.ToString() + verify_txt + Environment.NewLine;
            }
        }

        /// <summary>
        /// フラッシュリードプロテトコマンド作成
        /// </summary>
        private void FlashReadProtectionCommand()
        {
            // Emits output only when FlashReadProtect is non-zero and checkBox_FlashReadProtection
            // is checked.
            ScriptCommandtmp = ""; //初期化
            string tmp;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                tmp = ";フラッシュリードプロテトコマンド";
            else
                tmp = ";Flash Read Protection Command";
            if (mcu_information.FlashReadProtect == 0)
                return;
            if (checkBox_FlashReadProtection.Checked)
            {
                // The last field of the command is 1 when checkBox_FrpProtect is checked and 0
                // otherwise.
                int casting = 0;
                if (checkBox_FrpProtect.Checked)
                {
                    casting = 1;
                }
                // The field was cleared at the start of this method, so the caption becomes its
                // first line here.
                if (ScriptCommandtmp == "")
                {
                    ScriptCommandtmp = tmp + Environment.NewLine;
                }
                else
                {
                    ScriptCommandtmp += Environment.NewLine + tmp + Environment.NewLine;
                }
                // The line is "l2,2,<start>,<end>,<flag>". The start and end text boxes are copied
                // as typed, with no reformatting.
                ScriptCommandtmp += "l2,2," + textBox_FrpStart.Text + "," + textBox_FrpEnd.Text + "," + casting.ToString() + Environment.NewLine;
            }
        }

        /// <summary>
        /// ブランクチェックコマンド作成
        /// </summary>
        private void BlankCommand()
        {
            // Builds blank check commands, and emits nothing when BrankType is 0 or
            // checkBox_BlankCheck is unchecked. With checkBox_AllBlankCheck checked, it covers
            // whole areas chosen by MCU_Type or FamilyName. Otherwise it walks the grid rows and
            // merges adjacent selected rows into address ranges.
            string tmp;
            string tmp2;
            string tmp3;
            string mcuAreaBrankAddressStart = "";
            string mcuAreaBrankAddressEnd = "";
            string mcuAreaBrankAddressEnd_DF = "";

            ScriptCommandtmp = ""; //初期化

            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                tmp = ";ブランクチェックコマンド";
                tmp2 = ";オールブランクチェックコマンド";
                tmp3 = ";高速ブランクチェックコマンド";
            }
            else
            {
                tmp = ";Blank Check Command";
                tmp2 = ";All Blank Check Command";
                tmp3 = ";High-speed Blank Check Command";
            }

            bool select_flag;
            string Type = "";
            ulong select_StartAddress = 0;
            ulong select_EndAddress = 0;
            string hexString_EndAddress = "";
            string hexString_StartAddress = "";
            string allSetting_1 = "";
            string allSetting_2 = "";
            string allSetting_3 = "";

            // false_flag is true while a range is open, and check_type holds the Type of the row
            // that opened that range.
            bool false_flag = false;
            string check_type = "";

            if (mcu_information.BrankType == 0 || !checkBox_BlankCheck.Checked)
                return;

            // Whole-area checks for these two types use the ROM range from the device record,
            // followed by the data flash range when DFSize is non-empty.
            if (checkBox_AllBlankCheck.Checked && (mcu_information.MCU_Type == "R8C1x" || mcu_information.MCU_Type == "R8C2x"))
            {
                mcuAreaBrankAddressStart = mcu_information.RomStartAddress;
                mcuAreaBrankAddressEnd = mcu_information.RomEndAddress;
                // Substring(2) drops the first two characters of the stored address; for example,
                // "0x00004000" becomes "00004000". The stored text must be at least two characters
                // long.
                mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);
                ScriptCommandtmp = tmp + "(Code Flash)" + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart
                                   + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                // Data flash is checked only when DFSize is non-empty, and its range then comes
                // from DFStartAddress and DFEndAddress.
                if (mcu_information.DFSize != "")
                {
                    mcuAreaBrankAddressStart = mcu_information.DFStartAddress;
                    mcuAreaBrankAddressEnd = mcu_information.DFEndAddress;
                    mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                    mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);
                    ScriptCommandtmp += tmp + "(Data Flash)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart
                                       + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                }
            }
            else if (checkBox_AllBlankCheck.Checked && (mcu_information.MCU_Type == "R8C3x" || mcu_information.MCU_Type == "R8CLx" || mcu_information.MCU_Type == "R8CLAx" || mcu_information.MCU_Type == "R8CMx"))
            {
                // These types use a single command with no arguments that checks every area.
                ScriptCommandtmp = tmp2 + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "b" + Environment.NewLine;
            }
            else if (checkBox_AllBlankCheck.Checked && mcu_information.FamilyName == "RL78")
            {
                // This follows the same code-flash-then-data-flash pattern as the first whole-area
                // branch.
                mcuAreaBrankAddressStart = mcu_information.RomStartAddress;
                mcuAreaBrankAddressEnd = mcu_information.RomEndAddress;
                mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);

                ScriptCommandtmp = tmp + "(Code Flash)" + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                if (mcu_information.DFSize != "")
                {
                    mcuAreaBrankAddressStart = mcu_information.DFStartAddress;
                    mcuAreaBrankAddressEnd = mcu_information.DFEndAddress;
                    mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                    mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);

                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(Data Flash)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                }
            }
            else if (checkBox_AllBlankCheck.Checked && mcu_information.FamilyName == "RX" && mcu_information.BrankTargetArea != 0)
            {
                // When BrankTargetArea is non-zero, areas are named by number instead of by
                // address: 1 is code flash, 2 is data flash (only if DFSize is set) and 3 is user
                // boot (only if UserBootStart is set).
                ScriptCommandtmp = tmp2 + "(Code Flash)" + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "b,1" + Environment.NewLine;
                if (mcu_information.DFSize != "")
                {
                    ScriptCommandtmp = ScriptCommandtmp + tmp2 + "(Data Flash)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b,2" + Environment.NewLine;
                }
                // User boot is included only when UserBootStart is non-empty; the same test is
                // used in the next branch.
                if (mcu_information.UserBootStart != "")
                {
                    ScriptCommandtmp = ScriptCommandtmp + tmp2 + "(User Boot)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b,3" + Environment.NewLine;
                }
            }
            else if (checkBox_AllBlankCheck.Checked && mcu_information.FamilyName == "RX")
            {
                // Without area numbers, each area is given by its address range from the device
                // record, in the order code flash, data flash, user boot.
                mcuAreaBrankAddressStart = mcu_information.RomStartAddress;
                mcuAreaBrankAddressEnd = mcu_information.RomEndAddress;
                mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);
                ScriptCommandtmp = tmp + "(Code Flash)" + Environment.NewLine;
                ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                if (mcu_information.DFSize != "")
                {
                    mcuAreaBrankAddressStart = mcu_information.DFStartAddress;
                    mcuAreaBrankAddressEnd = mcu_information.DFEndAddress;
                    mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                    mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);
                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(Data Flash)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                }
                if (mcu_information.UserBootStart != "")
                {
                    mcuAreaBrankAddressStart = mcu_information.UserBootStart;
                    mcuAreaBrankAddressEnd = mcu_information.UserBootEnd;
                    mcuAreaBrankAddressStart = mcuAreaBrankAddressStart.Substring(2, mcuAreaBrankAddressStart.Length - 2);
                    mcuAreaBrankAddressEnd = mcuAreaBrankAddressEnd.Substring(2, mcuAreaBrankAddressEnd.Length - 2);
                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(User Boot)" + Environment.NewLine;
                    ScriptCommandtmp = ScriptCommandtmp + "b," + mcuAreaBrankAddressStart + "," + mcuAreaBrankAddressEnd + Environment.NewLine;
                }
            }
            else if (!checkBox_AllBlankCheck.Checked && mcu_information.FamilyName == "RL78")
            {
                //RL78
                for (int i = 0; i < total_count; i++)
                {
                    // Rows whose Type is not "0" open a range, and later selected rows extend it.
                    // The range is filed under the opening row's Type: "1" or "2" into
                    // allSetting_1, "3" or "4" into allSetting_2, and "5" into allSetting_3. A
                    // selected Type "0" row with no range open is ignored.
                    object cell = dataGridView.Rows[i].Cells["select_Blank"].Value;
                    select_flag = (cell != null && cell != DBNull.Value && Convert.ToBoolean(cell));

                    Type = dataGridView.Rows[i].Cells["Type"].Value.ToString();
                    // On the opening row, both start and end come from this row. The start then
                    // stays fixed until the range is written.
                    if (select_flag && Type != "0" && !false_flag)
                    {
                        select_StartAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_start"].Value.ToString(), 16);
                        check_type = Type;
                        false_flag = true;
                        select_EndAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    }
                    else if (select_flag && false_flag != false)
                    {
                        // A selected Type "0" row ends an open code or data range before itself.
                        // The end that is written is the previous row's end, because
                        // select_EndAddress is updated only afterwards.
                        if ((check_type == "1" || check_type == "2") && Type == "0") //コードフラッシュ
                        {
                            // digit sets the zero-padded width; with digit 6, the address 0x1000
                            // is written "001000".
                            hexString_StartAddress = select_StartAddress.ToString("X0" + digit.ToString());
                            hexString_EndAddress = select_EndAddress.ToString("X0" + digit.ToString());
                            allSetting_1 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                            false_flag = false;
                            check_type = Type;
                        }
                        else if ((check_type == "3" || check_type == "4") && Type == "0") //データフラッシュ
                        {
                            hexString_StartAddress = select_StartAddress.ToString("X0" + digit.ToString());
                            hexString_EndAddress = select_EndAddress.ToString("X0" + digit.ToString());
                            allSetting_2 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                            false_flag = false;
                            check_type = Type;
                        }
                        // This runs for every selected row that reaches this branch, so a range
                        // that stays open ends at the last selected row's end address.
                        select_EndAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    }
                    else if (!select_flag)
                    {
                        // An unselected row closes the open range and files it according to
                        // check_type.
                        if (false_flag)
                        {
                            false_flag = false;
                            hexString_StartAddress = select_StartAddress.ToString("X0" + digit.ToString());
                            hexString_EndAddress = select_EndAddress.ToString("X0" + digit.ToString());
                            if ((check_type == "1" || check_type == "2") && Type == "0")
                            {
                                allSetting_1 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                            }
                            else if ((check_type == "3" || check_type == "4") && Type == "0")
                            {
                                allSetting_2 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                            }
                            else
                            {
                                // Together with the two branches above, this files the range by
                                // check_type alone. A check_type outside "1" to "5" writes
                                // nothing.
                                if (check_type == "1" || check_type == "2")
                                {
                                    allSetting_1 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                                }
                                else if (check_type == "3" || check_type == "4")
                                {
                                    allSetting_2 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                                }
                                else if (check_type == "5")
                                {
                                    allSetting_3 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                                }
                            }
                        }
                    }
                }
                // Writes out a range that reaches the last row, which no closing row would
                // otherwise flush.
                if (false_flag)
                {
                    false_flag = false;
                    hexString_StartAddress = select_StartAddress.ToString("X0" + digit.ToString());
                    hexString_EndAddress = select_EndAddress.ToString("X0" + digit.ToString());
                    if (check_type == "1" || check_type == "2")
                    {
                        allSetting_1 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                    }
                    else if (check_type == "3" || check_type == "4")
                    {
                        allSetting_2 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                    }
                    else if (check_type == "5")
                    {
                        allSetting_3 += "b," + hexString_StartAddress + "," + hexString_EndAddress + Environment.NewLine;
                    }
                }
                // The sections are written in the fixed order code, data, user boot, each with its
                // own caption, whatever the row order. Example with digit 5: code rows
                // 0x0000–0x0FFF and 0x1000–0x1FFF, an unselected row, then a final data row
                // 0xF1000–0xF1FFF give "b,00000,01FFF" under the code caption and "b,F1000,F1FFF"
                // under the data caption.
                if (allSetting_1 != "")
                {
                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(Code Flash)" + Environment.NewLine;
                    ScriptCommandtmp += allSetting_1;
                }
                if (allSetting_2 != "")
                {
                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(Data Flash)" + Environment.NewLine;
                    ScriptCommandtmp += allSetting_2;
                }
                if (allSetting_3 != "")
                {
                    ScriptCommandtmp = ScriptCommandtmp + tmp + "(User Boot)" + Environment.NewLine;
                    ScriptCommandtmp += allSetting_3;
                }
            }
            // RA has no whole-area command: "All areas" has ticked every row, so RA takes the row path.
            else if (!checkBox_AllBlankCheck.Checked || mcu_information.FamilyName == "RA")
            {
                //RX
                string blank_type = "";
                // BrankType 3 switches to the high-speed caption and appends ",1" to every command
                // line in this branch.
                if (mcu_information.BrankType == 3)                 //高速ブランクチェックコマンド
                {
                    blank_type = ",1";
                    ScriptCommandtmp = tmp3 + Environment.NewLine;
                }
                else
                {
                    // The plain caption serves every other blank type. It is written before the
                    // rows are examined, even if no range follows.
                    ScriptCommandtmp = tmp + Environment.NewLine;
                }

                // Ranges are merged as in the branch above, but they are written straight into the
                // field in row order, under one caption and without area grouping.
                for (int i = 0; i < total_count; i++)
                {
                    object cell = dataGridView.Rows[i].Cells["select_Blank"].Value;
                    select_flag = (cell != null && cell != DBNull.Value && Convert.ToBoolean(cell));
                    Type = dataGridView.Rows[i].Cells["Type"].Value.ToString();
                    if (select_flag && Type != "0" && !false_flag)
                    {
                        select_StartAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_start"].Value.ToString(), 16);
                        check_type = Type;
                        false_flag = true;
                        select_EndAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    }
                    else if (select_flag && false_flag != false)
                    {
                        // In the family tested here, a selected Type "0" row ends the open range
                        // before itself, and both inner branches write the same line with fixed
                        // eight-digit addresses. For any other family, a selected row only extends
                        // the range.
                        if (mcu_information.FamilyName == "RX" && false_flag != false && check_type == "2" && Type == "0")
                        {
                            hexString_StartAddress = select_StartAddress.ToString("X8");
                            hexString_EndAddress = select_EndAddress.ToString("X8");
                            ScriptCommandtmp = ScriptCommandtmp + "b," + hexString_StartAddress + "," + hexString_EndAddress + blank_type + Environment.NewLine;

                            false_flag = false;
                            check_type = Type;
                        }
                        else if (mcu_information.FamilyName == "RX")
                        {
                            if (false_flag && Type == "0")
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X8");
                                hexString_EndAddress = select_EndAddress.ToString("X8");
                                ScriptCommandtmp = ScriptCommandtmp + "b," + hexString_StartAddress + "," + hexString_EndAddress + blank_type + Environment.NewLine;

                                false_flag = false;
                                check_type = Type;
                            }
                        }
                        // This is updated for every selected row that reaches this branch, so a
                        // range left open moves its end to this row.
                        select_EndAddress = Convert.ToUInt64(dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    }
                    else if (!select_flag)
                    {
                        if (false_flag)
                        {
                            false_flag = false;
                            // An unselected row closes the range, and digit from 4 to 8 sets the
                            // padded width; with digit 6, the address 0x1000 becomes "001000".
                            if (digit == 4)
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X4");
                                hexString_EndAddress = select_EndAddress.ToString("X4");
                            }
                            else if (digit == 5)
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X5");
                                hexString_EndAddress = select_EndAddress.ToString("X5");
                            }
                            else if (digit == 6)
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X6");
                                hexString_EndAddress = select_EndAddress.ToString("X6");
                            }
                            else if (digit == 7)
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X7");
                                hexString_EndAddress = select_EndAddress.ToString("X7");
                            }
                            else if (digit == 8)
                            {
                                hexString_StartAddress = select_StartAddress.ToString("X8");
                                hexString_EndAddress = select_EndAddress.ToString("X8");
                            }
                            ScriptCommandtmp = ScriptCommandtmp + "b," + hexString_StartAddress + "," + hexString_EndAddress + blank_type + Environment.NewLine;
                        }
                    }
                }
                // Writes out a range still open after the last row, using the same width rule and
                // blank_type suffix.
                if (false_flag)
                {
                    false_flag = false;
                    if (digit == 4)
                    {
                        hexString_StartAddress = select_StartAddress.ToString("X4");
                        hexString_EndAddress = select_EndAddress.ToString("X4");
                    }
                    else if (digit == 5)
                    {
                        hexString_StartAddress = select_StartAddress.ToString("X5");
                        hexString_EndAddress = select_EndAddress.ToString("X5");
                    }
                    else if (digit == 6)
                    {
                        hexString_StartAddress = select_StartAddress.ToString("X6");
                        hexString_EndAddress = select_EndAddress.ToString("X6");
                    }
                    else if (digit == 7)
                    {
                        hexString_StartAddress = select_StartAddress.ToString("X7");
                        hexString_EndAddress = select_EndAddress.ToString("X7");
                    }
                    else if (digit == 8)
                    {
                        hexString_StartAddress = select_StartAddress.ToString("X8");
                        hexString_EndAddress = select_EndAddress.ToString("X8");
                    }
                    ScriptCommandtmp = ScriptCommandtmp + "b," + hexString_StartAddress + "," + hexString_EndAddress + blank_type + Environment.NewLine;
                }
            }
        }
    }
}
