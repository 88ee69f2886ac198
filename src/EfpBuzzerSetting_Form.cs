/*
 * Dialog that sends a buzzer on or off setting to the device over a COM port. The constructor
 * takes the port name and the current setting and sets the radio buttons from it. Pressing Setting
 * reads the radios, refuses "none", and builds a 512-byte space-padded ASCII block of key=value
 * lines plus a CRC= line. It then opens the port through LcComHandler, calls SecurityInfoDownLoad,
 * reports the result from the handler's error code and closes the port. All buttons stay disabled
 * while this runs.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class EfpBuzzerSetting_Form : Form
    {
        /// <summary>
        /// Filled from the constructor's object argument, so it must be a string or the cast
        /// throws.
        /// </summary>
        public string m_strComPortName;

        public LcComHandler m_LcComHandler = new LcComHandler();
        public Main_Form m_Main = new Main_Form();

        /// <summary>
        /// Starts as NON; the constructor replaces it with the caller's value.
        /// </summary>
        public Define.EFP_ENV_SET m_EfpEnvInfo = new Define.EFP_ENV_SET
            {
                Buzzer   = Define.EFP_BUZZER_NON,
            };


        //----------------------------
        // 外部アクセス用メソッド
        //----------------------------
        public void SetEfpEnvInfo(Define.EFP_ENV_SET EfpEnvInfo)
        {
            // EFP_ENV_SET is a struct, so setting and getting copy it; the caller reads the chosen
            // Buzzer through GetEfpEnvInfo after the dialog.
            m_EfpEnvInfo = EfpEnvInfo;
        }

        public Define.EFP_ENV_SET GetEfpEnvInfo()
        {
            return m_EfpEnvInfo;
        }

        public EfpBuzzerSetting_Form(object _ComPortName, Define.EFP_ENV_SET _EfpEnvInfo)
        {
            InitializeComponent();

            m_strComPortName   = (string)_ComPortName;
            m_EfpEnvInfo = _EfpEnvInfo;
            // Any value other than 0 or 1, such as NON (-1), leaves both radios unchecked.
            InitBuzzerSettingTypeRadio(m_EfpEnvInfo.Buzzer);

            label_ResultBuzzerSetting.Text = "";
        }

        //イベント----------------------------------------------------------
        private void Button_Setting_Click(object sender, EventArgs e)
        {
            // This also disables Cancel, so the dialog cannot be closed while the transfer runs.
            ChangeButtonEnabled(this, false);

            // Stored before validation, so after a failed download Buzzer still holds the new
            // choice.
            m_EfpEnvInfo.Buzzer = GetBuzzerSettingTypeRadio();
            if (m_EfpEnvInfo.Buzzer == Define.EFP_BUZZER_NON)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_ブザーONOFF設定を選択してください,
                    Properties.Resources.ERR_MSG_エラー,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                ChangeButtonEnabled(this, true);
                return;
            }

            // セキュリティ情報
            byte[] TxBuf = new byte[512];
            // Pre-filling with spaces means every byte after the text and CRC line stays 0x20.
            for (int i = 0; i < 512; i++) { TxBuf[i] = 0x20; }  //空白

            // SECURITY, ID and COUNT carry only blanks (1, 4 and 5 spaces), so this block changes
            // just the buzzer. For Buzzer = 1 the text is 12 + 9 + 13 + 10 = 44 characters.
            string strSecurityBuff = String.Format("SECURITY={0}\r\nID={1}\r\nCOUNT={2}\r\nBUZZER={3:D1}\r\n",
                                                        " ",
                                                        "    ",
                                                        "     ",
                                                        m_EfpEnvInfo.Buzzer);
            System.Text.Encoding.ASCII.GetBytes(strSecurityBuff, 0, strSecurityBuff.Length, TxBuf, 0);

            // Plain byte sum over the text; the ushort += wraps modulo 65536, though 44 ASCII
            // bytes cannot reach that.
            UInt16 u16CalcCheckSum = 0;
            int i32;
            for (i32 = 0; i32 < strSecurityBuff.Length; i32++)
            {
                u16CalcCheckSum += TxBuf[i32];
            }

            // After the loop i32 equals the text length (44 in the example), so the 10-byte
            // "CRC=XXXX\r\n" line, four upper-case hex digits of the sum, lands right after it and
            // ends at byte 54.
            int i32TxBufPos = i32;  //次の位置
            String strCheckSum = String.Format("CRC={0:X4}\r\n", u16CalcCheckSum);
            System.Text.Encoding.ASCII.GetBytes(strCheckSum, 0, strCheckSum.Length, TxBuf, i32TxBufPos);

            // The port is configured and then opened; either failure records COM_OPEN_ERROR,
            // closes the port, restores the buttons and returns without showing a message.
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

            label_ResultBuzzerSetting.Text = Properties.Resources.ERR_MSG_ブザー設定をダウンロードしています;

            // The whole 512-byte buffer is passed.
            m_LcComHandler.SecurityInfoDownLoad(ref TxBuf);
            
            // Success is judged only by the handler's error code being 0.
            if (m_LcComHandler.GetErrorCode() == 0u)
            {
                label_ResultBuzzerSetting.Text = Properties.Resources.ERR_MSG_ブザー設定が完了しました;
            }
            else
            {
                label_ResultBuzzerSetting.Text = Properties.Resources.ERR_MSG_ブザー設定に失敗しました;
                MessageBox.Show(Properties.Resources.ERR_MSG_ブザー設定に失敗しました,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
            }

            // Closes only if the port is still open.
            if (m_LcComHandler.ComPortIsOpen())
            {
                m_LcComHandler.ComPortClose();
            }

            ChangeButtonEnabled(this, true);
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //関数----------------------------------------
        public static void ChangeButtonEnabled(Control hParent, bool bEnabled)
        {
            // Depth-first walk of the control tree: containers are searched first, then any
            // ButtonBase is switched. ButtonBase also covers radio buttons and check boxes, so the
            // buzzer radios inside panel_Buzzer are locked too.
            foreach (Control ch in hParent.Controls)
            {
                /*コントロールがコンテナの場合は、その中のコントロールも変更する*/
                if (ch.HasChildren)
                {
                    ChangeButtonEnabled(ch, bEnabled);
                }

                if (ch is ButtonBase)    //ボタンのみを変更する
                {
                    ch.Enabled = bEnabled;
                }
            }
        }

        /***********************************************/
        /*  ブザー設定ラジオボタン初期化                        */
        /*  nBuzzer                          : ブザーON/OFF */
        /***********************************************/
        private void InitBuzzerSettingTypeRadio(int nBuzzer)
        {
            switch (nBuzzer)
            {
                case Define.EFP_BUZZER_OFF:
                    radioButton_BuzzerOn.Checked = false;
                    radioButton_BuzzerOff.Checked = true;
                    break;
                case Define.EFP_BUZZER_ON:
                    radioButton_BuzzerOn.Checked = true;
                    radioButton_BuzzerOff.Checked = false;
                    break;
                default:
                    radioButton_BuzzerOn.Checked = false;
                    radioButton_BuzzerOff.Checked = false;
                    break;
            }
        }

        /***********************************************/
        /*  ブザー設定                               */
        /*  戻り値   : nBuzzer : ブザー設定             */
        /***********************************************/
        private int GetBuzzerSettingTypeRadio()
        {
            int nBuzzer;
            // On is checked first, so if both radios were somehow checked, ON wins.
            if (radioButton_BuzzerOn.Checked)
            {
                nBuzzer = Define.EFP_BUZZER_ON;
            }
            else if (radioButton_BuzzerOff.Checked)
            {
                nBuzzer = Define.EFP_BUZZER_OFF;
            }
            else
            {
                nBuzzer = Define.EFP_BUZZER_NON;
            }

            return nBuzzer;
        }
    }
}
