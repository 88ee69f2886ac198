namespace QuataTix
{
    partial class UpLoad_Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpLoad_Form));
            this.label_UploadFile1 = new System.Windows.Forms.Label();
            this.textBox_LogFileName = new System.Windows.Forms.TextBox();
            this.textBox_PbtFileName = new System.Windows.Forms.TextBox();
            this.label_UploadFile2 = new System.Windows.Forms.Label();
            this.button_AllRead = new System.Windows.Forms.Button();
            this.label_Folder = new System.Windows.Forms.Label();
            this.textBox_UploadFolder = new System.Windows.Forms.TextBox();
            this.button_RefUploadFolder = new System.Windows.Forms.Button();
            this.textBox_ReadFileName = new System.Windows.Forms.TextBox();
            this.groupBox_DataFile = new System.Windows.Forms.GroupBox();
            this.checkBox_File9 = new System.Windows.Forms.CheckBox();
            this.checkBox_File8 = new System.Windows.Forms.CheckBox();
            this.checkBox_File7 = new System.Windows.Forms.CheckBox();
            this.checkBox_File6 = new System.Windows.Forms.CheckBox();
            this.checkBox_File5 = new System.Windows.Forms.CheckBox();
            this.checkBox_File4 = new System.Windows.Forms.CheckBox();
            this.checkBox_File3 = new System.Windows.Forms.CheckBox();
            this.label_UploadDataFileType = new System.Windows.Forms.Label();
            this.label_UploadFile9 = new System.Windows.Forms.Label();
            this.label_UploadFile7 = new System.Windows.Forms.Label();
            this.label_UploadFile6 = new System.Windows.Forms.Label();
            this.label_UploadFile8 = new System.Windows.Forms.Label();
            this.label_UploadFile5 = new System.Windows.Forms.Label();
            this.label_UploadFile4 = new System.Windows.Forms.Label();
            this.textBox_ProgramFileName6 = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileName5 = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileName4 = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileName3 = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileName2 = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileName1 = new System.Windows.Forms.TextBox();
            this.label_UploadFile3 = new System.Windows.Forms.Label();
            this.panel_UploadDataFileType = new System.Windows.Forms.Panel();
            this.radioButton_MOT = new System.Windows.Forms.RadioButton();
            this.radioButton_HEX = new System.Windows.Forms.RadioButton();
            this.radioButton_HXW = new System.Windows.Forms.RadioButton();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox_File1 = new System.Windows.Forms.CheckBox();
            this.checkBox_File2 = new System.Windows.Forms.CheckBox();
            this.label_UploadFileSelect = new System.Windows.Forms.Label();
            this.checkBox_SelectAll = new System.Windows.Forms.CheckBox();
            this.label_Separator = new System.Windows.Forms.Label();
            this.textBox_UploadResult = new System.Windows.Forms.TextBox();
            this.groupBox_DataFile.SuspendLayout();
            this.panel_UploadDataFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_UploadFile1
            // 
            resources.ApplyResources(this.label_UploadFile1, "label_UploadFile1");
            this.label_UploadFile1.Name = "label_UploadFile1";
            // 
            // textBox_LogFileName
            // 
            this.textBox_LogFileName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_LogFileName, "textBox_LogFileName");
            this.textBox_LogFileName.Name = "textBox_LogFileName";
            this.textBox_LogFileName.ReadOnly = true;
            this.textBox_LogFileName.TabStop = false;
            // 
            // textBox_PbtFileName
            // 
            this.textBox_PbtFileName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_PbtFileName, "textBox_PbtFileName");
            this.textBox_PbtFileName.Name = "textBox_PbtFileName";
            this.textBox_PbtFileName.ReadOnly = true;
            this.textBox_PbtFileName.TabStop = false;
            // 
            // label_UploadFile2
            // 
            resources.ApplyResources(this.label_UploadFile2, "label_UploadFile2");
            this.label_UploadFile2.Name = "label_UploadFile2";
            // 
            // button_AllRead
            // 
            resources.ApplyResources(this.button_AllRead, "button_AllRead");
            this.button_AllRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_AllRead.Name = "button_AllRead";
            this.button_AllRead.UseVisualStyleBackColor = true;
            this.button_AllRead.Click += new System.EventHandler(this.Button_AllRead_Click);
            // 
            // label_Folder
            // 
            resources.ApplyResources(this.label_Folder, "label_Folder");
            this.label_Folder.Name = "label_Folder";
            // 
            // textBox_UploadFolder
            // 
            resources.ApplyResources(this.textBox_UploadFolder, "textBox_UploadFolder");
            this.textBox_UploadFolder.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_UploadFolder.Name = "textBox_UploadFolder";
            this.textBox_UploadFolder.ReadOnly = true;
            this.textBox_UploadFolder.TabStop = false;
            // 
            // button_RefUploadFolder
            // 
            resources.ApplyResources(this.button_RefUploadFolder, "button_RefUploadFolder");
            this.button_RefUploadFolder.Name = "button_RefUploadFolder";
            this.button_RefUploadFolder.UseVisualStyleBackColor = true;
            this.button_RefUploadFolder.Click += new System.EventHandler(this.Button_RefUploadFolder_Click);
            // 
            // textBox_ReadFileName
            // 
            this.textBox_ReadFileName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ReadFileName, "textBox_ReadFileName");
            this.textBox_ReadFileName.Name = "textBox_ReadFileName";
            this.textBox_ReadFileName.ReadOnly = true;
            this.textBox_ReadFileName.TabStop = false;
            // 
            // groupBox_DataFile
            // 
            this.groupBox_DataFile.Controls.Add(this.checkBox_File9);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File8);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File7);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File6);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File5);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File4);
            this.groupBox_DataFile.Controls.Add(this.checkBox_File3);
            this.groupBox_DataFile.Controls.Add(this.label_UploadDataFileType);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile9);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile7);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile6);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile8);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile5);
            this.groupBox_DataFile.Controls.Add(this.textBox_ReadFileName);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile4);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName6);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName5);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName4);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName3);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName2);
            this.groupBox_DataFile.Controls.Add(this.textBox_ProgramFileName1);
            this.groupBox_DataFile.Controls.Add(this.label_UploadFile3);
            this.groupBox_DataFile.Controls.Add(this.panel_UploadDataFileType);
            resources.ApplyResources(this.groupBox_DataFile, "groupBox_DataFile");
            this.groupBox_DataFile.Name = "groupBox_DataFile";
            this.groupBox_DataFile.TabStop = false;
            // 
            // checkBox_File9
            // 
            resources.ApplyResources(this.checkBox_File9, "checkBox_File9");
            this.checkBox_File9.Name = "checkBox_File9";
            this.checkBox_File9.UseVisualStyleBackColor = true;
            this.checkBox_File9.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File8
            // 
            resources.ApplyResources(this.checkBox_File8, "checkBox_File8");
            this.checkBox_File8.Name = "checkBox_File8";
            this.checkBox_File8.UseVisualStyleBackColor = true;
            this.checkBox_File8.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File7
            // 
            resources.ApplyResources(this.checkBox_File7, "checkBox_File7");
            this.checkBox_File7.Name = "checkBox_File7";
            this.checkBox_File7.UseVisualStyleBackColor = true;
            this.checkBox_File7.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File6
            // 
            resources.ApplyResources(this.checkBox_File6, "checkBox_File6");
            this.checkBox_File6.Name = "checkBox_File6";
            this.checkBox_File6.UseVisualStyleBackColor = true;
            this.checkBox_File6.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File5
            // 
            resources.ApplyResources(this.checkBox_File5, "checkBox_File5");
            this.checkBox_File5.Name = "checkBox_File5";
            this.checkBox_File5.UseVisualStyleBackColor = true;
            this.checkBox_File5.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File4
            // 
            resources.ApplyResources(this.checkBox_File4, "checkBox_File4");
            this.checkBox_File4.Name = "checkBox_File4";
            this.checkBox_File4.UseVisualStyleBackColor = true;
            this.checkBox_File4.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File3
            // 
            resources.ApplyResources(this.checkBox_File3, "checkBox_File3");
            this.checkBox_File3.Name = "checkBox_File3";
            this.checkBox_File3.UseVisualStyleBackColor = true;
            this.checkBox_File3.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // label_UploadDataFileType
            // 
            resources.ApplyResources(this.label_UploadDataFileType, "label_UploadDataFileType");
            this.label_UploadDataFileType.Name = "label_UploadDataFileType";
            // 
            // label_UploadFile9
            // 
            resources.ApplyResources(this.label_UploadFile9, "label_UploadFile9");
            this.label_UploadFile9.Name = "label_UploadFile9";
            // 
            // label_UploadFile7
            // 
            resources.ApplyResources(this.label_UploadFile7, "label_UploadFile7");
            this.label_UploadFile7.Name = "label_UploadFile7";
            // 
            // label_UploadFile6
            // 
            resources.ApplyResources(this.label_UploadFile6, "label_UploadFile6");
            this.label_UploadFile6.Name = "label_UploadFile6";
            // 
            // label_UploadFile8
            // 
            resources.ApplyResources(this.label_UploadFile8, "label_UploadFile8");
            this.label_UploadFile8.Name = "label_UploadFile8";
            // 
            // label_UploadFile5
            // 
            resources.ApplyResources(this.label_UploadFile5, "label_UploadFile5");
            this.label_UploadFile5.Name = "label_UploadFile5";
            // 
            // label_UploadFile4
            // 
            resources.ApplyResources(this.label_UploadFile4, "label_UploadFile4");
            this.label_UploadFile4.Name = "label_UploadFile4";
            // 
            // textBox_ProgramFileName6
            // 
            this.textBox_ProgramFileName6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName6, "textBox_ProgramFileName6");
            this.textBox_ProgramFileName6.Name = "textBox_ProgramFileName6";
            this.textBox_ProgramFileName6.ReadOnly = true;
            this.textBox_ProgramFileName6.TabStop = false;
            // 
            // textBox_ProgramFileName5
            // 
            this.textBox_ProgramFileName5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName5, "textBox_ProgramFileName5");
            this.textBox_ProgramFileName5.Name = "textBox_ProgramFileName5";
            this.textBox_ProgramFileName5.ReadOnly = true;
            this.textBox_ProgramFileName5.TabStop = false;
            // 
            // textBox_ProgramFileName4
            // 
            this.textBox_ProgramFileName4.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName4, "textBox_ProgramFileName4");
            this.textBox_ProgramFileName4.Name = "textBox_ProgramFileName4";
            this.textBox_ProgramFileName4.ReadOnly = true;
            this.textBox_ProgramFileName4.TabStop = false;
            // 
            // textBox_ProgramFileName3
            // 
            this.textBox_ProgramFileName3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName3, "textBox_ProgramFileName3");
            this.textBox_ProgramFileName3.Name = "textBox_ProgramFileName3";
            this.textBox_ProgramFileName3.ReadOnly = true;
            this.textBox_ProgramFileName3.TabStop = false;
            // 
            // textBox_ProgramFileName2
            // 
            this.textBox_ProgramFileName2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName2, "textBox_ProgramFileName2");
            this.textBox_ProgramFileName2.Name = "textBox_ProgramFileName2";
            this.textBox_ProgramFileName2.ReadOnly = true;
            this.textBox_ProgramFileName2.TabStop = false;
            // 
            // textBox_ProgramFileName1
            // 
            this.textBox_ProgramFileName1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_ProgramFileName1, "textBox_ProgramFileName1");
            this.textBox_ProgramFileName1.Name = "textBox_ProgramFileName1";
            this.textBox_ProgramFileName1.ReadOnly = true;
            this.textBox_ProgramFileName1.TabStop = false;
            // 
            // label_UploadFile3
            // 
            resources.ApplyResources(this.label_UploadFile3, "label_UploadFile3");
            this.label_UploadFile3.Name = "label_UploadFile3";
            // 
            // panel_UploadDataFileType
            // 
            this.panel_UploadDataFileType.Controls.Add(this.radioButton_MOT);
            this.panel_UploadDataFileType.Controls.Add(this.radioButton_HEX);
            this.panel_UploadDataFileType.Controls.Add(this.radioButton_HXW);
            resources.ApplyResources(this.panel_UploadDataFileType, "panel_UploadDataFileType");
            this.panel_UploadDataFileType.Name = "panel_UploadDataFileType";
            // 
            // radioButton_MOT
            // 
            resources.ApplyResources(this.radioButton_MOT, "radioButton_MOT");
            this.radioButton_MOT.Name = "radioButton_MOT";
            this.radioButton_MOT.UseVisualStyleBackColor = true;
            this.radioButton_MOT.CheckedChanged += new System.EventHandler(this.RadioButton_FileType_CheckedChanged);
            // 
            // radioButton_HEX
            // 
            resources.ApplyResources(this.radioButton_HEX, "radioButton_HEX");
            this.radioButton_HEX.Name = "radioButton_HEX";
            this.radioButton_HEX.UseVisualStyleBackColor = true;
            this.radioButton_HEX.CheckedChanged += new System.EventHandler(this.RadioButton_FileType_CheckedChanged);
            // 
            // radioButton_HXW
            // 
            resources.ApplyResources(this.radioButton_HXW, "radioButton_HXW");
            this.radioButton_HXW.Name = "radioButton_HXW";
            this.radioButton_HXW.UseVisualStyleBackColor = true;
            this.radioButton_HXW.CheckedChanged += new System.EventHandler(this.RadioButton_FileType_CheckedChanged);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // checkBox_File1
            // 
            resources.ApplyResources(this.checkBox_File1, "checkBox_File1");
            this.checkBox_File1.Name = "checkBox_File1";
            this.checkBox_File1.UseVisualStyleBackColor = true;
            this.checkBox_File1.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // checkBox_File2
            // 
            resources.ApplyResources(this.checkBox_File2, "checkBox_File2");
            this.checkBox_File2.Name = "checkBox_File2";
            this.checkBox_File2.UseVisualStyleBackColor = true;
            this.checkBox_File2.CheckedChanged += new System.EventHandler(this.CheckBox_File_CheckedChanged);
            // 
            // label_UploadFileSelect
            // 
            resources.ApplyResources(this.label_UploadFileSelect, "label_UploadFileSelect");
            this.label_UploadFileSelect.Name = "label_UploadFileSelect";
            // 
            // checkBox_SelectAll
            // 
            this.checkBox_SelectAll.AutoCheck = false;
            resources.ApplyResources(this.checkBox_SelectAll, "checkBox_SelectAll");
            this.checkBox_SelectAll.Name = "checkBox_SelectAll";
            this.checkBox_SelectAll.ThreeState = true;
            this.checkBox_SelectAll.UseVisualStyleBackColor = true;
            this.checkBox_SelectAll.CheckStateChanged += new System.EventHandler(this.CheckBox_SelectAll_CheckStateChanged);
            this.checkBox_SelectAll.Click += new System.EventHandler(this.CheckBox_SelectAll_Click);
            // 
            // label_Separator
            // 
            resources.ApplyResources(this.label_Separator, "label_Separator");
            this.label_Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Separator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label_Separator.Name = "label_Separator";
            // 
            // textBox_UploadResult
            // 
            this.textBox_UploadResult.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_UploadResult.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.textBox_UploadResult, "textBox_UploadResult");
            this.textBox_UploadResult.Name = "textBox_UploadResult";
            this.textBox_UploadResult.ReadOnly = true;
            // 
            // UpLoad_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ControlBox = false;
            this.Controls.Add(this.textBox_UploadResult);
            this.Controls.Add(this.label_Separator);
            this.Controls.Add(this.label_UploadFileSelect);
            this.Controls.Add(this.checkBox_SelectAll);
            this.Controls.Add(this.checkBox_File2);
            this.Controls.Add(this.checkBox_File1);
            this.Controls.Add(this.button_RefUploadFolder);
            this.Controls.Add(this.textBox_UploadFolder);
            this.Controls.Add(this.label_Folder);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_AllRead);
            this.Controls.Add(this.label_UploadFile2);
            this.Controls.Add(this.label_UploadFile1);
            this.Controls.Add(this.textBox_PbtFileName);
            this.Controls.Add(this.textBox_LogFileName);
            this.Controls.Add(this.groupBox_DataFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "UpLoad_Form";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.UpLoad_Form_Load);
            this.groupBox_DataFile.ResumeLayout(false);
            this.groupBox_DataFile.PerformLayout();
            this.panel_UploadDataFileType.ResumeLayout(false);
            this.panel_UploadDataFileType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_UploadFile1;
        private System.Windows.Forms.TextBox textBox_LogFileName;
        private System.Windows.Forms.TextBox textBox_PbtFileName;
        private System.Windows.Forms.Label label_UploadFile2;
        private System.Windows.Forms.Button button_AllRead;
        private System.Windows.Forms.Label label_Folder;
        private System.Windows.Forms.TextBox textBox_UploadFolder;
        private System.Windows.Forms.Button button_RefUploadFolder;
        private System.Windows.Forms.TextBox textBox_ReadFileName;
        private System.Windows.Forms.GroupBox groupBox_DataFile;
        private System.Windows.Forms.Label label_UploadFile9;
        private System.Windows.Forms.Label label_UploadFile7;
        private System.Windows.Forms.Label label_UploadFile6;
        private System.Windows.Forms.Label label_UploadFile8;
        private System.Windows.Forms.Label label_UploadFile5;
        private System.Windows.Forms.TextBox textBox_ProgramFileName6;
        private System.Windows.Forms.TextBox textBox_ProgramFileName5;
        private System.Windows.Forms.TextBox textBox_ProgramFileName4;
        private System.Windows.Forms.TextBox textBox_ProgramFileName3;
        private System.Windows.Forms.TextBox textBox_ProgramFileName2;
        private System.Windows.Forms.TextBox textBox_ProgramFileName1;
        private System.Windows.Forms.Label label_UploadDataFileType;
        private System.Windows.Forms.RadioButton radioButton_HEX;
        private System.Windows.Forms.RadioButton radioButton_MOT;
        private System.Windows.Forms.RadioButton radioButton_HXW;
        private System.Windows.Forms.Label label_UploadFile4;
        private System.Windows.Forms.Label label_UploadFile3;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Panel panel_UploadDataFileType;
        private System.Windows.Forms.CheckBox checkBox_File9;
        private System.Windows.Forms.CheckBox checkBox_File8;
        private System.Windows.Forms.CheckBox checkBox_File7;
        private System.Windows.Forms.CheckBox checkBox_File6;
        private System.Windows.Forms.CheckBox checkBox_File5;
        private System.Windows.Forms.CheckBox checkBox_File4;
        private System.Windows.Forms.CheckBox checkBox_File3;
        private System.Windows.Forms.CheckBox checkBox_File1;
        private System.Windows.Forms.CheckBox checkBox_File2;
        private System.Windows.Forms.Label label_UploadFileSelect;
        private System.Windows.Forms.CheckBox checkBox_SelectAll;
        private System.Windows.Forms.Label label_Separator;
        private System.Windows.Forms.TextBox textBox_UploadResult;
    }
}
