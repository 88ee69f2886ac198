/*
 * Builds checksum lines for the generated script: for RX from byte sums over flash areas, and for
 * RL78 from a CRC of each registered program file. CheckSumCommand_ForRX_Add handles up to three
 * areas (code flash, data flash, user boot). It takes each value either from a text box or from
 * GetAreaCheckSumVal_ForRX, which lays the registered program files over a 0xFF-filled image of
 * the area and adds up its bytes. The RX path writes only comment headers to the ref string and
 * appends the h lines to the ScriptCommandtmp field without clearing it first, so anything already
 * in that field stays in front of them. The RL78 path writes both headers and h lines to the ref
 * string, and every failure shows a message box and returns false.
 */
using System;
using System.Windows.Forms;
using static QuataTix.Define;
using System.IO;
using System.Globalization;

namespace QuataTix
{
	public partial class MakePBT_Form : Form
	{
		#region チェックサムコマンド(RX)追加(CheckSumCommand_ForRX_Add);
		// 機    能： チェックサムコマンド(RX)追加
		// 引    数： Commandtmp - 作成したコマンド文字列
		// 戻 り 値： true=正常, false=異常
		#endregion チェックサムコマンド(RX)追加(CheckSumCommand_ForRX_Add);

		private bool CheckSumCommand_ForRX_Add(ref string Commandtmp)
		{
			// コマンド追加
			Commandtmp = "";
			// Shared by all three area blocks; each block sets it before use, either to 0 before
			// the auto calculation or through TryParse from its text box.
			uint u32CheckSumVal;
			string strCheckSumVal;
			string strHeader;
			// The header text follows the UI language: Japanese only for ja-JP, English for every
			// other culture.
			if (CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				strHeader = ";チェックサムコマンド";
			}
			else
			{
				strHeader = ";Check Sum Command";
			}
			// チェックサム計算(コードフラッシュ)チェック
			if (this.checkBox_CheckSumCodeFlash.Checked == true)
			{
				// ラジオボタン=自動算出の場合
				if (this.radioButton_CheckSumCodeFlashAuto.Checked == true)
				{
					// チェックサム値変数を初期化
					u32CheckSumVal = 0;

					// コードフラッシュ開始/終了アドレスを取得
					uint u32StartAddr;
					// The address string is parsed after dropping its first two characters, so a
					// value such as 0xFFF00000 is parsed as FFF00000; a string shorter than two
					// characters would make Substring throw instead of reaching the message box.
					if (!uint.TryParse(mcu_information.RomStartAddress.Substring(2, mcu_information.RomStartAddress.Length - 2), NumberStyles.HexNumber, null, out u32StartAddr))
					{
						// The area label fills the placeholder in the resource message; returning
						// false here ends the whole build, so no later area is processed.
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の開始アドレスが異常です, "Code Flash "), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					uint u32EndAddr;
					// The end address is inclusive, because GetAreaCheckSumVal_ForRX sizes its
					// buffer as end minus start plus one.
					if (!uint.TryParse(mcu_information.RomEndAddress.Substring(2, mcu_information.RomEndAddress.Length - 2), NumberStyles.HexNumber, null, out u32EndAddr))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の終了アドレスが異常です, "Code Flash "), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// A false from the helper is passed straight on without a message of its own
					// from this method.
					if (!GetAreaCheckSumVal_ForRX(u32StartAddr, u32EndAddr, ref u32CheckSumVal))
					{
						// エラー終了
						return false;
					}

					// 文字列変換
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
				}
				// ラジオボタン=値指定の場合
				else
				{
					// チェックサム値の入力チェック
					if (string.IsNullOrEmpty(this.textBox_CheckSumCodeFlashValue.Text))
					{
						// An empty box is caught before parsing so the user gets the enter-a-value
						// message rather than the check-the-value one.
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, "Code Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// 値取得
					if (!UInt32.TryParse(textBox_CheckSumCodeFlashValue.Text, NumberStyles.HexNumber, null, out u32CheckSumVal))
					{
						// HexNumber accepts only hex digits with optional surrounding white space,
						// with no 0x prefix; a value wider than 32 bits also fails here.
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を確認してください, "Code Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// Eight upper-case hex digits, written back to the box, so input ff00 becomes
					// 0000FF00, the same form the auto path produces; this string is the last
					// field of the h line.
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
					// チェックサム値のUpper変換をしてTextボックスに再設定する
					this.textBox_CheckSumCodeFlashValue.Text = strCheckSumVal;
				}
				// チェックサム計算コマンドを作成
				Commandtmp = Commandtmp + strHeader + "(Code Flash)" + System.Environment.NewLine;

				// ScriptCommand作成
				ScriptCommandtmp = ScriptCommandtmp + "h,1," + CodeflashSize.ToString() + "," + strCheckSumVal + System.Environment.NewLine;
			}

			// チェックサム計算(データフラッシュ)チェック
			if (this.checkBox_CheckSumDataFlash.Checked == true)
			{
				// ラジオボタン=自動算出の場合
				if (this.radioButton_CheckSumDataFlashAuto.Checked == true)
				{
					// チェックサム値変数を初期化
					u32CheckSumVal = 0;

					// データフラッシュ開始/終了アドレスを取得
					uint u32StartAddr;
					// Same steps as the code flash block, with the data flash address fields, the
					// label Data Flash and area number 2 in the h line.
					if (!uint.TryParse(mcu_information.DFStartAddress.Substring(2, mcu_information.DFStartAddress.Length - 2), NumberStyles.HexNumber, null, out u32StartAddr))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の開始アドレスが異常です, "Data Flash"), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					uint u32EndAddr;
					if (!uint.TryParse(mcu_information.DFEndAddress.Substring(2, mcu_information.DFEndAddress.Length - 2), NumberStyles.HexNumber, null, out u32EndAddr))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の終了アドレスが異常です, "Data Flash"), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					if (!GetAreaCheckSumVal_ForRX(u32StartAddr, u32EndAddr, ref u32CheckSumVal))
					{
						// エラー終了
						return false;
					}

					// 文字列変換
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
				}
				// ラジオボタン=値指定の場合
				else
				{
					// チェックサム値の入力チェック
					if (string.IsNullOrEmpty(this.textBox_CheckSumDataFlashValue.Text))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, "Data Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// 値取得
					if (!UInt32.TryParse(textBox_CheckSumDataFlashValue.Text, NumberStyles.HexNumber, null, out u32CheckSumVal))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を確認してください, "Data Flash"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
					// チェックサム値のUpper変換をしてTextボックスに再設定する
					this.textBox_CheckSumDataFlashValue.Text = strCheckSumVal;
				}
				// チェックサム計算コマンドを作成
				Commandtmp = Commandtmp + strHeader + "(Data Flash)" + System.Environment.NewLine;

				// 出力コマンドを作成
				ScriptCommandtmp = ScriptCommandtmp + "h,2," + DataflashSize.ToString() + "," + strCheckSumVal + System.Environment.NewLine;
			}

