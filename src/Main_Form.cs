/*
 * Main window of the tool: the constructor reads an XML settings file with XmlSerializer, rebuilds
 * the File menu's recent-project entries and exit item, and fills first-run defaults for the
 * update settings. It then loads the device list XML and ends the process when a device file
 * needed by a family in that list is missing. The Load handler runs afterwards: it fills the
 * download-type combo box, opens the project whose path the constructor stored in
 * Project_FileName, and runs the software and firmware update checks. Settings, project, device
 * and connection state live in public fields shared across the partial class. The edit-lock
 * checkbox handler keeps bEditLock in step with the checkbox and refuses to lock until a project
 * name and MCU are set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Xml.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Dynamic;

using System.Globalization;
using System.Resources;
using System.IO;
using System.Security.Principal;

namespace QuataTix
{
    public partial class Main_Form : Form
    {
        public OpenFileDialog ofd = new OpenFileDialog();
        /// <summary>
        /// Created together with the form, so each main window owns one serial-port settings form
        /// and one LcComHandler instance.
        /// </summary>
        public SerialPortSetting_Form m_SerialPortSetting = new SerialPortSetting_Form();
        public LcComHandler m_LcComHandler = new LcComHandler();

        /// <summary>
        /// XmlData receives the whole device list in the constructor; the process exits if that
        /// load fails, so the field is set before the Load handler runs.
        /// </summary>
        public XElement XmlData;
        public XElement XmlMCUData;
        public XElement UpdateXmlData;
        public XElement SettingData;

        /// <summary>
        /// Path of the project to open at startup; the constructor sets it from LAST_PRJ and the
        /// Load handler opens it when it is non-empty.
        /// </summary>
        public String Project_FileName = "";

        public ProgressThread ProgThread;

        public int m_nDownloadedDataSize;

        public bool bProjectOpen;//プロジェクトファイルを開いたか？

        public Define.MCU_INFOMATION mcu_information = new Define.MCU_INFOMATION();

        // フォルダ保持
        public string InportFileFolder = "";
        /// <summary>
        /// These folder fields take their values from the settings file and stay empty strings when
        /// that file does not exist.
        /// </summary>
        public string PBTFileFolder = "";
        public string UpLoadFileFolder = "";
        public string ProjectFileFolder = "";

        /// <summary>
        /// Six slots for program files and a single slot for the PBT file.
        /// </summary>
        public Define.PROGRAM_FILES[] Program_Files = new Define.PROGRAM_FILES[6];
        public Define.PROGRAM_FILES[] Pbt_Files = new Define.PROGRAM_FILES[1];
        /// <summary>
        /// Template whose text members are all empty strings.
        /// </summary>
        public Define.PROGRAM_FILES Clear_FileData = new Define.PROGRAM_FILES{
            FullFileName = "",
            FileName = "",
            FileType = "",
            StartAddress = "",
            EndAddress = "",
            Specify = "",
            DataSize = "",
            CompletionData = "",
            CheckSumAdd = "",
            CheckSumSub = "",
            FileMakeDate = "",
            FileRenewDate = "",
            FileAccDate = "",
            FileAttributes = ""
        };
        /// <summary>
        /// Replaced by the deserialized settings in the constructor; when the settings file is
        /// absent this default instance remains and its update fields get first-run values.
        /// </summary>
        public Define.INI_FILE_INFO Ini_File_Info = new Define.INI_FILE_INFO();
        public Define.INFO_FILE_INFO Info_File_Info = new Define.INFO_FILE_INFO();
        public Define.PRJ_FILE_INFO Project_File = new Define.PRJ_FILE_INFO();
        public Define.PBT_SETTING_STATE pbt_setting_stete;
        public int PBT_RegistrationStatus;
        /// <summary>
        /// Mirrors checkBox_Editing.Checked; the handler writes it before validating, so it can
        /// briefly be true while an invalid lock is being reverted.
        /// </summary>
        public bool bEditLock;                    // 編集状態 :　true=ロック中

        /// <summary>
        /// History items are created up front but added to the File menu only when the matching
        /// settings entry is non-empty; each has its own click handler.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem HisProjectAsMenuItem = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem OldProjectAsMenuItem1 = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem OldProjectAsMenuItem2 = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem OldProjectAsMenuItem3 = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem OldProjectAsMenuItem4 = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem OldProjectAsMenuItem5 = new ToolStripMenuItem();
        public System.Windows.Forms.ToolStripMenuItem exitMenuItem = new ToolStripMenuItem();

        /// <summary>
        /// The Load handler tries the firmware query only when this holds a non-empty port name
        /// that CheckComPortConnection accepts.
        /// </summary>
        public string ComPortName = "";
        public string FirmwareVersion = "";
        public string Series = "";
        public string ConnectedProducts = "";
        public string ConnectedProductType = "";
        public string ConnectedProductVersion = "";

        public Define.SECURE_SET KeepSecureInfo = new Define.SECURE_SET
        {
            SecureLevel = -1,
            SecureId = "",
            Count = ""
        };

        public Define.EFP_ENV_SET KeepEfpEnvInfo = new Define.EFP_ENV_SET
        {
            Buzzer = -1
        };

        public Define.FILE_CHECKSUM_SET KeepFileCheckSumInfo = new Define.FILE_CHECKSUM_SET
        {
            strCompletionData = "FF"
        };

        /// <summary>
        /// The fatal cases below show a message box and call Environment.Exit, so the window never
        /// appears after an unreadable settings file or a missing device file.
        /// </summary>
        public Main_Form()
        {
            InitializeComponent();
            checkBox_HxwFileSave.Visible = false;


            //ライブデバック用無効コンポ
            textBox_VddSetting.Visible = false;
            label9.Visible = false;

            System.Diagnostics.FileVersionInfo ver =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(
                System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.Text = Define.SoftwareName + " Ver." + ver.FileVersion;

            ClearTextBox(this);

            // deviceファイル確認用
            bool CheckRL78 = false;
            // These flags record which device families occur in the device list, so only those
            // families' extra device files are required.
            bool CheckR8C = false;
            bool CheckRX = false;
            bool CheckRA = false;
            string strFamilyName = "";

            // The application data folder is created before the settings are read; if creation
            // fails the process ends.
            if (!Directory.Exists(Define.AppDataFolderDir))
            {
                try
                {
                    Directory.CreateDirectory(Define.AppDataFolderDir);
                }
                catch (Exception ex)
                {
                    // The HResult prints as eight uppercase hex digits; a negative value appears
                    // in two's complement, e.g. -2147024894 shows as (0x80070002).
                    MessageBox.Show(Properties.Resources.ERR_MSG_設定ファイルの読み込み時エラーが発生しました + Environment.NewLine
                        + string.Format("(0x{0:X08})", ex.HResult) + Environment.NewLine + Environment.NewLine
                        + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }

            // A missing settings file counts as a first run: defaults stay and no history entries
            // are added. Any other read or deserialization error ends the process.
            try
            {
                // 設定情報の読み込み
                var ser = new XmlSerializer(typeof(Define.INI_FILE_INFO));

                //ファイルを開く
                var sr = new StreamReader(Define.IniFilePath, new UTF8Encoding(false));

                //XMLファイルから読み込み、逆シリアル化する
                Ini_File_Info = (Define.INI_FILE_INFO)ser.Deserialize(sr);

                //ファイルを閉じる
                sr.Close();

                InportFileFolder = Ini_File_Info.INPORT_FOLDER_NAME;
                PBTFileFolder = Ini_File_Info.OUTPUT_FOLDER_NAME;
                UpLoadFileFolder = Ini_File_Info.UPLOAD_FOLDER_NAME;
                ProjectFileFolder = Ini_File_Info.PROJECT_FOLDER_NAME;

                // The last project becomes both the first history entry and the project the Load
                // handler opens.
                if (!string.IsNullOrEmpty(Ini_File_Info.LAST_PRJ))
                {
                    this.HisProjectAsMenuItem.Text = Ini_File_Info.LAST_PRJ;
                    this.HisProjectAsMenuItem.Click += new System.EventHandler(this.History_Project_ToolStripMenuItem_Click);
                    // Items are appended after whatever the File menu already holds, in the order
                    // LAST_PRJ, OLD_PRJ1 to OLD_PRJ5, then the separator, then the exit item added
                    // further down.
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.HisProjectAsMenuItem);

                    //開かれたプロジェクトファイル（フルパス）を記憶
                    Project_FileName = this.HisProjectAsMenuItem.Text;
                }

                if (!string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ1))
                {
                    this.OldProjectAsMenuItem1.Text = Ini_File_Info.OLD_PRJ1;
                    this.OldProjectAsMenuItem1.Click += new System.EventHandler(this.History_Project1_ToolStripMenuItem_Click);
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.OldProjectAsMenuItem1);
                }

                if (!string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ2))
                {
                    this.OldProjectAsMenuItem2.Text = Ini_File_Info.OLD_PRJ2;
                    this.OldProjectAsMenuItem2.Click += new System.EventHandler(this.History_Project2_ToolStripMenuItem_Click);
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.OldProjectAsMenuItem2);
                }

                if (!string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ3))
                {
                    this.OldProjectAsMenuItem3.Text = Ini_File_Info.OLD_PRJ3;
                    this.OldProjectAsMenuItem3.Click += new System.EventHandler(this.History_Project3_ToolStripMenuItem_Click);
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.OldProjectAsMenuItem3);
                }

                if (!string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ4))
                {
                    this.OldProjectAsMenuItem4.Text = Ini_File_Info.OLD_PRJ4;
                    this.OldProjectAsMenuItem4.Click += new System.EventHandler(this.History_Project4_ToolStripMenuItem_Click);
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.OldProjectAsMenuItem4);
                }

                if (!string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ5))
                {
                    this.OldProjectAsMenuItem5.Text = Ini_File_Info.OLD_PRJ5;
                    this.OldProjectAsMenuItem5.Click += new System.EventHandler(this.History_Project5_ToolStripMenuItem_Click);
                    this.File_ToolStripMenuItem.DropDownItems.Add(this.OldProjectAsMenuItem5);
                }

                // 最低１つあれば処理
                if (!string.IsNullOrEmpty(Ini_File_Info.LAST_PRJ)
                || !string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ1)
                || !string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ2)
                || !string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ3)
                || !string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ4)
                || !string.IsNullOrEmpty(Ini_File_Info.OLD_PRJ5))
                {
                    // The separator is added only when at least one history entry exists, so an
                    // empty history leaves no stray separator.
                    this.File_ToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
                }
            }
            // 設定情報Noファイルがない
            catch (FileNotFoundException)
            {
            }
            // 設定情報Noファイル読み込みエラー
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.ERR_MSG_設定ファイルの読み込み時エラーが発生しました + Environment.NewLine
                    + string.Format("(0x{0:X08})", ex.HResult) + Environment.NewLine + Environment.NewLine
                    + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(32800);
            }

            //初回起動時
            if (Ini_File_Info.UPDATE_SET_INFO1 == null)
            {
                // First-run defaults fill any of these fields that are still null, including when
                // the settings file was missing or lacked them. Example: with no settings file
                // UPDATE_SET_INFO1 becomes "0", which makes the Load handler call
                // UpdateConfirmation when a network is available.
                Ini_File_Info.UPDATE_SET_INFO1 = "0";
            }
            if (Ini_File_Info.UPDATE_SET_INFO2 == null)
            {
                Ini_File_Info.UPDATE_SET_INFO2 = "1";
            }
            if (Ini_File_Info.UPDATE_NOW_STATE_INFO == null)
            {
                Ini_File_Info.UPDATE_NOW_STATE_INFO = "0";
            }

            // Only the exact culture name ja-JP gets the Japanese caption; every other UI culture
            // gets the English one.
            if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            {
                exitMenuItem.Text = "終了(&X)";
            }
            else
            {
                exitMenuItem.Text = "Exit(&X)";
            }
            this.File_ToolStripMenuItem.DropDownItems.Add(exitMenuItem);
            // The exit item is the last of the items this constructor adds to the File menu.
            this.exitMenuItem.Click += new System.EventHandler(this.Close_ToolStripMenuItem_Click);

            try
            {
                // A missing device list and any other load error both end the process, each with
                // its own message.
                XmlData = XElement.Load(Define.DeviceFileName);
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.DeviceFileName)
                    + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(32800);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイル読み込み時エラーが発生しました, Define.DeviceFileName) + Environment.NewLine
                    + string.Format("(0x{0:X08})", ex.HResult) + Environment.NewLine + Environment.NewLine
                    + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(32800);
            }

            // Each top-level element is read for its FamilyName child; only R8C, RL78, RX and RA
            // set a flag, and other names are ignored.
            foreach (var device in XmlData.Elements())
            {
                strFamilyName = device.Element("FamilyName").Value;
                if (strFamilyName == "R8C")
                {
                    CheckR8C = true;
                }
                else if (strFamilyName == "RL78")
                {
                    CheckRL78 = true;
                }
                else if (strFamilyName == "RX")
                {
                    CheckRX = true;
                }
                else if (strFamilyName == "RA")
                {
                    CheckRA = true;
                }
            }
            // R8C
            if (!File.Exists(Define.R8C1x2xDeviceFileName))
            {
                // A family's extra device file is required only when the device list contains that
                // family. For example, a list with only RL78 entries starts normally even when the
                // R8C and RX files are absent. R8C needs all four of its files.
                if (CheckR8C)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.R8C1x2xDeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            if (!File.Exists(Define.R8C3xDeviceFileName))
            {
                if (CheckR8C)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.R8C3xDeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            if (!File.Exists(Define.R8CLxDeviceFileName))
            {
                if (CheckR8C)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.R8CLxDeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            if (!File.Exists(Define.R8CMxDeviceFileName))
            {
                if (CheckR8C)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.R8CMxDeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            // RL78
            if (!File.Exists(Define.RL78DeviceFileName))
            {
                if (CheckRL78)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.RL78DeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            // RX
            if (!File.Exists(Define.RXDeviceFileName))
            {
                if (CheckRX)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.RXDeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }
            // RA
            if (!File.Exists(Define.RADeviceFileName))
            {
                if (CheckRA)
                {
                    MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイルがありません, Define.RADeviceFileName)
                        + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName), Properties.Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Environment.Exit(32800);
                }
            }

            // Runs last, after XmlData has been loaded and all device files checked.
            NewProject_DisplayReset();
        }

        /// <summary>
        /// Runs after the constructor, so Project_FileName and Ini_File_Info already hold the
        /// values read from the settings file.
        /// </summary>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            // ダウンロードタイプComBox
            comboBox_DownLoadType.Items.Add("Program File/PBT");
            // Items are added in this order, so index 0 is Program File/PBT, 1 is Program File and
            // 2 is PBT; the box starts with no selection and disabled.
            comboBox_DownLoadType.Items.Add("Program File");
            comboBox_DownLoadType.Items.Add("PBT");
            comboBox_DownLoadType.SelectedIndex = -1;
            comboBox_DownLoadType.Enabled = false;

            button_ShowDetails.Enabled = true;
            button_COMSetting.Enabled = true;
            button_PBTExecution.Enabled = true;
            button_LogDisplay.Enabled = true;
            button_LogClear.Enabled = true;

            // Turns a null path into an empty string before the comparison below; an empty string
            // means no project is opened.
            if (Project_FileName == null)
            {
                Project_FileName = "";
            }
            // プロジェクトファイルが引き渡された場合は、プロジェクトファイルを開く
            if (Project_FileName != "")
            {
                Project_Open(Project_FileName);
            }

            // アップデート判定情報リセット
            Info_File_Info.CHECK_UPDATE = 0;
            // The update-check state is cleared before the checks below so their results start
            // from zero.
            Info_File_Info.SELECT_NO_UPDATE = 0;
            Info_File_Info.APP_CHECK_STATE = 0;
            Info_File_Info.FW_CHECK_STATE = 0;
            // 非対応FWバージョン
            Info_File_Info.NOT_SUPPORT_FW = 0;

            // The online check runs only when UPDATE_SET_INFO1 is "0" and a network interface is
            // available; the software version check below runs in every case.
            if (Ini_File_Info.UPDATE_SET_INFO1 == "0")
            {
                // 接続確認後
                if (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    UpdateConfirmation();
                }
            }
            // アプリケーションバージョン判定
            bool SW_UPDATE = UpdateConfirmationSoftware();
            // The software result is saved first, with false for firmware; the firmware result is
            // saved separately only if the device answers.
            SaveIniFileUpdateState(SW_UPDATE, false);

            // パソコンとEFP2/LCPLUSが接続中
            if (!string.IsNullOrEmpty(ComPortName) && m_SerialPortSetting.CheckComPortConnection(ComPortName))
            {
                // The firmware version is read only on a connected port and when
                // GetEfpFirmwareVersion succeeds in RETRY_5TIMES mode; otherwise no firmware state
                // is saved.
                if (GetEfpFirmwareVersion(ComDefine.COM_OPEN_MODE.RETRY_5TIMES))
                {
                    // ファームウェアバージョン判定
                    bool FW_UPDATE = UpdateConfirmationFirmware();
                    SaveIniFileUpdateState(false, FW_UPDATE);
                }
            }
            // SetUpdateState runs after both results are saved, whether or not the firmware branch
            // ran.
            SetUpdateState();

            // アップデートする場合は設定に戻す
            Info_File_Info.SELECT_NO_UPDATE = 0;
        }

        // ----------------------------------
        // 操作関数
        // ----------------------------------
        /// <summary>
        /// プロジェクト▼-[編集ロック中]の切り替わり時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Editing_CheckedChanged(object sender, EventArgs e)
        {
            // 編集状態切替え
            bEditLock = checkBox_Editing.Checked;

            // プロジェクト保存未実施の時はチェックしない
            if ((string.IsNullOrEmpty(textBox_ProjectName.Text)) || (string.IsNullOrEmpty(comboBox_McuName.Text)))
            {
                // Setting Checked back to false raises CheckedChanged again when the box had been
                // ticked. Trace with an empty project name: the first call sets bEditLock to true
                // and reaches this line; the nested call sets bEditLock to false, hits this guard
                // again, changes nothing and returns. Both the box and bEditLock end up unlocked.
                checkBox_Editing.Checked = false;

                // Returning here leaves the caption and the lock mode unchanged.
                return;
            }

            // チェック状態
            if (bEditLock)
            {
                // The caption follows the lock state in the UI language, with the same ja-JP-only
                // rule as the exit menu item.
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    checkBox_Editing.Text = "ロック中";
                }
                else
                {
                    checkBox_Editing.Text = "Locked";
                }
            }
            else
            {
                if (CultureInfo.CurrentUICulture.Name == "ja-JP")
                {
                    checkBox_Editing.Text = "編集中";
                }
                else
                {
                    checkBox_Editing.Text = "Editing";
                }
            }

            // ロック状態の変更
            ChangeEditLockMode(bEditLock);
        }
    }
}
