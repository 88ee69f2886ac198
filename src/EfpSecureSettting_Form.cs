/*
 * A modal dialog that lets the user pick a security level (0, 1 or 2), a secure ID and, for level
 * 2 only, an execution count, then writes them to a device over a serial port. The constructor
 * takes the port name and the current settings and fills in the radio buttons and text boxes. Load
 * fills a read-only grid that compares what each level allows. Clicking the setting button
 * validates the input, builds a 512-byte ASCII block with a 16-bit sum line, and sends it through
 * LcComHandler. The chosen settings stay in m_SecurityInfo for the caller to read back.
 */
using QuataTix.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace QuataTix
{
	public partial class EfpSecureSettting_Form : Form
	{
		#region メンバ変数

		/// <summary>
		/// Starts with level -1 and empty strings, meaning nothing has been chosen yet; the
		/// constructor replaces it with the caller's value.
		/// </summary>
		public Define.SECURE_SET m_SecurityInfo = new Define.SECURE_SET { SecureLevel = -1, SecureId = "", Count = "" };
		public string m_strComPortName;
		public Main_Form m_Main = new Main_Form();
		/// <summary>
		/// Owns the serial connection for one send: it is opened and closed inside each click of
		/// the setting button.
		/// </summary>
		public LcComHandler m_LcComHandler = new LcComHandler();

		#endregion メンバ変数

		#region メンバ

		/// <summary>
		/// The caller reads the result through GetSecureInfo after the dialog closes; the setting
		/// button overwrites this field with the current inputs before it validates them, so even a
		/// rejected attempt changes it.
		/// </summary>
		public void SetSecureInfo(Define.SECURE_SET SecureInfo)
		{
			m_SecurityInfo = SecureInfo;
		}
		public Define.SECURE_SET GetSecureInfo()
		{
			return m_SecurityInfo;
		}

		#endregion メンバ

		#region メソッド

		/// <summary>
		/// Both arguments are plain objects and are cast here, so passing a different type throws
		/// at the cast.
		/// </summary>
		public EfpSecureSettting_Form(object _ComPortName, object _SecurityInfo)
		{
			InitializeComponent();

			m_strComPortName = (string)_ComPortName;
			m_SecurityInfo = (Define.SECURE_SET)_SecurityInfo;

            // Setting a radio button fires RadioButton_SecurityLevel_CheckedChanged, which updates
            // m_nSecureLevel and enables or disables the count box before the form is shown.
            InitSecurityLevelSettingRadio(m_SecurityInfo.SecureLevel);
            textBox_SecureId.Text = m_SecurityInfo.SecureId;
            textBox_ExecCount.Text = m_SecurityInfo.Count;
			// The ID takes at most 4 characters and the count at most 5, which match the widths
			// they are padded to in the send block.
			textBox_SecureId.MaxLength = 4;
			textBox_ExecCount.MaxLength = 5;
			label_ResultSecurityDownload.Text = "";

		}
		/// <summary>
		/// Fills the level table with localized text, then fixes row and column sizes and shrinks
		/// the grid to fit exactly.
		/// </summary>
		private void EfpSecureSettting_Form_Load(object sender, EventArgs e)
		{
			DataGridView dgv = dataGridView_SecureLevelDescripter;
			string[] headerArray;
			string[,] contentsArray;
			// Only the exact "ja-JP" culture gets Japanese text; every other culture gets English.
			if (System.Globalization.CultureInfo.CurrentUICulture.Name == "ja-JP")
			{
				headerArray = new string[]{	"機能",
											"SECURITY\nLEVEL0\n(No security)",
											"SECURITY\nLEVEL1",
											"SECURITY\nLEVEL2"};
				// Each row is one function; columns 1 to 3 line up with levels 0 to 2, so the
				// radio handler can select column level + 1.
				contentsArray = new string[,]
					{   {"アップロード", "PBT\nMOT/HEX/HXW\nLOG", "LOGのみ", "LOGのみ"},
						{"ダウンロード", "PBT\nMOT/HEX/HXW", "PBT\nMOT/HEX/HXW", "不可"},
						{"FWアップデート", "可", "不可", "不可"},
						{"実行回数制限", "設定不可", "設定不可", "設定可"}};
			}
			else
			{
				headerArray = new string[]{	"Function",
											"SECURITY\nLEVEL0\n(No security)",
											"SECURITY\nLEVEL1",
											"SECURITY\nLEVEL2"};
				contentsArray = new string[,]
				{	{"Upload", "PBT\nMOT/HEX/HXW\nLOG", "LOG only", "LOG only"},
					{"Download", "PBT\nMOT/HEX/HXW", "PBT\nMOT/HEX/HXW", "Cannot be\n  downloaded"},
					{"FW Update", "Can be changed", "Cannot be changed", "Cannot be changed"},
					{"Execution Count\n  Limit", "Cannot be set", "Cannot be set", "Can be set"}};
			}
			//ヘッダセルの見た目
			DataGridViewCellStyle ColumnHeaderStyle = new DataGridViewCellStyle();
			// Selection colors keep the window background and turn the text blue, so a selected
			// level column is marked by blue text, not by highlighting.
			ColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			ColumnHeaderStyle.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			ColumnHeaderStyle.BackColor = SystemColors.Control;
			ColumnHeaderStyle.ForeColor = SystemColors.ControlText;
			ColumnHeaderStyle.SelectionBackColor = SystemColors.Control;
			ColumnHeaderStyle.SelectionForeColor = Color.Blue;
			ColumnHeaderStyle.WrapMode = DataGridViewTriState.True;
			
			dgv.ColumnHeadersDefaultCellStyle = ColumnHeaderStyle;

            //節のセルの見た目
            DataGridViewCellStyle RowStyle = new DataGridViewCellStyle();
            RowStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowStyle.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            RowStyle.BackColor = SystemColors.Window;
			RowStyle.ForeColor = SystemColors.ControlText;
			RowStyle.SelectionBackColor = SystemColors.Window;
			RowStyle.SelectionForeColor = Color.Blue;
			RowStyle.WrapMode = DataGridViewTriState.True;
			dgv.DefaultCellStyle = RowStyle;
			dgv.RowsDefaultCellStyle = RowStyle;

			//header, contentの設定
			dgv.Columns[0].HeaderText = headerArray[0];
			dgv.Columns[1].HeaderText = headerArray[1];
			dgv.Columns[2].HeaderText = headerArray[2];
			dgv.Columns[3].HeaderText = headerArray[3];          
			// AllowUserToAddRows is false, so these four rows are the only rows and Rows.Count
			// below is 4.
			dgv.Rows.Add(new object[]{	contentsArray[0,0],
										contentsArray[0,1],
										contentsArray[0,2],
										contentsArray[0,3]});
			dgv.Rows.Add(new object[]{	contentsArray[1,0],
										contentsArray[1,1],
										contentsArray[1,2],
										contentsArray[1,3]});
			dgv.Rows.Add(new object[]{	contentsArray[2,0],
										contentsArray[2,1],
										contentsArray[2,2],
										contentsArray[2,3]});
			dgv.Rows.Add(new object[]{	contentsArray[3,0],
										contentsArray[3,1],
										contentsArray[3,2],
										contentsArray[3,3]});

            //高さ・幅の固定
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

			dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Heights are fixed by hand because automatic row sizing was just turned off; the two
			// taller rows hold three-line cells.
			dgv.ColumnHeadersHeight = 61;
			dgv.Rows[0].Height = 60;
			dgv.Rows[1].Height = 60;
			dgv.Rows[2].Height = 45;
			dgv.Rows[3].Height = 45;
		
			//横幅を設定する。
			dgv.Columns[0].Width = 120;
			// The widths set here drive the grid width computed below.
			dgv.Columns[1].Width = 130;
			dgv.Columns[2].Width = 130;
			dgv.Columns[3].Width = 130;
			
			//dgvの全てのCellの選択を解除
			dgv.CurrentCell = null;
			// FirstDisplayedCell is not set to null: .NET ignores null there, Mono throws.
			dgv.ClearSelection();

			//DataGridViewのHeight, Widthの合計を計算
			int sumWidth = 0;
			for (int i = 0; i < dgv.Columns.Count; i++)
				sumWidth += dgv.Columns[i].Width;


			// The extra pixel leaves room for the border line: 120 + 130 + 130 + 130 = 510, so the
			// grid is 511 wide.
			dgv.Width = sumWidth + 1;

			// With the sizes above the height comes to 61 + 60 + 60 + 45 + 45 = 271.
			int sumHeight = dgv.ColumnHeadersHeight;
			for (int i = 0; i < dgv.Rows.Count; i++)
				sumHeight += dgv.Rows[i].Height;

            dgv.Height = sumHeight;
		}
		/// <summary>
		/// Validates the inputs, builds the send block, sends it and reports the device's answer;
		/// buttons stay disabled for the whole send, which runs on the UI thread.
		/// </summary>
		private void Button_Setting_Click(object sender, EventArgs e)
		{
			// Disabling every button stops a second click from starting another send; each early
			// return turns them back on.
			ChangeButtonEnabled(this, false);
			// Re-reads the radio buttons and text boxes so validation always sees what is on
			// screen.
			m_SecurityInfo = this.GetSecurityInfo();
			if (m_SecurityInfo.SecureLevel == -1)
			{
				MessageBox.Show(Properties.Resources.ERR_MSG_セキュア設定レベルを選択してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ChangeButtonEnabled(this, true);
				return;
			}
			if (String.IsNullOrEmpty(m_SecurityInfo.SecureId))
			{
				MessageBox.Show(Properties.Resources.ERR_MSG_セキュアIDを入力してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
				ChangeButtonEnabled(this, true);
				return;
			}
            // An ID made only of zeros, of any length from 1 to 4, is rejected as an invalid code.
            if ((m_SecurityInfo.SecureId == "0") || (m_SecurityInfo.SecureId == "00") || (m_SecurityInfo.SecureId == "000") || (m_SecurityInfo.SecureId == "0000"))
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_セキュアIDに無効なIDコードが入力されています, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeButtonEnabled(this, true);
                return;
            }
			if (m_SecurityInfo.SecureLevel == 2)
			{
				if (String.IsNullOrEmpty(m_SecurityInfo.Count))
				{
					MessageBox.Show(Properties.Resources.ERR_MSG_実行回数を入力してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
					ChangeButtonEnabled(this, true);
					return;
				}
				else
				{
#pragma warning disable CS0219
					int checkNum = 0;
#pragma warning restore CS0219
					// The key filter allows only digits, so a non-numeric count can still reach
					// here only from text set in code; valid counts are 1 to 50000, for example
					// "00120" parses to 120 and passes.
					if (int.TryParse(m_SecurityInfo.Count, out checkNum))
					{
						//正常な値であれば、数値が1未満、50000超ではないことを確認。
						if (checkNum < 1 || checkNum > 50000)
						{
							MessageBox.Show(Properties.Resources.ERR_MSG_実行回数が設定範囲外です + Environment.NewLine + Resources.ERR_MSG_1_50000の範囲で値を設定してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
							ChangeButtonEnabled(this, true);
							return;
						}
						//ダメならエラー
					}
					else
					{
						MessageBox.Show(Properties.Resources.ERR_MSG_実行回数の入力値を確認してください, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
						ChangeButtonEnabled(this, true);
						return;
					}
				}
			}

			// Every byte starts as an ASCII space (0x20), so whatever the text lines do not cover
			// is sent as spaces.
			byte[] sendbuf = new byte[512];

			for (int i = 0; i < 512; i++)
			{
				sendbuf[i] = 0x20;
			}

			// The SECURITY line carries only on or off; levels 1 and 2 both send 1.
			bool SecurityFlag;
			if (m_SecurityInfo.SecureLevel == 0)
			{
				SecurityFlag = false;
			}
			else
			{
				SecurityFlag = true;
			}

			// Levels 0 and 1 always send a count of 0, whatever is in the count box.
			string CountString;
			if (m_SecurityInfo.SecureLevel == 2)
			{
				CountString = m_SecurityInfo.Count;
			}
			else
			{
				CountString = "0";
			}
			CountString = CountString.PadLeft(5);
			// For level 2, ID "AB" and count "120" this gives "SECURITY=1\r\nID=  AB\r\nCOUNT=
			// 120\r\nBUZZER= \r\n", 44 characters; the BUZZER value is a single space.
			string SendString = String.Format("SECURITY={0:D1}\r\nID={1}\r\nCOUNT={2}\r\nBUZZER={3:D1}\r\n",	Convert.ToInt32(SecurityFlag),
																												m_SecurityInfo.SecureId.PadLeft(4),
																												CountString.PadLeft(5),
																												" ");
			Encoding.ASCII.GetBytes(SendString, 0, SendString.Length, sendbuf, 0);

			// The sum is taken over the bytes of the text lines only, and UInt16 arithmetic wraps
			// it modulo 65536.
			UInt16 sum = 0;
			int i2;
			for (i2 = 0; i2 < SendString.Length; i2++)
			{
				sum += sendbuf[i2];
			}

			// Despite the CRC label the value is the byte sum, written as four uppercase hex
			// digits; i2 ends at SendString.Length, so this line follows the text directly, at
			// offset 44 in the example.
			string SumString = String.Format("CRC={0:X4}\r\n", sum);
			Encoding.ASCII.GetBytes(SumString, 0, SumString.Length, sendbuf, i2);

			// If the port cannot be set up or opened, an error code is recorded and the handler
			// returns without changing the result label.
			if (!m_LcComHandler.ComPortSetting(m_strComPortName))
			{
				m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
				m_LcComHandler.ComPortClose();
				ChangeButtonEnabled(this, true);
				return;
			}

			if (!m_LcComHandler.ComPortOpen())
			{
				m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
				m_LcComHandler.ComPortClose();
				ChangeButtonEnabled(this, true);
				return;
			}

			// This label is shown while SecurityInfoDownLoad runs, and the handler then reads the
			// outcome from the handler's error code.
			label_ResultSecurityDownload.Text = (Properties.Resources.ERR_MSG_セキュリティ設定をダウンロードしています);
			m_LcComHandler.SecurityInfoDownLoad(ref sendbuf);
			ComDefine.ERR_CODE err = (ComDefine.ERR_CODE)m_LcComHandler.GetErrorCode();

			// Zero means success; the three named codes get their own message, and any other code
			// gets a general failure message.
			if(err == 0)
            {
				label_ResultSecurityDownload.Text = (Properties.Resources.ERR_MSG_セキュリティ設定が完了しました);
			}
			else if (err == ComDefine.ERR_CODE.EFP_SEC_ID_MISSMATCH_ERROR)
			{
				label_ResultSecurityDownload.Text = (Properties.Resources.ERR_MSG_セキュアID不一致エラー);
				MessageBox.Show(Properties.Resources.ERR_MSG_セキュアID不一致エラー, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (err == ComDefine.ERR_CODE.EFP_SEC_ID_UNLOCK_ERROR)
			{
				label_ResultSecurityDownload.Text 
					= (Properties.Resources.ERR_MSG_3回連続でセキュアIDの照合に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_セキュリティ設定が制限されました);
				MessageBox.Show(Properties.Resources.ERR_MSG_3回連続でセキュアIDの照合に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_セキュリティ設定が制限されました,
					Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (err == ComDefine.ERR_CODE.EFP_SEC_ID_UNLOCKED_ERROR)
			{
				label_ResultSecurityDownload.Text = (Properties.Resources.ERR_MSG_セキュリティ設定が制限されています);
				MessageBox.Show(Properties.Resources.ERR_MSG_セキュリティ設定が制限されています, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
            {
				label_ResultSecurityDownload.Text = (Properties.Resources.ERR_MSG_セキュリティ設定に失敗しました);
				MessageBox.Show(Properties.Resources.ERR_MSG_セキュリティ設定に失敗しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The port is closed after every attempt that got this far, whether the send succeeded
			// or not.
			if (m_LcComHandler.ComPortIsOpen())
			{
				m_LcComHandler.ComPortClose();
			}

			ChangeButtonEnabled(this, true);
		}
		/// <summary>
		/// Closing does not touch m_SecurityInfo, so the caller sees whatever the last setting
		/// click stored.
		/// </summary>
		private void Button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Allows only ASCII digits 0x30 to 0x39 and backspace (0x08); marking any other key as
		/// handled drops it.
		/// </summary>
		private void TextBox_ExecCount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < 0x30) || (e.KeyChar > 0x39))
			{
				if (e.KeyChar != 0x08)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Allows ASCII digits, lowercase 0x61 to 0x7A, uppercase 0x41 to 0x5A and backspace;
		/// everything else is dropped.
		/// </summary>
		private void TextBox_SecureId_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((e.KeyChar < 0x30) || (e.KeyChar > 0x39))
			{
				if ((e.KeyChar < 0x61) || (e.KeyChar > 0x7A))
				{
					if ((e.KeyChar < 0x41) || (e.KeyChar > 0x5A))
					{
						if (e.KeyChar != 0x08)
						{
							e.Handled = true;
						}
					}
				}
			}
		}
		/// <summary>
		/// Shared by all three radio buttons; a change fires for both the button turning off and
		/// the one turning on, and each call works out the same state from the buttons.
		/// </summary>
		private void RadioButton_SecurityLevel_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton_SecurityLevel0.Checked)
			{
				m_nSecureLevel = 0;
			}
			else if (radioButton_SecurityLevel1.Checked)
			{
				m_nSecureLevel = 1;
			}
			else if (radioButton_SecurityLevel2.Checked)
			{
				m_nSecureLevel = 2;
			}
			else
			{
				m_nSecureLevel = -1;
			}
			if(m_nSecureLevel == -1)
            {
				dataGridView_SecureLevelDescripter.ClearSelection();
			}
			else
            {
				// Column 0 holds function names, so level n is column n + 1; with MultiSelect off,
				// selecting it marks only that level's column.
				dataGridView_SecureLevelDescripter.Columns[m_nSecureLevel + 1].Selected = true;
			}

			// Only level 2 allows an execution count limit, so the count box and its range label
			// are enabled only then.
			if (m_nSecureLevel == 2)
			{
				textBox_ExecCount.Enabled = true;
				label_ExecCountRange.Enabled = true;
			}
			else
			{
				textBox_ExecCount.Enabled = false;
				label_ExecCountRange.Enabled = false;
			}
		}

		/// <summary>
		/// Kept in step with the radio buttons by the change handler and by GetSecurityLevel; -1
		/// means none is checked.
		/// </summary>
		public int m_nSecureLevel = -1;
		/// <summary>
		/// Recurses into child controls, so buttons inside panels are reached too; only Button
		/// controls change, and radio buttons, text boxes and labels keep their state.
		/// </summary>
		public static void ChangeButtonEnabled(Control hParent, bool bEnabled)
		{
			foreach (Control hChild in hParent.Controls)
			{
				if (hChild.HasChildren)
				{
					ChangeButtonEnabled(hChild, bEnabled);
				}

				if (hChild is Button)
				{
					hChild.Enabled = bEnabled;
				}
			}
		}

		/// <summary>
		/// Any value other than 0, 1 or 2 leaves all three buttons unchecked, which
		/// GetSecurityLevel then reads as -1.
		/// </summary>
		private void InitSecurityLevelSettingRadio(int nLevel)
		{
			switch (nLevel)
			{
				case 0:
					radioButton_SecurityLevel0.Checked = true;
					radioButton_SecurityLevel1.Checked = false;
					radioButton_SecurityLevel2.Checked = false;
					break;
				case 1:
					radioButton_SecurityLevel0.Checked = false;
					radioButton_SecurityLevel1.Checked = true;
					radioButton_SecurityLevel2.Checked = false;
					break;
				case 2:
					radioButton_SecurityLevel0.Checked = false;
					radioButton_SecurityLevel1.Checked = false;
					radioButton_SecurityLevel2.Checked = true;
					break;
				case -1:
				default:
					radioButton_SecurityLevel0.Checked = false;
					radioButton_SecurityLevel1.Checked = false;
					radioButton_SecurityLevel2.Checked = false;
					break;
			}
			return;

		}

		/// <summary>
		/// Reads the level straight from the radio buttons and syncs m_nSecureLevel to it, so the
		/// result does not depend on the change handler having run.
		/// </summary>
		private int GetSecurityLevel()
		{
			int nRet;

			if (radioButton_SecurityLevel0.Checked)
			{
				nRet = 0;
			}
			else if (radioButton_SecurityLevel1.Checked)
			{
				nRet = 1;
			}
			else if (radioButton_SecurityLevel2.Checked)
			{
				nRet = 2;
			}
			else
			{
				nRet = -1;
			}

			if (m_nSecureLevel != nRet)
			{
				m_nSecureLevel = nRet;
			}

			return m_nSecureLevel;
		}


		/// <summary>
		/// Builds a new settings value from the current screen state; the text is taken as typed,
		/// without padding or validation.
		/// </summary>
		private Define.SECURE_SET GetSecurityInfo()
		{
			return new Define.SECURE_SET
			{
				SecureLevel = this.GetSecurityLevel(),
				SecureId = textBox_SecureId.Text,
				Count = textBox_ExecCount.Text
			};
		}

		#endregion メソッド
	}
}