			// チェックサム計算(ユーザブート領域)チェック
			if (this.checkBox_CheckSumUserBoot.Checked == true)
			{
				// ラジオボタン=自動算出の場合
				if (this.radioButton_CheckSumUserBootAuto.Checked == true)
				{
					// チェックサム値変数を初期化
					u32CheckSumVal = 0;

					// ユーザブート領域開始/終了アドレスを取得
					uint u32StartAddr;
					// User boot block: area number 3 in the h line and UserBootSize as the size
					// field, as code flash uses CodeflashSize and data flash DataflashSize.
					if (!uint.TryParse(mcu_information.UserBootStart.Substring(2, mcu_information.UserBootStart.Length - 2), NumberStyles.HexNumber, null, out u32StartAddr))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の開始アドレスが異常です, "User Boot"), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					uint u32EndAddr;
					if (!uint.TryParse(mcu_information.UserBootEnd.Substring(2, mcu_information.UserBootEnd.Length - 2), NumberStyles.HexNumber, null, out u32EndAddr))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域の終了アドレスが異常です, "User Boot"), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					if (!GetAreaCheckSumVal_ForRX(u32StartAddr, u32EndAddr, ref u32CheckSumVal))
					{
						// エラー終了
						return false;
					}

					// 文字列変換
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
				}
				// ラジオボタン=値指定の場合
				else
				{
					// チェックサム値の入力チェック
					if (string.IsNullOrEmpty(this.textBox_CheckSumUserBootValue.Text))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を入力してください, "User Boot"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// 値取得
					if (!UInt32.TryParse(textBox_CheckSumUserBootValue.Text, NumberStyles.HexNumber, null, out u32CheckSumVal))
					{
						MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_x領域のチェックサム値を確認してください, "User Boot"), Properties.Resources.ERR_MSG_エラー_基本, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					strCheckSumVal = string.Format("{0:X08}", u32CheckSumVal);
					// チェックサム値のUpper変換をしてTextボックスに再設定する
					this.textBox_CheckSumUserBootValue.Text = strCheckSumVal;
				}
				// チェックサム計算コマンドを作成
				Commandtmp = Commandtmp + strHeader + "(User Boot)" + System.Environment.NewLine;

