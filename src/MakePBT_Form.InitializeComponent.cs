using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class MakePBT_Form : Form
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakePBT_Form));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.panel_CheckSumUserBoot = new System.Windows.Forms.Panel();
            this.label_CheckSumUserBootValue = new System.Windows.Forms.Label();
            this.radioButton_CheckSumUserBootAuto = new System.Windows.Forms.RadioButton();
            this.radioButton_CheckSumUserBootManual = new System.Windows.Forms.RadioButton();
            this.textBox_CheckSumUserBootValue = new System.Windows.Forms.TextBox();
            this.panel_CheckSumDataFlash = new System.Windows.Forms.Panel();
            this.label_CheckSumDataFlashValue = new System.Windows.Forms.Label();
            this.radioButton_CheckSumDataFlashAuto = new System.Windows.Forms.RadioButton();
            this.radioButton_CheckSumDataFlashManual = new System.Windows.Forms.RadioButton();
            this.textBox_CheckSumDataFlashValue = new System.Windows.Forms.TextBox();
            this.panel_CheckSumCodeFlash = new System.Windows.Forms.Panel();
            this.label_CheckSumCodeFlashValue = new System.Windows.Forms.Label();
            this.radioButton_CheckSumCodeFlashAuto = new System.Windows.Forms.RadioButton();
            this.radioButton_CheckSumCodeFlashManual = new System.Windows.Forms.RadioButton();
            this.textBox_CheckSumCodeFlashValue = new System.Windows.Forms.TextBox();
            this.checkBox_CheckSumUserBoot = new System.Windows.Forms.CheckBox();
            this.label_FileName = new System.Windows.Forms.Label();
            this.checkBox_CheckSumDataFlash = new System.Windows.Forms.CheckBox();
            this.checkBox_CheckSumCodeFlash = new System.Windows.Forms.CheckBox();
            this.textBox_ReadFileName = new System.Windows.Forms.TextBox();
            this.label_Range2 = new System.Windows.Forms.Label();
            this.textBox_ReadRangeStart = new System.Windows.Forms.TextBox();
            this.textBox_ReadRangeEnd = new System.Windows.Forms.TextBox();
            this.checkBox_OptionMemoryClear = new System.Windows.Forms.CheckBox();
            this.label_tabPage0_Separator5 = new System.Windows.Forms.Label();
            this.label_tabPage0_Separator4 = new System.Windows.Forms.Label();
            this.label_tabPage0_Separator3 = new System.Windows.Forms.Label();
            this.label_tabPage0_Separator2 = new System.Windows.Forms.Label();
            this.label_tabPage0_Separator1 = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.checkBox_Read = new System.Windows.Forms.CheckBox();
            this.checkBox_CheckSum = new System.Windows.Forms.CheckBox();
            this.checkBox_Verify = new System.Windows.Forms.CheckBox();
            this.checkBox_Programming = new System.Windows.Forms.CheckBox();
            this.checkBox_AllBlankCheck = new System.Windows.Forms.CheckBox();
            this.checkBox_AllErase = new System.Windows.Forms.CheckBox();
            this.checkBox_BlankCheck = new System.Windows.Forms.CheckBox();
            this.checkBox_Erase = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView = new System.Windows.Forms.TreeView();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel_SecurityRL = new System.Windows.Forms.Panel();
            this.panel_Signature = new System.Windows.Forms.Panel();
            this.label_tabPage2_Separator_Signature = new System.Windows.Forms.Label();
            this.checkBox_Signature = new System.Windows.Forms.CheckBox();
            this.textBox_Signature = new System.Windows.Forms.TextBox();
            this.panel_FswSettings = new System.Windows.Forms.Panel();
            this.radioButton_FswVerify = new System.Windows.Forms.RadioButton();
            this.radioButton_FswSetting = new System.Windows.Forms.RadioButton();
            this.label_tabPage2_Separator_Fsw = new System.Windows.Forms.Label();
            this.checkBox_FswSettings = new System.Windows.Forms.CheckBox();
            this.textBox_FswStartBlockNo = new System.Windows.Forms.TextBox();
            this.textBox_FswEndBlockNo = new System.Windows.Forms.TextBox();
            this.label_FswStartBlockNo = new System.Windows.Forms.Label();
            this.label_FswEndBlockNo = new System.Windows.Forms.Label();
            this.comboBox_FswControl = new System.Windows.Forms.ComboBox();
            this.checkBox_FswProtection = new System.Windows.Forms.CheckBox();
            this.label_FswControl = new System.Windows.Forms.Label();
            this.panel_SecuritySettings = new System.Windows.Forms.Panel();
            this.radioButton_SecurityVerify = new System.Windows.Forms.RadioButton();
            this.radioButton_SecuritySetting = new System.Windows.Forms.RadioButton();
            this.label_tabPage2_Separator_Security = new System.Windows.Forms.Label();
            this.checkBox_SecuritySettings = new System.Windows.Forms.CheckBox();
            this.checkBox_NotErase = new System.Windows.Forms.CheckBox();
            this.checkBox_BootCluster = new System.Windows.Forms.CheckBox();
            this.checkBox_ProgrammerIdAuthentication = new System.Windows.Forms.CheckBox();
            this.checkBox_ProgrammerConnection = new System.Windows.Forms.CheckBox();
            this.checkBox_TestMode = new System.Windows.Forms.CheckBox();
            this.checkBox_NotProgramming = new System.Windows.Forms.CheckBox();
            this.textBox_BootBlockNo = new System.Windows.Forms.TextBox();
            this.textBox_StartBlock = new System.Windows.Forms.TextBox();
            this.textBox_EndBlock = new System.Windows.Forms.TextBox();
            this.label_BootBlockNo = new System.Windows.Forms.Label();
            this.label_StartBlock = new System.Windows.Forms.Label();
            this.label_EndBlock = new System.Windows.Forms.Label();
            this.panel_FlashReadProtection = new System.Windows.Forms.Panel();
            this.label_tabPage2_Separator_Frp = new System.Windows.Forms.Label();
            this.checkBox_FlashReadProtection = new System.Windows.Forms.CheckBox();
            this.checkBox_FrpProtect = new System.Windows.Forms.CheckBox();
            this.textBox_FrpStart = new System.Windows.Forms.TextBox();
            this.textBox_FrpEnd = new System.Windows.Forms.TextBox();
            this.label_FrpStart = new System.Windows.Forms.Label();
            this.label_FrpEnd = new System.Windows.Forms.Label();
            this.panel_IdCheck = new System.Windows.Forms.Panel();
            this.checkBox_IdCheck = new System.Windows.Forms.CheckBox();
            this.textBox_IdCheckData = new System.Windows.Forms.TextBox();
            this.comboBox_IdCheckType = new System.Windows.Forms.ComboBox();
            this.labe_lIdCheckType = new System.Windows.Forms.Label();
            this.label_IdCheckData = new System.Windows.Forms.Label();
            this.label_IdCheckNum = new System.Windows.Forms.Label();
            this.comboBox_IdCheckNum = new System.Windows.Forms.ComboBox();
            this.checkBox_BlankProduct = new System.Windows.Forms.CheckBox();
            this.panel_AccessWindow = new System.Windows.Forms.Panel();
            this.label_tabPage2_Separator_AW = new System.Windows.Forms.Label();
            this.checkBox_AccessWindow = new System.Windows.Forms.CheckBox();
            this.checkBox_AW_Protect = new System.Windows.Forms.CheckBox();
            this.textBox_AW_StartAddr = new System.Windows.Forms.TextBox();
            this.textBox_AW_EndAddr = new System.Windows.Forms.TextBox();
            this.label_AW_StartAddr = new System.Windows.Forms.Label();
            this.label_AW_EndAddr = new System.Windows.Forms.Label();
            this.comboBox_AW_ProcessingContent = new System.Windows.Forms.ComboBox();
            this.comboBox_AW_AreaSpecification = new System.Windows.Forms.ComboBox();
            this.label_AW_ProcessingContent = new System.Windows.Forms.Label();
            this.label_AW_AreaSpecification = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.comboBox_Bank = new System.Windows.Forms.ComboBox();
            this.label_Bank = new System.Windows.Forms.Label();
            this.label_ofs1 = new System.Windows.Forms.Label();
            this.label_TmType = new System.Windows.Forms.Label();
            this.label_OptionalRegisterType = new System.Windows.Forms.Label();
            this.label_ofs0 = new System.Windows.Forms.Label();
            this.comboBox_BankSetting = new System.Windows.Forms.ComboBox();
            this.comboBox_RomcodeSet = new System.Windows.Forms.ComboBox();
            this.comboBox_TmType = new System.Windows.Forms.ComboBox();
            this.comboBox_OfsType = new System.Windows.Forms.ComboBox();
            this.textBox_Ofs1 = new System.Windows.Forms.TextBox();
            this.textBox_TmData = new System.Windows.Forms.TextBox();
            this.textBox_Ofs0 = new System.Windows.Forms.TextBox();
            this.checkBox_BlockEraseProtect = new System.Windows.Forms.CheckBox();
            this.checkBox_ProgramProtect = new System.Windows.Forms.CheckBox();
            this.checkBox_ReadProtect = new System.Windows.Forms.CheckBox();
            this.checkBox_DualSwitch = new System.Windows.Forms.CheckBox();
            this.checkBox_Ocd = new System.Windows.Forms.CheckBox();
            this.checkBox_SerialProgrammer = new System.Windows.Forms.CheckBox();
            this.checkBox_RomCodeSetting = new System.Windows.Forms.CheckBox();
            this.checkBox_TmArea = new System.Windows.Forms.CheckBox();
            this.checkBox_SetOptionalRegister = new System.Windows.Forms.CheckBox();
            this.checkBox_ProtectionSetting = new System.Windows.Forms.CheckBox();
            this.checkBox_Option = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel_BTBLS = new System.Windows.Forms.Panel();
            this.radioButton_BTBLS_Verify = new System.Windows.Forms.RadioButton();
            this.radioButton_BTBLS_Set = new System.Windows.Forms.RadioButton();
            this.checkBox_BAPR = new System.Windows.Forms.CheckBox();
            this.label_tabPage4_Separator_BTBLS = new System.Windows.Forms.Label();
            this.checkBox_BTBLS = new System.Windows.Forms.CheckBox();
            this.comboBox_BTBLS_Setting = new System.Windows.Forms.ComboBox();
            this.label_BTBLS_Setting = new System.Windows.Forms.Label();
            this.panel_SecureDriver = new System.Windows.Forms.Panel();
            this.checkBox_SecureDriver = new System.Windows.Forms.CheckBox();
            this.comboBox_SecureDriverFile = new System.Windows.Forms.ComboBox();
            this.label_SecureDriverFile = new System.Windows.Forms.Label();
            this.panel_ExtraOption = new System.Windows.Forms.Panel();
            this.checkBox_ExtraOption = new System.Windows.Forms.CheckBox();
            this.textBox_ExtraOptionData = new System.Windows.Forms.TextBox();
            this.checkBox_ExtraOptionWriteProhibited = new System.Windows.Forms.CheckBox();
            this.label_ExtraOptionData = new System.Windows.Forms.Label();
            this.label_tabPage4_Separator_ExtraOptin = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label_MainClockRange = new System.Windows.Forms.Label();
            this.textBox_PeripheralsMultiplication = new System.Windows.Forms.TextBox();
            this.textBox_MainMultiplication = new System.Windows.Forms.TextBox();
            this.label_PeripheralsMultiplication = new System.Windows.Forms.Label();
            this.textBox_MainClock = new System.Windows.Forms.TextBox();
            this.label_MainMultiplication = new System.Windows.Forms.Label();
            this.label_MainClock = new System.Windows.Forms.Label();
            this.label_tabPage6_Separator2 = new System.Windows.Forms.Label();
            this.label_tabPage6_Separator1 = new System.Windows.Forms.Label();
            this.label_BaudRate = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBox_PeripheralsMultiplication = new System.Windows.Forms.ComboBox();
            this.comboBox_MainMultiplication = new System.Windows.Forms.ComboBox();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.comboBox_Vdd = new System.Windows.Forms.ComboBox();
            this.button_Making = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            this.panel_CheckSumUserBoot.SuspendLayout();
            this.panel_CheckSumDataFlash.SuspendLayout();
            this.panel_CheckSumCodeFlash.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel_SecurityRL.SuspendLayout();
            this.panel_Signature.SuspendLayout();
            this.panel_FswSettings.SuspendLayout();
            this.panel_SecuritySettings.SuspendLayout();
            this.panel_FlashReadProtection.SuspendLayout();
            this.panel_IdCheck.SuspendLayout();
            this.panel_AccessWindow.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel_BTBLS.SuspendLayout();
            this.panel_SecureDriver.SuspendLayout();
            this.panel_ExtraOption.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.AllowDrop = true;
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panel_CheckSumUserBoot);
            this.tabPage0.Controls.Add(this.panel_CheckSumDataFlash);
            this.tabPage0.Controls.Add(this.panel_CheckSumCodeFlash);
            this.tabPage0.Controls.Add(this.checkBox_CheckSumUserBoot);
            this.tabPage0.Controls.Add(this.label_FileName);
            this.tabPage0.Controls.Add(this.checkBox_CheckSumDataFlash);
            this.tabPage0.Controls.Add(this.checkBox_CheckSumCodeFlash);
            this.tabPage0.Controls.Add(this.textBox_ReadFileName);
            this.tabPage0.Controls.Add(this.label_Range2);
            this.tabPage0.Controls.Add(this.textBox_ReadRangeStart);
            this.tabPage0.Controls.Add(this.textBox_ReadRangeEnd);
            this.tabPage0.Controls.Add(this.checkBox_OptionMemoryClear);
            this.tabPage0.Controls.Add(this.label_tabPage0_Separator5);
            this.tabPage0.Controls.Add(this.label_tabPage0_Separator4);
            this.tabPage0.Controls.Add(this.label_tabPage0_Separator3);
            this.tabPage0.Controls.Add(this.label_tabPage0_Separator2);
            this.tabPage0.Controls.Add(this.label_tabPage0_Separator1);
            this.tabPage0.Controls.Add(this.label_Range);
            this.tabPage0.Controls.Add(this.checkBox_Read);
            this.tabPage0.Controls.Add(this.checkBox_CheckSum);
            this.tabPage0.Controls.Add(this.checkBox_Verify);
            this.tabPage0.Controls.Add(this.checkBox_Programming);
            this.tabPage0.Controls.Add(this.checkBox_AllBlankCheck);
            this.tabPage0.Controls.Add(this.checkBox_AllErase);
            this.tabPage0.Controls.Add(this.checkBox_BlankCheck);
            this.tabPage0.Controls.Add(this.checkBox_Erase);
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // panel_CheckSumUserBoot
            // 
            this.panel_CheckSumUserBoot.Controls.Add(this.label_CheckSumUserBootValue);
            this.panel_CheckSumUserBoot.Controls.Add(this.radioButton_CheckSumUserBootAuto);
            this.panel_CheckSumUserBoot.Controls.Add(this.radioButton_CheckSumUserBootManual);
            this.panel_CheckSumUserBoot.Controls.Add(this.textBox_CheckSumUserBootValue);
            resources.ApplyResources(this.panel_CheckSumUserBoot, "panel_CheckSumUserBoot");
            this.panel_CheckSumUserBoot.Name = "panel_CheckSumUserBoot";
            // 
            // label_CheckSumUserBootValue
            // 
            resources.ApplyResources(this.label_CheckSumUserBootValue, "label_CheckSumUserBootValue");
            this.label_CheckSumUserBootValue.Name = "label_CheckSumUserBootValue";
            // 
            // radioButton_CheckSumUserBootAuto
            // 
            resources.ApplyResources(this.radioButton_CheckSumUserBootAuto, "radioButton_CheckSumUserBootAuto");
            this.radioButton_CheckSumUserBootAuto.Name = "radioButton_CheckSumUserBootAuto";
            this.radioButton_CheckSumUserBootAuto.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumUserBootAuto.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumUserBoot_CheckedChanged);
            // 
            // radioButton_CheckSumUserBootManual
            // 
            resources.ApplyResources(this.radioButton_CheckSumUserBootManual, "radioButton_CheckSumUserBootManual");
            this.radioButton_CheckSumUserBootManual.Name = "radioButton_CheckSumUserBootManual";
            this.radioButton_CheckSumUserBootManual.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumUserBootManual.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumUserBoot_CheckedChanged);
            // 
            // textBox_CheckSumUserBootValue
            // 
            this.textBox_CheckSumUserBootValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CheckSumUserBootValue, "textBox_CheckSumUserBootValue");
            this.textBox_CheckSumUserBootValue.Name = "textBox_CheckSumUserBootValue";
            this.textBox_CheckSumUserBootValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_HexInput_KeyPress);
            // 
            // panel_CheckSumDataFlash
            // 
            this.panel_CheckSumDataFlash.Controls.Add(this.label_CheckSumDataFlashValue);
            this.panel_CheckSumDataFlash.Controls.Add(this.radioButton_CheckSumDataFlashAuto);
            this.panel_CheckSumDataFlash.Controls.Add(this.radioButton_CheckSumDataFlashManual);
            this.panel_CheckSumDataFlash.Controls.Add(this.textBox_CheckSumDataFlashValue);
            resources.ApplyResources(this.panel_CheckSumDataFlash, "panel_CheckSumDataFlash");
            this.panel_CheckSumDataFlash.Name = "panel_CheckSumDataFlash";
            // 
            // label_CheckSumDataFlashValue
            // 
            resources.ApplyResources(this.label_CheckSumDataFlashValue, "label_CheckSumDataFlashValue");
            this.label_CheckSumDataFlashValue.Name = "label_CheckSumDataFlashValue";
            // 
            // radioButton_CheckSumDataFlashAuto
            // 
            resources.ApplyResources(this.radioButton_CheckSumDataFlashAuto, "radioButton_CheckSumDataFlashAuto");
            this.radioButton_CheckSumDataFlashAuto.Name = "radioButton_CheckSumDataFlashAuto";
            this.radioButton_CheckSumDataFlashAuto.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumDataFlashAuto.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumDataFlash_CheckedChanged);
            // 
            // radioButton_CheckSumDataFlashManual
            // 
            resources.ApplyResources(this.radioButton_CheckSumDataFlashManual, "radioButton_CheckSumDataFlashManual");
            this.radioButton_CheckSumDataFlashManual.Name = "radioButton_CheckSumDataFlashManual";
            this.radioButton_CheckSumDataFlashManual.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumDataFlashManual.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumDataFlash_CheckedChanged);
            // 
            // textBox_CheckSumDataFlashValue
            // 
            this.textBox_CheckSumDataFlashValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CheckSumDataFlashValue, "textBox_CheckSumDataFlashValue");
            this.textBox_CheckSumDataFlashValue.Name = "textBox_CheckSumDataFlashValue";
            this.textBox_CheckSumDataFlashValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_HexInput_KeyPress);
            // 
            // panel_CheckSumCodeFlash
            // 
            this.panel_CheckSumCodeFlash.Controls.Add(this.label_CheckSumCodeFlashValue);
            this.panel_CheckSumCodeFlash.Controls.Add(this.radioButton_CheckSumCodeFlashAuto);
            this.panel_CheckSumCodeFlash.Controls.Add(this.radioButton_CheckSumCodeFlashManual);
            this.panel_CheckSumCodeFlash.Controls.Add(this.textBox_CheckSumCodeFlashValue);
            resources.ApplyResources(this.panel_CheckSumCodeFlash, "panel_CheckSumCodeFlash");
            this.panel_CheckSumCodeFlash.Name = "panel_CheckSumCodeFlash";
            // 
            // label_CheckSumCodeFlashValue
            // 
            resources.ApplyResources(this.label_CheckSumCodeFlashValue, "label_CheckSumCodeFlashValue");
            this.label_CheckSumCodeFlashValue.Name = "label_CheckSumCodeFlashValue";
            // 
            // radioButton_CheckSumCodeFlashAuto
            // 
            resources.ApplyResources(this.radioButton_CheckSumCodeFlashAuto, "radioButton_CheckSumCodeFlashAuto");
            this.radioButton_CheckSumCodeFlashAuto.Name = "radioButton_CheckSumCodeFlashAuto";
            this.radioButton_CheckSumCodeFlashAuto.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumCodeFlashAuto.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumCodeFlash_CheckedChanged);
            // 
            // radioButton_CheckSumCodeFlashManual
            // 
            resources.ApplyResources(this.radioButton_CheckSumCodeFlashManual, "radioButton_CheckSumCodeFlashManual");
            this.radioButton_CheckSumCodeFlashManual.Name = "radioButton_CheckSumCodeFlashManual";
            this.radioButton_CheckSumCodeFlashManual.UseVisualStyleBackColor = true;
            this.radioButton_CheckSumCodeFlashManual.CheckedChanged += new System.EventHandler(this.RadioButton_CheckSumCodeFlash_CheckedChanged);
            // 
            // textBox_CheckSumCodeFlashValue
            // 
            this.textBox_CheckSumCodeFlashValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CheckSumCodeFlashValue, "textBox_CheckSumCodeFlashValue");
            this.textBox_CheckSumCodeFlashValue.Name = "textBox_CheckSumCodeFlashValue";
            this.textBox_CheckSumCodeFlashValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_HexInput_KeyPress);
            // 
            // checkBox_CheckSumUserBoot
            // 
            resources.ApplyResources(this.checkBox_CheckSumUserBoot, "checkBox_CheckSumUserBoot");
            this.checkBox_CheckSumUserBoot.Name = "checkBox_CheckSumUserBoot";
            this.checkBox_CheckSumUserBoot.UseVisualStyleBackColor = true;
            this.checkBox_CheckSumUserBoot.CheckedChanged += new System.EventHandler(this.CheckBox_CheckSumUserBoot_CheckedChanged);
            // 
            // label_FileName
            // 
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";
            // 
            // checkBox_CheckSumDataFlash
            // 
            resources.ApplyResources(this.checkBox_CheckSumDataFlash, "checkBox_CheckSumDataFlash");
            this.checkBox_CheckSumDataFlash.Name = "checkBox_CheckSumDataFlash";
            this.checkBox_CheckSumDataFlash.UseVisualStyleBackColor = true;
            this.checkBox_CheckSumDataFlash.CheckedChanged += new System.EventHandler(this.CheckBox_CheckSumDataFlash_CheckedChanged);
            // 
            // checkBox_CheckSumCodeFlash
            // 
            resources.ApplyResources(this.checkBox_CheckSumCodeFlash, "checkBox_CheckSumCodeFlash");
            this.checkBox_CheckSumCodeFlash.Name = "checkBox_CheckSumCodeFlash";
            this.checkBox_CheckSumCodeFlash.UseVisualStyleBackColor = true;
            this.checkBox_CheckSumCodeFlash.CheckedChanged += new System.EventHandler(this.CheckBox_CheckSumCodeFlash_CheckedChanged);
            // 
            // textBox_ReadFileName
            // 
            resources.ApplyResources(this.textBox_ReadFileName, "textBox_ReadFileName");
            this.textBox_ReadFileName.Name = "textBox_ReadFileName";
            // 
            // label_Range2
            // 
            resources.ApplyResources(this.label_Range2, "label_Range2");
            this.label_Range2.Name = "label_Range2";
            // 
            // textBox_ReadRangeStart
            // 
            this.textBox_ReadRangeStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_ReadRangeStart, "textBox_ReadRangeStart");
            this.textBox_ReadRangeStart.Name = "textBox_ReadRangeStart";
            this.textBox_ReadRangeStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_HexInput_KeyPress);
            // 
            // textBox_ReadRangeEnd
            // 
            this.textBox_ReadRangeEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_ReadRangeEnd, "textBox_ReadRangeEnd");
            this.textBox_ReadRangeEnd.Name = "textBox_ReadRangeEnd";
            this.textBox_ReadRangeEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_HexInput_KeyPress);
            // 
            // checkBox_OptionMemoryClear
            // 
            resources.ApplyResources(this.checkBox_OptionMemoryClear, "checkBox_OptionMemoryClear");
            this.checkBox_OptionMemoryClear.Name = "checkBox_OptionMemoryClear";
            this.checkBox_OptionMemoryClear.UseVisualStyleBackColor = true;
            // 
            // label_tabPage0_Separator5
            // 
            resources.ApplyResources(this.label_tabPage0_Separator5, "label_tabPage0_Separator5");
            this.label_tabPage0_Separator5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage0_Separator5.Name = "label_tabPage0_Separator5";
            // 
            // label_tabPage0_Separator4
            // 
            resources.ApplyResources(this.label_tabPage0_Separator4, "label_tabPage0_Separator4");
            this.label_tabPage0_Separator4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage0_Separator4.Name = "label_tabPage0_Separator4";
            // 
            // label_tabPage0_Separator3
            // 
            resources.ApplyResources(this.label_tabPage0_Separator3, "label_tabPage0_Separator3");
            this.label_tabPage0_Separator3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage0_Separator3.Name = "label_tabPage0_Separator3";
            // 
            // label_tabPage0_Separator2
            // 
            resources.ApplyResources(this.label_tabPage0_Separator2, "label_tabPage0_Separator2");
            this.label_tabPage0_Separator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage0_Separator2.Name = "label_tabPage0_Separator2";
            // 
            // label_tabPage0_Separator1
            // 
            resources.ApplyResources(this.label_tabPage0_Separator1, "label_tabPage0_Separator1");
            this.label_tabPage0_Separator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage0_Separator1.Name = "label_tabPage0_Separator1";
            // 
            // label_Range
            // 
            resources.ApplyResources(this.label_Range, "label_Range");
            this.label_Range.Name = "label_Range";
            // 
            // checkBox_Read
            // 
            resources.ApplyResources(this.checkBox_Read, "checkBox_Read");
            this.checkBox_Read.Name = "checkBox_Read";
            this.checkBox_Read.UseVisualStyleBackColor = true;
            this.checkBox_Read.CheckedChanged += new System.EventHandler(this.CheckBox_Read_CheckedChanged);
            // 
            // checkBox_CheckSum
            // 
            resources.ApplyResources(this.checkBox_CheckSum, "checkBox_CheckSum");
            this.checkBox_CheckSum.Name = "checkBox_CheckSum";
            this.checkBox_CheckSum.UseVisualStyleBackColor = true;
            this.checkBox_CheckSum.CheckedChanged += new System.EventHandler(this.CheckBox_CheckSum_CheckedChanged);
            // 
            // checkBox_Verify
            // 
            resources.ApplyResources(this.checkBox_Verify, "checkBox_Verify");
            this.checkBox_Verify.Name = "checkBox_Verify";
            this.checkBox_Verify.UseVisualStyleBackColor = true;
            // 
            // checkBox_Programming
            // 
            resources.ApplyResources(this.checkBox_Programming, "checkBox_Programming");
            this.checkBox_Programming.Name = "checkBox_Programming";
            this.checkBox_Programming.UseVisualStyleBackColor = true;
            // 
            // checkBox_AllBlankCheck
            // 
            resources.ApplyResources(this.checkBox_AllBlankCheck, "checkBox_AllBlankCheck");
            this.checkBox_AllBlankCheck.Name = "checkBox_AllBlankCheck";
            this.checkBox_AllBlankCheck.UseVisualStyleBackColor = true;
            this.checkBox_AllBlankCheck.CheckedChanged += new System.EventHandler(this.CheckBox_AllBlankCheck_CheckedChanged);
            // 
            // checkBox_AllErase
            // 
            resources.ApplyResources(this.checkBox_AllErase, "checkBox_AllErase");
            this.checkBox_AllErase.Name = "checkBox_AllErase";
            this.checkBox_AllErase.UseVisualStyleBackColor = true;
            this.checkBox_AllErase.CheckedChanged += new System.EventHandler(this.CheckBox_AllErase_CheckedChanged);
            // 
            // checkBox_BlankCheck
            // 
            resources.ApplyResources(this.checkBox_BlankCheck, "checkBox_BlankCheck");
            this.checkBox_BlankCheck.Name = "checkBox_BlankCheck";
            this.checkBox_BlankCheck.UseVisualStyleBackColor = true;
            this.checkBox_BlankCheck.CheckedChanged += new System.EventHandler(this.CheckBox_BlankCheck_CheckedChanged);
            // 
            // checkBox_Erase
            // 
            resources.ApplyResources(this.checkBox_Erase, "checkBox_Erase");
            this.checkBox_Erase.Name = "checkBox_Erase";
            this.checkBox_Erase.UseVisualStyleBackColor = true;
            this.checkBox_Erase.CheckedChanged += new System.EventHandler(this.CheckBox_Erase_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.treeView);
            this.tabPage1.Controls.Add(this.dataGridView);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // treeView
            // 
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.ItemHeight = 20;
            this.treeView.Name = "treeView";
            this.treeView.TabStop = false;
            this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterCollapse);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterExpand);
            // 
            // dataGridView
            // 
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.TabStop = false;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
            this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridView_CurrentCellDirtyStateChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel_SecurityRL);
            this.tabPage2.Controls.Add(this.panel_IdCheck);
            this.tabPage2.Controls.Add(this.panel_AccessWindow);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel_SecurityRL
            // 
            this.panel_SecurityRL.Controls.Add(this.panel_Signature);
            this.panel_SecurityRL.Controls.Add(this.panel_FswSettings);
            this.panel_SecurityRL.Controls.Add(this.panel_SecuritySettings);
            this.panel_SecurityRL.Controls.Add(this.panel_FlashReadProtection);
            resources.ApplyResources(this.panel_SecurityRL, "panel_SecurityRL");
            this.panel_SecurityRL.Name = "panel_SecurityRL";
            // 
            // panel_Signature
            // 
            this.panel_Signature.Controls.Add(this.label_tabPage2_Separator_Signature);
            this.panel_Signature.Controls.Add(this.checkBox_Signature);
            this.panel_Signature.Controls.Add(this.textBox_Signature);
            resources.ApplyResources(this.panel_Signature, "panel_Signature");
            this.panel_Signature.Name = "panel_Signature";
            // 
            // label_tabPage2_Separator_Signature
            // 
            resources.ApplyResources(this.label_tabPage2_Separator_Signature, "label_tabPage2_Separator_Signature");
            this.label_tabPage2_Separator_Signature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage2_Separator_Signature.Name = "label_tabPage2_Separator_Signature";
            // 
            // checkBox_Signature
            // 
            resources.ApplyResources(this.checkBox_Signature, "checkBox_Signature");
            this.checkBox_Signature.Name = "checkBox_Signature";
            this.checkBox_Signature.UseVisualStyleBackColor = true;
            this.checkBox_Signature.CheckedChanged += new System.EventHandler(this.CheckBox_Signature_CheckedChanged);
            // 
            // textBox_Signature
            // 
            resources.ApplyResources(this.textBox_Signature, "textBox_Signature");
            this.textBox_Signature.Name = "textBox_Signature";
            this.textBox_Signature.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Signature_KeyPress);
            // 
            // panel_FswSettings
            // 
            this.panel_FswSettings.Controls.Add(this.radioButton_FswVerify);
            this.panel_FswSettings.Controls.Add(this.radioButton_FswSetting);
            this.panel_FswSettings.Controls.Add(this.label_tabPage2_Separator_Fsw);
            this.panel_FswSettings.Controls.Add(this.checkBox_FswSettings);
            this.panel_FswSettings.Controls.Add(this.textBox_FswStartBlockNo);
            this.panel_FswSettings.Controls.Add(this.textBox_FswEndBlockNo);
            this.panel_FswSettings.Controls.Add(this.label_FswStartBlockNo);
            this.panel_FswSettings.Controls.Add(this.label_FswEndBlockNo);
            this.panel_FswSettings.Controls.Add(this.comboBox_FswControl);
            this.panel_FswSettings.Controls.Add(this.checkBox_FswProtection);
            this.panel_FswSettings.Controls.Add(this.label_FswControl);
            resources.ApplyResources(this.panel_FswSettings, "panel_FswSettings");
            this.panel_FswSettings.Name = "panel_FswSettings";
            // 
            // radioButton_FswVerify
            // 
            resources.ApplyResources(this.radioButton_FswVerify, "radioButton_FswVerify");
            this.radioButton_FswVerify.Name = "radioButton_FswVerify";
            this.radioButton_FswVerify.UseVisualStyleBackColor = true;
            // 
            // radioButton_FswSetting
            // 
            this.radioButton_FswSetting.Checked = true;
            resources.ApplyResources(this.radioButton_FswSetting, "radioButton_FswSetting");
            this.radioButton_FswSetting.Name = "radioButton_FswSetting";
            this.radioButton_FswSetting.TabStop = true;
            this.radioButton_FswSetting.UseVisualStyleBackColor = true;
            // 
            // label_tabPage2_Separator_Fsw
            // 
            resources.ApplyResources(this.label_tabPage2_Separator_Fsw, "label_tabPage2_Separator_Fsw");
            this.label_tabPage2_Separator_Fsw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage2_Separator_Fsw.Name = "label_tabPage2_Separator_Fsw";
            // 
            // checkBox_FswSettings
            // 
            resources.ApplyResources(this.checkBox_FswSettings, "checkBox_FswSettings");
            this.checkBox_FswSettings.Name = "checkBox_FswSettings";
            this.checkBox_FswSettings.UseVisualStyleBackColor = true;
            this.checkBox_FswSettings.CheckedChanged += new System.EventHandler(this.CheckBox_FswSettings_CheckedChanged);
            // 
            // textBox_FswStartBlockNo
            // 
            this.textBox_FswStartBlockNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_FswStartBlockNo, "textBox_FswStartBlockNo");
            this.textBox_FswStartBlockNo.Name = "textBox_FswStartBlockNo";
            this.textBox_FswStartBlockNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // textBox_FswEndBlockNo
            // 
            this.textBox_FswEndBlockNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_FswEndBlockNo, "textBox_FswEndBlockNo");
            this.textBox_FswEndBlockNo.Name = "textBox_FswEndBlockNo";
            this.textBox_FswEndBlockNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // label_FswStartBlockNo
            // 
            resources.ApplyResources(this.label_FswStartBlockNo, "label_FswStartBlockNo");
            this.label_FswStartBlockNo.Name = "label_FswStartBlockNo";
            // 
            // label_FswEndBlockNo
            // 
            resources.ApplyResources(this.label_FswEndBlockNo, "label_FswEndBlockNo");
            this.label_FswEndBlockNo.Name = "label_FswEndBlockNo";
            // 
            // comboBox_FswControl
            // 
            this.comboBox_FswControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_FswControl, "comboBox_FswControl");
            this.comboBox_FswControl.FormattingEnabled = true;
            this.comboBox_FswControl.Name = "comboBox_FswControl";
            // 
            // checkBox_FswProtection
            // 
            resources.ApplyResources(this.checkBox_FswProtection, "checkBox_FswProtection");
            this.checkBox_FswProtection.Name = "checkBox_FswProtection";
            this.checkBox_FswProtection.UseVisualStyleBackColor = true;
            // 
            // label_FswControl
            // 
            resources.ApplyResources(this.label_FswControl, "label_FswControl");
            this.label_FswControl.Name = "label_FswControl";
            // 
            // panel_SecuritySettings
            // 
            this.panel_SecuritySettings.Controls.Add(this.radioButton_SecurityVerify);
            this.panel_SecuritySettings.Controls.Add(this.radioButton_SecuritySetting);
            this.panel_SecuritySettings.Controls.Add(this.label_tabPage2_Separator_Security);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_SecuritySettings);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_NotErase);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_BootCluster);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_ProgrammerIdAuthentication);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_ProgrammerConnection);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_TestMode);
            this.panel_SecuritySettings.Controls.Add(this.checkBox_NotProgramming);
            this.panel_SecuritySettings.Controls.Add(this.textBox_BootBlockNo);
            this.panel_SecuritySettings.Controls.Add(this.textBox_StartBlock);
            this.panel_SecuritySettings.Controls.Add(this.textBox_EndBlock);
            this.panel_SecuritySettings.Controls.Add(this.label_BootBlockNo);
            this.panel_SecuritySettings.Controls.Add(this.label_StartBlock);
            this.panel_SecuritySettings.Controls.Add(this.label_EndBlock);
            resources.ApplyResources(this.panel_SecuritySettings, "panel_SecuritySettings");
            this.panel_SecuritySettings.Name = "panel_SecuritySettings";
            // 
            // radioButton_SecurityVerify
            // 
            resources.ApplyResources(this.radioButton_SecurityVerify, "radioButton_SecurityVerify");
            this.radioButton_SecurityVerify.Name = "radioButton_SecurityVerify";
            this.radioButton_SecurityVerify.UseVisualStyleBackColor = true;
            // 
            // radioButton_SecuritySetting
            // 
            this.radioButton_SecuritySetting.Checked = true;
            resources.ApplyResources(this.radioButton_SecuritySetting, "radioButton_SecuritySetting");
            this.radioButton_SecuritySetting.Name = "radioButton_SecuritySetting";
            this.radioButton_SecuritySetting.TabStop = true;
            this.radioButton_SecuritySetting.UseVisualStyleBackColor = true;
            // 
            // label_tabPage2_Separator_Security
            // 
            resources.ApplyResources(this.label_tabPage2_Separator_Security, "label_tabPage2_Separator_Security");
            this.label_tabPage2_Separator_Security.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage2_Separator_Security.Name = "label_tabPage2_Separator_Security";
            // 
            // checkBox_SecuritySettings
            // 
            resources.ApplyResources(this.checkBox_SecuritySettings, "checkBox_SecuritySettings");
            this.checkBox_SecuritySettings.Name = "checkBox_SecuritySettings";
            this.checkBox_SecuritySettings.UseVisualStyleBackColor = true;
            this.checkBox_SecuritySettings.CheckedChanged += new System.EventHandler(this.CheckBox_SecuritySettings_CheckedChanged);
            // 
            // checkBox_NotErase
            // 
            resources.ApplyResources(this.checkBox_NotErase, "checkBox_NotErase");
            this.checkBox_NotErase.Name = "checkBox_NotErase";
            this.checkBox_NotErase.UseVisualStyleBackColor = true;
            // 
            // checkBox_BootCluster
            // 
            resources.ApplyResources(this.checkBox_BootCluster, "checkBox_BootCluster");
            this.checkBox_BootCluster.Name = "checkBox_BootCluster";
            this.checkBox_BootCluster.UseVisualStyleBackColor = true;
            // 
            // checkBox_ProgrammerIdAuthentication
            // 
            resources.ApplyResources(this.checkBox_ProgrammerIdAuthentication, "checkBox_ProgrammerIdAuthentication");
            this.checkBox_ProgrammerIdAuthentication.Name = "checkBox_ProgrammerIdAuthentication";
            this.checkBox_ProgrammerIdAuthentication.UseVisualStyleBackColor = true;
            // 
            // checkBox_ProgrammerConnection
            // 
            resources.ApplyResources(this.checkBox_ProgrammerConnection, "checkBox_ProgrammerConnection");
            this.checkBox_ProgrammerConnection.Name = "checkBox_ProgrammerConnection";
            this.checkBox_ProgrammerConnection.UseVisualStyleBackColor = true;
            // 
            // checkBox_TestMode
            // 
            resources.ApplyResources(this.checkBox_TestMode, "checkBox_TestMode");
            this.checkBox_TestMode.Name = "checkBox_TestMode";
            this.checkBox_TestMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_NotProgramming
            // 
            resources.ApplyResources(this.checkBox_NotProgramming, "checkBox_NotProgramming");
            this.checkBox_NotProgramming.Name = "checkBox_NotProgramming";
            this.checkBox_NotProgramming.UseVisualStyleBackColor = true;
            // 
            // textBox_BootBlockNo
            // 
            resources.ApplyResources(this.textBox_BootBlockNo, "textBox_BootBlockNo");
            this.textBox_BootBlockNo.Name = "textBox_BootBlockNo";
            this.textBox_BootBlockNo.ReadOnly = true;
            this.textBox_BootBlockNo.TabStop = false;
            // 
            // textBox_StartBlock
            // 
            this.textBox_StartBlock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartBlock, "textBox_StartBlock");
            this.textBox_StartBlock.Name = "textBox_StartBlock";
            this.textBox_StartBlock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Block_KeyPress);
            // 
            // textBox_EndBlock
            // 
            this.textBox_EndBlock.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndBlock, "textBox_EndBlock");
            this.textBox_EndBlock.Name = "textBox_EndBlock";
            this.textBox_EndBlock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Block_KeyPress);
            // 
            // label_BootBlockNo
            // 
            resources.ApplyResources(this.label_BootBlockNo, "label_BootBlockNo");
            this.label_BootBlockNo.Name = "label_BootBlockNo";
            // 
            // label_StartBlock
            // 
            resources.ApplyResources(this.label_StartBlock, "label_StartBlock");
            this.label_StartBlock.Name = "label_StartBlock";
            // 
            // label_EndBlock
            // 
            resources.ApplyResources(this.label_EndBlock, "label_EndBlock");
            this.label_EndBlock.Name = "label_EndBlock";
            // 
            // panel_FlashReadProtection
            // 
            this.panel_FlashReadProtection.Controls.Add(this.label_tabPage2_Separator_Frp);
            this.panel_FlashReadProtection.Controls.Add(this.checkBox_FlashReadProtection);
            this.panel_FlashReadProtection.Controls.Add(this.checkBox_FrpProtect);
            this.panel_FlashReadProtection.Controls.Add(this.textBox_FrpStart);
            this.panel_FlashReadProtection.Controls.Add(this.textBox_FrpEnd);
            this.panel_FlashReadProtection.Controls.Add(this.label_FrpStart);
            this.panel_FlashReadProtection.Controls.Add(this.label_FrpEnd);
            resources.ApplyResources(this.panel_FlashReadProtection, "panel_FlashReadProtection");
            this.panel_FlashReadProtection.Name = "panel_FlashReadProtection";
            // 
            // label_tabPage2_Separator_Frp
            // 
            resources.ApplyResources(this.label_tabPage2_Separator_Frp, "label_tabPage2_Separator_Frp");
            this.label_tabPage2_Separator_Frp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage2_Separator_Frp.Name = "label_tabPage2_Separator_Frp";
            // 
            // checkBox_FlashReadProtection
            // 
            resources.ApplyResources(this.checkBox_FlashReadProtection, "checkBox_FlashReadProtection");
            this.checkBox_FlashReadProtection.Name = "checkBox_FlashReadProtection";
            this.checkBox_FlashReadProtection.UseVisualStyleBackColor = true;
            this.checkBox_FlashReadProtection.CheckedChanged += new System.EventHandler(this.CheckBox_FlashReadProtection_CheckedChanged);
            // 
            // checkBox_FrpProtect
            // 
            resources.ApplyResources(this.checkBox_FrpProtect, "checkBox_FrpProtect");
            this.checkBox_FrpProtect.Name = "checkBox_FrpProtect";
            this.checkBox_FrpProtect.UseVisualStyleBackColor = true;
            // 
            // textBox_FrpStart
            // 
            this.textBox_FrpStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_FrpStart, "textBox_FrpStart");
            this.textBox_FrpStart.Name = "textBox_FrpStart";
            this.textBox_FrpStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // textBox_FrpEnd
            // 
            this.textBox_FrpEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_FrpEnd, "textBox_FrpEnd");
            this.textBox_FrpEnd.Name = "textBox_FrpEnd";
            this.textBox_FrpEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // label_FrpStart
            // 
            resources.ApplyResources(this.label_FrpStart, "label_FrpStart");
            this.label_FrpStart.Name = "label_FrpStart";
            // 
            // label_FrpEnd
            // 
            resources.ApplyResources(this.label_FrpEnd, "label_FrpEnd");
            this.label_FrpEnd.Name = "label_FrpEnd";
            // 
            // panel_IdCheck
            // 
            this.panel_IdCheck.Controls.Add(this.checkBox_IdCheck);
            this.panel_IdCheck.Controls.Add(this.textBox_IdCheckData);
            this.panel_IdCheck.Controls.Add(this.comboBox_IdCheckType);
            this.panel_IdCheck.Controls.Add(this.labe_lIdCheckType);
            this.panel_IdCheck.Controls.Add(this.label_IdCheckData);
            this.panel_IdCheck.Controls.Add(this.label_IdCheckNum);
            this.panel_IdCheck.Controls.Add(this.comboBox_IdCheckNum);
            this.panel_IdCheck.Controls.Add(this.checkBox_BlankProduct);
            resources.ApplyResources(this.panel_IdCheck, "panel_IdCheck");
            this.panel_IdCheck.Name = "panel_IdCheck";
            // 
            // checkBox_IdCheck
            // 
            resources.ApplyResources(this.checkBox_IdCheck, "checkBox_IdCheck");
            this.checkBox_IdCheck.Name = "checkBox_IdCheck";
            this.checkBox_IdCheck.UseVisualStyleBackColor = true;
            this.checkBox_IdCheck.CheckedChanged += new System.EventHandler(this.CheckBox_IdCheck_CheckedChanged);
            // 
            // textBox_IdCheckData
            // 
            resources.ApplyResources(this.textBox_IdCheckData, "textBox_IdCheckData");
            this.textBox_IdCheckData.Name = "textBox_IdCheckData";
            this.textBox_IdCheckData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_IdCheckData_KeyPress);
            // 
            // comboBox_IdCheckType
            // 
            this.comboBox_IdCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_IdCheckType, "comboBox_IdCheckType");
            this.comboBox_IdCheckType.FormattingEnabled = true;
            this.comboBox_IdCheckType.Name = "comboBox_IdCheckType";
            this.comboBox_IdCheckType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_IdCheckType_SelectedIndexChanged);
            // 
            // labe_lIdCheckType
            // 
            resources.ApplyResources(this.labe_lIdCheckType, "labe_lIdCheckType");
            this.labe_lIdCheckType.Name = "labe_lIdCheckType";
            // 
            // label_IdCheckData
            // 
            resources.ApplyResources(this.label_IdCheckData, "label_IdCheckData");
            this.label_IdCheckData.Name = "label_IdCheckData";
            // 
            // label_IdCheckNum
            // 
            resources.ApplyResources(this.label_IdCheckNum, "label_IdCheckNum");
            this.label_IdCheckNum.Name = "label_IdCheckNum";
            // 
            // comboBox_IdCheckNum
            // 
            this.comboBox_IdCheckNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_IdCheckNum, "comboBox_IdCheckNum");
            this.comboBox_IdCheckNum.FormattingEnabled = true;
            this.comboBox_IdCheckNum.Name = "comboBox_IdCheckNum";
            // 
            // checkBox_BlankProduct
            // 
            resources.ApplyResources(this.checkBox_BlankProduct, "checkBox_BlankProduct");
            this.checkBox_BlankProduct.Name = "checkBox_BlankProduct";
            this.checkBox_BlankProduct.UseVisualStyleBackColor = true;
            // 
            // panel_AccessWindow
            // 
            this.panel_AccessWindow.Controls.Add(this.label_tabPage2_Separator_AW);
            this.panel_AccessWindow.Controls.Add(this.checkBox_AccessWindow);
            this.panel_AccessWindow.Controls.Add(this.checkBox_AW_Protect);
            this.panel_AccessWindow.Controls.Add(this.textBox_AW_StartAddr);
            this.panel_AccessWindow.Controls.Add(this.textBox_AW_EndAddr);
            this.panel_AccessWindow.Controls.Add(this.label_AW_StartAddr);
            this.panel_AccessWindow.Controls.Add(this.label_AW_EndAddr);
            this.panel_AccessWindow.Controls.Add(this.comboBox_AW_ProcessingContent);
            this.panel_AccessWindow.Controls.Add(this.comboBox_AW_AreaSpecification);
            this.panel_AccessWindow.Controls.Add(this.label_AW_ProcessingContent);
            this.panel_AccessWindow.Controls.Add(this.label_AW_AreaSpecification);
            resources.ApplyResources(this.panel_AccessWindow, "panel_AccessWindow");
            this.panel_AccessWindow.Name = "panel_AccessWindow";
            // 
            // label_tabPage2_Separator_AW
            // 
            resources.ApplyResources(this.label_tabPage2_Separator_AW, "label_tabPage2_Separator_AW");
            this.label_tabPage2_Separator_AW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage2_Separator_AW.Name = "label_tabPage2_Separator_AW";
            // 
            // checkBox_AccessWindow
            // 
            resources.ApplyResources(this.checkBox_AccessWindow, "checkBox_AccessWindow");
            this.checkBox_AccessWindow.Name = "checkBox_AccessWindow";
            this.checkBox_AccessWindow.UseVisualStyleBackColor = true;
            this.checkBox_AccessWindow.CheckedChanged += new System.EventHandler(this.CheckBox_AccessWindow_CheckedChanged);
            // 
            // checkBox_AW_Protect
            // 
            resources.ApplyResources(this.checkBox_AW_Protect, "checkBox_AW_Protect");
            this.checkBox_AW_Protect.Name = "checkBox_AW_Protect";
            this.checkBox_AW_Protect.UseVisualStyleBackColor = true;
            // 
            // textBox_AW_StartAddr
            // 
            this.textBox_AW_StartAddr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AW_StartAddr, "textBox_AW_StartAddr");
            this.textBox_AW_StartAddr.Name = "textBox_AW_StartAddr";
            this.textBox_AW_StartAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // textBox_AW_EndAddr
            // 
            this.textBox_AW_EndAddr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AW_EndAddr, "textBox_AW_EndAddr");
            this.textBox_AW_EndAddr.Name = "textBox_AW_EndAddr";
            this.textBox_AW_EndAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // label_AW_StartAddr
            // 
            resources.ApplyResources(this.label_AW_StartAddr, "label_AW_StartAddr");
            this.label_AW_StartAddr.Name = "label_AW_StartAddr";
            // 
            // label_AW_EndAddr
            // 
            resources.ApplyResources(this.label_AW_EndAddr, "label_AW_EndAddr");
            this.label_AW_EndAddr.Name = "label_AW_EndAddr";
            // 
            // comboBox_AW_ProcessingContent
            // 
            this.comboBox_AW_ProcessingContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_AW_ProcessingContent, "comboBox_AW_ProcessingContent");
            this.comboBox_AW_ProcessingContent.FormattingEnabled = true;
            this.comboBox_AW_ProcessingContent.Name = "comboBox_AW_ProcessingContent";
            // 
            // comboBox_AW_AreaSpecification
            // 
            this.comboBox_AW_AreaSpecification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_AW_AreaSpecification, "comboBox_AW_AreaSpecification");
            this.comboBox_AW_AreaSpecification.FormattingEnabled = true;
            this.comboBox_AW_AreaSpecification.Name = "comboBox_AW_AreaSpecification";
            // 
            // label_AW_ProcessingContent
            // 
            resources.ApplyResources(this.label_AW_ProcessingContent, "label_AW_ProcessingContent");
            this.label_AW_ProcessingContent.Name = "label_AW_ProcessingContent";
            // 
            // label_AW_AreaSpecification
            // 
            resources.ApplyResources(this.label_AW_AreaSpecification, "label_AW_AreaSpecification");
            this.label_AW_AreaSpecification.Name = "label_AW_AreaSpecification";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.comboBox_Bank);
            this.tabPage3.Controls.Add(this.label_Bank);
            this.tabPage3.Controls.Add(this.label_ofs1);
            this.tabPage3.Controls.Add(this.label_TmType);
            this.tabPage3.Controls.Add(this.label_OptionalRegisterType);
            this.tabPage3.Controls.Add(this.label_ofs0);
            this.tabPage3.Controls.Add(this.comboBox_BankSetting);
            this.tabPage3.Controls.Add(this.comboBox_RomcodeSet);
            this.tabPage3.Controls.Add(this.comboBox_TmType);
            this.tabPage3.Controls.Add(this.comboBox_OfsType);
            this.tabPage3.Controls.Add(this.textBox_Ofs1);
            this.tabPage3.Controls.Add(this.textBox_TmData);
            this.tabPage3.Controls.Add(this.textBox_Ofs0);
            this.tabPage3.Controls.Add(this.checkBox_BlockEraseProtect);
            this.tabPage3.Controls.Add(this.checkBox_ProgramProtect);
            this.tabPage3.Controls.Add(this.checkBox_ReadProtect);
            this.tabPage3.Controls.Add(this.checkBox_DualSwitch);
            this.tabPage3.Controls.Add(this.checkBox_Ocd);
            this.tabPage3.Controls.Add(this.checkBox_SerialProgrammer);
            this.tabPage3.Controls.Add(this.checkBox_RomCodeSetting);
            this.tabPage3.Controls.Add(this.checkBox_TmArea);
            this.tabPage3.Controls.Add(this.checkBox_SetOptionalRegister);
            this.tabPage3.Controls.Add(this.checkBox_ProtectionSetting);
            this.tabPage3.Controls.Add(this.checkBox_Option);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // comboBox_Bank
            // 
            this.comboBox_Bank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Bank, "comboBox_Bank");
            this.comboBox_Bank.FormattingEnabled = true;
            this.comboBox_Bank.Name = "comboBox_Bank";
            // 
            // label_Bank
            // 
            resources.ApplyResources(this.label_Bank, "label_Bank");
            this.label_Bank.Name = "label_Bank";
            // 
            // label_ofs1
            // 
            resources.ApplyResources(this.label_ofs1, "label_ofs1");
            this.label_ofs1.Name = "label_ofs1";
            // 
            // label_TmType
            // 
            resources.ApplyResources(this.label_TmType, "label_TmType");
            this.label_TmType.Name = "label_TmType";
            // 
            // label_OptionalRegisterType
            // 
            resources.ApplyResources(this.label_OptionalRegisterType, "label_OptionalRegisterType");
            this.label_OptionalRegisterType.Name = "label_OptionalRegisterType";
            // 
            // label_ofs0
            // 
            resources.ApplyResources(this.label_ofs0, "label_ofs0");
            this.label_ofs0.Name = "label_ofs0";
            // 
            // comboBox_BankSetting
            // 
            this.comboBox_BankSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_BankSetting, "comboBox_BankSetting");
            this.comboBox_BankSetting.FormattingEnabled = true;
            this.comboBox_BankSetting.Name = "comboBox_BankSetting";
            // 
            // comboBox_RomcodeSet
            // 
            this.comboBox_RomcodeSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_RomcodeSet, "comboBox_RomcodeSet");
            this.comboBox_RomcodeSet.FormattingEnabled = true;
            this.comboBox_RomcodeSet.Name = "comboBox_RomcodeSet";
            // 
            // comboBox_TmType
            // 
            this.comboBox_TmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_TmType, "comboBox_TmType");
            this.comboBox_TmType.FormattingEnabled = true;
            this.comboBox_TmType.Name = "comboBox_TmType";
            this.comboBox_TmType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TmType_SelectedIndexChanged);
            // 
            // comboBox_OfsType
            // 
            this.comboBox_OfsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_OfsType, "comboBox_OfsType");
            this.comboBox_OfsType.FormattingEnabled = true;
            this.comboBox_OfsType.Name = "comboBox_OfsType";
            this.comboBox_OfsType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OfsType_SelectedIndexChanged);
            // 
            // textBox_Ofs1
            // 
            resources.ApplyResources(this.textBox_Ofs1, "textBox_Ofs1");
            this.textBox_Ofs1.Name = "textBox_Ofs1";
            this.textBox_Ofs1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Ofs_KeyPress);
            // 
            // textBox_TmData
            // 
            resources.ApplyResources(this.textBox_TmData, "textBox_TmData");
            this.textBox_TmData.Name = "textBox_TmData";
            this.textBox_TmData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_TmData_KeyPress);
            // 
            // textBox_Ofs0
            // 
            resources.ApplyResources(this.textBox_Ofs0, "textBox_Ofs0");
            this.textBox_Ofs0.Name = "textBox_Ofs0";
            this.textBox_Ofs0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Ofs_KeyPress);
            // 
            // checkBox_BlockEraseProtect
            // 
            resources.ApplyResources(this.checkBox_BlockEraseProtect, "checkBox_BlockEraseProtect");
            this.checkBox_BlockEraseProtect.Name = "checkBox_BlockEraseProtect";
            this.checkBox_BlockEraseProtect.UseVisualStyleBackColor = true;
            // 
            // checkBox_ProgramProtect
            // 
            resources.ApplyResources(this.checkBox_ProgramProtect, "checkBox_ProgramProtect");
            this.checkBox_ProgramProtect.Name = "checkBox_ProgramProtect";
            this.checkBox_ProgramProtect.UseVisualStyleBackColor = true;
            // 
            // checkBox_ReadProtect
            // 
            resources.ApplyResources(this.checkBox_ReadProtect, "checkBox_ReadProtect");
            this.checkBox_ReadProtect.Name = "checkBox_ReadProtect";
            this.checkBox_ReadProtect.UseVisualStyleBackColor = true;
            // 
            // checkBox_DualSwitch
            // 
            resources.ApplyResources(this.checkBox_DualSwitch, "checkBox_DualSwitch");
            this.checkBox_DualSwitch.Name = "checkBox_DualSwitch";
            this.checkBox_DualSwitch.UseVisualStyleBackColor = true;
            this.checkBox_DualSwitch.CheckedChanged += new System.EventHandler(this.CheckBox_DualSwitch_CheckedChanged);
            // 
            // checkBox_Ocd
            // 
            resources.ApplyResources(this.checkBox_Ocd, "checkBox_Ocd");
            this.checkBox_Ocd.Name = "checkBox_Ocd";
            this.checkBox_Ocd.UseVisualStyleBackColor = true;
            // 
            // checkBox_SerialProgrammer
            // 
            resources.ApplyResources(this.checkBox_SerialProgrammer, "checkBox_SerialProgrammer");
            this.checkBox_SerialProgrammer.Name = "checkBox_SerialProgrammer";
            this.checkBox_SerialProgrammer.UseVisualStyleBackColor = true;
            // 
            // checkBox_RomCodeSetting
            // 
            resources.ApplyResources(this.checkBox_RomCodeSetting, "checkBox_RomCodeSetting");
            this.checkBox_RomCodeSetting.Name = "checkBox_RomCodeSetting";
            this.checkBox_RomCodeSetting.UseVisualStyleBackColor = true;
            this.checkBox_RomCodeSetting.CheckedChanged += new System.EventHandler(this.CheckBox_RomCodeSetting_CheckedChanged);
            // 
            // checkBox_TmArea
            // 
            resources.ApplyResources(this.checkBox_TmArea, "checkBox_TmArea");
            this.checkBox_TmArea.Name = "checkBox_TmArea";
            this.checkBox_TmArea.UseVisualStyleBackColor = true;
            this.checkBox_TmArea.CheckedChanged += new System.EventHandler(this.CheckBox_TmArea_CheckedChanged);
            // 
            // checkBox_SetOptionalRegister
            // 
            resources.ApplyResources(this.checkBox_SetOptionalRegister, "checkBox_SetOptionalRegister");
            this.checkBox_SetOptionalRegister.Name = "checkBox_SetOptionalRegister";
            this.checkBox_SetOptionalRegister.UseVisualStyleBackColor = true;
            this.checkBox_SetOptionalRegister.CheckedChanged += new System.EventHandler(this.CheckBox_SetOptionalRegister_CheckedChanged);
            // 
            // checkBox_ProtectionSetting
            // 
            resources.ApplyResources(this.checkBox_ProtectionSetting, "checkBox_ProtectionSetting");
            this.checkBox_ProtectionSetting.Name = "checkBox_ProtectionSetting";
            this.checkBox_ProtectionSetting.UseVisualStyleBackColor = true;
            this.checkBox_ProtectionSetting.CheckedChanged += new System.EventHandler(this.CheckBox_ProtectionSetting_CheckedChanged);
            // 
            // checkBox_Option
            // 
            resources.ApplyResources(this.checkBox_Option, "checkBox_Option");
            this.checkBox_Option.Name = "checkBox_Option";
            this.checkBox_Option.UseVisualStyleBackColor = true;
            this.checkBox_Option.CheckedChanged += new System.EventHandler(this.CheckBox_Option_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel_BTBLS);
            this.tabPage4.Controls.Add(this.panel_SecureDriver);
            this.tabPage4.Controls.Add(this.panel_ExtraOption);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel_BTBLS
            // 
            this.panel_BTBLS.Controls.Add(this.radioButton_BTBLS_Verify);
            this.panel_BTBLS.Controls.Add(this.radioButton_BTBLS_Set);
            this.panel_BTBLS.Controls.Add(this.checkBox_BAPR);
            this.panel_BTBLS.Controls.Add(this.label_tabPage4_Separator_BTBLS);
            this.panel_BTBLS.Controls.Add(this.checkBox_BTBLS);
            this.panel_BTBLS.Controls.Add(this.comboBox_BTBLS_Setting);
            this.panel_BTBLS.Controls.Add(this.label_BTBLS_Setting);
            resources.ApplyResources(this.panel_BTBLS, "panel_BTBLS");
            this.panel_BTBLS.Name = "panel_BTBLS";
            // 
            // radioButton_BTBLS_Verify
            // 
            resources.ApplyResources(this.radioButton_BTBLS_Verify, "radioButton_BTBLS_Verify");
            this.radioButton_BTBLS_Verify.Name = "radioButton_BTBLS_Verify";
            this.radioButton_BTBLS_Verify.UseVisualStyleBackColor = true;
            this.radioButton_BTBLS_Verify.CheckedChanged += new System.EventHandler(this.RadioButton_BTBLS_Set_Verify_CheckedChanged);
            // 
            // radioButton_BTBLS_Set
            // 
            this.radioButton_BTBLS_Set.Checked = true;
            resources.ApplyResources(this.radioButton_BTBLS_Set, "radioButton_BTBLS_Set");
            this.radioButton_BTBLS_Set.Name = "radioButton_BTBLS_Set";
            this.radioButton_BTBLS_Set.TabStop = true;
            this.radioButton_BTBLS_Set.UseVisualStyleBackColor = true;
            this.radioButton_BTBLS_Set.CheckedChanged += new System.EventHandler(this.RadioButton_BTBLS_Set_Verify_CheckedChanged);
            // 
            // checkBox_BAPR
            // 
            resources.ApplyResources(this.checkBox_BAPR, "checkBox_BAPR");
            this.checkBox_BAPR.Name = "checkBox_BAPR";
            this.checkBox_BAPR.UseVisualStyleBackColor = true;
            // 
            // label_tabPage4_Separator_BTBLS
            // 
            resources.ApplyResources(this.label_tabPage4_Separator_BTBLS, "label_tabPage4_Separator_BTBLS");
            this.label_tabPage4_Separator_BTBLS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage4_Separator_BTBLS.Name = "label_tabPage4_Separator_BTBLS";
            // 
            // checkBox_BTBLS
            // 
            resources.ApplyResources(this.checkBox_BTBLS, "checkBox_BTBLS");
            this.checkBox_BTBLS.Name = "checkBox_BTBLS";
            this.checkBox_BTBLS.UseVisualStyleBackColor = true;
            this.checkBox_BTBLS.CheckedChanged += new System.EventHandler(this.CheckBox_BTBLS_CheckedChanged);
            // 
            // comboBox_BTBLS_Setting
            // 
            this.comboBox_BTBLS_Setting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BTBLS_Setting.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_BTBLS_Setting, "comboBox_BTBLS_Setting");
            this.comboBox_BTBLS_Setting.Name = "comboBox_BTBLS_Setting";
            // 
            // label_BTBLS_Setting
            // 
            resources.ApplyResources(this.label_BTBLS_Setting, "label_BTBLS_Setting");
            this.label_BTBLS_Setting.Name = "label_BTBLS_Setting";
            // 
            // panel_SecureDriver
            // 
            this.panel_SecureDriver.Controls.Add(this.checkBox_SecureDriver);
            this.panel_SecureDriver.Controls.Add(this.comboBox_SecureDriverFile);
            this.panel_SecureDriver.Controls.Add(this.label_SecureDriverFile);
            resources.ApplyResources(this.panel_SecureDriver, "panel_SecureDriver");
            this.panel_SecureDriver.Name = "panel_SecureDriver";
            // 
            // checkBox_SecureDriver
            // 
            resources.ApplyResources(this.checkBox_SecureDriver, "checkBox_SecureDriver");
            this.checkBox_SecureDriver.Name = "checkBox_SecureDriver";
            this.checkBox_SecureDriver.UseVisualStyleBackColor = true;
            this.checkBox_SecureDriver.CheckedChanged += new System.EventHandler(this.CheckBox_SecureDriver_CheckedChanged);
            // 
            // comboBox_SecureDriverFile
            // 
            this.comboBox_SecureDriverFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SecureDriverFile.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SecureDriverFile, "comboBox_SecureDriverFile");
            this.comboBox_SecureDriverFile.Name = "comboBox_SecureDriverFile";
            // 
            // label_SecureDriverFile
            // 
            resources.ApplyResources(this.label_SecureDriverFile, "label_SecureDriverFile");
            this.label_SecureDriverFile.Name = "label_SecureDriverFile";
            // 
            // panel_ExtraOption
            // 
            this.panel_ExtraOption.Controls.Add(this.checkBox_ExtraOption);
            this.panel_ExtraOption.Controls.Add(this.textBox_ExtraOptionData);
            this.panel_ExtraOption.Controls.Add(this.checkBox_ExtraOptionWriteProhibited);
            this.panel_ExtraOption.Controls.Add(this.label_ExtraOptionData);
            this.panel_ExtraOption.Controls.Add(this.label_tabPage4_Separator_ExtraOptin);
            resources.ApplyResources(this.panel_ExtraOption, "panel_ExtraOption");
            this.panel_ExtraOption.Name = "panel_ExtraOption";
            // 
            // checkBox_ExtraOption
            // 
            resources.ApplyResources(this.checkBox_ExtraOption, "checkBox_ExtraOption");
            this.checkBox_ExtraOption.Name = "checkBox_ExtraOption";
            this.checkBox_ExtraOption.UseVisualStyleBackColor = true;
            this.checkBox_ExtraOption.CheckedChanged += new System.EventHandler(this.CheckBox_ExtraOption_CheckedChanged);
            // 
            // textBox_ExtraOptionData
            // 
            this.textBox_ExtraOptionData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_ExtraOptionData, "textBox_ExtraOptionData");
            this.textBox_ExtraOptionData.Name = "textBox_ExtraOptionData";
            this.textBox_ExtraOptionData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_NumAF_KeyPress);
            // 
            // checkBox_ExtraOptionWriteProhibited
            // 
            resources.ApplyResources(this.checkBox_ExtraOptionWriteProhibited, "checkBox_ExtraOptionWriteProhibited");
            this.checkBox_ExtraOptionWriteProhibited.Name = "checkBox_ExtraOptionWriteProhibited";
            this.checkBox_ExtraOptionWriteProhibited.UseVisualStyleBackColor = true;
            // 
            // label_ExtraOptionData
            // 
            this.label_ExtraOptionData.CausesValidation = false;
            resources.ApplyResources(this.label_ExtraOptionData, "label_ExtraOptionData");
            this.label_ExtraOptionData.Name = "label_ExtraOptionData";
            // 
            // label_tabPage4_Separator_ExtraOptin
            // 
            resources.ApplyResources(this.label_tabPage4_Separator_ExtraOptin, "label_tabPage4_Separator_ExtraOptin");
            this.label_tabPage4_Separator_ExtraOptin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage4_Separator_ExtraOptin.Name = "label_tabPage4_Separator_ExtraOptin";
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label_MainClockRange);
            this.tabPage6.Controls.Add(this.textBox_PeripheralsMultiplication);
            this.tabPage6.Controls.Add(this.textBox_MainMultiplication);
            this.tabPage6.Controls.Add(this.label_PeripheralsMultiplication);
            this.tabPage6.Controls.Add(this.textBox_MainClock);
            this.tabPage6.Controls.Add(this.label_MainMultiplication);
            this.tabPage6.Controls.Add(this.label_MainClock);
            this.tabPage6.Controls.Add(this.label_tabPage6_Separator2);
            this.tabPage6.Controls.Add(this.label_tabPage6_Separator1);
            this.tabPage6.Controls.Add(this.label_BaudRate);
            this.tabPage6.Controls.Add(this.label37);
            this.tabPage6.Controls.Add(this.comboBox_PeripheralsMultiplication);
            this.tabPage6.Controls.Add(this.comboBox_MainMultiplication);
            this.tabPage6.Controls.Add(this.comboBox_BaudRate);
            this.tabPage6.Controls.Add(this.comboBox_Vdd);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label_MainClockRange
            // 
            resources.ApplyResources(this.label_MainClockRange, "label_MainClockRange");
            this.label_MainClockRange.Name = "label_MainClockRange";
            // 
            // textBox_PeripheralsMultiplication
            // 
            resources.ApplyResources(this.textBox_PeripheralsMultiplication, "textBox_PeripheralsMultiplication");
            this.textBox_PeripheralsMultiplication.Name = "textBox_PeripheralsMultiplication";
            // 
            // textBox_MainMultiplication
            // 
            resources.ApplyResources(this.textBox_MainMultiplication, "textBox_MainMultiplication");
            this.textBox_MainMultiplication.Name = "textBox_MainMultiplication";
            // 
            // label_PeripheralsMultiplication
            // 
            resources.ApplyResources(this.label_PeripheralsMultiplication, "label_PeripheralsMultiplication");
            this.label_PeripheralsMultiplication.Name = "label_PeripheralsMultiplication";
            // 
            // textBox_MainClock
            // 
            resources.ApplyResources(this.textBox_MainClock, "textBox_MainClock");
            this.textBox_MainClock.Name = "textBox_MainClock";
            this.textBox_MainClock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_MainClock_KeyPress);
            // 
            // label_MainMultiplication
            // 
            resources.ApplyResources(this.label_MainMultiplication, "label_MainMultiplication");
            this.label_MainMultiplication.Name = "label_MainMultiplication";
            // 
            // label_MainClock
            // 
            resources.ApplyResources(this.label_MainClock, "label_MainClock");
            this.label_MainClock.Name = "label_MainClock";
            // 
            // label_tabPage6_Separator2
            // 
            resources.ApplyResources(this.label_tabPage6_Separator2, "label_tabPage6_Separator2");
            this.label_tabPage6_Separator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage6_Separator2.Name = "label_tabPage6_Separator2";
            // 
            // label_tabPage6_Separator1
            // 
            resources.ApplyResources(this.label_tabPage6_Separator1, "label_tabPage6_Separator1");
            this.label_tabPage6_Separator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_tabPage6_Separator1.Name = "label_tabPage6_Separator1";
            // 
            // label_BaudRate
            // 
            resources.ApplyResources(this.label_BaudRate, "label_BaudRate");
            this.label_BaudRate.Name = "label_BaudRate";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // comboBox_PeripheralsMultiplication
            // 
            this.comboBox_PeripheralsMultiplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_PeripheralsMultiplication, "comboBox_PeripheralsMultiplication");
            this.comboBox_PeripheralsMultiplication.FormattingEnabled = true;
            this.comboBox_PeripheralsMultiplication.Name = "comboBox_PeripheralsMultiplication";
            // 
            // comboBox_MainMultiplication
            // 
            this.comboBox_MainMultiplication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_MainMultiplication, "comboBox_MainMultiplication");
            this.comboBox_MainMultiplication.FormattingEnabled = true;
            this.comboBox_MainMultiplication.Name = "comboBox_MainMultiplication";
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_BaudRate, "comboBox_BaudRate");
            this.comboBox_BaudRate.FormattingEnabled = true;
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            // 
            // comboBox_Vdd
            // 
            this.comboBox_Vdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Vdd, "comboBox_Vdd");
            this.comboBox_Vdd.FormattingEnabled = true;
            this.comboBox_Vdd.Name = "comboBox_Vdd";
            // 
            // button_Making
            // 
            resources.ApplyResources(this.button_Making, "button_Making");
            this.button_Making.Name = "button_Making";
            this.button_Making.UseVisualStyleBackColor = true;
            this.button_Making.Click += new System.EventHandler(this.Button_Making_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // MakePBT_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Making);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MakePBT_Form";
            this.Load += new System.EventHandler(this.MakePBT_Form_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.tabPage0.PerformLayout();
            this.panel_CheckSumUserBoot.ResumeLayout(false);
            this.panel_CheckSumUserBoot.PerformLayout();
            this.panel_CheckSumDataFlash.ResumeLayout(false);
            this.panel_CheckSumDataFlash.PerformLayout();
            this.panel_CheckSumCodeFlash.ResumeLayout(false);
            this.panel_CheckSumCodeFlash.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel_SecurityRL.ResumeLayout(false);
            this.panel_Signature.ResumeLayout(false);
            this.panel_Signature.PerformLayout();
            this.panel_FswSettings.ResumeLayout(false);
            this.panel_FswSettings.PerformLayout();
            this.panel_SecuritySettings.ResumeLayout(false);
            this.panel_SecuritySettings.PerformLayout();
            this.panel_FlashReadProtection.ResumeLayout(false);
            this.panel_FlashReadProtection.PerformLayout();
            this.panel_IdCheck.ResumeLayout(false);
            this.panel_IdCheck.PerformLayout();
            this.panel_AccessWindow.ResumeLayout(false);
            this.panel_AccessWindow.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel_BTBLS.ResumeLayout(false);
            this.panel_SecureDriver.ResumeLayout(false);
            this.panel_ExtraOption.ResumeLayout(false);
            this.panel_ExtraOption.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
