/*
 * Event handlers for the PBT file creation form keep its option controls consistent with each
 * other and with the MCU description held in mcu_information. Most handlers enable or disable the
 * controls under a checkbox or radio button, and several also reset values when a feature is
 * switched off. Those resets raise the dependent controls' own handlers in turn. The grid handlers
 * copy a header row's Blank, Erase or Lock choice to the rows of its group, detaching
 * CellValueChanged while they write. The tree view handlers store expansion state in MapExpand and
 * show or hide grid rows by their Type cell. The bit rate handlers fill the COM_ candidate list
 * from BaudRateCalculation and map a chosen rate back to a multiplication value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuataTix
{
    /// <summary>
    /// PBTファイル作成フォームクラスMakePBT_Formを定義します。
    /// </summary>
    public partial class MakePBT_Form : System.Windows.Forms.Form
    {
        #region イベント応答メソッド
        /// <summary>
        /// [消去]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_Erase_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Erase only unlocks the dependent options and never checks them. Unchecking
            // Erase disables them, and it also clears OptionMemoryClear.
            if(checkBox_Erase.Checked)
            {
                // AllErase is only enabled or disabled here. Its Checked state is kept, so a
                // checked AllErase stays checked while greyed out after Erase is unchecked.
                checkBox_AllErase.Enabled = true;

                // OptionMemoryClear is offered only when the MCU description has a nonzero Option
                // or SecritySet value. When both are 0 it stays in whatever enabled state it
                // already had, which is disabled if Erase was ever unchecked.
                if(mcu_information.Option != 0 || mcu_information.SecritySet != 0)
                {
                    checkBox_OptionMemoryClear.Enabled = true;
                }
            }
            else
            {
                checkBox_AllErase.Enabled = false;
                // The value is cleared before disabling, so a disabled OptionMemoryClear can never
                // remain checked. Setting Checked to false raises that checkbox's CheckedChanged
                // only if it was checked before.
                checkBox_OptionMemoryClear.Checked = false;
                checkBox_OptionMemoryClear.Enabled = false;
            }
        }

        /// <summary>
        /// [全ブロック消去]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_AllErase_CheckedChanged(object sender, EventArgs e)
        {
            // Detaching the grid handler stops each per-row write below from running the group
            // propagation in DataGridView_CellValueChanged. Without this, every header row written
            // here would rewrite its whole group again. Removal works with a new delegate instance
            // because delegates compare equal by target and method.
            dataGridView.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);

            // Every grid row is visited, including hidden ones, so the choice applies to rows in
            // collapsed tree sections too.
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridView.Rows)
            {
                // Type must be set on every row: a null Type value would throw at ToString below.
                int rowIndex = row.Index;

                //条件
                if (dataGridView.Rows[rowIndex].Cells["Type"].Value.ToString() == "9")
                {
                    // Rows with Type 9 keep their own select_Erase value. These are the rows
                    // TreeView_DisplayUpdate always hides.
                    continue;   //Smallブロック以外
                }

                //全ブロックチェックON/OFF
                row.Cells["select_Erase"].Value = checkBox_AllErase.Checked;
            }

            // The handler is reattached even when no row changed. This keeps the subscription
            // count at exactly one, as long as it was one on entry.
            dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
        }

        /// <summary>
        /// [チェックサム]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_CheckSum_CheckedChanged(object sender, EventArgs e)
        {
            // The sub-options are usable only when checksums are on and the MCU reports
            // ChecksumType 2. Any other type disables all three checkboxes and their panels, even
            // with CheckSum checked.
            if (checkBox_CheckSum.Checked && mcu_information.ChecksumType == 2)
            {
                //[コードフラッシュ]
                checkBox_CheckSumCodeFlash.Enabled = true;

                //[データフラッシュ]
                checkBox_CheckSumDataFlash.Enabled = true;

                //[ユーザブート]
                checkBox_CheckSumUserBoot.Enabled = true;




                //[コードフラッシュ]
                if (checkBox_CheckSumCodeFlash.Checked)
                {
                    // Each panel is re-synchronised with its checkbox here. A sub-checkbox may
                    // have been checked while disabled, and its own CheckedChanged handler would
                    // not have run again since then.
                    panel_CheckSumCodeFlash.Enabled = true;
                }
                else
                {
                    panel_CheckSumCodeFlash.Enabled = false;
                }

                //[データフラッシュ]
                if (checkBox_CheckSumDataFlash.Checked)
                {
                    panel_CheckSumDataFlash.Enabled = true;
                }
                else
                {
                    panel_CheckSumDataFlash.Enabled = false;
                }

                //[ユーザブート]
                if (checkBox_CheckSumUserBoot.Checked)
                {
                    panel_CheckSumUserBoot.Enabled = true;
                }
                else
                {
                    panel_CheckSumUserBoot.Enabled = false;
                }
            }
            else
            {
                // The sub-checkboxes keep their Checked values while disabled. Only their enabled
                // state and the panels change, so re-enabling restores the earlier choices.
                checkBox_CheckSumCodeFlash.Enabled = false;
                checkBox_CheckSumDataFlash.Enabled = false;
                checkBox_CheckSumUserBoot.Enabled = false;

                panel_CheckSumCodeFlash.Enabled = false;
                panel_CheckSumDataFlash.Enabled = false;
                panel_CheckSumUserBoot.Enabled = false;
            }
        }

        /// <summary>
        /// [コードフラッシュ]部[チェックボックス]のイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_CheckSumCodeFlash_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the panel's enabled state to this checkbox. CheckBox_CheckSum_CheckedChanged
            // applies the same rule when the parent is turned on.
            if (checkBox_CheckSumCodeFlash.Checked)
            {
                panel_CheckSumCodeFlash.Enabled = true;
            }
            else
            {
                panel_CheckSumCodeFlash.Enabled = false;
            }
        }

        /// <summary>
        /// [コードフラッシュ]部[コードフラッシュチェックサム値]ラジオボタンのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void RadioButton_CheckSumCodeFlash_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are read here instead of sender, so the result is the same
            // whichever of them raised the event. If neither is checked, nothing changes.
            if (radioButton_CheckSumCodeFlashAuto.Checked)
            {
                label_CheckSumCodeFlashValue.Enabled = false;
                textBox_CheckSumCodeFlashValue.Enabled = false;
                // Choosing Auto discards any manually typed code flash checksum value. Switching
                // back to Manual starts from an empty box.
                textBox_CheckSumCodeFlashValue.Text = "";
            }
            else if (radioButton_CheckSumCodeFlashManual.Checked)
            {
                label_CheckSumCodeFlashValue.Enabled = true;
                textBox_CheckSumCodeFlashValue.Enabled = true;
            }
        }

        /// <summary>
        /// [データフラッシュ]部[チェックボックス]のイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_CheckSumDataFlash_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable rule as the code flash panel, applied to the data flash checksum panel.
            if (checkBox_CheckSumDataFlash.Checked)
            {
                panel_CheckSumDataFlash.Enabled = true;
            }
            else
            {
                panel_CheckSumDataFlash.Enabled = false;
            }
        }

        /// <summary>
        /// [データフラッシュ]部[データフラッシュチェックサム値]ラジオボタンのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void RadioButton_CheckSumDataFlash_CheckedChanged(object sender, EventArgs e)
        {
            // Auto disables the manual data flash value and clears its text. Manual re-enables it
            // without restoring the old text.
            if (radioButton_CheckSumDataFlashAuto.Checked)
            {
                label_CheckSumDataFlashValue.Enabled = false;
                textBox_CheckSumDataFlashValue.Enabled = false;
                textBox_CheckSumDataFlashValue.Text = "";
            }
            else if (radioButton_CheckSumDataFlashManual.Checked)
            {
                label_CheckSumDataFlashValue.Enabled = true;
                textBox_CheckSumDataFlashValue.Enabled = true;
            }
        }

        /// <summary>
        /// [ユーザブート]部[チェックボックス]のイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_CheckSumUserBoot_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable rule as the other checksum panels, applied to the user boot panel.
            if (checkBox_CheckSumUserBoot.Checked)
            {
                panel_CheckSumUserBoot.Enabled = true;
            }
            else
            {
                panel_CheckSumUserBoot.Enabled = false;
            }
        }

        /// <summary>
        /// [ユーザブート]部[ユーザブートチェックサム値]ラジオボタンのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void RadioButton_CheckSumUserBoot_CheckedChanged(object sender, EventArgs e)
        {
            // Auto disables the manual user boot value and empties it. Manual only re-enables the
            // label and text box.
            if (radioButton_CheckSumUserBootAuto.Checked)
            {
                label_CheckSumUserBootValue.Enabled = false;
                textBox_CheckSumUserBootValue.Enabled = false;
                textBox_CheckSumUserBootValue.Text = "";
            }
            else if (radioButton_CheckSumUserBootManual.Checked)
            {
                label_CheckSumUserBootValue.Enabled = true;
                textBox_CheckSumUserBootValue.Enabled = true;
            }
        }

        /// <summary>
        /// [読み出し]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_Read_CheckedChanged(object sender, EventArgs e)
        {
            // The read file name and the start and end range boxes are enabled or disabled
            // together. Their text is kept when they are disabled.
            if (checkBox_Read.Checked)
            {
                label_FileName.Enabled = true;
                textBox_ReadFileName.Enabled = true;
                textBox_ReadRangeStart.Enabled = true;
                label_Range.Enabled = true;
                textBox_ReadRangeEnd.Enabled = true;
                label_Range2.Enabled = true;
            }
            else
            {
                label_FileName.Enabled = false;
                textBox_ReadFileName.Enabled = false;
                textBox_ReadRangeEnd.Enabled = false;
                label_Range.Enabled = false;
                textBox_ReadRangeStart.Enabled = false;
                label_Range2.Enabled = false;
            }
        }

        /// <summary>
        /// テキストボックスへの[KeyPress]イベントを受けて、半角２進数，半角１６進数の入力制限を行うイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_HexInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits in either case and backspace (character code 8) are let through.
            // Every other typed character is dropped.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') //0-9
            {
            }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f') //a-f
            {
            }
            else if ('A' <= e.KeyChar && e.KeyChar <= 'F') //A-F
            {
            }
            else if (e.KeyChar == 8)
            {
            }
            else
            {
                // Setting Handled to true stops the TextBox from inserting the character. The
                // keystroke is swallowed, not passed on.
                e.Handled = true;
            }
        }

        /// <summary>
        /// [ツリービュー]の[展開]イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Expanding and collapsing share one refresh, which reads every node's state again.
            // Neither handler uses e.Node.
            TreeView_DisplayUpdate();
        }

        /// <summary>
        /// [ツリービュー]の[折りたたみ]イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            TreeView_DisplayUpdate();
        }

        /// <summary>
        /// [ツリービュー]の表示の更新処理です。
        /// </summary>
        private void TreeView_DisplayUpdate()
        {
            // MapExpand is form state read by this refresh. Entry 0 tracks the first tree node,
            // whose group covers rows with Type 1 and 2.
            MapExpand[0] = treeView.Nodes[0].IsExpanded;

            // Node 1 is read only when the MCU has a DFSize value. Otherwise MapExpand[1] keeps
            // whatever value it already held.
            if (mcu_information.DFSize != "")
            {
                MapExpand[1] = treeView.Nodes[1].IsExpanded;
            }

            // Node 2 is read only when UserBootStart is non-empty, and it controls rows with Type
            // 5. Otherwise MapExpand[2] keeps its earlier value.
            if (mcu_information.UserBootStart != "")
            {
                MapExpand[2] = treeView.Nodes[2].IsExpanded;
            }

            // The loop runs to total_count, not Rows.Count, so total_count must not exceed the
            // number of grid rows. Every visited row needs a non-null Type cell.
            for (int loopCount = 0; loopCount < total_count; loopCount++)
            {
                // Type selects the tree node that controls a row: 1 and 2 follow node 0, 3 and 4
                // follow node 1, and 5 follows node 2. For example, a Type 3 row is hidden while
                // MapExpand[1] is false.
                if ((dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "1") && (MapExpand[0] == false))
                {
                    dataGridView.Rows[loopCount].Visible = false; //非表示
                }
                else if ((dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "2") && (MapExpand[0] == false))
                {
                    dataGridView.Rows[loopCount].Visible = false;
                }
                else if ((dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "3") && (MapExpand[1] == false))
                {
                    dataGridView.Rows[loopCount].Visible = false;
                }
                else if ((dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "4") && (MapExpand[1] == false))
                {
                    dataGridView.Rows[loopCount].Visible = false;
                }
                else if ((dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "5") && (MapExpand[2] == false))
                {
                    dataGridView.Rows[loopCount].Visible = false;
                }
                else
                {
                    // Rows not hidden by a collapsed node fall through here. Type 9 rows are
                    // hidden in every state, and all others, including Type 0 header rows, are
                    // shown.
                    if (dataGridView.Rows[loopCount].Cells["Type"].Value.ToString() == "9")
                    {
                        dataGridView.Rows[loopCount].Visible = false; //非表示
                    }
                    else
                    {
                        dataGridView.Rows[loopCount].Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 【グリッド表示部】全ブロック の値変更時のイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 7 is handled together with the select_Blank cell, 8 with select_Erase
            // and 9 with select_Lock. Changes in any other column only detach and reattach the
            // handler.
            int i = e.ColumnIndex;
            int j = e.RowIndex;
            bool select = false;

            //部分ブロックチェックのイベントを受けないようにブロック
            dataGridView.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);

            if (i == 7) //部分ブロック
            {
                object value;

                value = dataGridView.Rows[j].Cells["select_Blank"].Value;
                // A null or DBNull cell counts as unchecked. So a row whose checkbox was never set
                // yields false and clears its group.
                select = (value != null && value != DBNull.Value) && Convert.ToBoolean(value);

                //全ブロック解除
                if (checkBox_AllBlankCheck.Checked == true && select == false)
                {
                    checkBox_AllBlankCheck.CheckedChanged -= new System.EventHandler(this.CheckBox_AllBlankCheck_CheckedChanged);
                    checkBox_AllBlankCheck.Checked = false;
                    checkBox_AllBlankCheck.CheckedChanged += new System.EventHandler(this.CheckBox_AllBlankCheck_CheckedChanged);
                }

                //[コードフラッシュ][データフラッシュ][エクストラ領域]

                if (dataGridView.Rows[j].Cells["Type"].Value.ToString() == "0")
                {
                    // Writes run from the header row downward until the next Type 0 row or
                    // total_count. For example, a header at row 2 and the next header at row 6
                    // give writes to rows 2 through 5, which includes the header itself.
                    for (int cnt = j; cnt < total_count; cnt++)
                    {
                        if (dataGridView.Rows[cnt].Cells["Type"].Value.ToString() == "0")
                        {
                            if (cnt == j)
                            {
                                //今回操作した行
                            }
                            else
                            {
                                //次の大項目が出てきたら終了
                                break;
                            }
                        }

                        // Rows with Type 9 inside the group are written too; there is no Type 9
                        // skip here. The header row gets its own value written back, which is
                        // harmless because the handler is detached.
                        dataGridView.Rows[cnt].Cells["select_Blank"].Value = select;
                    }
                }
            }
            else if (i == 8)
            {
                object value;

                value = dataGridView.Rows[j].Cells["select_Erase"].Value;
                // Same null and DBNull rule as the Blank column. An unset Erase cell reads as
                // false.
                select = (value != null && value != DBNull.Value) && Convert.ToBoolean(value);

                //全ブロック解除
                if (checkBox_AllErase.Checked == true && select == false)
                {
                    checkBox_AllErase.CheckedChanged -= new System.EventHandler(this.CheckBox_AllErase_CheckedChanged);
                    checkBox_AllErase.Checked = false;
                    checkBox_AllErase.CheckedChanged += new System.EventHandler(this.CheckBox_AllErase_CheckedChanged);

                }

                // Erase propagation uses the same group bounds as Blank: the header row down to
                // the next Type 0 row.
                if (dataGridView.Rows[j].Cells["Type"].Value.ToString() == "0")
                {
                    //[コードフラッシュ][データフラッシュ][エクストラ領域][ユーザブート]

                    //同じ大項目にあるスモールブロックのチェックON/OFF
                    for (int cnt = j; cnt < total_count; cnt++)
                    {
                        if (dataGridView.Rows[cnt].Cells["Type"].Value.ToString() == "0")
                        {
                            if (cnt == j)
                            {
                                //今回操作した行
                            }
                            else
                            {
                                //次の大項目が出てきたら終了
                                break;
                            }
                        }

                        // Each row in the header's group, header included, gets the header's Erase
                        // value.
                        dataGridView.Rows[cnt].Cells["select_Erase"].Value = select;
                    }
                }
            }
            else if (i == 9)
            {
                object value;

                value = dataGridView.Rows[j].Cells["select_Lock"].Value;
                // Lock has no "all" checkbox, so only the group propagation below follows.
                select = (value != null && value != DBNull.Value) && Convert.ToBoolean(value);

                //大項目座
                if (dataGridView.Rows[j].Cells["Type"].Value.ToString() == "0")
                {
                    //[コードフラッシュ][データフラッシュ][エクストラ領域][ユーザブート]

                    //同じ大項目にあるスモールブロックのチェックON/OFF
                    for (int cnt = j; cnt < total_count; cnt++)
                    {
                        // A later Type 0 row ends the Lock group, and the rows before it take the
                        // header's value.
                        if (dataGridView.Rows[cnt].Cells["Type"].Value.ToString() == "0")
                        {
                            if (cnt == j)
                            {
                                //今回操作した行
                            }
                            else
                            {
                                //次の大項目が出てきたら終了
                                break;
                            }
                        }

                        dataGridView.Rows[cnt].Cells["select_Lock"].Value = select;
                    }
                }
            }

            // Reattached once, on every path through this method, so the handler stays subscribed
            // exactly once.
            dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
        }

        /// <summary>
        /// 【グリッド表示部】CheckBoxの値がユーザーにより変更されるとき発生するイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only column 0 gets an explicit CommitEdit. It turns a pending checkbox toggle into a
            // cell value right away, so CellValueChanged fires without waiting for the cell to
            // lose focus.
            if (dataGridView.CurrentCellAddress.X == 0)
            {
                if (dataGridView.IsCurrentCellDirty)
                {
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

            // カレントセルを変更してチェックボックスの見た目を元に戻す
            int currentRowIndex = dataGridView.CurrentCellAddress.Y;
            // Moving the current cell to column 4 of the same row takes focus off the clicked
            // checkbox cell. This requires the grid to have a column at index 4 and a current row.
            dataGridView.CurrentCell = dataGridView[4, currentRowIndex];
        }

        /// <summary>
        /// [ＩＤコードチェック]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_IdCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the ID code check enables its type, count and data controls. BlankProduct
            // is offered only when the MCU's IdCheck value is 4.
            if (checkBox_IdCheck.Checked)
            {
                labe_lIdCheckType.Enabled = true;
                comboBox_IdCheckType.Enabled = true;
                label_IdCheckNum.Enabled = true;
                textBox_IdCheckData.Enabled = true;
                label_IdCheckData.Enabled = true;
                comboBox_IdCheckNum.Enabled = true;

                if (mcu_information.IdCheck == 4)
                {
                    checkBox_BlankProduct.Enabled = true;
                }
            }
            else
            {
                labe_lIdCheckType.Enabled = false;
                comboBox_IdCheckType.Enabled = false;
                label_IdCheckNum.Enabled = false;
                textBox_IdCheckData.Enabled = false;
                label_IdCheckData.Enabled = false;
                comboBox_IdCheckNum.Enabled = false;
                checkBox_BlankProduct.Enabled = false;
                // Unchecking the feature also clears BlankProduct, so it cannot stay selected
                // while its parent is off.
                checkBox_BlankProduct.Checked = false;
            }
        }

        /// <summary>
        /// [テキスト形式]コンボボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_IdCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string combo_Text = "";
            // SelectedItem must not be null here, which means an item has to be selected when this
            // event is raised.
            combo_Text = comboBox_IdCheckType.SelectedItem.ToString();

            if (combo_Text == "HEX")
            {
                // HEX needs two characters per byte, so the limit is twice idCheckBlock. For
                // example, an idCheckBlock of 16 allows 32 hex characters, or 16 in ASCII. Any
                // other item leaves idcode_digit unchanged.
                idcode_digit = this.mcu_information.idCheckBlock * 2;
            }
            else if (combo_Text == "ASCII")
            {
                idcode_digit = this.mcu_information.idCheckBlock;
            }

            textBox_IdCheckData.MaxLength = idcode_digit;
            // Switching format empties the data, because text typed under one format's length and
            // character rules does not fit the other.
            textBox_IdCheckData.Text = "";
        }

        /// <summary>
        /// ＩＤコードチェック 入力値制御のイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_IdCheckData_KeyPress(object sender, KeyPressEventArgs e)
        {
            string combo_Text = "";
            // The combo's current Text is read on every keystroke, so the filter follows format
            // changes at once. In ASCII mode, every character is accepted.
            combo_Text = comboBox_IdCheckType.Text;

            //HEX
            if (combo_Text == "HEX")
            {
                if ('0' <= e.KeyChar && e.KeyChar <= '9')
                {

                }
                else if ('a' <= e.KeyChar && e.KeyChar <= 'f')
                {

                }
                else if ('A' <= e.KeyChar && e.KeyChar <= 'F')
                {

                }
                else if (e.KeyChar == 8)
                {

                }
                else
                {
                    //hex以外は入力禁止
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// セキュリティ解除・確認[保護ビット]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_SecuritySettings_CheckedChanged(object sender, EventArgs e)
        {
            // The thirteen controls are enabled or disabled together. Their values and checked
            // states are kept either way.
            if (checkBox_SecuritySettings.Checked)
            {
                label_BootBlockNo.Enabled = true;
                textBox_StartBlock.Enabled = true;
                label_StartBlock.Enabled = true;
                textBox_EndBlock.Enabled = true;
                label_EndBlock.Enabled = true;
                radioButton_SecuritySetting.Enabled = true;
                radioButton_SecurityVerify.Enabled = true;
                checkBox_BootCluster.Enabled = true;
                checkBox_NotErase.Enabled = true;
                checkBox_NotProgramming.Enabled = true;
                checkBox_ProgrammerIdAuthentication.Enabled = true;
                checkBox_ProgrammerConnection.Enabled = true;
                checkBox_TestMode.Enabled = true;
            }
            else
            {
                label_BootBlockNo.Enabled = false;
                textBox_StartBlock.Enabled = false;
                label_StartBlock.Enabled = false;
                textBox_EndBlock.Enabled = false;
                label_EndBlock.Enabled = false;
                radioButton_SecuritySetting.Enabled = false;
                radioButton_SecurityVerify.Enabled = false;
                checkBox_BootCluster.Enabled = false;
                checkBox_NotErase.Enabled = false;
                checkBox_NotProgramming.Enabled = false;
                checkBox_ProgrammerIdAuthentication.Enabled = false;
                checkBox_ProgrammerConnection.Enabled = false;
                checkBox_TestMode.Enabled = false;
            }
        }

        /// <summary>
        /// [ブートブロック番号][スタート/エンドブロック番号]テキストボックスの入力イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_Block_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Block number boxes take only hex digits and backspace, with the same rule as
            // TextBox_HexInput_KeyPress.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') //0-9
            {

            }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f') //a-f
            {

            }
            else if ('A' <= e.KeyChar && e.KeyChar <= 'F') //A-F
            {

            }
            else if (e.KeyChar == 8)
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// [シグネチャ]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_Signature_CheckedChanged(object sender, EventArgs e)
        {
            // Only the text box's enabled state follows the checkbox; any typed signature text is
            // kept.
            if (checkBox_Signature.Checked)
            {
                textBox_Signature.Enabled = true;
            }
            else
            {
                textBox_Signature.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// [シグネチャ]テキストボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_Signature_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The signature accepts ASCII letters a–z and A–Z, digits and backspace, so it is
            // wider than the hex filters. Anything else is dropped.
            if (('0' <= e.KeyChar && e.KeyChar <= '9') || ('a' <= e.KeyChar && e.KeyChar <= 'z') || ('A' <= e.KeyChar && e.KeyChar <= 'Z') || 8 == e.KeyChar)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// [フラッシュリードプロテクト]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_FlashReadProtection_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the feature also resets FrpProtect, so protection cannot remain selected
            // while its range is disabled. The start and end text is kept.
            if (checkBox_FlashReadProtection.Checked)
            {
                label_FrpStart.Enabled = true;
                textBox_FrpStart.Enabled = true;
                label_FrpEnd.Enabled = true;
                textBox_FrpEnd.Enabled = true;
                checkBox_FrpProtect.Enabled = true;
            }
            else
            {
                label_FrpStart.Enabled = false;
                textBox_FrpStart.Enabled = false;
                label_FrpEnd.Enabled = false;
                textBox_FrpEnd.Enabled = false;
                checkBox_FrpProtect.Enabled = false;
                checkBox_FrpProtect.Checked = false;
            }
        }

        /// <summary>
        /// [チップ消去データフラッシュINIT設定]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_FswSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling covers both radio buttons, the block range, the control combo and the
            // protection checkbox. Disabling also unchecks FswProtection.
            if (checkBox_FswSettings.Checked)
            {
                radioButton_FswSetting.Enabled = true;
                radioButton_FswVerify.Enabled = true;
                label_FswStartBlockNo.Enabled = true;
                textBox_FswStartBlockNo.Enabled = true;
                label_FswEndBlockNo.Enabled = true;
                textBox_FswEndBlockNo.Enabled = true;
                label_FswControl.Enabled = true;
                comboBox_FswControl.Enabled = true;
                checkBox_FswProtection.Enabled = true;
            }
            else
            {
                radioButton_FswSetting.Enabled = false;
                radioButton_FswVerify.Enabled = false;
                label_FswStartBlockNo.Enabled = false;
                textBox_FswStartBlockNo.Enabled = false;
                label_FswEndBlockNo.Enabled = false;
                textBox_FswEndBlockNo.Enabled = false;
                label_FswControl.Enabled = false;
                comboBox_FswControl.Enabled = false;
                checkBox_FswProtection.Enabled = false;
                checkBox_FswProtection.Checked = false;
            }
        }

        /// <summary>
        /// [アクセスウィンドウ]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_AccessWindow_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the access window turns on every related control. The only exception is the
            // processing content combo, which is enabled only when it offers more than one item.
            if (checkBox_AccessWindow.Checked)
            {
                label_AW_StartAddr.Enabled = true;
                textBox_AW_StartAddr.Enabled = true;
                label_AW_EndAddr.Enabled = true;
                textBox_AW_EndAddr.Enabled = true;
                checkBox_AW_Protect.Enabled = true;
                label_AW_ProcessingContent.Enabled = true;
                // With one item or none there is nothing to choose, so the combo stays disabled
                // but still shows its single value.
                if (comboBox_AW_ProcessingContent.Items.Count > 1)
                {
                    comboBox_AW_ProcessingContent.Enabled = true;
                }
                else
                {
                    comboBox_AW_ProcessingContent.Enabled = false;
                }
                label_AW_AreaSpecification.Enabled = true;
                comboBox_AW_AreaSpecification.Enabled = true;
            }
            else
            {
                label_AW_StartAddr.Enabled = false;
                textBox_AW_StartAddr.Enabled = false;
                label_AW_EndAddr.Enabled = false;
                textBox_AW_EndAddr.Enabled = false;
                checkBox_AW_Protect.Enabled = false;
                label_AW_ProcessingContent.Enabled = false;
                comboBox_AW_ProcessingContent.Enabled = false;
                label_AW_AreaSpecification.Enabled = false;
                comboBox_AW_AreaSpecification.Enabled = false;
                // AW_Protect is cleared only on the disable path, so re-enabling the window starts
                // with protection unchecked.
                checkBox_AW_Protect.Checked = false;
            }
        }

        /// <summary>
        /// [アクセスウィンドウStart/Endアドレス]テキストボックスの入力イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_NumAF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Start and end address boxes take only hex digits and backspace.
            if ('0' <= e.KeyChar && e.KeyChar <= '9') //0-9
            {

            }
            else if ('a' <= e.KeyChar && e.KeyChar <= 'f') //a-f
            {

            }
            else if ('A' <= e.KeyChar && e.KeyChar <= 'F') //A-F
            {

            }
            else if (e.KeyChar == 8)
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// オプションバイト[オプション]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_Option_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Option.Checked)
            {
                //オプション
                if (this.OptionName_Ofs == 1)
                {
                    checkBox_SetOptionalRegister.Enabled = true;
                }

                if (this.OptionName_Protect == 1)
                {
                    checkBox_ProtectionSetting.Enabled = true;
                }

                if (this.OptionName_Serial == 1)
                {
                    checkBox_SerialProgrammer.Enabled = true;
                }

                if (this.OptionName_Tm == 1)
                {
                    checkBox_TmArea.Enabled = true;
                }

                if (this.OptionName_RomCode == 1)
                {
                    checkBox_RomCodeSetting.Enabled = true;
                }

                if (this.OptionName_Ocd == 1)
                {
                    checkBox_Ocd.Enabled = true;
                }

                if (this.OptionName_DualSwitch == 1)
                {
                    checkBox_DualSwitch.Enabled = true;
                }
            }
            else
            {
                //オプション
                checkBox_SetOptionalRegister.Enabled = false;
                checkBox_ProtectionSetting.Enabled = false;
                checkBox_SerialProgrammer.Enabled = false;
                checkBox_TmArea.Enabled = false;
                checkBox_RomCodeSetting.Enabled = false;
                checkBox_Ocd.Enabled = false;
                checkBox_DualSwitch.Enabled = false;

                // Clearing each sub-option raises its CheckedChanged when it was checked. For
                // example, SetOptionalRegister's handler then disables and empties the OFS boxes,
                // and ProtectionSetting's handler unchecks its three protections.
                checkBox_SetOptionalRegister.Checked = false;
                checkBox_ProtectionSetting.Checked = false;
                checkBox_SerialProgrammer.Checked = false;
                checkBox_TmArea.Checked = false;
                checkBox_RomCodeSetting.Checked = false;
                checkBox_Ocd.Checked = false;
                checkBox_DualSwitch.Checked = false;
            }
        }

        /// <summary>
        /// オプションバイト[オプション]設定[オプション設定レジスタ（OFS）]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_SetOptionalRegister_CheckedChanged(object sender, EventArgs e)
        {
            // The label, the OFS0 and OFS1 boxes and the type combo follow this checkbox together.
            if(checkBox_SetOptionalRegister.Checked)
            {
                label_ofs0.Enabled = true;
                textBox_Ofs0.Enabled = true;
                label_ofs1.Enabled = true;
                textBox_Ofs1.Enabled = true;
                label_OptionalRegisterType.Enabled = true;
                comboBox_OfsType.Enabled = true;
            }
            else
            {
                label_ofs0.Enabled = false;
                textBox_Ofs0.Enabled = false;
                // The OFS text is discarded when the register setting is turned off, so turning it
                // back on starts empty.
                textBox_Ofs0.Text = "";
                label_ofs1.Enabled = false;
                textBox_Ofs1.Enabled = false;
                textBox_Ofs1.Text = "";
                label_OptionalRegisterType.Enabled = false;
                comboBox_OfsType.Enabled = false;
            }
        }

        /// <summary>
        /// [オプションレジスタ形式]テキストボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_OfsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The limits are 4 ASCII characters or 8 hex digits. Both describe 4 bytes, since each
            // byte takes two hex digits. Any other combo text keeps the previous ofs_digit.
            if(comboBox_OfsType.Text == "ASCII")
            {
                ofs_digit = 4;
            }
            else if(comboBox_OfsType.Text == "HEX")
            {
                ofs_digit = 8;
            }
            textBox_Ofs0.MaxLength = ofs_digit;
            textBox_Ofs1.MaxLength = ofs_digit;
            // Both boxes are emptied on every format change, so no value can exceed the new length
            // or break the new character rule.
            textBox_Ofs0.Text = "";
            textBox_Ofs1.Text = "";
        }

        /// <summary>
        /// オプション設定レジスタ(OFS0, OFS1)の入力イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_Ofs_KeyPress(object sender, KeyPressEventArgs e)
        {
            //オプション設定レジスタの入力値制御
            if (comboBox_OfsType.Text == "HEX")
            {
                // The hex filter applies only in HEX mode. In ASCII mode, every key reaches the
                // OFS boxes.
                if ('0' <= e.KeyChar && e.KeyChar <= '9')
                {

                }
                else if ('a' <= e.KeyChar && e.KeyChar <= 'f')
                {

                }
                else if ('A' <= e.KeyChar && e.KeyChar <= 'F')
                {

                }
                else if (e.KeyChar == 8)
                {

                }
                else
                {
                    //hex以外は入力禁止
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// オプションバイト[オプション]設定[オプション設定レジスタ（OFS）]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_ProtectionSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking protection settings clears all three protections as well as disabling
            // them.
            if(checkBox_ProtectionSetting.Checked)
            {
                checkBox_ReadProtect.Enabled = true;
                checkBox_ProgramProtect.Enabled = true;
                checkBox_BlockEraseProtect.Enabled = true;
            }
            else
            {
                checkBox_ReadProtect.Enabled = false;
                checkBox_ReadProtect.Checked = false;
                checkBox_ProgramProtect.Enabled = false;
                checkBox_ProgramProtect.Checked = false;
                checkBox_BlockEraseProtect.Enabled = false;
                checkBox_BlockEraseProtect.Checked = false;
            }
        }

        /// <summary>
        /// [TM領域]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_TmArea_CheckedChanged(object sender, EventArgs e)
        {
            // Turning the TM area on enables its data, type and bank controls. Turning it off
            // disables them and empties the TM data.
            if(checkBox_TmArea.Checked)
            {
                textBox_TmData.Enabled = true;
                label_TmType.Enabled = true;
                comboBox_TmType.Enabled = true;
                label_Bank.Enabled = true;
                comboBox_Bank.Enabled = true;
                label_Bank.Enabled = true;
                comboBox_Bank.Enabled = true;
            }
            else
            {
                textBox_TmData.Enabled = false;
                textBox_TmData.Text = "";
                label_TmType.Enabled = false;
                comboBox_TmType.Enabled = false;
                label_Bank.Enabled = false;
                comboBox_Bank.Enabled = false;
                label_Bank.Enabled = false;
                comboBox_Bank.Enabled = false;
            }
        }

        /// <summary>
        /// [TM領域]設定[テキスト形式]テキストボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_TmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TM data uses the same 4-ASCII or 8-hex rule as the OFS registers. An unmatched combo
            // text keeps the old tm_digit.
            if(comboBox_TmType.Text == "ASCII")
            {
                tm_digit = 4;
            }
            else if(comboBox_TmType.Text == "HEX")
            {
                tm_digit = 8;
            }
            textBox_TmData.MaxLength = tm_digit;
            // The data is cleared on each format change so it always matches the current limits.
            textBox_TmData.Text = "";
        }

        /// <summary>
        /// TMデータの入力イベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void TextBox_TmData_KeyPress(object sender, KeyPressEventArgs e)
        {
            //TMデータの入力値制御
            if (comboBox_TmType.Text == "HEX")
            {
                // The hex restriction applies only while the TM type is HEX.
                if ('0' <= e.KeyChar && e.KeyChar <= '9')
                {

                }
                else if ('a' <= e.KeyChar && e.KeyChar <= 'f')
                {

                }
                else if ('A' <= e.KeyChar && e.KeyChar <= 'F')
                {

                }
                else if (e.KeyChar == 8)
                {

                }
                else
                {
                    //hex以外は入力禁止
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// オプションバイト[オプション]設定[ROMコードプロテクト]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_RomCodeSetting_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBox_RomCodeSetting.Checked)
            {
                // The combo's selection is kept when it is disabled.
                comboBox_RomcodeSet.Enabled = true;
            }
            else
            {
                comboBox_RomcodeSet.Enabled = false;
            }
        }

        /// <summary>
        /// [Dual Bank切り替え]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_DualSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DualSwitch.Checked)
            {
                // Only the bank setting combo's enabled state changes, and its selection is kept.
                comboBox_BankSetting.Enabled = true;
            }
            else
            {
                comboBox_BankSetting.Enabled = false;
            }
        }

        /// <summary>
        /// セキュリティデータ書き込み[エクストラオプション]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_ExtraOption_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ExtraOption.Checked)
            {
                // Turning this off clears the extra option data, but
                // checkBox_ExtraOptionWriteProhibited keeps its checked state.
                label_ExtraOptionData.Enabled = true;
                textBox_ExtraOptionData.Enabled = true;
                checkBox_ExtraOptionWriteProhibited.Enabled = true;
            }
            else
            {
                label_ExtraOptionData.Enabled = false;
                textBox_ExtraOptionData.Enabled = false;
                textBox_ExtraOptionData.Text = "";
                checkBox_ExtraOptionWriteProhibited.Enabled = false;
            }
        }

        /// <summary>
        /// [起動ブロック設定]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_BTBLS_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_BTBLS.Checked)
            {
                this.radioButton_BTBLS_Set.Enabled = true;
                this.radioButton_BTBLS_Verify.Enabled = true;
                this.label_BTBLS_Setting.Enabled = true;
                this.comboBox_BTBLS_Setting.Enabled = true;

                // m_bBtblsVerify records which radio button was last chosen, so re-enabling
                // restores the matching BAPR state. When not in verify mode, BAPR is forced on and
                // locked.
                if(this.m_bBtblsVerify)
                {
                    this.checkBox_BAPR.Enabled = true;
                }
                else
                {
                    this.checkBox_BAPR.Checked = true;
                    this.checkBox_BAPR.Enabled = false;
                }
            }
            else
            {
                this.radioButton_BTBLS_Set.Enabled = false;
                this.radioButton_BTBLS_Verify.Enabled = false;
                this.label_BTBLS_Setting.Enabled = false;
                this.comboBox_BTBLS_Setting.Enabled = false;
                // BAPR is only disabled here. Whatever Checked value it had stays in place.
                this.checkBox_BAPR.Enabled = false;
            }
        }

        /// <summary>
        /// [起動ブロック設定]部[起動ブロック設定（ビュリファイ）/起動ブロック設定] ラジオボタンのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void RadioButton_BTBLS_Set_Verify_CheckedChanged(object sender, EventArgs e)
        {
            // The verify flag is stored so CheckBox_BTBLS_CheckedChanged can reproduce this BAPR
            // state later. Any state other than Verify checked counts as set mode.
            if (this.radioButton_BTBLS_Verify.Checked)
            {
                this.m_bBtblsVerify = true;
                this.checkBox_BAPR.Enabled = true;
            }
            else
            {
                this.m_bBtblsVerify = false;
                this.checkBox_BAPR.Checked = true;
                this.checkBox_BAPR.Enabled = false;
            }
        }

        /// <summary>
        /// [セキュアドライバ書換えデータ指定]チェックボックスのイベントメソッドです。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void CheckBox_SecureDriver_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_SecureDriver.Checked)
            {
                label_SecureDriverFile.Enabled = true;
                comboBox_SecureDriverFile.Enabled = true;
                // Each time the feature is switched on, the file selection is reset to none. The
                // user must pick a file again.
                comboBox_SecureDriverFile.SelectedIndex = -1;
            }
            else
            {
                label_SecureDriverFile.Enabled = false;
                comboBox_SecureDriverFile.Enabled = false;
            }
        }

        /// <summary>
        /// [通信ビットレート]コンボボックスのDropDownイベントメソッドです。
        /// 周辺動作倍率、発振動作周波数の値に応じた候補の絞込みを行います。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_BaudRate_DropDown(object sender, EventArgs e)
        {
            // With ModeEntry 0 the method returns before clearing, so the existing list and text
            // stay as they are.
            if (mcu_information.ModeEntry == 0) {
                return; /* UART対応MCUではない場合は処理終了 */
            }

            string[] splitMagnification;
            // The typed text is saved before the list is rebuilt, so it can be restored if it
            // still matches a candidate.
            string bkBaudRate = this.comboBox_BaudRate.Text;
            // Every later early return leaves the list empty. This covers an invalid or zero
            // clock, and also any ModeEntry other than 1, 2 or 3.
            this.comboBox_BaudRate.Items.Clear();

            //候補の取得
            if (mcu_information.ModeEntry == 1)
            {
                int inputMainClock = 0;
                // The clock is validated by TextBox_MainClock_CheckInputValue, which supplies the
                // value through the ref parameter.
                if(!this.TextBox_MainClock_CheckInputValue(ref inputMainClock))
                {
                    return;     //発振動作周波数の値不正の場合は処理終了
                }

                if (inputMainClock == 0)
                {
                    return;     //発振動作周波数の値入力がされていないかったの場合は処理終了
                }
                splitMagnification = mcu_information.PeripheralsMultiplication.Split(Convert.ToChar("/"));

                for (int loopMag = 0; loopMag < splitMagnification.Length; loopMag++)
                {
                    // Each multiplication gives its own candidate rates. For example, a clock of
                    // 12 and a multiplication of 4 give 15000 and 7500, among other values.
                    int[] bitrates = BaudRateCalculation(inputMainClock, Convert.ToDouble(splitMagnification[loopMag]));

                    for (int loopBitrate = 0; loopBitrate < bitrates.Length; loopBitrate++)
                    {
                        //倍率を考慮して重複しないようにアイテム追加
                        if (this.comboBox_BaudRate.FindStringExact(bitrates[loopBitrate].ToString()) == -1)
                        {
                            this.comboBox_BaudRate.Items.Add(bitrates[loopBitrate]);
                        }
                    }
                }

                //降順で並び替えつつ"COM_"を挿入
                int[] included_candidate = new int[this.comboBox_BaudRate.Items.Count];
                for (int index = 0; index < this.comboBox_BaudRate.Items.Count; index++)
                {
                    // The cast to int works because only ints were added to the list in the loop
                    // above.
                    included_candidate[index] = (int)(this.comboBox_BaudRate.Items[index]);
                }

                // Sorting ascending and then reversing gives descending order, so the highest rate
                // is listed first.
                Array.Sort(included_candidate);
                Array.Reverse(included_candidate);

                this.comboBox_BaudRate.Items.Clear();
                for (int i = 0; i < included_candidate.Length; i++)
                {
                    // The COM_ prefix is the four-character tag that
                    // ComboBox_BaudRate_SelectionChangeCommitted strips with Substring(4).
                    this.comboBox_BaudRate.Items.Add("COM_" + included_candidate[i].ToString());
                }
            }
            else if (mcu_information.ModeEntry == 2 || mcu_information.ModeEntry == 3)
            {
                // Modes 2 and 3 use the fixed MainClock and a single multiplication from
                // mcu_information, not the typed clock. Both must parse as numbers. The rates are
                // added in the order BaudRateCalculation returns them, without sorting.
                int[] bitrates = BaudRateCalculation(Convert.ToInt32(mcu_information.MainClock), Convert.ToDouble(mcu_information.PeripheralsMultiplication));

                for (int loopBitrate = 0; loopBitrate < bitrates.Length; loopBitrate++)
                {
                    this.comboBox_BaudRate.Items.Add("COM_" + bitrates[loopBitrate].ToString());
                }
            }

            //入力済みの場合は入力値が候補に含まれるのであれば再設定
            if (this.comboBox_BaudRate.FindString(bkBaudRate) >= 0)
            {
                this.comboBox_BaudRate.Text = bkBaudRate;
            }
        }

        /// <summary>
        /// [通信ビットレート]コンボボックスのSelectionChangeCommittedメソッドです。
        /// 選択候補を変更した場合の周辺動作倍率のリストの選択を行います
        /// 1回の操作で同じ値を選択できるように、同名の値が含まれている場合、最も大きい値を選択します。
        /// </summary>
        /// <param name="sender">イベントの送り元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_BaudRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The multiplication box is cleared first. It stays empty when nothing matches, or
            // when the mode is not 1.
            textBox_PeripheralsMultiplication.Text = "";

            if (mcu_information.ModeEntry == 1)
            {
                string[] splitMagnification;
                int inputMainClock = 0;
                if (!this.TextBox_MainClock_CheckInputValue(ref inputMainClock))
                {
                    return;     //発振動作周波数の値不正の場合は処理終了
                }

                if (inputMainClock == 0)
                {
                    return;     //発振動作周波数の値入力がされていないかったの場合は処理終了
                }

                splitMagnification = mcu_information.PeripheralsMultiplication.Split(Convert.ToChar("/"));
                // This is a string sort, so the order is by characters, not numbers. For example,
                // "16" sorts before "2".
                Array.Sort(splitMagnification);
                // SelectedItem must be a COM_ entry. Skipping its four-character prefix leaves the
                // rate digits to parse.
                int inputCOMIndex = Convert.ToInt32(comboBox_BaudRate.SelectedItem.ToString().Substring(4));

                for (int loopMag = 0; loopMag < splitMagnification.Length; loopMag++)
                {
                    // Every multiplication is tested. Each one whose rate list contains the chosen
                    // rate overwrites the text box, so the last match in string order wins.
                    int[] bitrates = BaudRateCalculation(inputMainClock, Convert.ToDouble(splitMagnification[loopMag]));

                    if (Array.IndexOf(bitrates, inputCOMIndex) >= 0)
                    {
                        //倍率リストで最後に見つけた倍率を選択
                        this.textBox_PeripheralsMultiplication.Text = splitMagnification[loopMag];
                    }
                }
            }
        }

        /// <summary>
        /// [UART通信ビットレート 算出]メソッドです。
        /// 算出した値から選択可能な範囲の通信ビットレートのみを返却します。
        /// </summary>
        /// <param name="Clock">入力クロック(MHz)</param>
        /// <param name="Multiplication">周辺動作倍率(倍)</param>
        /// <returns>通信ビットレート(bps)</returns>
        public int[] BaudRateCalculation(int Clock, double Multiplication)
        {
            //入力を(Hz)に変換
            double targetBaudrateIn10000 = ((Clock * Multiplication) * 10000);

            // The search works as follows: for each divisor k from 1 to 256, the candidate rate is
            // 1500000 / k using integer division. N is the nearest whole multiple of 32 × that
            // rate to the scaled clock, capped at 256. The rate is kept when the scaled clock is
            // within ±4% of N × 32 × rate.
            double diff, BPS, N;

            System.Collections.Generic.List<int> candidate = new System.Collections.Generic.List<int>();

            //1～256の範囲のkの値に対して算出
            for (int k = 1; k < 257; k++)
            {
                //Nを算出
                N = Math.Round(targetBaudrateIn10000 / ((1500000 / k) * 32), MidpointRounding.AwayFromZero);

                if (N > 256)
                {
                    // The cap limits N to 256. When the ratio is larger than that, diff becomes
                    // large and positive and the rate is rejected.
                    N = 256;
                }

                //N=1の場合も4%判定を行う
                diff = (((targetBaudrateIn10000 / ((1500000 / k) * 32)) / (N)) - 1) * 100;

                // Both bounds are strict, so a deviation of exactly 4% is rejected. When N rounds
                // to 0, the ratio divided by N is infinite and fails this test as well.
                if ((diff < 4) && (diff > -4))
                {
                    // Rates are added in descending order, because a larger k gives a smaller
                    // integer quotient.
                    candidate.Add(1500000 / k);
                }
            }

            //誤算出が発生した場合は、[0]を抜く
            candidate.RemoveAll(delegate (int bitrate) { return bitrate == 0; });

            // The result is a new array and can be empty when no divisor falls within tolerance.
            // Callers then add no items.
            return candidate.ToArray();
        }
        #endregion
    }
}
