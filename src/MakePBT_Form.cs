/*
 * Holds the state and controls of a Windows Forms dialog. Its constructor takes a PBT type flag,
 * an MCU description, an array of program files, a script file path, a settings state, a project
 * name and an output folder, and keeps them in public fields. It builds the controls through
 * InitializeComponent first and only then copies its arguments in, casting the object parameters
 * to their Define types. The remaining public fields, such as the Hxw strings, digit counts,
 * option indices and flash sizes, can be read and written by any code holding the form; here they
 * carry only their initial values.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

namespace QuataTix {
    public partial class MakePBT_Form : Form {
        // 論理コマンドクラスのインスタンス化
        public System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
        /// <summary>
        /// Created per form instance, so each dialog gets its own handler rather than sharing one
        /// across dialogs.
        /// </summary>
        public LcComHandler m_LcComHandler = new LcComHandler();
        /// <summary>
        /// The constructor overwrites this six-element array with the caller's array. After
        /// construction its length is whatever the caller passed, not necessarily six, so indexing
        /// it from 0 to 5 depends on the caller.
        /// </summary>
        public Define.PROGRAM_FILES[] program_file = new Define.PROGRAM_FILES[6];
        /// <summary>
        /// Both strings start empty and are replaced by the constructor's project_name and
        /// output_folder arguments.
        /// </summary>
        public string ProjectName = "";
        public string OutputFileFolder = "";
        public Define.MCU_INFOMATION mcu_information;
        public Define.PBT_SETTING_STATE pbt_setting_stete;
        /// <summary>
        /// Not assigned in the constructor, so it keeps its type's default value until something
        /// sets it.
        /// </summary>
        public Define.PBT_RETURN_VALUE pbt_ReturnValue;
        /// <summary>
        /// ScriptCommand, ScriptCommandtmp and ReturnValue start empty; ScriptFileName is replaced
        /// by pbt_file_path in the constructor.
        /// </summary>
        public string ScriptCommand = "";
        public string ScriptCommandtmp = "";
        public string ScriptFileName = "";
        public string ReturnValue = "";
        /// <summary>
        /// These eighteen strings, a file name plus a start and an end address for each of six
        /// slots, have no initializer. They are null until assigned, so code that concatenates or
        /// parses them must set them first.
        /// </summary>
        public string HxwFile1;
        public string HxwFile2;
        public string HxwFile3;
        public string HxwFile4;
        public string HxwFile5;
        public string HxwFile6;
        public string HxwStartAddress1;
        public string HxwStartAddress2;
        public string HxwStartAddress3;
        public string HxwStartAddress4;
        public string HxwStartAddress5;
        public string HxwStartAddress6;
        public string HxwEndAddress1;
        public string HxwEndAddress2;
        public string HxwEndAddress3;
        public string HxwEndAddress4;
        public string HxwEndAddress5;
        public string HxwEndAddress6;
        /// <summary>
        /// The bounds are doubles, so a value such as 12.5 can be compared against them directly.
        /// main_clock below is an int starting at 0, which lies below the lower bound until it is
        /// set.
        /// </summary>
        public double MIN_MAIN_CLOCK_VAL = 1;
        public double MAX_MAIN_CLOCK_VAL = 99.99;
        /// <summary>
        /// The width comes first, as System.Drawing.Size takes width then height: 740 wide by 665
        /// high.
        /// </summary>
        public System.Drawing.Size MAKE_PBT_FORM_SIZE = new System.Drawing.Size(740, 665);
        public int main_clock = 0;
        /// <summary>
        /// The digit counts have no initializer, so all four start at 0.
        /// </summary>
        public int digit;
        public int idcode_digit;
        public int ofs_digit;
        public int tm_digit;
        /// <summary>
        /// Stays false until the constructor copies in pbt_type.
        /// </summary>
        public bool PBT_Type = false;
        /// <summary>
        /// The three sizes start at 0. Being ulong, they cannot hold a negative size.
        /// </summary>
        public ulong CodeflashSize;
        public ulong DataflashSize;
        public ulong UserBootSize;
        /// <summary>
        /// Three flags, all false after creation, since a new bool array is zero-filled.
        /// </summary>
        public bool[] MapExpand = new bool[3];
        public int total_count = 0;
        /// <summary>
        /// The seven option indices default to 0, so a stored 0 cannot be told apart from one that
        /// was never set.
        /// </summary>
        public int OptionName_Ofs;
        public int OptionName_Protect;
        public int OptionName_Serial;
        public int OptionName_Tm;
        public int OptionName_RomCode;
        public int OptionName_Ocd;
        public int OptionName_DualSwitch;
        /// <summary>
        /// Both flags start false until assigned.
        /// </summary>
        public bool m_bBtblsVerify;
        public bool m_FirstMemoryMapTabShown;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage6;
        private Label label_BaudRate;
        private Label label37;
        private ComboBox comboBox_BaudRate;
        private ComboBox comboBox_Vdd;
        private Button button_Making;
        private Button button_Cancel;
        private Label label_BootBlockNo;
        private Label label_EndBlock;
        private Label label_StartBlock;
        private TextBox textBox_StartBlock;
        private CheckBox checkBox_NotProgramming;
        private CheckBox checkBox_NotErase;
        private TextBox textBox_EndBlock;
        private TextBox textBox_BootBlockNo;
        private Label label_tabPage2_Separator_Signature;
        private Label label_tabPage6_Separator2;
        private Label label_tabPage6_Separator1;
        private TreeView treeView;
        private DataGridView dataGridView;
        private TabPage tabPage3;
        private ComboBox comboBox_OfsType;
        private CheckBox checkBox_ReadProtect;
        private CheckBox checkBox_Option;
        private Label label_ofs1;
        private Label label_ofs0;
        private TextBox textBox_Ofs1;
        private TextBox textBox_TmData;
        private TextBox textBox_Ofs0;
        private CheckBox checkBox_BlockEraseProtect;
        private CheckBox checkBox_ProgramProtect;
        private ComboBox comboBox_RomcodeSet;
        private ComboBox comboBox_TmType;
        private CheckBox checkBox_TmArea;
        private CheckBox checkBox_ProtectionSetting;
        private CheckBox checkBox_SetOptionalRegister;
        private CheckBox checkBox_SerialProgrammer;
        private CheckBox checkBox_RomCodeSetting;
        private Label label_TmType;
        private Label label_OptionalRegisterType;
        private Label label_MainClockRange;
        private TextBox textBox_PeripheralsMultiplication;
        private TextBox textBox_MainMultiplication;
        private Label label_PeripheralsMultiplication;
        private TextBox textBox_MainClock;
        private Label label_MainMultiplication;
        private Label label_MainClock;
        private TabPage tabPage4;
        private CheckBox checkBox_Ocd;
        private CheckBox checkBox_TestMode;
        private CheckBox checkBox_ProgrammerConnection;
        private CheckBox checkBox_ProgrammerIdAuthentication;
        private Label label_FrpEnd;
        private Label label_FrpStart;
        private TextBox textBox_FrpEnd;
        private TextBox textBox_FrpStart;
        private TabPage tabPage5;
        private CheckBox checkBox_ExtraOption;
        private Label label_ExtraOptionData;
        private TextBox textBox_ExtraOptionData;
        private CheckBox checkBox_DualSwitch;
        private ComboBox comboBox_SecureDriverFile;
        private Label label_tabPage4_Separator_BTBLS;
        private CheckBox checkBox_SecureDriver;
        private Label label_SecureDriverFile;
        private TabPage tabPage0;
        private Panel panel_CheckSumCodeFlash;
        private RadioButton radioButton_CheckSumCodeFlashAuto;
        private RadioButton radioButton_CheckSumCodeFlashManual;
        private TextBox textBox_CheckSumCodeFlashValue;
        private CheckBox checkBox_CheckSumUserBoot;
        private CheckBox checkBox_CheckSumDataFlash;
        private Label label_FileName;
        private TextBox textBox_ReadFileName;
        private Label label_Range2;
        private TextBox textBox_ReadRangeStart;
        private TextBox textBox_ReadRangeEnd;
        private CheckBox checkBox_OptionMemoryClear;
        private Label label_tabPage0_Separator5;
        private Label label_tabPage0_Separator4;
        private Label label_tabPage0_Separator3;
        private Label label_tabPage0_Separator2;
        private Label label_tabPage0_Separator1;
        private Label label_Range;
        private CheckBox checkBox_Read;
        private CheckBox checkBox_CheckSum;
        private CheckBox checkBox_Verify;
        private CheckBox checkBox_Programming;
        private CheckBox checkBox_AllBlankCheck;
        private CheckBox checkBox_BlankCheck;
        private CheckBox checkBox_Erase;
        private Label label_CheckSumCodeFlashValue;
        private CheckBox checkBox_CheckSumCodeFlash;
        private CheckBox checkBox_AllErase;
        private Panel panel_CheckSumUserBoot;
        private Label label_CheckSumUserBootValue;
        private RadioButton radioButton_CheckSumUserBootAuto;
        private RadioButton radioButton_CheckSumUserBootManual;
        private TextBox textBox_CheckSumUserBootValue;
        private Panel panel_CheckSumDataFlash;
        private Label label_CheckSumDataFlashValue;
        private RadioButton radioButton_CheckSumDataFlashAuto;
        private RadioButton radioButton_CheckSumDataFlashManual;
        private TextBox textBox_CheckSumDataFlashValue;
        private ComboBox comboBox_Bank;
        private Label label_Bank;
        private ComboBox comboBox_BankSetting;
        private ComboBox comboBox_PeripheralsMultiplication;
        private ComboBox comboBox_MainMultiplication;
        private CheckBox checkBox_ExtraOptionWriteProhibited;
        private CheckBox checkBox_FrpProtect;
        private CheckBox checkBox_FlashReadProtection;
        private ComboBox comboBox_FswControl;
        private Label label_FswControl;
        private CheckBox checkBox_FswProtection;
        private Label label_FswEndBlockNo;
        private Label label_FswStartBlockNo;
        private TextBox textBox_FswEndBlockNo;
        private TextBox textBox_FswStartBlockNo;
        private CheckBox checkBox_FswSettings;
        private Label label_tabPage2_Separator_Frp;
        private TextBox textBox_Signature;
        private CheckBox checkBox_Signature;
        private Panel panel_AccessWindow;
        private CheckBox checkBox_AccessWindow;
        private Label label_AW_AreaSpecification;
        private CheckBox checkBox_AW_Protect;
        private Label label_AW_ProcessingContent;
        private TextBox textBox_AW_StartAddr;
        private ComboBox comboBox_AW_AreaSpecification;
        private TextBox textBox_AW_EndAddr;
        private ComboBox comboBox_AW_ProcessingContent;
        private Label label_AW_StartAddr;
        private Label label_AW_EndAddr;
        private Panel panel_Signature;
        private Panel panel_SecuritySettings;
        private CheckBox checkBox_BootCluster;
        private Panel panel_FswSettings;
        private Panel panel_FlashReadProtection;
        private Label label_tabPage2_Separator_Fsw;
        private Label label_tabPage2_Separator_AW;
        private Panel panel_IdCheck;
        private CheckBox checkBox_IdCheck;
        private TextBox textBox_IdCheckData;
        private ComboBox comboBox_IdCheckType;
        private Label labe_lIdCheckType;
        private Label label_IdCheckData;
        private Label label_IdCheckNum;
        private ComboBox comboBox_IdCheckNum;
        private CheckBox checkBox_BlankProduct;
        private Label label_tabPage2_Separator_Security;
        private CheckBox checkBox_SecuritySettings;
        private Panel panel_SecurityRL;
        private Panel panel_SecureDriver;
        private Panel panel_ExtraOption;
        private Panel panel_BTBLS;
        private CheckBox checkBox_BTBLS;
        private ComboBox comboBox_BTBLS_Setting;
        private Label label_tabPage4_Separator_ExtraOptin;
        private Label label_BTBLS_Setting;
        private CheckBox checkBox_BAPR;
        private RadioButton radioButton_BTBLS_Verify;
        private RadioButton radioButton_BTBLS_Set;
        private RadioButton radioButton_SecurityVerify;
        private RadioButton radioButton_SecuritySetting;
        private RadioButton radioButton_FswVerify;
        private RadioButton radioButton_FswSetting;

        /// <summary>
        /// The object parameters are cast to Define types. An argument of any other runtime type
        /// makes the constructor throw InvalidCastException after the controls already exist.
        /// </summary>
        public MakePBT_Form(bool pbt_type, object _mcu_information, object _program_file, string pbt_file_path, object _pbt_setting_stete, string project_name, string output_folder)
        {
            // Runs before any argument is stored. Anything triggered while the controls are built
            // sees the field initializers' values, such as the empty ProjectName, not the caller's
            // arguments.
            InitializeComponent();

            // An explicit cast from object. It succeeds only if the argument really holds a
            // Define.MCU_INFOMATION.
            mcu_information = (Define.MCU_INFOMATION)_mcu_information;
            // Arrays are reference types, so this stores the caller's array itself. Element
            // changes made through the form or by the caller are visible to both.
            program_file = (Define.PROGRAM_FILES[])_program_file;
            // The path is stored as given, with no existence or format check at this point.
            ScriptFileName = pbt_file_path;
            PBT_Type = pbt_type;
            // Same cast rule as mcu_information: the argument must hold a
            // Define.PBT_SETTING_STATE.
            pbt_setting_stete = (Define.PBT_SETTING_STATE)_pbt_setting_stete;
            // Both strings are stored as passed, so a null argument replaces the empty-string
            // default with null.
            ProjectName = project_name;
            OutputFileFolder = output_folder;
        }
    }
}
