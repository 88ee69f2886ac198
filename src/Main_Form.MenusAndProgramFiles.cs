/*
 * Implements the main form's menu commands and its six-slot program-file panel.
 * Connect_Except_At_Startup opens the serial port through m_LcComHandler, reads the EFP firmware
 * info, closes the port, then checks the firmware type and minimum version before it publishes the
 * version and product fields. The menu handlers run the firmware-update, checksum and
 * update-setting dialogs, download and launch a new installer, or open the home page, and they
 * write results back through Ini_File_Info and SaveIniFileUpdateState. Program-file slots 0 to 5
 * are kept in step across Program_Files, textBox_ProgramFileName1..6 and
 * Project_File.PROG_FILE1..6. After any registration or release, CheckDownLoadTypeSelect,
 * CheckDownloadPossibility and Button_PBT_StatusUpdate recompute which controls are enabled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Xml.XPath;
using System.Xml.Linq;

namespace QuataTix
{
    public partial class Main_Form
    {
        /// <summary>
        /// Returns true only when port setup, port open, the firmware read, the type check and the
        /// minimum-version check all pass. A minimum-version failure still leaves the product
        /// fields set and still runs SetUpdateState, but the method then returns false.
        /// </summary>
        public bool Connect_Except_At_Startup()
        {
            Define.EFP_FW_VER_INFO efpInfo = new Define.EFP_FW_VER_INFO();

            // When the port settings fail, the port is closed anyway so that no half-configured
            // handle is left open.
            if (m_LcComHandler.ComPortSetting(ComPortName) == false)
            {
                m_LcComHandler.ComPortClose();
                return (false);
            }

            // Opens the port with the argument 500. On failure the port is closed before
            // returning, in the same way as above.
            if (m_LcComHandler.ComPortOpen(500) == false)
            {
                m_LcComHandler.ComPortClose();
                return (false);
            }

            // The read result is kept in bRes so the port can be closed before any message box is
            // shown, whichever way the read went.
            bool bRes = m_LcComHandler.GetEfpFirmwareInfo(ref efpInfo);
            if (m_LcComHandler.ComPortIsOpen())
            {
                m_LcComHandler.ComPortClose();
            }
            // Clears both the stored version and the textbox so that no version from an earlier
            // connection remains on screen after a failed read.
            if (bRes == false)
            {
                FirmwareVersion = "";
                textBox_FwVersion.Text = "";
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.GET_FW_VER_FAIL_ERROR);
                MessageBox.Show(Properties.Resources.ERR_MSG_EFPバージョン情報の取得に失敗しました,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (false);
            }
            // An unsupported firmware type aborts without setting the product fields. The message
            // names the firmware as name, type and version joined by spaces.
            if (m_LcComHandler.CheckAplSupportedEfpFirmwareType(efpInfo) == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_EFP_TYPE_ERROR);
                string strDetail = string.Format("{0} {1} {2}", efpInfo.strName, efpInfo.strType, efpInfo.strVersion);
                MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xは本アプリで使用できません, strDetail),
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (false);
            }
            // Example: a name of "A", a type of "Type-RX" and a version of "V1" give the text "A
            // Type-RX V1".
            FirmwareVersion = string.Format("{0} {1} {2}", efpInfo.strName, efpInfo.strType, efpInfo.strVersion);
            textBox_FwVersion.Text = FirmwareVersion;
            ConnectedProducts = efpInfo.strName;
            ConnectedProductType = efpInfo.strType;
            // Keeps only the first 11 characters of the version string, so "abcdefghijklmn"
            // becomes "abcdefghijk".
            ConnectedProductVersion = efpInfo.strVersion.Substring(0, 11);

            //Product Type Adjustment (ALL -> RX)
            if (ConnectedProductType == "Type-ALL")
            {
                // The type is rewritten before the minimum-version check and SetUpdateState run.
                // FirmwareVersion and the textbox still show the "Type-ALL" text.
                ConnectedProductType = "Type-RX";
            }
            // A version below the minimum only produces a warning. The update state is still
            // refreshed, and the false result reaches the caller through the return value.
            bool bMinVer = CheckEfpFirmwareMinVersion();
            if (bMinVer == false)
            {
                m_LcComHandler.SetErrorCode((uint)ComDefine.ERR_CODE.APL_NOT_SUPPORT_FW_ERROR);
                MessageBox.Show(Properties.Resources.ERR_MSG_現在のファームウェアは本アプリで使用できません + Environment.NewLine + Properties.Resources.ERR_MSG_最新版ソフトウェアに更新してください,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            SetUpdateState();

            return (bMinVer);
        }


        /// <summary>
        /// Passes the form an empty device-info string. Nothing happens after a Cancel. After OK,
        /// the firmware is read again and the update state is refreshed.
        /// </summary>
        private void FwUpdate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string               strSelectDeviceInfo = "";
            FwUpdate_Form        fwUpdateForm = new FwUpdate_Form(ComPortName, strSelectDeviceInfo, Ini_File_Info, Info_File_Info);

            if (fwUpdateForm.ShowDialog(this) == DialogResult.OK)
            {
                // The firmware update state is saved only when the device can be read again, using
                // RETRY_5TIMES mode. SetUpdateState runs after any OK, whether or not the read
                // succeeded.
                if (GetEfpFirmwareVersion(ComDefine.COM_OPEN_MODE.RETRY_5TIMES))
                {
                    bool    bRead;
                    bRead = UpdateConfirmationFirmware();
                    SaveIniFileUpdateState(false, bRead);
                }
                SetUpdateState();
            }
        }

        /// <summary>
        /// The kept checksum info goes into the dialog and is read back after it closes, whatever
        /// the dialog result, so the last state carries over to the next time it opens.
        /// </summary>
        private void FileCheckSumCalc_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileCheckSum_Form   fcForm = new FileCheckSum_Form(KeepFileCheckSumInfo);

            fcForm.ShowDialog(this);
            KeepFileCheckSumInfo = fcForm.GetFileCheckSumInfo();
        }

        /// <summary>
        /// Update settings travel as the two-field string "INFO1,INFO2". If the dialog returns the
        /// same string, nothing is saved or checked.
        /// </summary>
        private void UpdateSetting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In this custom format "/" is replaced by the current culture's date separator, so
            // the stored text depends on the locale.
            string UpdateDate = DateTime.Today.ToString("yyyy/MM/dd");
            string BeforeState = (Ini_File_Info.UPDATE_SET_INFO1 + ","
                + Ini_File_Info.UPDATE_SET_INFO2);

            UpdateSetting_Form  fcForm = new UpdateSetting_Form(BeforeState);

            fcForm.ShowDialog(this);
            string AfterState = fcForm.ReturnValue;
            if (AfterState == BeforeState)
            {
                return;
            }

            {
                // AfterState has to hold at least two comma-separated fields. Field 0 goes into
                // INFO1 and field 1 into INFO2.
                string[] split_data = AfterState.Split(',');
                Ini_File_Info.UPDATE_SET_INFO1 = split_data[0];
                Ini_File_Info.UPDATE_SET_INFO2 = split_data[1];

                // When INFO1 is "1", the state becomes "5", the confirmation date is stamped and
                // saved, and no network check is made.
                if (Ini_File_Info.UPDATE_SET_INFO1 == "1")
                {
                    //Unconfirmed
                    Ini_File_Info.UPDATE_NOW_STATE_INFO = "5";
                    Ini_File_Info.UPDATE_CONFIRMATION_DATE_INFO = UpdateDate;
                    SaveIniFile();
                }
                else
                {
                    //Check updated
                    Ini_File_Info.UPDATE_NOW_STATE_INFO = "0";
                    SaveIniFile();
                    // Without a network the already-saved state "0" is written again and the
                    // handler stops before any software or firmware check.
                    if (NetworkInterface.GetIsNetworkAvailable())
                    {
                        UpdateConfirmation();
                    }
                    else
                    {
                        SaveIniFile();
                        return;
                    }

                    bool bUpdate;
                    // The software check result is saved first. The firmware check that follows
                    // uses the shorter TIMEOUT_500MS open mode.
                    bUpdate = UpdateConfirmationSoftware();
                    SaveIniFileUpdateState(bUpdate, false);

                    if (GetEfpFirmwareVersion(ComDefine.COM_OPEN_MODE.TIMEOUT_500MS))
                    {
                        bool bRead;
                        bRead = UpdateConfirmationFirmware();
                        SaveIniFileUpdateState(false, bRead);
                    }
                    else
                    {
                        // If the device cannot be read, the firmware state is saved with the
                        // software check result bUpdate instead of a firmware check result.
                        SaveIniFileUpdateState(false, bUpdate);
                    }
                    SetUpdateState();
                    // The software update handler returns early while SELECT_NO_UPDATE is 1.
                    // Resetting it to 0 here lets a later manual software update go on to the
                    // download.
                    Info_File_Info.SELECT_NO_UPDATE = 0;
                }
            }
        }

        /// <summary>
        /// A network connection is required. APP_CHECK_STATE 0 runs a fresh update check first, 3
        /// only reports that the application is current, and any other value goes straight to the
        /// download.
        /// </summary>
        private void SwUpdate_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WebClient   wc = new WebClient();
            if (NetworkInterface.GetIsNetworkAvailable() == false)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_ネットワークに接続できません + Environment.NewLine + Properties.Resources.ERR_MSG_ネットワークへ接続してください,
                                    Properties.Resources.ERR_MSG_エラー,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Info_File_Info.APP_CHECK_STATE == 0)
            {
                // INFO1 is set to "0" only for the length of the UpdateConfirmation call and is
                // then put back to "1", so the user's saved setting is unchanged.
                if (Ini_File_Info.UPDATE_SET_INFO1 == "1")
                {
                    Ini_File_Info.UPDATE_SET_INFO1 = "0";
                    UpdateConfirmation();
                    Ini_File_Info.UPDATE_SET_INFO1 = "1";
                }
                else
                {
                    UpdateConfirmation();
                }


                // CHECK_UPDATE still at 0 after the check is reported as a failure to get update
                // information, and no download is tried.
                if (Info_File_Info.CHECK_UPDATE == 0)
                {
                    //Check Failed
                    MessageBox.Show(Properties.Resources.ERR_MSG_アップデート情報の取得に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool    bUpdate = UpdateConfirmationSoftware();
                SaveIniFileUpdateState(bUpdate, false);
                SetUpdateState();
                if (Info_File_Info.SELECT_NO_UPDATE == 1)
                {
                    return;
                }
                // Only APP_CHECK_STATE 1 or 2 after the fresh check goes on to the download. A
                // SELECT_NO_UPDATE of 1 stops it before this point.
                if ((Info_File_Info.APP_CHECK_STATE != 1) && 
                    (Info_File_Info.APP_CHECK_STATE != 2))
                {
                    return;
                }
            }
            else if (Info_File_Info.APP_CHECK_STATE == 3)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_LC2_Download_Managerは最新です,
                                    Properties.Resources.ERR_MSG_確認,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string          strDir;
            string          path1;
            string          path2;
            string          filename1;
            string          filename2;

            // The "ja-JP" UI culture uses the j1/j2 file names and a Japanese prompt. Every other
            // culture uses the e1/e2 names. Each URL is HP_Address + UpdateFile_CheckAddress +
            // file name.
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                strDir = "ダウンロード先を選択してください。";
                path1 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEj1;
                path2 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEj2;
                filename1 = Info_File_Info.APP_FILENAMEj1;
                filename2 = Info_File_Info.APP_FILENAMEj2;
            }
            else
            {
                strDir = "Please select the download location.";
                path1 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEe1;
                path2 = Define.HP_Address + Define.UpdateFile_CheckAddress + Info_File_Info.APP_FILENAMEe2;
                filename1 = Info_File_Info.APP_FILENAMEe1;
                filename2 = Info_File_Info.APP_FILENAMEe2;
            }

            // A Windows API Code Pack folder picker opens in AppDataFolderDir. If the user
            // cancels, nothing is downloaded.
            using (Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dialog
                                    = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog())
            {
                dialog.Title = strDir;
                dialog.InitialDirectory = Define.AppDataFolderDir;
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    try
                    {
                        // Each target path is the chosen folder + "\" + file name, so "C:\Tmp" and
                        // "x" give "C:\Tmp\x".
                        filename1 = dialog.FileName + @"\" + filename1;
                        filename2 = dialog.FileName + @"\" + filename2;
                        // The two files download one after the other. If the second one fails,
                        // control goes to the catch block and the first file stays on disk.
                        wc.DownloadFile(path1, filename1);
                        wc.DownloadFile(path2, filename2);
                        wc.Dispose();

                        MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードが完了しました + Environment.NewLine
                        + Properties.Resources.ERR_MSG_ダウンロードしたアプリのインストールを開始します + Environment.NewLine 
                        + Properties.Resources.ERR_MSG_アップデート後ファームウェア更新してください,
                                            Properties.Resources.ERR_MSG_確認,
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Only the first downloaded file is started. Environment.Exit then ends
                        // the process at once, without Close_ToolStripMenuItem_Click and so
                        // without SaveIniFileCheck.
                        Process.Start(filename1);

                        Environment.Exit(0x00008020);
                        return;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Properties.Resources.ERR_MSG_ソフトウェアのダウンロードに失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_サイトエラーのため時間おいてアプリを再起動してお試しください,
                                            Properties.Resources.ERR_MSG_エラー,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The "ja-JP" culture opens HP_Address as it is, and every other culture appends
        /// "index_en.html". UseShellExecute = true hands the address to the shell so the default
        /// browser opens it.
        /// </summary>
        private void Hp_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string target;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                target = Define.HP_Address;
            }
            else
            {
                target = Define.HP_Address + "index_en.html";
            }
            Process.Start(new ProcessStartInfo
            {
                FileName = target,
                UseShellExecute = true
            });
        }

        /// <summary>TextBoxをクリア</summary>
        /// <param name="hParent">テキストボックスが含まれているコンポーネント</param>
        public static void ClearTextBox(Control hParent)
        {
            // Walks the control tree depth-first. Children are cleared before the control's own
            // type is checked, and every TextBoxBase descendant, such as TextBox or RichTextBox,
            // is emptied.
            foreach (Control hControl in hParent.Controls)
            {
                if (hControl.HasChildren) ClearTextBox(hControl);
                if (hControl is TextBoxBase) hControl.Text = string.Empty;
            }
        }

        /// <summary>
        /// Resets the form for a new project. It unlocks editing and clears the Family, Group and
        /// MCU lists, refilling only the family list from XmlData, then recomputes the download
        /// controls.
        /// </summary>
        public void NewProject_DisplayReset()
        {
            string lastParent = "";

            textBox_ProjectName.ReadOnly = false;
            textBox_ProjectName.TabStop = true;

            checkBox_Editing.Checked = false;
            checkBox_Editing.Enabled = false;
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                checkBox_Editing.Text = "編集中";
            }
            else
            {
                checkBox_Editing.Text = "Editing";
            }

            comboBox_Famry.Items.Clear();
            comboBox_Group.Items.Clear();
            comboBox_McuName.Items.Clear();

            // Duplicates are removed only against the previous row, so XmlData has to be grouped
            // by FamilyName. The order RX, RX, R8C, RX would add the RX entries twice.
            foreach (XElement      row in XmlData.Elements())
            {
                string              nowParent = "";
                // Every row must have a FamilyName element, because .Value is read from it
                // directly.
                nowParent = row.Element("FamilyName").Value;
                if (nowParent != lastParent)
                {
                    // An "R8C" row adds five sub-series entries and an "RX" row adds Little and
                    // Big entries. Any other family name is added as it stands.
                    if (nowParent == "R8C")
                    {
                        comboBox_Famry.Items.Add("R8C(R8C/1x)");
                        comboBox_Famry.Items.Add("R8C(R8C/2x)");
                        comboBox_Famry.Items.Add("R8C(R8C/3x)");
                        comboBox_Famry.Items.Add("R8C(R8C/Lx)");
                        comboBox_Famry.Items.Add("R8C(R8C/Mx)");
                    }
                    else if (nowParent == "RX")
                    {
                        comboBox_Famry.Items.Add("RX(Little)");
                        comboBox_Famry.Items.Add("RX(Big)");
                    }
                    else
                    {
                        comboBox_Famry.Items.Add(nowParent);
                    }
                    lastParent = nowParent;
                }
            }
            // Unlocking with an empty family leaves Group, MCU and the slot buttons disabled,
            // because of the cascade in ChangeEditLockMode.
            ChangeEditLockMode(false);

            // The download button is turned off first and then recomputed by the two checks that
            // follow.
            button_StartDownload.Enabled = false;
            checkBox_HxwFileSave.Checked = false;
            CheckDownLoadTypeSelect();
            CheckDownloadPossibility();
        }


        /// <summary>
        /// Returns "created,lastWritten,lastAccessed,attributes,sizeHex". An empty or null name
        /// gives ",,,," (five empty fields). The size is 8 uppercase hex digits, so 4096 bytes
        /// gives "00001000".
        /// </summary>
        public string Get_FileInformation(string filename)
        {
            string tmp = filename;
            string rtn_str;

            if (string.IsNullOrEmpty(filename))
            {
                rtn_str = ",,,,";
            }
            else
            {
                rtn_str = File.GetCreationTime(tmp).ToString();
                rtn_str = rtn_str + "," + File.GetLastWriteTime(tmp).ToString();
                rtn_str = rtn_str + "," + File.GetLastAccessTime(tmp).ToString();
                rtn_str = rtn_str + "," + File.GetAttributes(tmp).ToString();
                // Only the size step is inside the try. If it fails, the whole result is replaced
                // by ",,,,", which drops the dates already collected.
                try
                {
                    FileInfo fi = new FileInfo(tmp);
                    UInt32 uFileSize = (UInt32)fi.Length;
                    rtn_str = rtn_str + "," + String.Format("{0:X08}", uFileSize);
                }
                catch (Exception)
                {
                    rtn_str = ",,,,";
                }
            }
            return (rtn_str);
        }

        /// <summary>
        /// The form closes only when SaveIniFileCheck returns false. A true result leaves it open.
        /// </summary>
        private void Close_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveIniFileCheck() == false)
            {
                Close();
            }
        }
        private void Button_LogClear_Click(object sender, EventArgs e)
        {
            textBox_log.Clear();
        }

        /// <summary>
        /// Turns the main operation controls on or off as a group. When the bEditLock field is
        /// false, the edit panel is also locked while they are disabled and unlocked when they are
        /// enabled again. Re-enabling sets button_StartDownload on without running
        /// CheckDownloadPossibility.
        /// </summary>
        public void ChangeButtonEnabled(bool bEnabled)
        {
            if (bEditLock == false)
            {
                ChangeEditLockMode(!bEnabled);
            }
            menuStrip1.Enabled = bEnabled;
            button_COMSetting.Enabled = bEnabled;
            checkBox_Editing.Enabled = bEnabled;
            button_ShowDetails.Enabled = bEnabled;
            comboBox_DownLoadType.Enabled = bEnabled;
            checkBox_HxwFileSave.Enabled = bEnabled;
            button_StartDownload.Enabled = bEnabled;
            button_PBTExecution.Enabled = bEnabled;
            button_LogDisplay.Enabled = bEnabled;
            button_LogClear.Enabled = bEnabled;
        }
        /// <summary>
        /// The parameter hides the bEditLock field of the same name. Locking disables the whole
        /// edit panel. Unlocking enables controls step by step: Group needs a family, MCU needs a
        /// family and a group, the slot buttons need an MCU, and each release checkbox also needs
        /// its own slot's file.
        /// </summary>
        private void ChangeEditLockMode(bool bEditLock)
        {
            if (bEditLock)
            {
                textBox_ProjectName.ReadOnly = true;
                textBox_ProjectName.TabStop = false;
                comboBox_Famry.Enabled = false;
                comboBox_Group.Enabled = false;
                comboBox_McuName.Enabled = false;
                button_ProgramFileRegistration1.Enabled = false;
                button_ProgramFileRegistration2.Enabled = false;
                button_ProgramFileRegistration3.Enabled = false;
                button_ProgramFileRegistration4.Enabled = false;
                button_ProgramFileRegistration5.Enabled = false;
                button_ProgramFileRegistration6.Enabled = false;
                checkBox_Release1.Enabled = false;
                checkBox_Release2.Enabled = false;
                checkBox_Release3.Enabled = false;
                checkBox_Release4.Enabled = false;
                checkBox_Release5.Enabled = false;
                checkBox_Release6.Enabled = false;
                button_ReferencePbtFile.Enabled = false;
                button_ReleasePbtFile.Enabled = false;
                button_MakePbt.Enabled = false;
            }
            else
            {
                textBox_ProjectName.ReadOnly = false;
                textBox_ProjectName.TabStop = true;
                comboBox_Famry.Enabled = true;
                comboBox_Group.Enabled = (!(string.IsNullOrEmpty(comboBox_Famry.Text)));
                comboBox_McuName.Enabled = ((!(string.IsNullOrEmpty(comboBox_Famry.Text)))
                                        && (!(string.IsNullOrEmpty(comboBox_Group.Text))));
                bool bMCU = ((!(string.IsNullOrEmpty(comboBox_McuName.Text))));

                button_ProgramFileRegistration1.Enabled = bMCU;
                button_ProgramFileRegistration2.Enabled = bMCU;
                button_ProgramFileRegistration3.Enabled = bMCU;
                button_ProgramFileRegistration4.Enabled = bMCU;
                button_ProgramFileRegistration5.Enabled = bMCU;
                button_ProgramFileRegistration6.Enabled = bMCU;

                checkBox_Release1.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName1.Text))));
                checkBox_Release2.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName2.Text))));
                checkBox_Release3.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName3.Text))));
                checkBox_Release4.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName4.Text))));
                checkBox_Release5.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName5.Text))));
                checkBox_Release6.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_ProgramFileName6.Text))));

                button_ReferencePbtFile.Enabled = bMCU;
                button_ReleasePbtFile.Enabled = (bMCU && (!(string.IsNullOrEmpty(textBox_PbtFile.Text))));
                // In the unlock branch, button_MakePbt is set only through this call, which holds
                // the PBT creation rules.
                Button_PBT_StatusUpdate();
            }
        }
        /// <summary>
        /// Disabled when no MCU is chosen or all six slots are empty. Otherwise enabled only when
        /// Editing is unchecked and PBT_RegistrationStatus is not 2. Example: an MCU set, slot 3
        /// filled, Editing unchecked and status 1 give enabled.
        /// </summary>
        private void Button_PBT_StatusUpdate()
        {
            if ((string.IsNullOrEmpty(comboBox_McuName.Text))
                || ((string.IsNullOrEmpty(textBox_ProgramFileName1.Text))
                    && (string.IsNullOrEmpty(textBox_ProgramFileName2.Text))
                    && (string.IsNullOrEmpty(textBox_ProgramFileName3.Text))
                    && (string.IsNullOrEmpty(textBox_ProgramFileName4.Text))
                    && (string.IsNullOrEmpty(textBox_ProgramFileName5.Text))
                    && (string.IsNullOrEmpty(textBox_ProgramFileName6.Text))))
            {
                button_MakePbt.Enabled = false;
                return;
            }
            if (!checkBox_Editing.Checked && (PBT_RegistrationStatus != 2))
            {
                button_MakePbt.Enabled = true;
                return;
            }
            button_MakePbt.Enabled = false;
            return;
        }

        //Called from movement following program file registration / release
        public void CheckDownLoadTypeSelect()
        {
            // Chooses the download type from what is registered. With both a PBT and program
            // files, the current choice is kept (or index 0 if there is none) and the combo stays
            // editable. With program files only it is fixed at 1, with a PBT only at 2, and with
            // neither it is cleared to -1 and locked.
            bool PBT_File_Exist = (!(string.IsNullOrEmpty(textBox_PbtFile.Text)));
            bool Program_File_Exist = ((!(string.IsNullOrEmpty(textBox_ProgramFileName1.Text)))
                                    || (!(string.IsNullOrEmpty(textBox_ProgramFileName2.Text)))
                                    || (!(string.IsNullOrEmpty(textBox_ProgramFileName3.Text)))
                                    || (!(string.IsNullOrEmpty(textBox_ProgramFileName4.Text)))
                                    || (!(string.IsNullOrEmpty(textBox_ProgramFileName5.Text)))
                                    || (!(string.IsNullOrEmpty(textBox_ProgramFileName6.Text))));

            if (PBT_File_Exist && Program_File_Exist)
            {
                if (comboBox_DownLoadType.SelectedIndex == -1) {
                    ComboBox_DownLoadType_SelectItem(0, true);
                }
                else {
                    ComboBox_DownLoadType_SelectItem(comboBox_DownLoadType.SelectedIndex, true);
                }
            }
            else if ((!PBT_File_Exist) && Program_File_Exist)
            {
                ComboBox_DownLoadType_SelectItem(1, false);
            }
            else if (PBT_File_Exist && (!Program_File_Exist))
            {
                ComboBox_DownLoadType_SelectItem(2, false);
            }
            else
            {
                ComboBox_DownLoadType_SelectItem(-1, false);
            }
        }
        private void ComboBox_DownLoadType_SelectItem(int Index, bool bEnabled)
        {
            // Setting -1 clears the selection. Any change of index raises the combo's
            // SelectedIndexChanged event.
            comboBox_DownLoadType.SelectedIndex = Index;
            comboBox_DownLoadType.Enabled = bEnabled;
        }

        /// <summary>
        /// Each registration button passes its zero-based slot, so button 1 maps to slot 0 and
        /// button 6 to slot 5.
        /// </summary>
        private void Button_ProgramFileRegistration1_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(0);
        }
        private void Button_ProgramFileRegistration2_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(1);
        }
        private void Button_ProgramFileRegistration3_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(2);
        }
        private void Button_ProgramFileRegistration4_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(3);
        }
        private void Button_ProgramFileRegistration5_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(4);
        }
        private void Button_ProgramFileRegistration6_Click(object sender, EventArgs e)
        {
            ProgramFileRegist(5);
        }

        /// <summary>
        /// Registers a program file into slot no (0 to 5). The steps are: pick the file, validate
        /// it, reject a duplicate name, analyse its addresses, collect details through
        /// ProgramFileRegistForm, fill Program_Files[no], then update the textbox, the project
        /// entry and any PBT state, and recompute the controls. Every failure or cancel returns
        /// without changing the slot.
        /// </summary>
        private void ProgramFileRegist(int no)
        {
            int no2 = no;
            string filename, chk_path, file_ext;
            string orgfile = "";
            FileExChang cxchg = new FileExChang();

            ofd.Filter = "Program File(.hex;*.mot;*.hxw)|*.hex;*.mot;*.hxw";
            ofd.Title = "Select Program File";

            if (no2 == 0)
            {
                orgfile = textBox_ProgramFileName1.Text;
            }
            else if (no2 == 1)
            {
                orgfile = textBox_ProgramFileName2.Text;
            }
            else if (no2 == 2)
            {
                orgfile = textBox_ProgramFileName3.Text;
            }
            else if (no2 == 3)
            {
                orgfile = textBox_ProgramFileName4.Text;
            }
            else if (no2 == 4)
            {
                orgfile = textBox_ProgramFileName5.Text;
            }
            else if (no2 == 5)
            {
                orgfile = textBox_ProgramFileName6.Text;
            }

            // The dialog opens at the slot's current file, then at the last import folder, then at
            // AppDataFolderDir.
            if (!string.IsNullOrEmpty(orgfile))
            {
                ofd.InitialDirectory = Path.GetDirectoryName(orgfile);
                ofd.FileName = Path.GetFileName(orgfile);
            }
            else if (!string.IsNullOrEmpty(InportFileFolder))
            {
                ofd.InitialDirectory = InportFileFolder;
                ofd.FileName = string.Empty;
            }
            else
            {
                ofd.InitialDirectory = Define.AppDataFolderDir;
                ofd.FileName = string.Empty;
            }

            // RestoreDirectory puts the process's current directory back after the dialog closes.
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            chk_path = ofd.FileName;
            filename = Path.GetFileName(chk_path);
            file_ext = Path.GetExtension(chk_path).ToLower();
            // The import folder is remembered as soon as a file is picked, even if a later check
            // rejects that file.
            InportFileFolder = Path.GetDirectoryName(chk_path);

            // Any nonzero result from CheckProgramFile aborts the registration at this point.
            if (cxchg.CheckProgramFile(chk_path, true) != 0)
            {
                return;
            }
            // Only bare file names are compared, so same-named files from different folders are
            // rejected. The slot itself is skipped, so its own file can be registered again.
            for (int x = 0; x < 6; x++)
            {
                if ((no2 != x) && (filename == Program_Files[x].FileName))
                {
                    MessageBox.Show(Properties.Resources.ERR_MSG_同じファイル名のプログラムファイルが既に登録されています,
                                        Properties.Resources.ERR_MSG_エラー,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Define.PROG_FILE_ADDR_INFO  addr_info = new Define.PROG_FILE_ADDR_INFO();

            // The address analysis has to succeed before the registration dialog is shown.
            if (cxchg.ProgramFileAnalyzeGetAddr(chk_path, file_ext, ref addr_info) == false)
            {
                return;
            }

            ProgramFileRegistForm cform = new ProgramFileRegistForm(chk_path, no2, Program_Files, mcu_information);
            cform.ShowDialog();
            // ReturnValue is read as "Specify,Start,End,Size,Completion". An empty first field is
            // treated as no registration.
            string[] fileinfo = cform.ReturnValue.Split(',');
            if (fileinfo[0]=="")
            {
                return;
            }

            Program_Files[no2].Specify = fileinfo[0];
            Program_Files[no2].StartAddress = fileinfo[1];
            Program_Files[no2].EndAddress = fileinfo[2];
            Program_Files[no2].DataSize = fileinfo[3];
            Program_Files[no2].CompletionData = fileinfo[4];
            Program_Files[no2].FullFileName = chk_path;
            // The extension already has its dot, so ".mot" splits into "" and "mot", and "mot" is
            // taken.
            string s = file_ext.Split('.')[1].ToLower();
            Program_Files[no2].FileName = Path.GetFileName(chk_path);
            Program_Files[no2].FileType = s;

            // Only the two dates, the access time and the attributes are stored. The hex size
            // field is not used here.
            string[] file_info = Get_FileInformation(Program_Files[no2].FullFileName).Split(',');
            Program_Files[no2].FileMakeDate = file_info[0].ToString();
            Program_Files[no2].FileRenewDate = file_info[1].ToString();
            Program_Files[no2].FileAccDate = file_info[2].ToString();
            Program_Files[no2].FileAttributes = file_info[3].ToString();
            if (no2 == 0)
            {
                textBox_ProgramFileName1.Text = Program_Files[no2].FullFileName;
                checkBox_Release1.Enabled = true;
            }
            else if (no2 == 1)
            {
                textBox_ProgramFileName2.Text = Program_Files[no2].FullFileName;
                checkBox_Release2.Enabled = true;
            }
            else if (no2 == 2)
            {
                textBox_ProgramFileName3.Text = Program_Files[no2].FullFileName;
                checkBox_Release3.Enabled = true;
            }
            else if (no2 == 3)
            {
                textBox_ProgramFileName4.Text = Program_Files[no2].FullFileName;
                checkBox_Release4.Enabled = true;
            }
            else if (no2 == 4)
            {
                textBox_ProgramFileName5.Text = Program_Files[no2].FullFileName;
                checkBox_Release5.Enabled = true;
            }
            else if (no2 == 5)
            {
                textBox_ProgramFileName6.Text = Program_Files[no2].FullFileName;
                checkBox_Release6.Enabled = true;
            }
            // The checksums are blanked so that values from the slot's previous file do not carry
            // over.
            Program_Files[no2].CheckSumAdd = "";
            Program_Files[no2].CheckSumSub = "";

            // ProgramFile_To_Text runs only after every field of the slot is set, so the project
            // entry reflects the new file.
            if (no2 == 0)
            {
                Project_File.PROG_FILE1 = ProgramFile_To_Text(0);
            }
            else if (no2 == 1)
            {
                Project_File.PROG_FILE2 = ProgramFile_To_Text(1);
            }
            else if (no2 == 2)
            {
                Project_File.PROG_FILE3 = ProgramFile_To_Text(2);
            }
            else if (no2 == 3)
            {
                Project_File.PROG_FILE4 = ProgramFile_To_Text(3);
            }
            else if (no2 == 4)
            {
                Project_File.PROG_FILE5 = ProgramFile_To_Text(4);
            }
            else if (no2 == 5)
            {
                Project_File.PROG_FILE6= ProgramFile_To_Text(5);
            }

            // With PBT_RegistrationStatus 1, registering a program file drops the registered PBT.
            // Its text, VDD setting and project entry are cleared, the status goes back to 0 and
            // Pbt_Files[0] is reset.
            if (PBT_RegistrationStatus == 1)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_プログラムファイル登録によりPBT簡易作成は無効化されます,
                            Properties.Resources.ERR_MSG_ワーニング,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                button_MakePbt.Enabled = true;
                textBox_PbtFile.Text = "";        // delete Text Columns
                button_ReleasePbtFile.Enabled = false;
                textBox_VddSetting.Text = "";
                Project_File.PBT_FILE = "";
                PBT_RegistrationStatus = 0;
                Pbt_Files[0] = Clear_FileData;
            }

            InportFileFolder = Path.GetDirectoryName(Program_Files[no2].FullFileName);

            // Order matters: the download type is settled first, then download possibility, then
            // the PBT button, which reads the slot texts just updated.
            CheckDownLoadTypeSelect();
            CheckDownloadPossibility();
            Button_PBT_StatusUpdate();
        }

        /// <summary>
        /// The release checkbox works as a one-shot button. Checking it asks for confirmation for
        /// slot 1 (index 0), and unchecking it afterwards raises this event again with Checked
        /// false, which does nothing.
        /// </summary>
        private void CheckBox_Release1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Release1.Checked)
            {
                DialogResult result = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 1) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか,
                                                        Properties.Resources.ERR_MSG_確認,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                {
                    ProgramFileRelease(0);
                }
                else
                {
                    //Does not cancel
                }
                checkBox_Release1.Checked = false;
            }
        }
        /// <summary>
        /// The same confirm-and-release flow for slot 2, which is index 1.
        /// </summary>
        private void CheckBox_Release2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Release2.Checked)
            {
                DialogResult result = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 2) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか,
                                                        Properties.Resources.ERR_MSG_確認,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                {
                    ProgramFileRelease(1);
                }
                else
                {
                    //Does not cancel
                }
                checkBox_Release2.Checked = false;
            }
        }
        /// <summary>
        /// The same confirm-and-release flow for slot 3, which is index 2.
        /// </summary>
        private void CheckBox_Release3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Release3.Checked)
            {
                DialogResult result = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 3) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか,
                                                        Properties.Resources.ERR_MSG_確認,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                {
                    ProgramFileRelease(2);
                }
                else
                {
                    //Does not cancel
                }
                checkBox_Release3.Checked = false;
            }
        }

        /// <summary>
        /// The same confirm-and-release flow for slot 4, which is index 3.
        /// </summary>
        private void CheckBox_Release4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Release4.Checked)
            {
                DialogResult result = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 4) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか,
                                                        Properties.Resources.ERR_MSG_確認,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                {
                    ProgramFileRelease(3);
                }
                else
                {
                    //Does not cancel
                }
                checkBox_Release4.Checked = false;
            }
        }
        /// <summary>
        /// The same confirm-and-release flow for slot 5, which is index 4.
        /// </summary>
        private void CheckBox_Release5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Release5.Checked)
            {
                DialogResult result = MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_プログラムファイルxの解除を行います, 5) + Environment.NewLine + Properties.Resources.ERR_MSG_よろしいですか,
                                                        Properties.Resources.ERR_MSG_確認,
                                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                if (result == DialogResult.OK)
                {
                    ProgramFileRelease(4);
                }
                else
                {
                    //Does not cancel
                }
                checkBox_Release5.Checked = false;
            }
        }
    }
}