				// 出力コマンドを作成
				ScriptCommandtmp = ScriptCommandtmp + "h,3," + UserBootSize.ToString() + "," + strCheckSumVal + System.Environment.NewLine;
			}

			// Also reached when no area box is ticked; then Commandtmp stays empty and
			// ScriptCommandtmp is left as it was.
			return true;
		}

		#region RX用 指定領域のチェックサム計算(GetAreaCheckSumVal_ForRX);
		// 機    能：RX用 指定領域のチェックサム計算
		// 引    数：u32AreaStartAddr - 領域開始アドレス, u32AreaEndAddr - 領域終了アドレス, u32CheckSum - 算出したチェックサム
		// 戻 り 値：true=正常, false=異常
		#endregion RX用 指定領域のチェックサム計算(GetAreaCheckSumVal_ForRX);

		private bool GetAreaCheckSumVal_ForRX(uint u32AreaStartAddr, uint u32AreaEndAddr, ref uint u32CheckSum)
		{ 
			// クラスインスタンス作成
			FileExChang	cFileEx = new FileExChang();
			// Set when a conversion, address analysis or file open fails; the loop then breaks
			// rather than returning, so the temporary file is still deleted below.
			bool bAbnormalEnd = false;
			// Stays null unless a .mot or .hex file was converted; File.Exists(null) returns
			// false, so the cleanup below is skipped in that case.
			string strHxwFilePath_Temp = null;

			// 指定領域のデータ長を算出
			int iCheckSumDataLength = (int)(u32AreaEndAddr - u32AreaStartAddr) + 1;

			// プログラムファイルアドレス情報構造体変数宣言
			Define.PROG_FILE_ADDR_INFO stProgAddr = new Define.PROG_FILE_ADDR_INFO();

			// チェックサム計算用バイトデータ変数初期化
			byte[] byCheckSumDataBuf = new byte[iCheckSumDataLength];
			// Every byte starts as 0xFF, so addresses no copied file covers count as 0xFF; for a
			// 256-byte area with no file data the sum is 256 × 255 = 65280, written 0000FF00.
			for(int iCheckSumData_Count = 0; iCheckSumData_Count < iCheckSumDataLength; iCheckSumData_Count++)
			{
				byCheckSumDataBuf[iCheckSumData_Count] = 0xFF;
			}

			// プログラムファイルパスからプログラムファイルを読み込む
			for(int nProgam_File_Count = 0; nProgam_File_Count < 6; nProgam_File_Count++)
			{
				// All six program_file slots are scanned, and slots without a file name are
				// skipped.
				PROGRAM_FILES tPro_Field = program_file[nProgam_File_Count];
				// プログラムファイルパスを取得
				if(string.IsNullOrEmpty(tPro_Field.FullFileName) == false) // プログラムファイルパスがNULLでない場合
				{
					string strProgFilePath = tPro_Field.FullFileName;

					// プログラムファイルの拡張子を取得 Hxw.tmpファイルはここ以外で使わない！
					string strRogExtn = Path.GetExtension(strProgFilePath).ToLower();
					// ToLower makes the check case-insensitive, so .MOT or .Hex are accepted too.
					if ((strRogExtn != ".mot") && (strRogExtn != ".hex") && (strRogExtn != ".hxw")) // プログラムファイルが上記以外の拡張子なら　
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_ファイル形式, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルのデータ補完値を取得
					byte byCompletionData;
					// The fill byte is parsed as hex and handed to the conversion; any bad setting
					// in a slot returns false at once.
					if (!byte.TryParse(tPro_Field.CompletionData, NumberStyles.HexNumber, null, out byCompletionData))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_データ補完値, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// プログラムファイルの開始アドレスを取得
					uint u32Start;
					// Unlike the area addresses above, these slot addresses are parsed as they
					// stand, with no characters dropped.
					if (!uint.TryParse(tPro_Field.StartAddress, NumberStyles.HexNumber, null, out u32Start))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// プログラムファイルの終了アドレスを取得
					uint u32End;
					if (!uint.TryParse(tPro_Field.EndAddress, NumberStyles.HexNumber, null, out u32End))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_終了アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルの開始/終了アドレスのチェック
					if (u32Start > u32End) // 開始アドレス>終了アドレスの場合は　
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス_大なり_終了アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルのオープンのチェック
					if (!File.Exists(tPro_Field.FullFileName)) // ファイルがオープンできない場合は　
					{
						// The file-not-found code is recorded on m_LcComHandler as well as shown
						// to the user.
						m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR);
						MessageBox.Show(Properties.Resources.ERR_MSG_ファイルがオープンできない, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルがMOTorola記録形式かチェック
					string strHxwFilePath = null;
					// A .hxw file is read directly; .mot and .hex are first converted into the
					// temporary file.
					if (strRogExtn == ".hxw") // 拡張子が.hxw(Hxw形式ファイル)なら　
					{
						// 変換はせずHxwFilePath.tmpへのコピーもしない
						strHxwFilePath = tPro_Field.FullFileName;
					}
					else if ((strRogExtn == ".mot") || (strRogExtn == ".hex")) // 拡張子が.mot(MOTorola記録形式)なら　
					{
						// HEX形式ファイルをHxw形式ファイルへ変換
						// Hxw.tmpファイルパス作成
						string strAppData_TempFolder = Path.Combine(Define.AppDataFolderDir, "temp");
						// The temp folder under the application data folder is created on first
						// use.
						if (!Directory.Exists(strAppData_TempFolder))
						{
							Directory.CreateDirectory(strAppData_TempFolder);
						}
						// Every converted slot reuses this one path; each slot's data is read
						// before the next slot's conversion overwrites it.
						strHxwFilePath_Temp = Path.Combine(strAppData_TempFolder, "Hxw.tmp");

						// The conversion gets the slot's own start, end and fill byte.
						// strHxwFilePath is still null here and is passed by ref, so the path
						// analyzed and read next is whatever the conversion leaves in it.
						Define.CONV_PROG_FILE_TO_HXW stConvData = new Define.CONV_PROG_FILE_TO_HXW();
						// プログラムファイル変換用構造体の作成
						stConvData.strProgFilePath = tPro_Field.FullFileName;   // tmpに変換するプログラムファイルパス
						stConvData.u32StartAddr = u32Start;   // 開始アドレス
						stConvData.u32EndAddr = u32End;     // 終了アドレス
						stConvData.byCompletionData = byCompletionData; // データ補完値
						stConvData.strHxwFilePath = strHxwFilePath_Temp; // tmpファイルパス

						if (!cFileEx.ConvProgFileToHxwFile(ref stConvData, ref strHxwFilePath))
						{
							bAbnormalEnd = true;
							break;
						}
					}

					// Fills stProgAddr with the start, end and byte count of the Hxw data; the
					// same struct is reused for every slot.
					if(false == cFileEx.ProgramFileAnalyzeGetAddr(strHxwFilePath, ".hxw", ref stProgAddr))
					{
						bAbnormalEnd = true;
						break;
					}
					// Only a file whose whole range lies inside the area is copied, and a file
					// outside or only partly overlapping adds nothing. Where copied files overlap,
					// the later slot overwrites the earlier one's bytes.
					if((u32AreaStartAddr <= stProgAddr.dwStartAddr) && (u32AreaEndAddr >= stProgAddr.dwEndAddr))
					{
						// プログラムファイルのオープンのチェック
						FileStream stream = null;
						try
						{
							// FileShare.ReadWrite lets the open succeed even while another handle
							// has the file open for writing.
							stream = new FileStream(strHxwFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
						}
						catch (Exception)
						{
							MessageBox.Show(Properties.Resources.ERR_MSG_ファイルがオープンできない, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
							stream?.Close();       // ファイルクローズ
							bAbnormalEnd = true;
							break;
						}

						// 'プログラムファイルの先頭アドレスから指定領域を抜出しCheckSumBuffに格納する
						int nOffsetAddr = (int)(stProgAddr.dwStartAddr - u32AreaStartAddr);
						// The first 512 bytes of the Hxw file are skipped, and the data lands at
						// the file's offset from the area start; for example, area start
						// 0xFFF00000 and file start 0xFFF00100 put the first byte at index 0x100.
						stream.Seek(512, SeekOrigin.Begin);
						stream.Read(byCheckSumDataBuf, nOffsetAddr, (int)stProgAddr.dwTotalByte);
						stream.Close();       // ファイルクローズ
					}
				}
			}
			// Runs after both a normal finish and a break out of the loop; a failed delete is
			// ignored.
			if(File.Exists(strHxwFilePath_Temp))
			{
				try
				{
					File.Delete(strHxwFilePath_Temp);
				}
				catch(Exception)
				{
				}
			}
			// An abnormal end returns false and leaves u32CheckSum unchanged.
			if (bAbnormalEnd)
			{
				return false;
			}
			// 指定領域のチェックサムを算出する
			uint u32CheckSumVal = 0;
			// The checksum is the plain sum of every byte in the area, wrapping modulo 2^32 in the
			// default unchecked context.
			for(int iCheckSumData_Count = 0; iCheckSumData_Count < iCheckSumDataLength; iCheckSumData_Count++)
			{
				u32CheckSumVal += byCheckSumDataBuf[iCheckSumData_Count];
			}

			u32CheckSum = u32CheckSumVal;
			return true;
		}

		#region チェックサムコマンド(RL78)追加(CheckSumCommand_ForRL78_CRC);
		// 機    能：チェックサムコマンド(RL78)追加
		// 引    数：Commandtmp - 作成したコマンド文字列
		// 戻 り 値：true=正常, false=異常
		// 補    足：リードチェックサムを使用するMCUのチェックサムコマンドはCRCを使用する
		#endregion チェックサムコマンド(RL78)追加(CheckSumCommand_ForRL78_CRC);
		private bool CheckSumCommand_ForRL78_CRC(ref string Commandtmp)
		{
			// クラスインスタンス作成
			FileExChang	cFileEx = new FileExChang();

			// Same localisation rule as the RX path, with (CRC) added to the header.
			string strHeader;
			// コマンド追加
			Commandtmp = "";

			if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				strHeader = ";チェックサムコマンド(CRC)";
			}
			else
			{
				strHeader = ";Check Sum Command(CRC)";
			}

			// プログラムファイルパスからプログラムファイルを読み込む
			for(int nProgam_File_Count = 0; nProgam_File_Count < 6; nProgam_File_Count++)
			{
				// Each filled slot produces its own header and h line, so up to six CRC commands
				// result; with no filled slot the method returns true and Commandtmp stays empty.
				PROGRAM_FILES tPro_Field = program_file[nProgam_File_Count];
				// プログラムファイルパスを取得
				if(string.IsNullOrEmpty(tPro_Field.FullFileName) == false) // プログラムファイルパスがNULLでない場合
				{
					string strProgFilePath = tPro_Field.FullFileName;

					// プログラムファイルの拡張子を取得
					string strRogExtn = Path.GetExtension(strProgFilePath).ToLower();
					if ((strRogExtn != ".mot") && (strRogExtn != ".hex") && (strRogExtn != ".hxw")) // プログラムファイルが上記以外の拡張子なら　
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_ファイル形式, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルのデータ補完値を取得
					byte byCompletionData;
					if (!byte.TryParse(tPro_Field.CompletionData, NumberStyles.HexNumber, null, out byCompletionData))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_データ補完値, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// プログラムファイルの開始アドレスを取得
					uint u32Start;
					if (!uint.TryParse(tPro_Field.StartAddress, NumberStyles.HexNumber, null, out u32Start))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// プログラムファイルの終了アドレスを取得
					uint u32End;
					if (!uint.TryParse(tPro_Field.EndAddress, NumberStyles.HexNumber, null, out u32End))
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_終了アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// プログラムファイルの開始/終了アドレスのチェック
					if (u32Start > u32End) // 開始アドレス>終了アドレスの場合は　
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス_大なり_終了アドレス, Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// The CRC is taken over the slot's own start-to-end range, with both ends
					// marked as specified and the file type taken from the lower-cased extension.
					CALC_CHECKSUM_FILE_INFO stCheckSum = new CALC_CHECKSUM_FILE_INFO();
					stCheckSum.strFullFileName = tPro_Field.FullFileName;
					stCheckSum.strFileType = strRogExtn;
					stCheckSum.byCompletionData = byCompletionData;
					stCheckSum.u32AreaStartAddr = u32Start;
					stCheckSum.u32AreaEndAddr = u32End;
					stCheckSum.bSpecifyStart = true;
					stCheckSum.bSpecifyEnd = true;

					// A false from GetProgramFileCheckSum returns at once, and lines already added
					// for earlier slots stay in Commandtmp.
					if(!cFileEx.GetProgramFileCheckSum(ref stCheckSum))
					{
						return false;
					}
					// The addresses in the h line come from the slot's address text passed through
					// GetAddressValidDegitString, not from the parsed values.
					string strStart = GetAddressValidDegitString(tPro_Field.StartAddress);
					string strEnd = GetAddressValidDegitString(tPro_Field.EndAddress);
					// Only the low 16 bits are kept, printed as four upper-case hex digits; a CRC
					// of 0x00FF gives 00FF.
					string strChecksumTmpValue = string.Format("{0:X4}", (stCheckSum.u16CrcCheckSum & 0xFFFF));

					// チェックサム計算コマンドを作成
					Commandtmp = Commandtmp + string.Format(strHeader + "(Program File {0})" + System.Environment.NewLine, nProgam_File_Count);
					// Both the header and the h line go into Commandtmp, unlike the RX path. The
					// header's slot index is zero-based, so the first slot prints Program File 0.
					Commandtmp = Commandtmp + "h," + strStart + "," + strEnd + "," + strChecksumTmpValue + System.Environment.NewLine;
				}
			}

			return true;
		}
	}
}
