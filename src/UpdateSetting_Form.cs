/*
 * Edits an update-check setting held as a comma-separated string and hands the edited string back
 * in ReturnValue. The constructor reads the current setting as "0", "1,1" or a value whose second
 * field is the interval. It then sets the checkbox and the interval box. ReturnValue starts as the
 * input, so Cancel returns it unchanged. Update checks that the interval is between 1 and 60,
 * writes "0,N" or "1,1", and closes; invalid input shows an error and keeps the form open. The
 * checkbox shows or hides the interval controls, and the key filter admits only digits and
 * backspace.
 */
using System;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class UpdateSetting_Form : System.Windows.Forms.Form
    {
        //
        //      フィールド
        //
        public string m_UpdateCheckSettings;
        


        /// <summary>
        /// The constructor overwrites this with the incoming setting.
        /// </summary>
        public string ReturnValue = "0";


        public UpdateSetting_Form(object _UpdateCheckSettings)
        {
            InitializeComponent();

            // The object argument is cast to string, so an argument of any other type throws
            // InvalidCastException.
            m_UpdateCheckSettings = (string)_UpdateCheckSettings;
            ReturnValue = m_UpdateCheckSettings;

            // The split is used only in the last branch; for example, "0,7" gives aTemp[1] = "7".
            String[] aTemp = m_UpdateCheckSettings.Split(',');

            if (m_UpdateCheckSettings == "0")
            {
                checkBox_UpdateCheckSettings.Checked = false;
                textBox_Interval.Text = "1";

            }
            else if (m_UpdateCheckSettings == "1,1" )
            {
                // Going from false to true raises CheckedChanged, which hides the interval
                // controls and sets the interval to "1".
                checkBox_UpdateCheckSettings.Checked = true;

            }
            else
            {
                checkBox_UpdateCheckSettings.Checked = false;
                textBox_Interval.Text = aTemp[1];
            }

            // Two digits cap typed values at 99, which keeps int.Parse far below overflow before
            // the range check.
            textBox_Interval.MaxLength = 2;

        }


        //      フォームイベント

        private void Button_UpDate_Click(object sender, EventArgs e)
        {

            int iTemp = 0;

            if (textBox_Interval.Text != "")
            {
                iTemp = int.Parse(textBox_Interval.Text);
            }

            if (textBox_Interval.Text == "")
            {
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_表示間隔を入力してください
                    , QuataTix.Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (iTemp > 60 || iTemp == 0 )
            {
                // Zero (including "00") and anything above 60 are rejected; for example, "75"
                // shows this error and the form stays open.
                MessageBox.Show(QuataTix.Properties.Resources.ERR_MSG_表示間隔が設定範囲外です + Environment.NewLine
                    + QuataTix.Properties.Resources.ERR_MSG_1_60の範囲で値を設定してください, QuataTix.Properties.Resources.ERR_MSG_エラー
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Unchecked stores the interval after "0,", so "7" becomes "0,7"; checked always
                // stores "1,1" and ignores the box.
                if (!checkBox_UpdateCheckSettings.Checked)
                {
                    ReturnValue =  "0," + textBox_Interval.Text;
                }
                else
                {
                    ReturnValue =  "1,1";
                }
                this.Close();
            }
   
        }


        private void CheckBox_UpdateCheckSettings_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox_UpdateCheckSettings.Checked)
            {
                label_Interval.Visible = true;
                textBox_Interval.Visible = true;
                label_Day.Visible = true;


            }
            else if(checkBox_UpdateCheckSettings.Checked)
            {
                label_Interval.Visible = false;
                textBox_Interval.Visible = false;
                // Resetting to "1" means that a later uncheck starts from a value that passes the
                // 1–60 check.
                textBox_Interval.Text = "1";
                label_Day.Visible = false;
            }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key that is not a digit is swallowed, except backspace (character 8).
            if ('0' > e.KeyChar || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {

            // Closing here leaves ReturnValue as the constructor set it.
            this.Close();
        }
    }
}
