/*
 * Builds the erase, program, verify and checksum sections of a command script from the form's
 * checkboxes, the MCU settings in mcu_information and the rows of dataGridView. Each builder first
 * clears the shared ScriptCommandtmp field and then fills it, so a caller must take the text from
 * one call before making the next. Each section opens with a header line beginning with ';', which
 * is in Japanese when the UI culture is ja-JP. The erase builder sorts selected grid rows by their
 * Type cell into code-flash, data-flash and user-boot groups, and either lists single blocks or
 * merges adjacent selected rows into ranges. The program and verify builders write one line for
 * each filled file slot of six, and the checksum builder hands off by checksum type to a helper
 * that computes a sum for each program file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Windows.Forms;
using static QuataTix.Define;
using QuataTix.Properties;
namespace QuataTix
{
    public partial class MakePBT_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Leaves the erase section in ScriptCommandtmp, or an empty string when erase is off.
        /// Exactly one of four paths runs: a fixed R8C all-erase line, an RL78 all-erase path, an
        /// RX all-erase path, or a walk over every grid row that builds per-block lines or merged
        /// ranges. For an all-erase request on a family other than R8C, RL78, RX or RA, none of the
        /// paths matches and the result stays empty.
        /// </summary>
        private void EraseCommand()
        {
            bool lockSelected = false;
            bool eraseSelected = false;
            // While continuing is true, a run of adjacent selected rows is open and not yet
            // written. contiStart, contiEnd and prevAreaType describe that run until a closing row
            // or the end of the loop writes it as "e,start,end".
            bool continuing = false;
            string addressText = "";
            string areaType = "";
            string lockOption = "";
            string prevAreaType = "";
            ulong startValue = 0UL;
            ulong endValue = 0UL;
            string startText = "";
            string endText = "";
            string blockText = "";
            string addressTmp = "";
            string contiStart = "";
            string contiEnd = "";
            // Each of these strings holds one group with its own header, added the first time the
            // group gets a line. The groups are joined only at the end, with a blank line between
            // non-empty groups, in an order that depends on the path taken.
            string allEraseCommand = "";
            string codeFlashCommand = "";
            string dataFlashCommand = "";
            string userBootCommand = "";
            string headerErase;
            string headerEraseAll;
            string headerEraseContinuous;
            // Only the exact culture name "ja-JP" selects the Japanese headers; a neutral "ja"
            // culture or any other name gets the English text.
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                headerErase = ";イレーズコマンド";
                headerEraseAll = ";イレーズコマンド(全領域消去)";
                headerEraseContinuous = ";イレーズコマンド(連続)";
            }
            else
            {
                headerErase = ";Erase Command";
                headerEraseAll = ";Erase Command(Erase All Areas)";
                headerEraseContinuous = ";Erase Command(Continuous Block)";
            }
            // Cleared before the early return below, so when erase is off the caller reads an
            // empty section and not text left over from an earlier builder.
            this.ScriptCommandtmp = "";
            if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_NONE || !this.checkBox_Erase.Checked)
            {
                return;
            }
            // The R8C all-erase output is always the header plus "e,,1". The grid is not read on
            // this path.
            if (this.checkBox_AllErase.Checked && this.mcu_information.FamilyName == "R8C")
            {
                this.ScriptCommandtmp = headerEraseAll + Environment.NewLine;
                this.ScriptCommandtmp = this.ScriptCommandtmp + "e,,1" + Environment.NewLine;
                return;
            }
            // On the RL78 path the code flash is always erased with a bare "e". Data-flash lines
            // are added only when the erase target is not code-only.
            if (this.checkBox_AllErase.Checked && this.mcu_information.FamilyName == "RL78")
            {
                allEraseCommand = headerEraseAll + "(Code Flash)" + Environment.NewLine;
                allEraseCommand = allEraseCommand + "e" + Environment.NewLine;
                // With continuous blocks on, one "e,start,end" range covers the whole data flash.
                // With them off, one line is written for each selected data row.
                if (this.mcu_information.EraseTargetArea != EraseTargetArea.TARGET.eTARGET_CODE)
                {
                    if (this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_ON)
                    {
                        dataFlashCommand = headerEraseContinuous + "(Data Flash)" + Environment.NewLine;
                        addressTmp = this.mcu_information.DFStartAddress;
                        // Substring(2) drops the first two characters of the stored address, so
                        // "0xF1000" becomes "F1000". A value shorter than two characters makes
                        // Substring throw ArgumentOutOfRangeException.
                        startText = addressTmp.Substring(2, addressTmp.Length - 2);
                        addressTmp = this.mcu_information.DFEndAddress;
                        endText = addressTmp.Substring(2, addressTmp.Length - 2);
                        dataFlashCommand = dataFlashCommand + "e," + startText + "," + endText + Environment.NewLine;
                    }
                    else
                    {
                        if (this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_OFF)
                        {
                            dataFlashCommand = dataFlashCommand + headerErase + "(Data Flash)" + Environment.NewLine;
                            // The Type cell is read with ToString on every row, selected or not,
                            // so a row whose Type value is null throws NullReferenceException
                            // here. Only rows of Type 3 or 4 add a line, and that line uses the
                            // row's start address.
                            for (int i = 0; i < this.total_count; i++)
                            {
                                object value = this.dataGridView.Rows[i].Cells["select_Erase"].Value;
                                eraseSelected = (value != null && value != DBNull.Value && Convert.ToBoolean(value));
                                areaType = this.dataGridView.Rows[i].Cells["Type"].Value.ToString();
                                if (eraseSelected)
                                {
                                    if (areaType == "3" || areaType == "4")
                                    {
                                        addressText = this.dataGridView.Rows[i].Cells["mc_start"].Value.ToString();
                                        endValue = Convert.ToUInt64(addressText, 16);
                                        // With a 5-digit address width, the start cell is parsed
                                        // as hex and re-padded in upper case, so "f100" becomes
                                        // "0F100". With any other width, the cell text is written
                                        // exactly as it appears in the grid.
                                        if (this.digit == 5)
                                        {
                                            addressText = endValue.ToString("X5");
                                        }
                                        dataFlashCommand = dataFlashCommand + "e," + addressText + Environment.NewLine;
                                    }
                                }
                            }
                        }
                    }
                }
                // The data-flash group is written before the all-erase line. With both present,
                // the output is the data header and lines, a blank line, then the code-flash
                // header and "e".
                this.ScriptCommandtmp = "";
                if (dataFlashCommand != "")
                {
                    if (this.ScriptCommandtmp != "")
                    {
                        this.ScriptCommandtmp += Environment.NewLine;
                    }
                    this.ScriptCommandtmp += dataFlashCommand;
                }
                if (allEraseCommand != "")
                {
                    if (this.ScriptCommandtmp != "")
                    {
                        this.ScriptCommandtmp += Environment.NewLine;
                    }
                    this.ScriptCommandtmp += allEraseCommand;
                    return;
                }
            }
            else if (this.checkBox_AllErase.Checked && this.mcu_information.FamilyName == "RX")
            {
                // On the RX path the all-erase line carries a lock flag only when the MCU has lock
                // bits. Data-flash or user-boot lines are then added according to the erase target
                // and the continuous-block setting.
                allEraseCommand = headerEraseAll + Environment.NewLine;
                if (this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                {
                    for (int j = 0; j < this.total_count; j++)
                    {
                        object lockValue = this.dataGridView.Rows[j].Cells["select_Lock"].Value;
                        bool rowLocked = lockValue != null && lockValue != DBNull.Value && Convert.ToBoolean(lockValue);
                        areaType = this.dataGridView.Rows[j].Cells["Type"].Value.ToString();
                        // Only rows of Type 1 or 2 whose lock box is ticked count. The first such
                        // row ends the scan.
                        if (rowLocked && (areaType == "1" || areaType == "2"))
                        {
                            lockSelected = true;
                            break;
                        }
                    }
                    // A locked code row gives "e,,0". Without one the line is "e,,1". This
                    // lockOption is reused on the data and user-boot lines below, and it stays ""
                    // when the MCU has no lock bits.
                    if (lockSelected)
                    {
                        lockOption = ",0";
                    }
                    else
                    {
                        lockOption = ",1";
                    }
                    allEraseCommand = allEraseCommand + "e," + lockOption + Environment.NewLine;
                }
                else
                {
                    allEraseCommand = allEraseCommand + "e" + Environment.NewLine;
                }
                // At most one of these three branches runs: a data-flash range, a user-boot range,
                // or per-row lines. With continuous blocks on and a code-only target, only the
                // all-erase line is written.
                if (this.mcu_information.EraseTargetArea == EraseTargetArea.TARGET.eTARGET_DATA && this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_ON)
                {
                    addressTmp = this.mcu_information.DFStartAddress;
                    startText = addressTmp.Substring(2, addressTmp.Length - 2);
                    addressTmp = this.mcu_information.DFEndAddress;
                    endText = addressTmp.Substring(2, addressTmp.Length - 2);
                    dataFlashCommand = dataFlashCommand + headerEraseContinuous + "(Data Flash)" + Environment.NewLine;
                    dataFlashCommand = dataFlashCommand + "e," + startText + "," + endText + lockOption + Environment.NewLine;
                }
                else if (this.mcu_information.EraseTargetArea == EraseTargetArea.TARGET.eTARGET_UBOOT && this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_ON && this.mcu_information.UserBootStart != "")
                {
                    // UserBootStart must be non-empty to reach this branch, but UserBootEnd is not
                    // tested. It goes through the same Substring(2) and must also have at least
                    // two characters.
                    addressTmp = this.mcu_information.UserBootStart;
                    startText = addressTmp.Substring(2, addressTmp.Length - 2);
                    addressTmp = this.mcu_information.UserBootEnd;
                    endText = addressTmp.Substring(2, addressTmp.Length - 2);
                    userBootCommand = userBootCommand + headerEraseContinuous + "(User Boot)" + Environment.NewLine;
                    userBootCommand = userBootCommand + "e," + startText + "," + endText + lockOption + Environment.NewLine;
                }
                else if (this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_OFF)
                {
                    // mc_end is parsed as hex on every row before the selection test, so each row
                    // needs a parseable end address or Convert throws. Only selected Type 4 rows
                    // feed data flash here (Type 3 rows do not), and Type 5 rows feed user boot.
                    // Each line names the block end padded to eight digits, so "1FFF" is written
                    // as "00001FFF".
                    for (int k = 0; k < this.total_count; k++)
                    {
                        object eraseValue = this.dataGridView.Rows[k].Cells["select_Erase"].Value;
                        eraseSelected = (eraseValue != null && eraseValue != DBNull.Value && Convert.ToBoolean(eraseValue));
                        areaType = this.dataGridView.Rows[k].Cells["Type"].Value.ToString();
                        addressText = this.dataGridView.Rows[k].Cells["mc_end"].Value.ToString();
                        endValue = Convert.ToUInt64(addressText, 16);
                        endText = endValue.ToString("X8");
                        if (eraseSelected && this.mcu_information.EraseTargetArea == EraseTargetArea.TARGET.eTARGET_DATA && areaType == "4")
                        {
                            if (dataFlashCommand == "")
                            {
                                dataFlashCommand = headerErase + "(Data Flash)" + Environment.NewLine;
                            }
                            dataFlashCommand = dataFlashCommand + "e," + endText + lockOption + Environment.NewLine;
                        }
                        else if (eraseSelected && this.mcu_information.EraseTargetArea == EraseTargetArea.TARGET.eTARGET_UBOOT && areaType == "5")
                        {
                            if (userBootCommand == "")
                            {
                                userBootCommand = headerErase + "(User Boot)" + Environment.NewLine;
                            }
                            userBootCommand = userBootCommand + "e," + endText + lockOption + Environment.NewLine;
                        }
                    }
                }
                // Output order on this path is user boot, then data flash, then the all-erase line
                // last. Empty groups are skipped without adding an extra blank line.
                this.ScriptCommandtmp = "";
                if (userBootCommand != "")
                {
                    if (this.ScriptCommandtmp != "")
                    {
                        this.ScriptCommandtmp += Environment.NewLine;
                    }
                    this.ScriptCommandtmp += userBootCommand;
                }
                if (dataFlashCommand != "")
                {
                    if (this.ScriptCommandtmp != "")
                    {
                        this.ScriptCommandtmp += Environment.NewLine;
                    }
                    this.ScriptCommandtmp += dataFlashCommand;
                }
                if (allEraseCommand != "")
                {
                    if (this.ScriptCommandtmp != "")
                    {
                        this.ScriptCommandtmp += Environment.NewLine;
                    }
                    this.ScriptCommandtmp += allEraseCommand;
                    return;
                }
            }
            // RA has no whole-area command: "All areas" has ticked every row, so RA takes the row path.
            else if (!this.checkBox_AllErase.Checked || this.mcu_information.FamilyName == "RA")
            {
                // Row path, used when all-erase is off or the family is RA. Each row is first
                // checked against an open run and may close it. Then a selected row of Type 1–5 is
                // formatted and either written as a block line or added to the current run. Any
                // run still open after the last row is written at the end.
                for (int l = 0; l < this.total_count; l++)
                {
                    object cellValue = this.dataGridView.Rows[l].Cells["select_Erase"].Value;
                    eraseSelected = (cellValue != null && cellValue != DBNull.Value && Convert.ToBoolean(cellValue));
                    // Lock boxes are read only when the MCU has lock bits. Otherwise lockSelected
                    // is false for every row, so the lock logic below never sees a locked row.
                    if (this.mcu_information.LockBit == LockType.eLOCKBIT_OFF)
                    {
                        lockSelected = false;
                    }
                    else
                    {
                        cellValue = this.dataGridView.Rows[l].Cells["select_Lock"].Value;
                        lockSelected = (cellValue != null && cellValue != DBNull.Value && Convert.ToBoolean(cellValue));
                    }
                    areaType = this.dataGridView.Rows[l].Cells["Type"].Value.ToString();
                    // An open run is closed and written when a Type 0 row follows a code or data
                    // run, or when an unselected code or data row is reached. Each close resets
                    // lockOption to "" so the next run starts its own lock flag.
                    if (continuing)
                    {
                        if ((prevAreaType == "1" || prevAreaType == "2") && areaType == "0")
                        {
                            continuing = false;
                            codeFlashCommand = codeFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                            lockOption = "";
                            prevAreaType = areaType;
                        }
                        else
                        {
                            if ((prevAreaType == "3" || prevAreaType == "4") && areaType == "0")
                            {
                                continuing = false;
                                dataFlashCommand = dataFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                lockOption = "";
                                prevAreaType = areaType;
                            }
                            else
                            {
                                // The range is added to the code-flash group because the current
                                // row is a code row, whatever type the run began with.
                                if (!eraseSelected && (areaType == "1" || areaType == "2"))
                                {
                                    continuing = false;
                                    codeFlashCommand = codeFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                    lockOption = "";
                                    prevAreaType = areaType;
                                }
                                else
                                {
                                    if (!eraseSelected && (areaType == "3" || areaType == "4"))
                                    {
                                        continuing = false;
                                        dataFlashCommand = dataFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                        lockOption = "";
                                        prevAreaType = areaType;
                                    }
                                }
                            }
                        }
                    }
                    // Only selected rows of Type 1–5 produce addresses. Both mc_end and mc_start
                    // must be valid hex here.
                    if (eraseSelected && (areaType == "1" || areaType == "2" || areaType == "3" || areaType == "4" || areaType == "5"))
                    {
                        addressText = this.dataGridView.Rows[l].Cells["mc_end"].Value.ToString();
                        endValue = Convert.ToUInt64(addressText, 16);
                        addressText = this.dataGridView.Rows[l].Cells["mc_start"].Value.ToString();
                        startValue = Convert.ToUInt64(addressText, 16);
                        if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_BLOCK)
                        {
                            // Block type with a 4-digit width: mc_start "0400" and mc_end "0800"
                            // give blockText "07FF", so the line is "e,07FF". With a width other
                            // than 4 or 5, the texts keep the values from an earlier row, or ""
                            // for the first row.
                            if (this.digit == 4)
                            {
                                startText = startValue.ToString("X4");
                                endText = endValue.ToString("X4");
                                endValue -= 1;
                                blockText = endValue.ToString("X4");
                            }
                            else
                            {
                                if (this.digit == 5)
                                {
                                    startText = startValue.ToString("X5");
                                    endText = endValue.ToString("X5");
                                    endValue -= 1;
                                    blockText = endValue.ToString("X5");
                                }
                            }
                            lockOption = "";
                        }
                        else
                        {
                            // Continuous-block type: the texts are padded to five or six digits,
                            // and blockText is the block start. A width other than 5 or 6 leaves
                            // the previous texts in place, as above.
                            if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_CONTIBLOCK)
                            {
                                if (this.digit == 5)
                                {
                                    startText = startValue.ToString("X5");
                                    endText = endValue.ToString("X5");
                                }
                                else
                                {
                                    if (this.digit == 6)
                                    {
                                        startText = startValue.ToString("X6");
                                        endText = endValue.ToString("X6");
                                    }
                                }
                                blockText = startText;
                                lockOption = "";
                            }
                            else
                            {
                                // Block-with-margin type: eight-digit texts, and blockText is the
                                // block end. lockOption persists across rows. It starts as ",1",
                                // unless the first row is a locked code row, which gives ",0".
                                // After that, any lock-ticked row turns it to ",0", and it never
                                // returns to ",1" until a run closes. With continuous blocks off
                                // nothing resets it, so rows ticked unlocked, locked, unlocked
                                // produce ",1", ",0", ",0".
                                if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_BLOCK_WITH_MARGIN)
                                {
                                    startText = startValue.ToString("X8");
                                    endText = endValue.ToString("X8");
                                    blockText = endText;
                                    if (lockSelected && (areaType == "1" || areaType == "2") && lockOption == "")
                                    {
                                        lockOption = ",0";
                                    }
                                    else
                                    {
                                        if (lockOption == "")
                                        {
                                            lockOption = ",1";
                                        }
                                        else
                                        {
                                            if (lockSelected)
                                            {
                                                lockOption = ",0";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Continuous blocks off: each selected row writes its own "e,blockText"
                        // line into the group chosen by its Type, adding the group header first if
                        // needed.
                        if (this.mcu_information.EraseContiSetting == EraseContiSetting.TYPE.eERASE_CONTIBLOCK_OFF)
                        {
                            if (areaType == "1" || areaType == "2")
                            {
                                if (codeFlashCommand == "")
                                {
                                    codeFlashCommand = headerErase + "(Code Flash)" + Environment.NewLine;
                                }
                                codeFlashCommand = codeFlashCommand + "e," + blockText + lockOption + Environment.NewLine;
                            }
                            else
                            {
                                if (areaType == "3" || areaType == "4")
                                {
                                    if (dataFlashCommand == "")
                                    {
                                        dataFlashCommand = headerErase + "(Data Flash)" + Environment.NewLine;
                                    }
                                    dataFlashCommand = dataFlashCommand + "e," + blockText + lockOption + Environment.NewLine;
                                }
                                else
                                {
                                    if (areaType == "5")
                                    {
                                        if (userBootCommand == "")
                                        {
                                            userBootCommand = headerErase + "(User Boot)" + Environment.NewLine;
                                        }
                                        userBootCommand = userBootCommand + "e," + blockText + lockOption + Environment.NewLine;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Continuous blocks on: this only writes the group header and extends
                            // the run. The range line itself is written when a later row closes
                            // the run or the loop ends.
                            if (areaType == "1" || areaType == "2")
                            {
                                if (codeFlashCommand == "")
                                {
                                    codeFlashCommand = headerEraseContinuous + "(Code Flash)" + Environment.NewLine;
                                }
                            }
                            else
                            {
                                if (areaType == "3" || areaType == "4")
                                {
                                    if (dataFlashCommand == "")
                                    {
                                        dataFlashCommand = headerEraseContinuous + "(Data Flash)" + Environment.NewLine;
                                    }
                                }
                                else
                                {
                                    if (areaType == "5" && userBootCommand == "")
                                    {
                                        userBootCommand = headerEraseContinuous + "(User Boot)" + Environment.NewLine;
                                    }
                                }
                            }
                            // The start is captured only when a new run opens, and the end is
                            // replaced on every row. For example, with a 6-digit width, selected
                            // code rows 000000–001FFF and 002000–003FFF followed by an unselected
                            // code row produce "e,000000,003FFF".
                            if (!continuing)
                            {
                                contiStart = startText;
                            }
                            contiEnd = endText;
                            continuing = true;
                            prevAreaType = areaType;
                        }
                    }
                    else
                    {
                        // A selected row that is not of Type 1–5 leaves an open run as it is. The
                        // end address parsed here is not used afterward.
                        if (eraseSelected && continuing)
                        {
                            if (lockSelected && (areaType == "1" || areaType == "2"))
                            {
                                lockOption = ",0";
                            }
                            addressText = this.dataGridView.Rows[l].Cells["mc_end"].Value.ToString();
                            endValue = Convert.ToUInt64(addressText, 16);
                        }
                        else
                        {
                            // An unselected row closes any run the checks above left open, such as
                            // a user-boot run. The run goes into the group matching the type of
                            // its last row.
                            if (!eraseSelected && continuing)
                            {
                                continuing = false;
                                if (prevAreaType == "1" || prevAreaType == "2")
                                {
                                    codeFlashCommand = codeFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                }
                                else
                                {
                                    if (prevAreaType == "3" || prevAreaType == "4")
                                    {
                                        dataFlashCommand = dataFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                    }
                                    else
                                    {
                                        if (prevAreaType == "5")
                                        {
                                            userBootCommand = userBootCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                                        }
                                    }
                                }
                                lockOption = "";
                            }
                        }
                    }
                }
                // Writes a run that reaches the last grid row, using the same type rule as the
                // in-loop close.
                if (continuing)
                {
                    continuing = false;
                    if (prevAreaType == "1" || prevAreaType == "2")
                    {
                        codeFlashCommand = codeFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                    }
                    else
                    {
                        if (prevAreaType == "3" || prevAreaType == "4")
                        {
                            dataFlashCommand = dataFlashCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                        }
                        else
                        {
                            if (prevAreaType == "5")
                            {
                                userBootCommand = userBootCommand + "e," + contiStart + "," + contiEnd + lockOption + Environment.NewLine;
                            }
                        }
                    }
                    lockOption = "";
                }
                // Final order depends on the erase type. Block-with-margin writes user boot, then
                // data flash, then code flash. Continuous-block writes data then code, and block
                // writes code then data. User-boot lines appear only for block-with-margin, and
                // any other erase type leaves the result empty.
                if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_BLOCK_WITH_MARGIN)
                {
                    this.ScriptCommandtmp = "";
                    if (userBootCommand != "")
                    {
                        if (this.ScriptCommandtmp != "")
                        {
                            this.ScriptCommandtmp += Environment.NewLine;
                        }
                        this.ScriptCommandtmp += userBootCommand;
                    }
                    if (dataFlashCommand != "")
                    {
                        if (this.ScriptCommandtmp != "")
                        {
                            this.ScriptCommandtmp += Environment.NewLine;
                        }
                        this.ScriptCommandtmp += dataFlashCommand;
                    }
                    if (codeFlashCommand != "")
                    {
                        if (this.ScriptCommandtmp != "")
                        {
                            this.ScriptCommandtmp += Environment.NewLine;
                        }
                        this.ScriptCommandtmp += codeFlashCommand;
                        return;
                    }
                } else
                {
                    if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_CONTIBLOCK)
                    {
                        if (dataFlashCommand != "")
                        {
                            if (this.ScriptCommandtmp != "")
                            {
                                this.ScriptCommandtmp += Environment.NewLine;
                            }
                            this.ScriptCommandtmp += dataFlashCommand;
                        }
                        if (codeFlashCommand != "")
                        {
                            if (this.ScriptCommandtmp != "")
                            {
                                this.ScriptCommandtmp += Environment.NewLine;
                            }
                            this.ScriptCommandtmp += codeFlashCommand;
                        }
                    } else
                    {
                        if (this.mcu_information.EraseType == EraseType.TYPE.eERASE_BLOCK)
                        {
                            if (codeFlashCommand != "")
                            {
                                if (this.ScriptCommandtmp != "")
                                {
                                    this.ScriptCommandtmp += Environment.NewLine;
                                }
                                this.ScriptCommandtmp += codeFlashCommand;
                            }
                            if (dataFlashCommand != "")
                            {
                                if (this.ScriptCommandtmp != "")
                                {
                                    this.ScriptCommandtmp += Environment.NewLine;
                                }
                                this.ScriptCommandtmp += dataFlashCommand;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes "p,file,start,end" lines for the six file slots into ScriptCommandtmp, but only
        /// when the programming box is ticked. On RX with lock bits, a lock flag is added to each
        /// line from the grid's locked code rows.
        /// </summary>
        private void ProgramCommand()
        {
            this.ScriptCommandtmp = "";
            string header;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                header = ";プログラムコマンド";
            }
            else
            {
                header = ";Program Command";
            }
            // R8C, RL78, and RX without lock bits get no flag. Other families also keep "",
            // because no branch below sets a value for them.
            string lockOption = "";
            if (this.checkBox_Programming.Checked)
            {
                if (this.mcu_information.FamilyName == "R8C" || this.mcu_information.FamilyName == "RL78")
                {
                    lockOption = "";
                }
                else if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit == LockType.eLOCKBIT_OFF)
                {
                    lockOption = "";
                }
                else if (this.mcu_information.FamilyName == "RX")
                {
                    lockOption = ",1";
                }
                // The header is written whenever programming is ticked, even if every file slot is
                // then skipped.
                this.ScriptCommandtmp = header + Environment.NewLine;
                // A slot is skipped when its name is "", and also on RL78 when SecureDriver is 1
                // and the secure-driver combo box shows the same name. For example, with the combo
                // box showing the name stored in HxwFile2, slot 2 gets no "p" line.
                if (this.HxwFile1 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile1))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        // The flag is recomputed for each file from its own address range, so a
                        // file overlapping a locked code row gets ",0" while the next file may get
                        // ",1".
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress1, this.HxwEndAddress1);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile1 + "," + this.HxwStartAddress1 + "," + this.HxwEndAddress1 + lockOption + Environment.NewLine;
                }
                if (this.HxwFile2 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile2))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress2, this.HxwEndAddress2);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile2 + "," + this.HxwStartAddress2 + "," + this.HxwEndAddress2 + lockOption + Environment.NewLine;
                }
                if (this.HxwFile3 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile3))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress3, this.HxwEndAddress3);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile3 + "," + this.HxwStartAddress3 + "," + this.HxwEndAddress3 + lockOption + Environment.NewLine;
                }
                if (this.HxwFile4 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile4))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress4, this.HxwEndAddress4);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile4 + "," + this.HxwStartAddress4 + "," + this.HxwEndAddress4 + lockOption + Environment.NewLine;
                }
                if (this.HxwFile5 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile5))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress5, this.HxwEndAddress5);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile5 + "," + this.HxwStartAddress5 + "," + this.HxwEndAddress5 + lockOption + Environment.NewLine;
                }
                if (this.HxwFile6 != "" && (this.mcu_information.FamilyName != "RL78" || this.mcu_information.SecureDriver != 1 || this.comboBox_SecureDriverFile.Text != this.HxwFile6))
                {
                    if (this.mcu_information.FamilyName == "RX" && this.mcu_information.LockBit != LockType.eLOCKBIT_OFF)
                    {
                        lockOption = this.ProgramFileAreaCheck(this.HxwStartAddress6, this.HxwEndAddress6);
                    }
                    this.ScriptCommandtmp = this.ScriptCommandtmp + "p," + this.HxwFile6 + "," + this.HxwStartAddress6 + "," + this.HxwEndAddress6 + lockOption + Environment.NewLine;
                }
            }
        }
        /// <summary>
        /// Returns ",0" when the given hex range overlaps any lock-ticked grid row of Type 1 or 2,
        /// and ",1" otherwise, including when no row is locked.
        /// </summary>
        private string ProgramFileAreaCheck(string PrgStartAddress, string PrgEndAddress)
        {
            string areaType = "";
            ulong lockEnd = 0UL;
            ulong lockStart = 0UL;
            ulong prgStart = 0UL;
            ulong prgEnd = 0UL;
            string result = ",1";
            // Convert.ToUInt64 with base 16 throws FormatException on text that is not hex, and
            // the grid addresses below are parsed the same way.
            prgStart = Convert.ToUInt64(PrgStartAddress, 16);
            prgEnd = Convert.ToUInt64(PrgEndAddress, 16);
            for (int i = 0; i < this.total_count; i++)
            {
                object value = this.dataGridView.Rows[i].Cells["select_Lock"].Value;
                bool lockSelected = value != null && value != DBNull.Value && Convert.ToBoolean(value);
                areaType = this.dataGridView.Rows[i].Cells["Type"].Value.ToString();
                if (lockSelected && (areaType == "1" || areaType == "2"))
                {
                    lockStart = Convert.ToUInt64(this.dataGridView.Rows[i].Cells["mc_start"].Value.ToString(), 16);
                    lockEnd = Convert.ToUInt64(this.dataGridView.Rows[i].Cells["mc_end"].Value.ToString(), 16);
                    // Both ranges are treated as inclusive at each end. A file at 1000–1FFF
                    // overlaps a locked row at 1FFF–2FFF because 1FFF ≥ 1FFF and 1000 ≤ 2FFF. A
                    // file at 1000–1FFE would not overlap that row.
                    if (prgEnd >= lockStart && prgStart <= lockEnd)
                    {
                        result = ",0";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Writes "v,file,start,end" lines for the six file slots when the MCU supports verify and
        /// the verify box is ticked. Unlike programming, no slot is skipped for the secure-driver
        /// file, and no lock flag is added.
        /// </summary>
        private void VerifyCommand()
        {
            this.ScriptCommandtmp = "";
            string header;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                header = ";ベリファイコマンド";
            }
            else
            {
                header = ";Verify Command";
            }
            if (this.mcu_information.VerifyType != VerifyType.TYPE.eVERIFY_NONE && this.checkBox_Verify.Checked)
            {
                this.ScriptCommandtmp = header + Environment.NewLine;
                // IsNullOrEmpty skips both null and empty slots, whereas the program builder tests
                // only against "".
                if (!string.IsNullOrEmpty(this.HxwFile1))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile1,
                        ",",
                        this.HxwStartAddress1,
                        ",",
                        this.HxwEndAddress1,
                        Environment.NewLine
                    });
                }
                if (!string.IsNullOrEmpty(this.HxwFile2))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile2,
                        ",",
                        this.HxwStartAddress2,
                        ",",
                        this.HxwEndAddress2,
                        Environment.NewLine
                    });
                }
                if (!string.IsNullOrEmpty(this.HxwFile3))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile3,
                        ",",
                        this.HxwStartAddress3,
                        ",",
                        this.HxwEndAddress3,
                        Environment.NewLine
                    });
                }
                if (!string.IsNullOrEmpty(this.HxwFile4))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile4,
                        ",",
                        this.HxwStartAddress4,
                        ",",
                        this.HxwEndAddress4,
                        Environment.NewLine
                    });
                }
                if (!string.IsNullOrEmpty(this.HxwFile5))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile5,
                        ",",
                        this.HxwStartAddress5,
                        ",",
                        this.HxwEndAddress5,
                        Environment.NewLine
                    });
                }
                if (!string.IsNullOrEmpty(this.HxwFile6))
                {
                    this.ScriptCommandtmp = string.Concat(new string[]
                    {
                        this.ScriptCommandtmp,
                        "v,",
                        this.HxwFile6,
                        ",",
                        this.HxwStartAddress6,
                        ",",
                        this.HxwEndAddress6,
                        Environment.NewLine
                    });
                }
            }
        }
        /// <summary>
        /// Hands ScriptCommandtmp by reference to one of three helpers, chosen by checksum type,
        /// and ignores their bool results. When a helper stops early, the field keeps the lines it
        /// already built for earlier files.
        /// </summary>
        private void CheckSumCommand()
        {
            this.ScriptCommandtmp = "";
            if (this.mcu_information.ChecksumType != ChecksumType.TYPE.eCHECKSUM_NONE && this.checkBox_CheckSum.Checked)
            {
                if (this.mcu_information.ChecksumType == ChecksumType.TYPE.eCHECKSUM_TYPE1)
                {
                    this.CheckSumCommand_ForRL78_Sub(ref this.ScriptCommandtmp);
                    return;
                }
                if (this.mcu_information.ChecksumType == ChecksumType.TYPE.eCHECKSUM_TYPE2)
                {
                    this.CheckSumCommand_ForRX_Add(ref this.ScriptCommandtmp);
                    return;
                }
                if (this.mcu_information.ChecksumType == ChecksumType.TYPE.eCHECKSUM_TYPE3)
                {
                    this.CheckSumCommand_ForRL78_CRC(ref this.ScriptCommandtmp);
                }
            }
        }
        /// <summary>
        /// Computes a subtraction checksum for each registered program file and appends a header
        /// and an "h,start,end,sum" line for each one to Commandtmp. Returns false at the first
        /// file with a bad extension, completion value or address, showing an error box. It also
        /// returns false, without a box here, when the checksum call fails.
        /// </summary>
        private bool CheckSumCommand_ForRL78_Sub(ref string Commandtmp)
        {
            FileExChang fileExChang = new FileExChang();
            Commandtmp = "";
            string header;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                header = ";チェックサムコマンド(減算)";
            }
            else
            {
                header = ";Check Sum Command(Sub)";
            }
            // Exactly six entries of program_file are read, so the array must hold at least six.
            // The index i is also used as the file label in the header.
            for (int i = 0; i < 6; i++)
            {
                PROGRAM_FILES programFile = this.program_file[i];
                if (!string.IsNullOrEmpty(programFile.FullFileName))
                {
                    // The extension is lower-cased before the test, so "PROG.MOT" passes. A file
                    // without an extension fails the test.
                    string extension = Path.GetExtension(programFile.FullFileName).ToLower();
                    if (extension != ".mot" && extension != ".hex" && extension != ".hxw")
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_ファイル形式, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    byte completionData;
                    // NumberStyles.HexNumber takes bare hex digits with optional surrounding
                    // spaces, but not a "0x" prefix. The value must also fit in a byte: "FF"
                    // parses, while "100" fails and shows the completion-data error.
                    if (!byte.TryParse(programFile.CompletionData, NumberStyles.HexNumber, null, out completionData))
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_データ補完値, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    uint startAddress;
                    if (!uint.TryParse(programFile.StartAddress, NumberStyles.HexNumber, null, out startAddress))
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    uint endAddress;
                    if (!uint.TryParse(programFile.EndAddress, NumberStyles.HexNumber, null, out endAddress))
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_終了アドレス, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // Equal start and end addresses are accepted, giving a one-byte area.
                    if (startAddress > endAddress)
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス_大なり_終了アドレス, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    CALC_CHECKSUM_FILE_INFO checkSumInfo = new CALC_CHECKSUM_FILE_INFO
                    {
                        strFullFileName = programFile.FullFileName,
                        strFileType = extension,
                        byCompletionData = completionData,
                        u32AreaStartAddr = startAddress,
                        u32AreaEndAddr = endAddress,
                        bSpecifyStart = true,
                        bSpecifyEnd = true
                    };
                    // The checksum info is passed by ref, and on success its u32SubCheckSum field
                    // holds the sum read below.
                    if (!fileExChang.GetProgramFileCheckSum(ref checkSumInfo))
                    {
                        return false;
                    }
                    string startText = this.GetAddressValidDegitString(programFile.StartAddress);
                    string endText = this.GetAddressValidDegitString(programFile.EndAddress);
                    // Only the low 16 bits are written, as four upper-case hex digits: a sum of
                    // 0x0001ABCD becomes "ABCD", and 0x12 becomes "0012".
                    string checkSumText = string.Format("{0:X4}", checkSumInfo.u32SubCheckSum & 0xFFFFu);
                    // The label is zero-based, so the first registered file is headed "(Program
                    // File 0)". Empty slots are skipped without renumbering the files that follow.
                    Commandtmp = Commandtmp + string.Format(header + "(Program File {0})" + Environment.NewLine, i);
                    Commandtmp = Commandtmp + "h," + startText + "," + endText + "," + checkSumText + Environment.NewLine;
                }
            }
            // Also returns true when no slot has a file name, leaving Commandtmp empty.
            return true;
        }
    }
}
