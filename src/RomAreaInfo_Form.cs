/*
 * Read-only dialog that shows an MCU's code flash, data flash and user boot address ranges next to
 * the address range of a program file. The constructor only stores what it is given. On Load,
 * ViewRomAreaInfoDisplay first clears and disables every range, then fills and enables only the
 * ranges the MCU data defines. The program file fields are filled after that. OK just closes the
 * form.
 */
using System;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class RomAreaInfo_Form : Form
    {
        //---------------------------------------------
        // Variables
        //---------------------------------------------
        public string strFileName;
        public uint u32FileStartAddr;
        public uint u32FileEndAddr;
        public Define.MCU_INFOMATION mcu_information;

        //---------------------------------------------
        // Methods
        //---------------------------------------------


        //--------------------------------------
        // Form
        public RomAreaInfo_Form(string _file_name, uint _file_startaddr, uint _file_Endaddr, object _mcu_information)
        {
            InitializeComponent();

            strFileName = _file_name;
            // The last argument is cast, so passing anything other than a Define.MCU_INFOMATION
            // throws InvalidCastException here.
            mcu_information = (Define.MCU_INFOMATION)_mcu_information;

            u32FileStartAddr = _file_startaddr;
            u32FileEndAddr = _file_Endaddr;
        }
        private void RomAreaInfo_Form_Load(object sender, EventArgs e)
        {
            // With no MCU name the handler returns early, so the program file fields are left
            // unfilled too.
            if (false == ViewRomAreaInfoDisplay()) return;

            textBox_ProgFileName.Text = strFileName;
            // Places the caret after the last character of the file name.
            textBox_ProgFileName.Select(textBox_ProgFileName.Text.Length, 0);

            // X8 gives eight upper-case hex digits with leading zeros, so 0x1000 shows as 00001000
            // and 0xFFE00000 as FFE00000.
            textBox_ProgFileStartAddr.Text = string.Format("{0:X8}", u32FileStartAddr);
            textBox_ProgFileEndAddr.Text = string.Format("{0:X8}", u32FileEndAddr);
        }

        //--------------------------------------
        // ROM area information
        public static void ClearTextBox(Control hParent)
        {
            // Walks the control tree depth first, handling a control's children before testing the
            // control itself. Each TextBoxBase found at any depth is emptied, hidden and disabled.
            foreach (Control hControl in hParent.Controls)
            {
                if (hControl.HasChildren)
                {
                    ClearTextBox(hControl);
                }

                if (hControl is TextBoxBase)
                {
                    hControl.Text = string.Empty;
                    hControl.Visible = false;
                    hControl.Enabled = false;
                }
            }
        }
        private bool ViewRomAreaInfoDisplay()
        {
            // Clearing first means each range stays blank and disabled unless its own test below
            // passes.
            ClearRomAreaInfoDisplay();

            if (string.IsNullOrEmpty(mcu_information.MCU_Name))
            {
                return false;
            }
            textBox_McuName.Text = mcu_information.MCU_Name;

            // RomSize
            if (!string.IsNullOrEmpty(mcu_information.RomSize))
            {
                label_CodeFlash.Enabled = true;
                textBox_CodeFlashStartAddr.Enabled = true;
                // Drops the first two characters of each stored address, so "0xFFF00000" shows as
                // "FFF00000". The test is on RomSize, but the text comes from RomStartAddress and
                // RomEndAddress.
                textBox_CodeFlashStartAddr.Text = mcu_information.RomStartAddress.Substring(2, (mcu_information.RomStartAddress.Length) - 2);
                label_Dash_CodeFlash.Enabled = true;
                textBox_CodeFlashEndAddr.Enabled = true;
                textBox_CodeFlashEndAddr.Text = mcu_information.RomEndAddress.Substring(2, (mcu_information.RomEndAddress.Length) - 2);
            }

            // DFSize
            if (mcu_information.DFSize != "")
            {
                // Data flash is shown whenever DFSize is not the empty string, and its addresses
                // are trimmed the same way.
                label_DataFlash.Enabled = true;
                textBox_DataFlashStartAddr.Enabled = true;
                textBox_DataFlashStartAddr.Text = mcu_information.DFStartAddress.Substring(2, (mcu_information.DFStartAddress.Length) - 2);
                label_Dash_DataFlash.Enabled = true;
                textBox_DataFlashEndAddr.Enabled = true;
                textBox_DataFlashEndAddr.Text = mcu_information.DFEndAddress.Substring(2, (mcu_information.DFEndAddress.Length) - 2);
            }

            // UserBoot
            if (mcu_information.UserBootStart != "")
            {
                // User boot is gated on UserBootStart alone, while the end text comes from
                // UserBootEnd.
                label_UserBoot.Enabled = true;
                textBox_UserBootStartAddr.Enabled = true;
                textBox_UserBootStartAddr.Text = mcu_information.UserBootStart.Substring(2, (mcu_information.UserBootStart.Length) - 2);
                label_Dash_UserBoot.Enabled = true;
                textBox_UserBootEndAddr.Enabled = true;
                textBox_UserBootEndAddr.Text = mcu_information.UserBootEnd.Substring(2, (mcu_information.UserBootEnd.Length) - 2);
            }

            return true;
        }
        private void ClearRomAreaInfoDisplay()
        {
            // Only the three ranges are disabled here; the MCU name box keeps its enabled state
            // and only loses its text.
            textBox_McuName.Text = "";

            // RomSize
            textBox_CodeFlashStartAddr.Text = string.Empty;
            textBox_CodeFlashEndAddr.Text = string.Empty;

            label_CodeFlash.Enabled = false;
            textBox_CodeFlashStartAddr.Enabled = false;
            label_Dash_CodeFlash.Enabled = false;
            textBox_CodeFlashEndAddr.Enabled = false;

            // DFSize
            textBox_DataFlashStartAddr.Text = string.Empty;
            textBox_DataFlashEndAddr.Text = string.Empty;

            label_DataFlash.Enabled = false;
            textBox_DataFlashStartAddr.Enabled = false;
            label_Dash_DataFlash.Enabled = false;
            textBox_DataFlashEndAddr.Enabled = false;

            // UserBoot
            textBox_UserBootStartAddr.Text = string.Empty;
            textBox_UserBootEndAddr.Text = string.Empty;

            label_UserBoot.Enabled = false;
            textBox_UserBootStartAddr.Enabled = false;
            label_Dash_UserBoot.Enabled = false;
            textBox_UserBootEndAddr.Enabled = false;
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
