using System.Windows.Forms;

namespace QuataTix
{
  partial class Main_Form
  {
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_Form));
      this.comboBox_DownLoadType = new System.Windows.Forms.ComboBox();
      this.textBox_log = new System.Windows.Forms.TextBox();
      this.button_StartDownload = new System.Windows.Forms.Button();
      this.textBox_EFP_Type = new System.Windows.Forms.TextBox();
      this.textBox_ProjectName = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.File_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.NewProject_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.SaveProject_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Open_Project_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.Upload_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.FileCheckSumCalc_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Setting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.EfpSecureSettting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.EfpBuzzerSetting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.UpdateSetting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.SwUpdate_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.FwUpdate_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.Hp_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.label7 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.textBox_VddSetting = new System.Windows.Forms.TextBox();
      this.button_PBTExecution = new System.Windows.Forms.Button();
      this.button_MakePbt = new System.Windows.Forms.Button();
      this.button_ReferencePbtFile = new System.Windows.Forms.Button();
      this.textBox_PbtFile = new System.Windows.Forms.TextBox();
      this.label_PbtFile = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.comboBox_McuName = new System.Windows.Forms.ComboBox();
      this.comboBox_Group = new System.Windows.Forms.ComboBox();
      this.label14 = new System.Windows.Forms.Label();
      this.comboBox_Famry = new System.Windows.Forms.ComboBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label_ProgramFiles = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.checkBox_Release6 = new System.Windows.Forms.CheckBox();
      this.checkBox_Release4 = new System.Windows.Forms.CheckBox();
      this.checkBox_Release2 = new System.Windows.Forms.CheckBox();
      this.checkBox_Release5 = new System.Windows.Forms.CheckBox();
      this.checkBox_Release3 = new System.Windows.Forms.CheckBox();
      this.checkBox_Release1 = new System.Windows.Forms.CheckBox();
      this.textBox_ProgramFileName6 = new System.Windows.Forms.TextBox();
      this.textBox_ProgramFileName5 = new System.Windows.Forms.TextBox();
      this.textBox_ProgramFileName4 = new System.Windows.Forms.TextBox();
      this.textBox_ProgramFileName3 = new System.Windows.Forms.TextBox();
      this.textBox_ProgramFileName2 = new System.Windows.Forms.TextBox();
      this.textBox_ProgramFileName1 = new System.Windows.Forms.TextBox();
      this.groupBox_TargetMCU = new System.Windows.Forms.GroupBox();
      this.label_COMPort = new System.Windows.Forms.Label();
      this.textBox_COM = new System.Windows.Forms.TextBox();
      this.button_COMSetting = new System.Windows.Forms.Button();
      this.groupBox_COMPortSetting = new System.Windows.Forms.GroupBox();
      this.textBox_FwVersion = new System.Windows.Forms.TextBox();
      this.label_FwVersion = new System.Windows.Forms.Label();
      this.button_LogClear = new System.Windows.Forms.Button();
      this.checkBox_Editing = new System.Windows.Forms.CheckBox();
      this.button_ProgramFileRegistration1 = new System.Windows.Forms.Button();
      this.button_ProgramFileRegistration2 = new System.Windows.Forms.Button();
      this.button_ProgramFileRegistration3 = new System.Windows.Forms.Button();
      this.button_ProgramFileRegistration4 = new System.Windows.Forms.Button();
      this.button_ProgramFileRegistration5 = new System.Windows.Forms.Button();
      this.button_ProgramFileRegistration6 = new System.Windows.Forms.Button();
      this.checkBox_HxwFileSave = new System.Windows.Forms.CheckBox();
      this.label_ProgramFileName1 = new System.Windows.Forms.Label();
      this.label_ProgramFileName2 = new System.Windows.Forms.Label();
      this.label_ProgramFileName3 = new System.Windows.Forms.Label();
      this.label_ProgramFileName4 = new System.Windows.Forms.Label();
      this.label_ProgramFileName5 = new System.Windows.Forms.Label();
      this.label_ProgramFileName6 = new System.Windows.Forms.Label();
      this.button_ShowDetails = new System.Windows.Forms.Button();
      this.panel_ProgramFiles = new System.Windows.Forms.Panel();
      this.checkBox_ProgramFilesView = new System.Windows.Forms.CheckBox();
      this.panel_Others = new System.Windows.Forms.Panel();
      this.button_LogDisplay = new System.Windows.Forms.Button();
      this.button_ReleasePbtFile = new System.Windows.Forms.Button();
      this.label_Update = new System.Windows.Forms.Label();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menuStrip1.SuspendLayout();
      this.groupBox_TargetMCU.SuspendLayout();
      this.groupBox_COMPortSetting.SuspendLayout();
      this.panel_ProgramFiles.SuspendLayout();
      this.panel_Others.SuspendLayout();
      this.SuspendLayout();
      // 
      // comboBox_DownLoadType
      // 
      this.comboBox_DownLoadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBox_DownLoadType, "comboBox_DownLoadType");
      this.comboBox_DownLoadType.FormattingEnabled = true;
      this.comboBox_DownLoadType.Name = "comboBox_DownLoadType";
      this.comboBox_DownLoadType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DownLoadType_SelectedIndexChanged);
      // 
      // textBox_log
      // 
      this.textBox_log.BackColor = System.Drawing.SystemColors.Window;
      this.textBox_log.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.textBox_log, "textBox_log");
      this.textBox_log.Name = "textBox_log";
      this.textBox_log.ReadOnly = true;
      this.textBox_log.TabStop = false;
      // 
      // button_StartDownload
      // 
      resources.ApplyResources(this.button_StartDownload, "button_StartDownload");
      this.button_StartDownload.Name = "button_StartDownload";
      this.button_StartDownload.UseVisualStyleBackColor = true;
      this.button_StartDownload.Click += new System.EventHandler(this.Button_StartDownload_Click);
      // 
      // textBox_EFP_Type
      // 
      this.textBox_EFP_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_EFP_Type, "textBox_EFP_Type");
      this.textBox_EFP_Type.Name = "textBox_EFP_Type";
      this.textBox_EFP_Type.ReadOnly = true;
      this.textBox_EFP_Type.TabStop = false;
      // 
      // textBox_ProjectName
      // 
      resources.ApplyResources(this.textBox_ProjectName, "textBox_ProjectName");
      this.textBox_ProjectName.Name = "textBox_ProjectName";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // menuStrip1
      // 
      this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_ToolStripMenuItem,
            this.Setting_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
      resources.ApplyResources(this.menuStrip1, "menuStrip1");
      this.menuStrip1.Name = "menuStrip1";
      // 
      // File_ToolStripMenuItem
      // 
      this.File_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewProject_ToolStripMenuItem,
            this.SaveProject_ToolStripMenuItem,
            this.Open_Project_ToolStripMenuItem,
            this.toolStripSeparator,
            this.Upload_ToolStripMenuItem,
            this.FileCheckSumCalc_ToolStripMenuItem,
            this.toolStripSeparator2});
      this.File_ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
      this.File_ToolStripMenuItem.Name = "File_ToolStripMenuItem";
      resources.ApplyResources(this.File_ToolStripMenuItem, "File_ToolStripMenuItem");
      // 
      // NewProject_ToolStripMenuItem
      // 
      this.NewProject_ToolStripMenuItem.Name = "NewProject_ToolStripMenuItem";
      resources.ApplyResources(this.NewProject_ToolStripMenuItem, "NewProject_ToolStripMenuItem");
      this.NewProject_ToolStripMenuItem.Click += new System.EventHandler(this.NewProject_ToolStripMenuItem_Click);
      // 
      // SaveProject_ToolStripMenuItem
      // 
      this.SaveProject_ToolStripMenuItem.Name = "SaveProject_ToolStripMenuItem";
      resources.ApplyResources(this.SaveProject_ToolStripMenuItem, "SaveProject_ToolStripMenuItem");
      this.SaveProject_ToolStripMenuItem.Click += new System.EventHandler(this.SaveProject_ToolStripMenuItem_Click);
      // 
      // Open_Project_ToolStripMenuItem
      // 
      this.Open_Project_ToolStripMenuItem.Name = "Open_Project_ToolStripMenuItem";
      resources.ApplyResources(this.Open_Project_ToolStripMenuItem, "Open_Project_ToolStripMenuItem");
      this.Open_Project_ToolStripMenuItem.Click += new System.EventHandler(this.Open_Project_ToolStripMenuItem_Click);
      // 
      // toolStripSeparator
      // 
      this.toolStripSeparator.Name = "toolStripSeparator";
      resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
      // 
      // Upload_ToolStripMenuItem
      // 
      this.Upload_ToolStripMenuItem.Name = "Upload_ToolStripMenuItem";
      resources.ApplyResources(this.Upload_ToolStripMenuItem, "Upload_ToolStripMenuItem");
      this.Upload_ToolStripMenuItem.Click += new System.EventHandler(this.UpLoad_ToolStripMenuItem_Click);
      // 
      // FileCheckSumCalc_ToolStripMenuItem
      // 
      this.FileCheckSumCalc_ToolStripMenuItem.Name = "FileCheckSumCalc_ToolStripMenuItem";
      resources.ApplyResources(this.FileCheckSumCalc_ToolStripMenuItem, "FileCheckSumCalc_ToolStripMenuItem");
      this.FileCheckSumCalc_ToolStripMenuItem.Click += new System.EventHandler(this.FileCheckSumCalc_ToolStripMenuItem_Click);
      // 
      // Setting_ToolStripMenuItem
      // 
      this.Setting_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EfpSecureSettting_ToolStripMenuItem,
            this.EfpBuzzerSetting_ToolStripMenuItem,
            this.UpdateSetting_ToolStripMenuItem});
      this.Setting_ToolStripMenuItem.Name = "Setting_ToolStripMenuItem";
      resources.ApplyResources(this.Setting_ToolStripMenuItem, "Setting_ToolStripMenuItem");
      // 
      // EfpSecureSettting_ToolStripMenuItem
      // 
      this.EfpSecureSettting_ToolStripMenuItem.Name = "EfpSecureSettting_ToolStripMenuItem";
      resources.ApplyResources(this.EfpSecureSettting_ToolStripMenuItem, "EfpSecureSettting_ToolStripMenuItem");
      this.EfpSecureSettting_ToolStripMenuItem.Click += new System.EventHandler(this.EfpSecureSettting_ToolStripMenuItem_Click);
      // 
      // EfpBuzzerSetting_ToolStripMenuItem
      // 
      this.EfpBuzzerSetting_ToolStripMenuItem.Name = "EfpBuzzerSetting_ToolStripMenuItem";
      resources.ApplyResources(this.EfpBuzzerSetting_ToolStripMenuItem, "EfpBuzzerSetting_ToolStripMenuItem");
      this.EfpBuzzerSetting_ToolStripMenuItem.Click += new System.EventHandler(this.EfpBuzzerSetting_ToolStripMenuItem_Click);
      // 
      // UpdateSetting_ToolStripMenuItem
      // 
      this.UpdateSetting_ToolStripMenuItem.Name = "UpdateSetting_ToolStripMenuItem";
      resources.ApplyResources(this.UpdateSetting_ToolStripMenuItem, "UpdateSetting_ToolStripMenuItem");
      this.UpdateSetting_ToolStripMenuItem.Click += new System.EventHandler(this.UpdateSetting_ToolStripMenuItem_Click);
      // 
      // Help_ToolStripMenuItem
      // 
      this.Help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SwUpdate_ToolStripMenuItem,
            this.FwUpdate_ToolStripMenuItem,
            this.Hp_ToolStripMenuItem});
      this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
      resources.ApplyResources(this.Help_ToolStripMenuItem, "Help_ToolStripMenuItem");
      // 
      // SwUpdate_ToolStripMenuItem
      // 
      this.SwUpdate_ToolStripMenuItem.Name = "SwUpdate_ToolStripMenuItem";
      resources.ApplyResources(this.SwUpdate_ToolStripMenuItem, "SwUpdate_ToolStripMenuItem");
      this.SwUpdate_ToolStripMenuItem.Click += new System.EventHandler(this.SwUpdate_ToolStripMenuItem_Click);
      // 
      // FwUpdate_ToolStripMenuItem
      // 
      this.FwUpdate_ToolStripMenuItem.Name = "FwUpdate_ToolStripMenuItem";
      resources.ApplyResources(this.FwUpdate_ToolStripMenuItem, "FwUpdate_ToolStripMenuItem");
      this.FwUpdate_ToolStripMenuItem.Click += new System.EventHandler(this.FwUpdate_ToolStripMenuItem_Click);
      // 
      // Hp_ToolStripMenuItem
      // 
      this.Hp_ToolStripMenuItem.Name = "Hp_ToolStripMenuItem";
      resources.ApplyResources(this.Hp_ToolStripMenuItem, "Hp_ToolStripMenuItem");
      this.Hp_ToolStripMenuItem.Click += new System.EventHandler(this.Hp_ToolStripMenuItem_Click);
      // 
      // label7
      // 
      this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // textBox_VddSetting
      // 
      this.textBox_VddSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_VddSetting, "textBox_VddSetting");
      this.textBox_VddSetting.Name = "textBox_VddSetting";
      this.textBox_VddSetting.ReadOnly = true;
      this.textBox_VddSetting.TabStop = false;
      // 
      // button_PBTExecution
      // 
      resources.ApplyResources(this.button_PBTExecution, "button_PBTExecution");
      this.button_PBTExecution.Name = "button_PBTExecution";
      this.button_PBTExecution.UseVisualStyleBackColor = true;
      this.button_PBTExecution.Click += new System.EventHandler(this.Button_PBTExecution_Click);
      // 
      // button_MakePbt
      // 
      resources.ApplyResources(this.button_MakePbt, "button_MakePbt");
      this.button_MakePbt.Name = "button_MakePbt";
      this.button_MakePbt.UseVisualStyleBackColor = true;
      this.button_MakePbt.Click += new System.EventHandler(this.Button_MakePbt_Click);
      // 
      // button_ReferencePbtFile
      // 
      resources.ApplyResources(this.button_ReferencePbtFile, "button_ReferencePbtFile");
      this.button_ReferencePbtFile.Name = "button_ReferencePbtFile";
      this.button_ReferencePbtFile.UseVisualStyleBackColor = true;
      this.button_ReferencePbtFile.Click += new System.EventHandler(this.Button_ReferencePbtFile_Click);
      // 
      // textBox_PbtFile
      // 
      this.textBox_PbtFile.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_PbtFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_PbtFile, "textBox_PbtFile");
      this.textBox_PbtFile.Name = "textBox_PbtFile";
      this.textBox_PbtFile.ReadOnly = true;
      this.textBox_PbtFile.TabStop = false;
      // 
      // label_PbtFile
      // 
      resources.ApplyResources(this.label_PbtFile, "label_PbtFile");
      this.label_PbtFile.Name = "label_PbtFile";
      // 
      // label18
      // 
      this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.label18, "label18");
      this.label18.Name = "label18";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // comboBox_McuName
      // 
      this.comboBox_McuName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBox_McuName, "comboBox_McuName");
      this.comboBox_McuName.FormattingEnabled = true;
      this.comboBox_McuName.Name = "comboBox_McuName";
      this.comboBox_McuName.SelectedValueChanged += new System.EventHandler(this.ComboBox_McuName_SelectedValueChanged);
      // 
      // comboBox_Group
      // 
      this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBox_Group, "comboBox_Group");
      this.comboBox_Group.FormattingEnabled = true;
      this.comboBox_Group.Name = "comboBox_Group";
      this.comboBox_Group.SelectedValueChanged += new System.EventHandler(this.ComboBox_Group_SelectedValueChanged);
      // 
      // label14
      // 
      resources.ApplyResources(this.label14, "label14");
      this.label14.Name = "label14";
      // 
      // comboBox_Famry
      // 
      this.comboBox_Famry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.comboBox_Famry, "comboBox_Famry");
      this.comboBox_Famry.FormattingEnabled = true;
      this.comboBox_Famry.Name = "comboBox_Famry";
      this.comboBox_Famry.SelectedValueChanged += new System.EventHandler(this.ComboBox_Famry_SelectedValueChanged);
      // 
      // label15
      // 
      resources.ApplyResources(this.label15, "label15");
      this.label15.Name = "label15";
      // 
      // label16
      // 
      resources.ApplyResources(this.label16, "label16");
      this.label16.Name = "label16";
      // 
      // label_ProgramFiles
      // 
      resources.ApplyResources(this.label_ProgramFiles, "label_ProgramFiles");
      this.label_ProgramFiles.Name = "label_ProgramFiles";
      // 
      // label3
      // 
      this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // checkBox_Release6
      // 
      resources.ApplyResources(this.checkBox_Release6, "checkBox_Release6");
      this.checkBox_Release6.Name = "checkBox_Release6";
      this.checkBox_Release6.UseVisualStyleBackColor = true;
      this.checkBox_Release6.CheckedChanged += new System.EventHandler(this.CheckBox_Release6_CheckedChanged);
      // 
      // checkBox_Release4
      // 
      resources.ApplyResources(this.checkBox_Release4, "checkBox_Release4");
      this.checkBox_Release4.Name = "checkBox_Release4";
      this.checkBox_Release4.UseVisualStyleBackColor = true;
      this.checkBox_Release4.CheckedChanged += new System.EventHandler(this.CheckBox_Release4_CheckedChanged);
      // 
      // checkBox_Release2
      // 
      resources.ApplyResources(this.checkBox_Release2, "checkBox_Release2");
      this.checkBox_Release2.Name = "checkBox_Release2";
      this.checkBox_Release2.UseVisualStyleBackColor = true;
      this.checkBox_Release2.CheckedChanged += new System.EventHandler(this.CheckBox_Release2_CheckedChanged);
      // 
      // checkBox_Release5
      // 
      resources.ApplyResources(this.checkBox_Release5, "checkBox_Release5");
      this.checkBox_Release5.Name = "checkBox_Release5";
      this.checkBox_Release5.UseVisualStyleBackColor = true;
      this.checkBox_Release5.CheckedChanged += new System.EventHandler(this.CheckBox_Release5_CheckedChanged);
      // 
      // checkBox_Release3
      // 
      resources.ApplyResources(this.checkBox_Release3, "checkBox_Release3");
      this.checkBox_Release3.Name = "checkBox_Release3";
      this.checkBox_Release3.UseVisualStyleBackColor = true;
      this.checkBox_Release3.CheckedChanged += new System.EventHandler(this.CheckBox_Release3_CheckedChanged);
      // 
      // checkBox_Release1
      // 
      resources.ApplyResources(this.checkBox_Release1, "checkBox_Release1");
      this.checkBox_Release1.Name = "checkBox_Release1";
      this.checkBox_Release1.UseVisualStyleBackColor = true;
      this.checkBox_Release1.CheckedChanged += new System.EventHandler(this.CheckBox_Release1_CheckedChanged);
      // 
      // textBox_ProgramFileName6
      // 
      this.textBox_ProgramFileName6.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName6, "textBox_ProgramFileName6");
      this.textBox_ProgramFileName6.Name = "textBox_ProgramFileName6";
      this.textBox_ProgramFileName6.ReadOnly = true;
      this.textBox_ProgramFileName6.TabStop = false;
      // 
      // textBox_ProgramFileName5
      // 
      this.textBox_ProgramFileName5.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName5, "textBox_ProgramFileName5");
      this.textBox_ProgramFileName5.Name = "textBox_ProgramFileName5";
      this.textBox_ProgramFileName5.ReadOnly = true;
      this.textBox_ProgramFileName5.TabStop = false;
      // 
      // textBox_ProgramFileName4
      // 
      this.textBox_ProgramFileName4.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName4, "textBox_ProgramFileName4");
      this.textBox_ProgramFileName4.Name = "textBox_ProgramFileName4";
      this.textBox_ProgramFileName4.ReadOnly = true;
      this.textBox_ProgramFileName4.TabStop = false;
      // 
      // textBox_ProgramFileName3
      // 
      this.textBox_ProgramFileName3.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName3, "textBox_ProgramFileName3");
      this.textBox_ProgramFileName3.Name = "textBox_ProgramFileName3";
      this.textBox_ProgramFileName3.ReadOnly = true;
      this.textBox_ProgramFileName3.TabStop = false;
      // 
      // textBox_ProgramFileName2
      // 
      this.textBox_ProgramFileName2.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName2, "textBox_ProgramFileName2");
      this.textBox_ProgramFileName2.Name = "textBox_ProgramFileName2";
      this.textBox_ProgramFileName2.ReadOnly = true;
      this.textBox_ProgramFileName2.TabStop = false;
      // 
      // textBox_ProgramFileName1
      // 
      this.textBox_ProgramFileName1.BackColor = System.Drawing.SystemColors.Control;
      this.textBox_ProgramFileName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_ProgramFileName1, "textBox_ProgramFileName1");
      this.textBox_ProgramFileName1.Name = "textBox_ProgramFileName1";
      this.textBox_ProgramFileName1.ReadOnly = true;
      this.textBox_ProgramFileName1.TabStop = false;
      // 
      // groupBox_TargetMCU
      // 
      this.groupBox_TargetMCU.Controls.Add(this.label16);
      this.groupBox_TargetMCU.Controls.Add(this.label15);
      this.groupBox_TargetMCU.Controls.Add(this.comboBox_Famry);
      this.groupBox_TargetMCU.Controls.Add(this.label14);
      this.groupBox_TargetMCU.Controls.Add(this.comboBox_Group);
      this.groupBox_TargetMCU.Controls.Add(this.comboBox_McuName);
      resources.ApplyResources(this.groupBox_TargetMCU, "groupBox_TargetMCU");
      this.groupBox_TargetMCU.Name = "groupBox_TargetMCU";
      this.groupBox_TargetMCU.TabStop = false;
      // 
      // label_COMPort
      // 
      resources.ApplyResources(this.label_COMPort, "label_COMPort");
      this.label_COMPort.Name = "label_COMPort";
      // 
      // textBox_COM
      // 
      this.textBox_COM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_COM, "textBox_COM");
      this.textBox_COM.Name = "textBox_COM";
      this.textBox_COM.ReadOnly = true;
      this.textBox_COM.TabStop = false;
      // 
      // button_COMSetting
      // 
      resources.ApplyResources(this.button_COMSetting, "button_COMSetting");
      this.button_COMSetting.Name = "button_COMSetting";
      this.button_COMSetting.UseVisualStyleBackColor = true;
      this.button_COMSetting.Click += new System.EventHandler(this.Button_COMSetting_Click);
      // 
      // groupBox_COMPortSetting
      // 
      this.groupBox_COMPortSetting.Controls.Add(this.textBox_FwVersion);
      this.groupBox_COMPortSetting.Controls.Add(this.label_FwVersion);
      this.groupBox_COMPortSetting.Controls.Add(this.textBox_EFP_Type);
      this.groupBox_COMPortSetting.Controls.Add(this.label13);
      this.groupBox_COMPortSetting.Controls.Add(this.button_COMSetting);
      this.groupBox_COMPortSetting.Controls.Add(this.textBox_COM);
      this.groupBox_COMPortSetting.Controls.Add(this.label_COMPort);
      resources.ApplyResources(this.groupBox_COMPortSetting, "groupBox_COMPortSetting");
      this.groupBox_COMPortSetting.Name = "groupBox_COMPortSetting";
      this.groupBox_COMPortSetting.TabStop = false;
      // 
      // textBox_FwVersion
      // 
      this.textBox_FwVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.textBox_FwVersion, "textBox_FwVersion");
      this.textBox_FwVersion.Name = "textBox_FwVersion";
      this.textBox_FwVersion.ReadOnly = true;
      this.textBox_FwVersion.TabStop = false;
      // 
      // label_FwVersion
      // 
      resources.ApplyResources(this.label_FwVersion, "label_FwVersion");
      this.label_FwVersion.Name = "label_FwVersion";
      // 
      // button_LogClear
      // 
      resources.ApplyResources(this.button_LogClear, "button_LogClear");
      this.button_LogClear.Name = "button_LogClear";
      this.button_LogClear.UseVisualStyleBackColor = true;
      this.button_LogClear.Click += new System.EventHandler(this.Button_LogClear_Click);
      // 
      // checkBox_Editing
      // 
      resources.ApplyResources(this.checkBox_Editing, "checkBox_Editing");
      this.checkBox_Editing.Name = "checkBox_Editing";
      this.checkBox_Editing.TabStop = false;
      this.checkBox_Editing.UseVisualStyleBackColor = true;
      this.checkBox_Editing.CheckedChanged += new System.EventHandler(this.CheckBox_Editing_CheckedChanged);
      // 
      // button_ProgramFileRegistration1
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration1, "button_ProgramFileRegistration1");
      this.button_ProgramFileRegistration1.Name = "button_ProgramFileRegistration1";
      this.button_ProgramFileRegistration1.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration1.Click += new System.EventHandler(this.Button_ProgramFileRegistration1_Click);
      // 
      // button_ProgramFileRegistration2
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration2, "button_ProgramFileRegistration2");
      this.button_ProgramFileRegistration2.Name = "button_ProgramFileRegistration2";
      this.button_ProgramFileRegistration2.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration2.Click += new System.EventHandler(this.Button_ProgramFileRegistration2_Click);
      // 
      // button_ProgramFileRegistration3
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration3, "button_ProgramFileRegistration3");
      this.button_ProgramFileRegistration3.Name = "button_ProgramFileRegistration3";
      this.button_ProgramFileRegistration3.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration3.Click += new System.EventHandler(this.Button_ProgramFileRegistration3_Click);
      // 
      // button_ProgramFileRegistration4
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration4, "button_ProgramFileRegistration4");
      this.button_ProgramFileRegistration4.Name = "button_ProgramFileRegistration4";
      this.button_ProgramFileRegistration4.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration4.Click += new System.EventHandler(this.Button_ProgramFileRegistration4_Click);
      // 
      // button_ProgramFileRegistration5
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration5, "button_ProgramFileRegistration5");
      this.button_ProgramFileRegistration5.Name = "button_ProgramFileRegistration5";
      this.button_ProgramFileRegistration5.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration5.Click += new System.EventHandler(this.Button_ProgramFileRegistration5_Click);
      // 
      // button_ProgramFileRegistration6
      // 
      resources.ApplyResources(this.button_ProgramFileRegistration6, "button_ProgramFileRegistration6");
      this.button_ProgramFileRegistration6.Name = "button_ProgramFileRegistration6";
      this.button_ProgramFileRegistration6.UseVisualStyleBackColor = true;
      this.button_ProgramFileRegistration6.Click += new System.EventHandler(this.Button_ProgramFileRegistration6_Click);
      // 
      // checkBox_HxwFileSave
      // 
      resources.ApplyResources(this.checkBox_HxwFileSave, "checkBox_HxwFileSave");
      this.checkBox_HxwFileSave.Name = "checkBox_HxwFileSave";
      this.checkBox_HxwFileSave.UseVisualStyleBackColor = true;
      // 
      // label_ProgramFileName1
      // 
      resources.ApplyResources(this.label_ProgramFileName1, "label_ProgramFileName1");
      this.label_ProgramFileName1.Name = "label_ProgramFileName1";
      // 
      // label_ProgramFileName2
      // 
      resources.ApplyResources(this.label_ProgramFileName2, "label_ProgramFileName2");
      this.label_ProgramFileName2.Name = "label_ProgramFileName2";
      // 
      // label_ProgramFileName3
      // 
      resources.ApplyResources(this.label_ProgramFileName3, "label_ProgramFileName3");
      this.label_ProgramFileName3.Name = "label_ProgramFileName3";
      // 
      // label_ProgramFileName4
      // 
      resources.ApplyResources(this.label_ProgramFileName4, "label_ProgramFileName4");
      this.label_ProgramFileName4.Name = "label_ProgramFileName4";
      // 
      // label_ProgramFileName5
      // 
      resources.ApplyResources(this.label_ProgramFileName5, "label_ProgramFileName5");
      this.label_ProgramFileName5.Name = "label_ProgramFileName5";
      // 
      // label_ProgramFileName6
      // 
      resources.ApplyResources(this.label_ProgramFileName6, "label_ProgramFileName6");
      this.label_ProgramFileName6.Name = "label_ProgramFileName6";
      // 
      // button_ShowDetails
      // 
      resources.ApplyResources(this.button_ShowDetails, "button_ShowDetails");
      this.button_ShowDetails.Name = "button_ShowDetails";
      this.button_ShowDetails.UseVisualStyleBackColor = true;
      this.button_ShowDetails.Click += new System.EventHandler(this.Button_ShowDetails_Click);
      // 
      // panel_ProgramFiles
      // 
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName1);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration1);
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName6);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration2);
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName5);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration3);
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName4);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration4);
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName3);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration5);
      this.panel_ProgramFiles.Controls.Add(this.label_ProgramFileName2);
      this.panel_ProgramFiles.Controls.Add(this.button_ProgramFileRegistration6);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName1);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName2);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName3);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName4);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName5);
      this.panel_ProgramFiles.Controls.Add(this.textBox_ProgramFileName6);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release6);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release1);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release4);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release3);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release2);
      this.panel_ProgramFiles.Controls.Add(this.checkBox_Release5);
      resources.ApplyResources(this.panel_ProgramFiles, "panel_ProgramFiles");
      this.panel_ProgramFiles.Name = "panel_ProgramFiles";
      // 
      // checkBox_ProgramFilesView
      // 
      resources.ApplyResources(this.checkBox_ProgramFilesView, "checkBox_ProgramFilesView");
      this.checkBox_ProgramFilesView.Image = global::QuataTix.Properties.Resources.up_15pixel;
      this.checkBox_ProgramFilesView.Name = "checkBox_ProgramFilesView";
      this.checkBox_ProgramFilesView.TabStop = false;
      this.checkBox_ProgramFilesView.UseVisualStyleBackColor = true;
      this.checkBox_ProgramFilesView.CheckedChanged += new System.EventHandler(this.CheckBox_ProgramFilesView_CheckedChanged);
      // 
      // panel_Others
      // 
      this.panel_Others.Controls.Add(this.button_LogDisplay);
      this.panel_Others.Controls.Add(this.label_PbtFile);
      this.panel_Others.Controls.Add(this.label9);
      this.panel_Others.Controls.Add(this.textBox_VddSetting);
      this.panel_Others.Controls.Add(this.label4);
      this.panel_Others.Controls.Add(this.checkBox_HxwFileSave);
      this.panel_Others.Controls.Add(this.button_StartDownload);
      this.panel_Others.Controls.Add(this.button_LogClear);
      this.panel_Others.Controls.Add(this.button_PBTExecution);
      this.panel_Others.Controls.Add(this.textBox_log);
      this.panel_Others.Controls.Add(this.comboBox_DownLoadType);
      this.panel_Others.Controls.Add(this.label7);
      this.panel_Others.Controls.Add(this.label3);
      this.panel_Others.Controls.Add(this.button_MakePbt);
      this.panel_Others.Controls.Add(this.textBox_PbtFile);
      this.panel_Others.Controls.Add(this.button_ReleasePbtFile);
      this.panel_Others.Controls.Add(this.button_ReferencePbtFile);
      resources.ApplyResources(this.panel_Others, "panel_Others");
      this.panel_Others.Name = "panel_Others";
      // 
      // button_LogDisplay
      // 
      resources.ApplyResources(this.button_LogDisplay, "button_LogDisplay");
      this.button_LogDisplay.Name = "button_LogDisplay";
      this.button_LogDisplay.UseVisualStyleBackColor = true;
      this.button_LogDisplay.Click += new System.EventHandler(this.Button_LogDisplay_Click);
      // 
      // button_ReleasePbtFile
      // 
      resources.ApplyResources(this.button_ReleasePbtFile, "button_ReleasePbtFile");
      this.button_ReleasePbtFile.Name = "button_ReleasePbtFile";
      this.button_ReleasePbtFile.UseVisualStyleBackColor = true;
      this.button_ReleasePbtFile.Click += new System.EventHandler(this.Button_ReleasePbtFile_Click);
      // 
      // label_Update
      // 
      resources.ApplyResources(this.label_Update, "label_Update");
      this.label_Update.Name = "label_Update";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      // 
      // Main_Form
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label_Update);
      this.Controls.Add(this.panel_Others);
      this.Controls.Add(this.checkBox_ProgramFilesView);
      this.Controls.Add(this.panel_ProgramFiles);
      this.Controls.Add(this.button_ShowDetails);
      this.Controls.Add(this.groupBox_COMPortSetting);
      this.Controls.Add(this.groupBox_TargetMCU);
      this.Controls.Add(this.checkBox_Editing);
      this.Controls.Add(this.label_ProgramFiles);
      this.Controls.Add(this.label18);
      this.Controls.Add(this.menuStrip1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textBox_ProjectName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.menuStrip1;
      this.MaximizeBox = false;
      this.Name = "Main_Form";
      this.FormClosing += new FormClosingEventHandler(this.Main_Form_FormClosing);
      this.FormClosed += new FormClosedEventHandler(this.Main_Form_FormClosed);
      this.Load += new System.EventHandler(this.Main_Form_Load);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.groupBox_TargetMCU.ResumeLayout(false);
      this.groupBox_COMPortSetting.ResumeLayout(false);
      this.groupBox_COMPortSetting.PerformLayout();
      this.panel_ProgramFiles.ResumeLayout(false);
      this.panel_ProgramFiles.PerformLayout();
      this.panel_Others.ResumeLayout(false);
      this.panel_Others.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox comboBox_DownLoadType;
    private System.Windows.Forms.TextBox textBox_log;
    private System.Windows.Forms.Button button_StartDownload;
    private System.Windows.Forms.TextBox textBox_EFP_Type;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem NewProject_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem SaveProject_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem Open_Project_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripMenuItem Setting_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem EfpSecureSettting_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem EfpBuzzerSetting_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem UpdateSetting_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem SwUpdate_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem FwUpdate_ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem Hp_ToolStripMenuItem;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox textBox_VddSetting;
    private System.Windows.Forms.Button button_PBTExecution;
    private System.Windows.Forms.Button button_MakePbt;
    private System.Windows.Forms.Button button_ReferencePbtFile;
    private System.Windows.Forms.Label label_PbtFile;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.ComboBox comboBox_Group;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label_ProgramFiles;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox checkBox_Release6;
    private System.Windows.Forms.CheckBox checkBox_Release4;
    private System.Windows.Forms.CheckBox checkBox_Release2;
    private System.Windows.Forms.CheckBox checkBox_Release5;
    private System.Windows.Forms.CheckBox checkBox_Release3;
    private System.Windows.Forms.CheckBox checkBox_Release1;
    private System.Windows.Forms.GroupBox groupBox_TargetMCU;
    private System.Windows.Forms.Label label_COMPort;
    private System.Windows.Forms.TextBox textBox_COM;
    private System.Windows.Forms.Button button_COMSetting;
    private System.Windows.Forms.GroupBox groupBox_COMPortSetting;
    private System.Windows.Forms.TextBox textBox_FwVersion;
    private System.Windows.Forms.Label label_FwVersion;
    private System.Windows.Forms.Button button_LogClear;
    private System.Windows.Forms.Button button_ProgramFileRegistration1;
    private System.Windows.Forms.Button button_ProgramFileRegistration2;
    private System.Windows.Forms.Button button_ProgramFileRegistration3;
    private System.Windows.Forms.Button button_ProgramFileRegistration4;
    private System.Windows.Forms.Button button_ProgramFileRegistration5;
    private System.Windows.Forms.Button button_ProgramFileRegistration6;
    private System.Windows.Forms.CheckBox checkBox_HxwFileSave;
    private System.Windows.Forms.Label label_ProgramFileName1;
    private System.Windows.Forms.Label label_ProgramFileName2;
    private System.Windows.Forms.Label label_ProgramFileName3;
    private System.Windows.Forms.Label label_ProgramFileName4;
    private System.Windows.Forms.Label label_ProgramFileName5;
    private System.Windows.Forms.Label label_ProgramFileName6;
    private System.Windows.Forms.Button button_ShowDetails;
    private System.Windows.Forms.Panel panel_ProgramFiles;
    private System.Windows.Forms.CheckBox checkBox_ProgramFilesView;
    private System.Windows.Forms.Panel panel_Others;
    private System.Windows.Forms.Button button_LogDisplay;
    private System.Windows.Forms.Button button_ReleasePbtFile;
    private System.Windows.Forms.Label label_Update;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

	}
}
