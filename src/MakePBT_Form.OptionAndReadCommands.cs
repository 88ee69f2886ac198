/*
 * Builds the option, access-window and read sections of the generated script, and handles a few
 * form events. Each builder first clears the shared ScriptCommandtmp field, then writes a
 * localised comment header and comma-separated command lines chosen from the current control
 * states. The caller must therefore take the field's text before calling the next builder.
 * OptionCommand gives either a lone configuration-clear section (RX, select 0) or the RX or RL78
 * option lines (select 1). The event handlers clear the memory-map grid selection on its first
 * display and keep the blank-check controls in step.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using static QuataTix.Define;

namespace QuataTix
{
	public partial class MakePBT_Form : Form
	{
		#region オプションコマンド追加(OptionCommand);
		// 機    能： オプションコマンド追加
		// 引    数： select - 作成するオプションの種別
		// 戻 り 値： なし
		#endregion オプションコマンド追加(OptionCommand);

		private void OptionCommand(int select)
		{
			// Protection bits are OR-ed in here: read protect 4, program protect 2, block erase
			// protect 1.
			int	nSetProtect = 0;
			// コマンド追加
			string strOption1 = "";
			// Set only by the secure-driver lookup; both stay empty if the chosen file matches no
			// HxwFile entry.
			string strHxwStartAddress = "";
			string strHxwEndAddress = "";
			// ScriptCommand初期化
			ScriptCommandtmp = "";
			string strHeader;
			string strConfigClearHeader;
			string strHeader_Extra;
			string strHeader_Secure;
			string strHeader_BootCluster;
			// Header language follows the UI culture: Japanese only for ja-JP, English otherwise.
			if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				strHeader = ";オプションコマンド";
				strConfigClearHeader = ";コンフィグレーションクリア";
				strHeader_Extra = ";オプションコマンド(エクストラ)";
				strHeader_Secure = ";オプションコマンド(セキュア)";
				strHeader_BootCluster = ";オプションコマンド(ブートクラスタサイズ / バンクスワップ)";
			}
			else
			{
				strHeader = ";Option Command";
				strConfigClearHeader = ";Configuration Clear";
				strHeader_Extra = ";Option Command(Extras)";
				strHeader_Secure = ";Option Command(Secure)";
				strHeader_BootCluster = ";Option Command(Boot Cluster Size / Bank Swap)";

			}

			// コンフィグレーションメモリクリア
			if (mcu_information.FamilyName == "RX" && this.checkBox_OptionMemoryClear.Checked == true && mcu_information.Option != 0 && select == 0)
			{
				// ScriptCommand作成
				ScriptCommandtmp = strConfigClearHeader + System.Environment.NewLine;
				// The clear command is written alone and the method returns. With select 0 and
				// this case not met, nothing is written at all.
				ScriptCommandtmp = ScriptCommandtmp + "o,c" + System.Environment.NewLine;
				return;
			}
			// オプションコマンドのScriptCommand作成
			if (mcu_information.FamilyName == "RX")
			{
				// RX option lines come only with select 1 and the main option box ticked. Each
				// ticked sub-setting below appends one line, and the header is written only before
				// the first of them.
				if (select == 1)
				{
					if (this.checkBox_Option.Checked == true)
					{
						// オプション設定/書き込みレジスタ設定チェック
						if (this.checkBox_SetOptionalRegister.Checked == true)
						{
							// The OFS0 and OFS1 texts are joined with no separator into one field,
							// followed by the OFS type index.
							strOption1 = this.comboBox_OfsType.SelectedIndex.ToString();

							// ScriptCommand作成
							ScriptCommandtmp = strHeader + System.Environment.NewLine;
							ScriptCommandtmp = ScriptCommandtmp + "o,o," + this.textBox_Ofs0.Text + this.textBox_Ofs1.Text + "," + strOption1 + System.Environment.NewLine;
						}

						// フラッシュメモリプロテクト設定チェック
						if (this.checkBox_ProtectionSetting.Checked == true)
						{
							// プロテクトビット値を作成
							if (this.checkBox_ReadProtect.Checked == true)
							{
								// For example, read and block-erase protect give 4 | 1 = 5,
								// written as 05 by the X2 format.
								nSetProtect = nSetProtect | 4;
							}
							if (this.checkBox_ProgramProtect.Checked == true)
							{
								nSetProtect = nSetProtect | 2;
							}
							if (this.checkBox_BlockEraseProtect.Checked == true)
							{
								nSetProtect = nSetProtect | 1;
							}
							// 文字列変換
							strOption1 = nSetProtect.ToString("X2");

							// ScriptCommand作成
							if (ScriptCommandtmp == "")
							{
								ScriptCommandtmp = strHeader + System.Environment.NewLine;
								ScriptCommandtmp = ScriptCommandtmp + "o,p," + strOption1 + System.Environment.NewLine;
							}
							else
							{
								ScriptCommandtmp = ScriptCommandtmp + "o,p," + strOption1 + System.Environment.NewLine;
							}
						}

						// シリアルプログラマ設定チェック
						if (this.checkBox_SerialProgrammer.Checked == true)
						{
							// ScriptCommand作成
							if (ScriptCommandtmp == "")
							{
								ScriptCommandtmp = strHeader + System.Environment.NewLine;
								ScriptCommandtmp = ScriptCommandtmp + "o,s" + System.Environment.NewLine;
							}
							else
							{
								ScriptCommandtmp = ScriptCommandtmp + "o,s" + System.Environment.NewLine;
							}
						}

						// OCD/シリアルPGMディセーブル
						if (this.checkBox_Ocd.Checked == true)
						{
							// ScriptCommand作成
							if (ScriptCommandtmp == "")
							{
								ScriptCommandtmp = strHeader + System.Environment.NewLine;
								ScriptCommandtmp = ScriptCommandtmp + "o,d" + System.Environment.NewLine;
							}
							else
							{
								ScriptCommandtmp = ScriptCommandtmp + "o,d" + System.Environment.NewLine;
							}
						}

						// DTCコントロールロック領域設定チェック
						if (this.checkBox_TmArea.Checked == true)
						{
							// 内部ROM容量指定の場合
							if (OptionName_DualSwitch == 0)
							{
								// The o,t line carries the TM data text and the TM type index.
								// With OptionName_DualSwitch 1, a bank keyword goes between them:
								// ,l for bank index 0, ,d for any other. Any other
								// OptionName_DualSwitch value writes no o,t line.
								strOption1 = this.comboBox_TmType.SelectedIndex.ToString();

								// ScriptCommand作成
								if (ScriptCommandtmp == "")
								{
									ScriptCommandtmp = strHeader + System.Environment.NewLine;
									ScriptCommandtmp = ScriptCommandtmp + "o,t," + this.textBox_TmData.Text + "," + strOption1 + System.Environment.NewLine;
								}
								else
								{
									ScriptCommandtmp = ScriptCommandtmp + "o,t," + this.textBox_TmData.Text + "," + strOption1 + System.Environment.NewLine;
								}
							}
							else if (OptionName_DualSwitch == 1)
							{
								// DualSwitch=1:カレントバンク(0=リンク,1=デュアル)
								string strKeyword = "";
								if (this.comboBox_Bank.SelectedIndex == 0)
								{
									strKeyword = ",l";
								}
								else
								{
									strKeyword = ",d";
								}
								strOption1 = this.comboBox_TmType.SelectedIndex.ToString();

								// ScriptCommand作成
								if (ScriptCommandtmp == "")
								{
									ScriptCommandtmp = strHeader + System.Environment.NewLine;
									ScriptCommandtmp = ScriptCommandtmp + "o,t," + this.textBox_TmData.Text + strKeyword + "," + strOption1 + System.Environment.NewLine;
								}
								else
								{
									ScriptCommandtmp = ScriptCommandtmp + "o,t," + this.textBox_TmData.Text + strKeyword + "," + strOption1 + System.Environment.NewLine;
								}
							}
						}

						// 内蔵ROM容量設定チェック
						if (this.checkBox_RomCodeSetting.Checked == true)
						{
							strOption1 = this.comboBox_RomcodeSet.SelectedIndex.ToString();
							// ROM capacity indexes 0, 1 and 2 become 1, 2 and b. Any other index,
							// such as −1 with nothing selected, is written as its number.
							if (strOption1 == "0")
							{
								strOption1 = "1";
							}
							else if (strOption1 == "1")
							{
								strOption1 = "2";
							}
							else if (strOption1 == "2")
							{
								strOption1 = "b";
							}

							// ScriptCommand作成
							if (ScriptCommandtmp == "")
							{
								ScriptCommandtmp = strHeader + System.Environment.NewLine;
								ScriptCommandtmp = ScriptCommandtmp + "o,r," + strOption1 + System.Environment.NewLine;
							}
							else
							{
								ScriptCommandtmp = ScriptCommandtmp + "o,r," + strOption1 + System.Environment.NewLine;
							}
						}

						// デュアル/リニアモード(バンク設定)設定チェック
						if (this.checkBox_DualSwitch.Checked == true)
						{
							strOption1 = this.comboBox_BankSetting.SelectedIndex.ToString();

							// Bank mode indexes 0, 1 and 2 become L, D0 and D1; other indexes pass
							// through as numbers.
							if (strOption1 == "0")
							{
								strOption1 = "L";
							}
							else if (strOption1 == "1")
							{
								strOption1 = "D0";
							}
							else if (strOption1 == "2")
							{
								strOption1 = "D1";
							}

							// ScriptCommand作成
							if (ScriptCommandtmp == "")
							{
								ScriptCommandtmp = strHeader + System.Environment.NewLine;
								ScriptCommandtmp = ScriptCommandtmp + "o,b," + strOption1 + System.Environment.NewLine;
							}
							else
							{
								ScriptCommandtmp = ScriptCommandtmp + "o,b," + strOption1 + System.Environment.NewLine;
							}
						}
					}
				}
			}
			// RL78用オプションコマンド追加
			else if (select == 1)
			{
				// On this path only RL78 gets lines; any other non-RX family leaves
				// ScriptCommandtmp empty.
				if (mcu_information.FamilyName == "RL78")
				{
					// エクストラオプションバイト設定チェック
					if (checkBox_ExtraOption.Checked == true)
					{
						int iWriteProhibited = 0;
						if (checkBox_ExtraOptionWriteProhibited.Checked == true)
						{
							iWriteProhibited = 1;
						}
							// ScriptCommand作成
							ScriptCommandtmp = strHeader_Extra + System.Environment.NewLine;
							// The o,e line holds the extra-option data text, then 1 when
							// write-prohibit is ticked, else 0.
							ScriptCommandtmp = ScriptCommandtmp + "o,e,"
								+ textBox_ExtraOptionData.Text + "," + iWriteProhibited.ToString() + System.Environment.NewLine;
					}
					// Boot cluster/Bank swapコマンド追加
					if (checkBox_BTBLS.Checked == true)
					{
						if (ScriptCommandtmp == "")
						{
							ScriptCommandtmp = strHeader_BootCluster + System.Environment.NewLine;
						}
						else
						{
							// Each RL78 section after the first is separated from the previous one
							// by a blank line before its header.
							ScriptCommandtmp = ScriptCommandtmp + System.Environment.NewLine + strHeader_BootCluster + System.Environment.NewLine;
						}
							// Keeps the text before the first colon of the selected item and
							// removes every h, so an item 10h:… gives 10; an item must be
							// selected, or ToString is called on null.
							string strBTBLS = comboBox_BTBLS_Setting.SelectedItem.ToString().Split(':')[0].Replace("h", "");
							int iBAPR = 0;
							if (checkBox_BAPR.Checked == true)
							{
								iBAPR = 1;
							}
							string strVerify = "";
							// ,v is appended after the BAPR flag only when m_bBtblsVerify is set.
							if (m_bBtblsVerify == true)
							{
								strVerify = ",v";
							}

						// ScriptCommand作成
						ScriptCommandtmp = ScriptCommandtmp + "o,b,"
								+ strBTBLS + "," + iBAPR.ToString() +  strVerify + System.Environment.NewLine;
					}

					// セキュアコマンド追加
					if (checkBox_SecureDriver.Checked == true)
					{
						strOption1 = comboBox_SecureDriverFile.Text;

						// The selected file name is matched against the six HxwFile names to pick
						// that entry's start and end addresses; the first match wins.
						if (strOption1 == HxwFile1)
						{
							strHxwStartAddress = HxwStartAddress1;
							strHxwEndAddress = HxwEndAddress1;
						}
						else if (strOption1 == HxwFile2)
						{
							strHxwStartAddress = HxwStartAddress2;
							strHxwEndAddress = HxwEndAddress2;
						}
						else if (strOption1 == HxwFile3)
						{
							strHxwStartAddress = HxwStartAddress3;
							strHxwEndAddress = HxwEndAddress3;
						}
						else if (strOption1 == HxwFile4)
						{
							strHxwStartAddress = HxwStartAddress4;
							strHxwEndAddress = HxwEndAddress4;
						}
						else if (strOption1 == HxwFile5)
						{
							strHxwStartAddress = HxwStartAddress5;
							strHxwEndAddress = HxwEndAddress5;
						}
						else if (strOption1 == HxwFile6)
						{
							strHxwStartAddress = HxwStartAddress6;
							strHxwEndAddress = HxwEndAddress6;
						}


						// ScriptCommand作成
						if (ScriptCommandtmp == "")
						{
							ScriptCommandtmp = strHeader_Secure + System.Environment.NewLine;
						}
						else
						{
							ScriptCommandtmp = ScriptCommandtmp + System.Environment.NewLine + strHeader_Secure + System.Environment.NewLine;
						}
						// The o,s line holds the file name, start address and end address.
						ScriptCommandtmp = ScriptCommandtmp + "o,s," + strOption1 + "," +
							strHxwStartAddress + "," + strHxwEndAddress + System.Environment.NewLine;
					}
				}
			}
		}

		#region アクセスウインドウコマンド追加(AccessWindowCommand);
		// 機    能： アクセスウインドウコマンド追加
		// 引    数： なし
		// 戻 り 値： なし
		#endregion アクセスウインドウコマンド追加(AccessWindowCommand);
		private void AccessWindowCommand() 
		{
			string cmd1 = "";
			string cmd2 = "";
			// ScriptCommand初期化
			ScriptCommandtmp = "";
			string strHeader;

			if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				strHeader = ";アクセスウィンドウコマンド";
			}
			else
			{
				strHeader = ";Access Window Commands";
			}

			// The processing-content index is kept as text; for access window types 1 and 2 it is
			// replaced below by the code that ends the l line.
			string cmdProRel_Fix = this.comboBox_AW_ProcessingContent.SelectedIndex.ToString();

			// Type 3 uses the o,f form: cmd1 is 1 when protect is unticked and 0 when ticked, and
			// cmd2 is area index 0 or 1, left empty for any other index.
			if(mcu_information.AccWindow == 3)
			{
				if(this.checkBox_AW_Protect.Checked == false)
				{
					cmd1 = "1";
				}
				else
				{
					cmd1 = "0";
				}

				if(this.comboBox_AW_AreaSpecification.SelectedIndex == 0)
				{
					cmd2 = "0";
				}
				else if(this.comboBox_AW_AreaSpecification.SelectedIndex == 1)
				{
					cmd2 = "1";
				}
			}
			else if(mcu_information.AccWindow == 1 || mcu_information.AccWindow == 2)
			{
				// For types 1 and 2, index 0 becomes 0 or 1 from the protect box (ticked gives 1,
				// the reverse of type 3), index 1 becomes FF, and index 2 becomes V; other indexes
				// stay as numbers.
				if(cmdProRel_Fix == "0")
				{
					if(this.checkBox_AW_Protect.Checked == false)
					{
						cmdProRel_Fix = "0";
					}
					else
					{
						cmdProRel_Fix = "1";
					}
				}
				else if(cmdProRel_Fix == "1")
				{
					cmdProRel_Fix = "FF";
				}
				else if(cmdProRel_Fix == "2")
				{
					cmdProRel_Fix = "V";
				}
			}

			// Lines are written only for RX with the access-window box ticked; an AccWindow value
			// other than 1, 2 or 3 gives the header alone.
			if (mcu_information.FamilyName == "RX")
			{
				// アクセスウインドウ設定チェック
				if (this.checkBox_AccessWindow.Checked == true)
				{
					// ScriptCommand作成
					if (ScriptCommandtmp == "")
					{
						ScriptCommandtmp = strHeader + System.Environment.NewLine;
					}
					string strStart;
					string strEnd;
					strStart = this.GetAddressValidDegitString(this.textBox_AW_StartAddr.Text);
					strEnd = this.GetAddressValidDegitString(this.textBox_AW_EndAddr.Text);
					if(mcu_information.AccWindow == 3)
					{
						// For example, type 3, area index 1 and protect ticked give
						// o,f,1,0,start,end.
						ScriptCommandtmp = ScriptCommandtmp + "o,f," + cmd2 + "," + cmd1 + "," + strStart + "," + strEnd + System.Environment.NewLine;
					}
					else if(mcu_information.AccWindow == 1 || mcu_information.AccWindow == 2)
					{
						ScriptCommandtmp = ScriptCommandtmp + "l," + strStart + "," + strEnd + "," + cmdProRel_Fix + System.Environment.NewLine;
					}
				}
			}
		}

		#region リードコマンド追加(ReadCommand);
		// 機    能： リードコマンド追加
		// 引    数： なし
		// 戻 り 値： なし
		#endregion リードコマンド追加(ReadCommand);
		private void ReadCommand()
		{
			// ScriptCommand初期化
			ScriptCommandtmp = "";
			string strHeader;

			if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				strHeader = ";リードコマンド";
			}
			else
			{
				strHeader = ";Read Command";
			}

			// リードチェックチェック
			if (this.checkBox_Read.Checked == true && mcu_information.Read != 0)
			{
				string strStart;
				string strEnd;

				strStart = this.GetAddressValidDegitString(this.textBox_ReadRangeStart.Text);
				strEnd = this.GetAddressValidDegitString(this.textBox_ReadRangeEnd.Text);
				// ScriptCommand作成
				ScriptCommandtmp = strHeader + System.Environment.NewLine;
				// Written only when the read box is ticked and the MCU's Read value is non-zero;
				// the output file name text is inserted as typed.
				ScriptCommandtmp = ScriptCommandtmp + "r," + this.textBox_ReadFileName.Text + "," + strStart + "," + strEnd + System.Environment.NewLine;
			}
		}

		#region タブ切替(TabControl1_SelectedIndexChanged);
		// 機    能：タブ切替
		// 引    数：sender, e - イベント引数
		// 戻 り 値：なし
		// 補    足：メモリマップタブ初回表示時に選択状態を解除する
		#endregion タブ切替(TabControl1_SelectedIndexChanged);
		private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the first visit to this tab clears the grid's selection and current cell; the
			// flag then lets later visits keep whatever the user selected.
			if (tabControl1.SelectedIndex == 1)
			{
				if (!m_FirstMemoryMapTabShown)
				{
					dataGridView.ClearSelection();
					dataGridView.CurrentCell = null;
				}
				m_FirstMemoryMapTabShown = true;
			}
		}

		#region ブランクチェックのチェックON/OFF切替(CheckBox_BlankCheck_CheckedChanged);
		// 機    能：ブランクチェックのチェックON/OFF切替
		// 引    数：sender, e - イベント引数
		// 戻 り 値：なし
		// 補    足：関連Check有効/無効切替。
		#endregion ブランクチェックのチェックON/OFF切替(CheckBox_BlankCheck_CheckedChanged);
		private void CheckBox_BlankCheck_CheckedChanged(object sender, EventArgs e)
		{
			// ブランクチェックのON/OFF
			if (this.checkBox_BlankCheck.Checked == true)
			{
				// The all-blank-check box can be used only while blank check is ticked; disabling
				// it leaves its checked state as it is.
				this.checkBox_AllBlankCheck.Enabled = true;
			}
			else
			{
				this.checkBox_AllBlankCheck.Enabled = false;
			}
		}

		#region すべてブランクチェック領域のチェックON/OFF切替にチェック追加(CheckBox_AllBlankCheck_CheckedChanged);
		// 機    能：すべてブランクチェック領域のチェックON/OFF切替にチェック追加
		// 引    数：sender, e - イベント引数
		// 戻 り 値：なし
		#endregion すべてブランクチェック領域のチェックON/OFF切替にチェック追加(CheckBox_AllBlankCheck_CheckedChanged);
		private void CheckBox_AllBlankCheck_CheckedChanged(object sender, EventArgs e)
		{
			// イベント登録解除
			this.dataGridView.CellValueChanged -= this.DataGridView_CellValueChanged;

			// すべて操作のON/OFF
			for (int i = 0; i < dataGridView.Rows.Count; i++)
			{
				// DataGridView_CellValueChanged is detached above while rows are set, so it does
				// not run once per changed cell, and is attached again after the loop. Rows whose
				// Type cell is 9 keep their value; all others take the all-blank-check state.
				if ((string)dataGridView.Rows[i].Cells["Type"].Value != "9")
				{
					this.dataGridView.Rows[i].Cells["select_Blank"].Value = this.checkBox_AllBlankCheck.Checked;
				}
			}
			// イベント登録
			this.dataGridView.CellValueChanged += this.DataGridView_CellValueChanged;
		}
	}
}
