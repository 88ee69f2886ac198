/*
 * Turns the update-check results held in Info_File_Info into the status label text and colour, and
 * records what the user has been shown in the ini settings. SetUpdateState and
 * SaveIniFileUpdateState both read CHECK_UPDATE, APP_CHECK_STATE and FW_CHECK_STATE and test them
 * in the same priority order. SetUpdateState uses ConnectedProductType to pick which firmware
 * version appears in the text. SaveIniFileUpdateState also reads the stored UPDATE_NOW_STATE_INFO,
 * writes today's date with a new state code, and saves through SaveIniFile. The release-button
 * handler clears the registered PBT file and its project fields, then calls the helpers that
 * refresh PBT button state and download availability.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.IO.Pipes;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using static QuataTix.Define;

namespace QuataTix
{
    public partial class Main_Form : Form
    {
        private void SetUpdateState()
        {
            // Stays empty if ConnectedProductType matches none of the four types, so a firmware
            // message then ends with the type followed by a blank version.
            string updateVersion = "";

            // Resetting to black first means red appears only when a branch below sets it, not
            // left over from an earlier call.
            label_Update.ForeColor = Color.Black;
            // With CHECK_UPDATE at 0, the only possible message is the unsupported-firmware
            // warning; otherwise the label is cleared.
            if (Info_File_Info.CHECK_UPDATE == 0)
            {
                if (Info_File_Info.NOT_SUPPORT_FW == 1)
                {
                    if (CultureInfo.CurrentUICulture.Name == "ja-JP") label_Update.Text = "重要なEFPファームウェアアップデートがあります(" + ConnectedProducts + " " + ConnectedProductType + ")";
                    else label_Update.Text = "There is an EFP firmware important update(" + ConnectedProducts + " " + ConnectedProductType + ")";
                    label_Update.ForeColor = Color.Red;
                }
                else label_Update.Text = "";
            }
            else
            {
                if (ConnectedProductType == "Type-R8C") updateVersion = Info_File_Info.FW_VERSION_R8C;
                else if (ConnectedProductType == "Type-RL78") updateVersion = Info_File_Info.FW_VERSION_RL78;
                else if (ConnectedProductType == "Type-RX") updateVersion = Info_File_Info.FW_VERSION_RX;
                else if (ConnectedProductType == "Type-RA") updateVersion = Info_File_Info.FW_VERSION_RA;

                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    // Important updates (state 1) outrank latest updates (state 2), and
                    // application outranks firmware within each level. A combination no branch
                    // matches, such as both states 0, leaves the label with its previous text.
                    if (Info_File_Info.APP_CHECK_STATE == 1) label_Update.Text = "重要アップデートがあります(Ver " + Info_File_Info.APP_VERSION + ")";
                    else if (Info_File_Info.FW_CHECK_STATE == 1) label_Update.Text = "重要アップデートがあります(" + ConnectedProductType + " " + updateVersion + ")";
                    else if (Info_File_Info.APP_CHECK_STATE == 2) label_Update.Text = "最新のアップデートがあります(Ver " + Info_File_Info.APP_VERSION + ")";
                    else if (Info_File_Info.FW_CHECK_STATE == 2) label_Update.Text = "最新のアップデート(" + ConnectedProductType + " " + updateVersion + ")";
                    else if ((Info_File_Info.APP_CHECK_STATE == 3) && (Info_File_Info.FW_CHECK_STATE == 3)) label_Update.Text = "ソフトウェアは最新です";
                    else if ((Info_File_Info.APP_CHECK_STATE == 3) && (Info_File_Info.FW_CHECK_STATE == 0)) label_Update.Text = "ソフトウェアは最新です";
                }
                else
                {
                    if (Info_File_Info.APP_CHECK_STATE == 1) label_Update.Text = "There is an important update(Ver " + Info_File_Info.APP_VERSION + ")";
                    else if (Info_File_Info.FW_CHECK_STATE == 1) label_Update.Text = "There is an important update(" + ConnectedProductType + " " + updateVersion + ")";
                    else if (Info_File_Info.APP_CHECK_STATE == 2) label_Update.Text = "There is a latest update(Ver " + Info_File_Info.APP_VERSION + ")";
                    else if (Info_File_Info.FW_CHECK_STATE == 2) label_Update.Text = "There is a latest update(" + ConnectedProductType + " " + updateVersion + ")";
                    else if ((Info_File_Info.APP_CHECK_STATE == 3) && (Info_File_Info.FW_CHECK_STATE == 3)) label_Update.Text = "The software is up to date";
                    else if ((Info_File_Info.APP_CHECK_STATE == 3) && (Info_File_Info.FW_CHECK_STATE == 0)) label_Update.Text = "The software is up to date";
                }
                // Red unless the pair is (3,3) or (3,0). For example, APP 3 with FW 0 fails the
                // inner test and stays black, while APP 0 with FW 0 turns red even though the text
                // was not changed.
                if ((Info_File_Info.APP_CHECK_STATE != 3) || (Info_File_Info.FW_CHECK_STATE != 3))
                {
                    if ((Info_File_Info.APP_CHECK_STATE != 3) || (Info_File_Info.FW_CHECK_STATE != 0))
                    {
                        label_Update.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Saves only when an important update was reported and the matching flag is true. A latest
        /// update is recorded once as "3", and a later check with no pending update advances "3" to
        /// "4".
        /// </summary>
        private void SaveIniFileUpdateState(bool bAplUpdate, bool bFwUpdate)
        {
            DateTime time = DateTime.Today;
            // In a custom format, "/" is replaced by the current culture's date separator, so the
            // stored text follows the user's locale.
            string date = time.ToString("yyyy/MM/dd");

            if (Info_File_Info.CHECK_UPDATE == 0)
            {
                // none
            }
            else
            {
                if (Info_File_Info.APP_CHECK_STATE == 1)
                {
                    if (bAplUpdate == true)
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "1";
                        SaveIniFile();
                    }
                }
                else if (Info_File_Info.FW_CHECK_STATE == 1)
                {
                    if (bFwUpdate == true)
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "2";
                        SaveIniFile();
                    }
                }
                else if (Info_File_Info.APP_CHECK_STATE == 2)
                {
                    if (Ini_File_Info.UPDATE_NOW_STATE_INFO != "3")
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        // When FW_CHECK_STATE is 0, the date changes in memory only; the state is
                        // not changed and SaveIniFile is not called here.
                        if (Info_File_Info.FW_CHECK_STATE != 0)
                        {
                            Ini_File_Info.UPDATE_NOW_STATE_INFO = "3";
                            SaveIniFile();
                        }
                    }
                }
                else if (Info_File_Info.FW_CHECK_STATE == 2)
                {
                    if (Ini_File_Info.UPDATE_NOW_STATE_INFO != "3")
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "3";
                        SaveIniFile();
                    }
                }
                else
                {
                    // Reached only when neither state is 1 or 2. A stored "3" becomes "4" whatever
                    // the states are, for example APP 3 with FW 0. Any other stored value advances
                    // only when both states are 3.
                    if (Ini_File_Info.UPDATE_NOW_STATE_INFO == "3")
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "4";
                        SaveIniFile();
                    }
                    else if ((Info_File_Info.APP_CHECK_STATE == 3) && (Info_File_Info.FW_CHECK_STATE == 3))
                    {
                        Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = date;
                        Ini_File_Info.UPDATE_NOW_STATE_INFO = "4";
                        SaveIniFile();
                    }
                }
            }
        }

        private void Button_ReleasePbtFile_Click(object sender, EventArgs e)
        {
            textBox_PbtFile.Text = "";
            textBox_VddSetting.Text = "";
            PBT_RegistrationStatus = 0;
            // Slot 0 of Pbt_Files is overwritten with Clear_FileData so no stale file data remains
            // registered.
            Pbt_Files[0] = Clear_FileData;
            Project_File.PBT_FILE = "";
            Project_File.PBT_DATA1 = "";
            Project_File.PBT_DATA2 = "";
            Project_File.PBT_DATA3 = "";
            Project_File.PBT_DATA4 = "";
            Project_File.PBT_DATA5 = "";
            Project_File.PBT_DATA6 = "";
            Project_File.PBT_DATA7 = "";
            // Nothing is left to release until another PBT file is registered.
            button_ReleasePbtFile.Enabled = false;

            // Runs after all PBT fields are cleared, so these checks see the file as unregistered.
            Button_PBT_StatusUpdate();
            CheckDownLoadTypeSelect();
            CheckDownloadPossibility();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs even when disposing is false.
            base.Dispose(disposing);
        }
    }
}
