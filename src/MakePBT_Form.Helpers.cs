/*
 * Holds helper code for the PBT editing form. ClearTextBox empties every text box under a parent
 * control, at any depth. SettingClear puts the option check boxes, the grid's select cells and the
 * combo box lists back to an unchecked, empty state. GetAddressValidDegitString checks a hex
 * address and pads it to the width of the MCU's ROM start address. DataGridView_CellPainting draws
 * read-only check cells and header cells itself. The cancel handler saves, builds ReturnValue and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace QuataTix
{
    /// <summary>
    /// Pbtファイル編集画面
    /// </summary>
    public partial class MakePBT_Form : Form
    {

        /// <summary>
        /// 型情報からテキストボックスをクリアする
        /// </summary>
        /// <param name="hParent">親コントロール</param>
        public static void ClearTextBox(Control hParent)
        {
            // The walk is depth-first, so text boxes inside nested panels or group boxes are
            // cleared too.
            foreach (Control control in hParent.Controls)
            {
                if (control.HasChildren)
                {
                    // The recursion runs before the type test, so a TextBoxBase that has child
                    // controls has its children cleared and is then cleared itself.
                    ClearTextBox(control);
                }
                // TextBoxBase covers TextBox, RichTextBox and MaskedTextBox, so all of them are
                // cleared.
                if (control is TextBoxBase)
                {
                    control.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void SettingClear()
        {
            // FLASH確認
            this.checkBox_BlankCheck.Checked = true;
            // Setting true before false makes Checked change whatever its prior state was, so
            // CheckedChanged is raised and any handling tied to it runs. The same pair is used for
            // the other check boxes below.
            this.checkBox_BlankCheck.Checked = false;

            // FLASH消去
            this.checkBox_Erase.Checked  = true;
            this.checkBox_Erase.Checked  = false;

            // オプションメモリ消去
            this.checkBox_OptionMemoryClear.Checked = false;

            // FLASH書込んで照合する
            this.checkBox_Programming.Checked = false;

            // 照合
            this.checkBox_Verify.Checked  = false;

            // チェックサム計算
            this.checkBox_CheckSum.Checked = true;
            this.checkBox_CheckSum.Checked = false;
            this.checkBox_CheckSumCodeFlash.Checked = true;
            this.checkBox_CheckSumCodeFlash.Checked = false;
            this.checkBox_CheckSumDataFlash.Checked = true;
            this.checkBox_CheckSumDataFlash.Checked = false;
            this.checkBox_CheckSumUserBoot.Checked = true;
            this.checkBox_CheckSumUserBoot.Checked = false;

            // 読み出す
            this.checkBox_Read.Checked = true;
            this.checkBox_Read.Checked = false;
            // total_count must not exceed dataGridView.Rows.Count, or Rows[i] throws. The named
            // columns must exist, or the Cells lookup throws.
            for (int i = 0; i < this.total_count; i++)
            {
                this.dataGridView.Rows[i].Cells["select_Blank"].Value = false;
                this.dataGridView.Rows[i].Cells["select_Erase"].Value = false;
                this.dataGridView.Rows[i].Cells["select_Lock"].Value = false;
            }

            //IDに関する設定
            this.checkBox_IdCheck.Checked = true;
            this.checkBox_IdCheck.Checked = false;

            this.checkBox_SecuritySettings.Checked = true;
            this.checkBox_SecuritySettings.Checked = false;

            //シグネチャ照合
            this.checkBox_Signature.Checked = true;
            this.checkBox_Signature.Checked = false;

            //フラッシュリードプロテクション
            this.checkBox_FlashReadProtection.Checked = true;
            this.checkBox_FlashReadProtection.Checked = false;

            //セキュアIDコード
            this.checkBox_FswSettings.Checked = true;
            this.checkBox_FswSettings.Checked = false;
            // Clearing Items drops every choice in these combo boxes and leaves them with no list
            // to select from.
            this.comboBox_IdCheckType.Items.Clear();
            this.comboBox_IdCheckNum.Items.Clear();
            this.comboBox_AW_ProcessingContent.Items.Clear();
            this.comboBox_AW_AreaSpecification.Items.Clear();
            this.comboBox_FswControl.Items.Clear();

            // オプションバイト設定
            this.checkBox_Option.Checked = true;
            this.checkBox_Option.Checked = false;
            this.comboBox_OfsType.Items.Clear();
            this.comboBox_TmType.Items.Clear();
            this.comboBox_RomcodeSet.Items.Clear();

            // OSIS設定
            this.comboBox_BankSetting.Items.Clear();
            this.comboBox_Bank.Items.Clear();

            // 追加オプション設定
            this.checkBox_ExtraOption.Checked = true;
            this.checkBox_ExtraOption.Checked = false;

            // Secure Driver
            this.checkBox_SecureDriver.Checked = true;
            this.checkBox_SecureDriver.Checked = false;
            this.comboBox_SecureDriverFile.Items.Clear();

            // その他
            this.comboBox_Vdd.Items.Clear();
            this.comboBox_BaudRate.Items.Clear();
        }

        /// <summary>
        /// アドレスが32bitで収まるか確認し、PBTで使用する文字列長にフォーマットする
        /// </summary>
        /// <param name="strSsourceAddr">依存文字列</param>
        /// <returns>PBTで使用する文字列長に整形した文字列</returns>
        private String GetAddressValidDegitString(string strSsourceAddr)
        {
            UInt64 secureDriverLoadStartAddress;

            // HexNumber takes bare hex digits only, so input with a "0x" prefix, empty input or
            // null input fails here and gives null.
            if (!UInt64.TryParse(strSsourceAddr, NumberStyles.HexNumber, null, out secureDriverLoadStartAddress))
            {
                return null;
            }

            // Any value above 32 bits is rejected, so "100000000" returns null.
            if (secureDriverLoadStartAddress > 0xFFFFFFFF)
            {
                return null;
            }
            // The output width is the ROM start address length minus 2. For example, a
            // 10-character start address gives digit 8, the format "{0:X08}", and the input "1000"
            // becomes "00001000".
            int digit = mcu_information.RomStartAddress.Length - 2;
            return String.Format("{0:X0" + digit.ToString() + "}", secureDriverLoadStartAddress);
        }

        /// <summary>
        /// Viewの外観を色々変形する
        /// https://learn.microsoft.com/ja-jp/previous-versions/ms379619(v=vs.80)?redirectedfrom=MSDN
        /// </summary>
        private void DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Painting cell appearance for checkbox columns
            if (e.RowIndex >= 0)
            {
                // Only the three select columns get custom painting. Cells in other columns fall
                // through to default drawing unless they are in the header row.
                if (this.dataGridView.Columns[e.ColumnIndex].Name == "select_Erase" ||
                    this.dataGridView.Columns[e.ColumnIndex].Name == "select_Blank" ||
                    this.dataGridView.Columns[e.ColumnIndex].Name == "select_Lock")
                {
                    // ReadOnlyの場合にはチェックを描かないようにする
                    DataGridViewCell cell = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Editable cells keep the normal checkbox painting. Read-only cells are drawn
                    // with the disabled glyph, so the user can see they cannot be toggled.
                    if (cell.ReadOnly == true)
                    {
                        // Paint background
                        e.PaintBackground(e.CellBounds, true);

                        // Paint checkbox
                        System.Windows.Forms.VisualStyles.CheckBoxState state;

                        // A null Value is drawn as unchecked, and the cast assumes any non-null
                        // value is a bool.
                        state = (cell.Value != null && (bool)cell.Value) ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled;
                        Size glyphSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
                        // This centres the glyph in the cell. For a 60-pixel-wide cell and a
                        // 13-pixel glyph, x = X + 23.
                        int x = e.CellBounds.X + ((e.CellBounds.Width - glyphSize.Width) / 2);
                        int y = e.CellBounds.Y + ((e.CellBounds.Height - glyphSize.Height) / 2);
                        System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(x, y), state);

                        // Prevent Windows from drawing
                        e.Handled = true;
                    }
                }
            }

            // RowIndex of -1 is the column header row
            if (e.RowIndex == -1)
            {
                // Paint background
                using (Brush backgroundBrush = new SolidBrush(SystemColors.Control))
                {
                    // Header cells are filled with the plain control colour, which replaces the
                    // default header background.
                    e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                }

                // Paint bottom and right border
                using (Pen gridLinePen = new Pen(this.dataGridView.GridColor))
                {
                    int left = e.CellBounds.Left;
                    int top = e.CellBounds.Top;

                    // One is subtracted because Right and Bottom lie just outside the cell, so the
                    // lines stay inside its bounds.
                    int right = e.CellBounds.Right - 1;
                    int bottom = e.CellBounds.Bottom - 1;

                    int fdvsci = this.dataGridView.FirstDisplayedScrollingColumnIndex;

                    e.Graphics.DrawLine(gridLinePen, left, top, right, top);
                    e.Graphics.DrawLine(gridLinePen, left, bottom, right, bottom);
                    e.Graphics.DrawLine(gridLinePen, right, top, right, bottom);

                    // Only the first column shown while scrolling gets a left edge. Every other
                    // header already gets its left edge from the right line of the header before
                    // it, so lines are not doubled.
                    if (e.ColumnIndex == fdvsci)
                    {
                        e.Graphics.DrawLine(gridLinePen, left, top, left, bottom);
                    }
                }

                // Paint contents
                e.PaintContent(e.ClipBounds);

                // Prevent Windows from painting itself
                e.Handled = true;
            }
        }


        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            SavePbt();
            // The return string is VDD supply, PBT file name and PBT folder name joined with
            // commas, in that order.
            this.ReturnValue = this.pbt_ReturnValue.VDD_SUPPLY + "," + this.pbt_ReturnValue.PBT_FILE_NAME + "," + this.pbt_ReturnValue.PBT_FOLDER_NAME;
            this.Close();
        }
    }
}
