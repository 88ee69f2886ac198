namespace QuataTix
{
    partial class RomAreaInfo_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RomAreaInfo_Form));
            this.groupBox_McuRomAreaInfo = new System.Windows.Forms.GroupBox();
            this.textBox_McuName = new System.Windows.Forms.TextBox();
            this.label_McuName = new System.Windows.Forms.Label();
            this.label_UserBoot = new System.Windows.Forms.Label();
            this.label_Dash_UserBoot = new System.Windows.Forms.Label();
            this.textBox_UserBootStartAddr = new System.Windows.Forms.TextBox();
            this.textBox_UserBootEndAddr = new System.Windows.Forms.TextBox();
            this.label_DataFlash = new System.Windows.Forms.Label();
            this.label_Dash_DataFlash = new System.Windows.Forms.Label();
            this.textBox_DataFlashStartAddr = new System.Windows.Forms.TextBox();
            this.textBox_DataFlashEndAddr = new System.Windows.Forms.TextBox();
            this.label_CodeFlash = new System.Windows.Forms.Label();
            this.label_Dash_CodeFlash = new System.Windows.Forms.Label();
            this.textBox_CodeFlashStartAddr = new System.Windows.Forms.TextBox();
            this.textBox_CodeFlashEndAddr = new System.Windows.Forms.TextBox();
            this.groupBox_ProgFileDataAreaInfo = new System.Windows.Forms.GroupBox();
            this.textBox_ProgFileName = new System.Windows.Forms.TextBox();
            this.label_ProgFileName = new System.Windows.Forms.Label();
            this.label_ProgFileArea = new System.Windows.Forms.Label();
            this.label_Dash_ProgFileArea = new System.Windows.Forms.Label();
            this.textBox_ProgFileStartAddr = new System.Windows.Forms.TextBox();
            this.textBox_ProgFileEndAddr = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_McuRomAreaInfo.SuspendLayout();
            this.groupBox_ProgFileDataAreaInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_McuRomAreaInfo
            // 
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_McuName);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_McuName);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_UserBoot);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_Dash_UserBoot);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_UserBootStartAddr);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_UserBootEndAddr);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_DataFlash);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_Dash_DataFlash);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_DataFlashStartAddr);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_DataFlashEndAddr);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_CodeFlash);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.label_Dash_CodeFlash);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_CodeFlashStartAddr);
            this.groupBox_McuRomAreaInfo.Controls.Add(this.textBox_CodeFlashEndAddr);
            resources.ApplyResources(this.groupBox_McuRomAreaInfo, "groupBox_McuRomAreaInfo");
            this.groupBox_McuRomAreaInfo.Name = "groupBox_McuRomAreaInfo";
            this.groupBox_McuRomAreaInfo.TabStop = false;
            // 
            // textBox_McuName
            // 
            this.textBox_McuName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_McuName, "textBox_McuName");
            this.textBox_McuName.Name = "textBox_McuName";
            this.textBox_McuName.ReadOnly = true;
            this.textBox_McuName.TabStop = false;
            // 
            // label_McuName
            // 
            resources.ApplyResources(this.label_McuName, "label_McuName");
            this.label_McuName.Name = "label_McuName";
            // 
            // label_UserBoot
            // 
            resources.ApplyResources(this.label_UserBoot, "label_UserBoot");
            this.label_UserBoot.Name = "label_UserBoot";
            // 
            // label_Dash_UserBoot
            // 
            resources.ApplyResources(this.label_Dash_UserBoot, "label_Dash_UserBoot");
            this.label_Dash_UserBoot.Name = "label_Dash_UserBoot";
            // 
            // textBox_UserBootStartAddr
            // 
            this.textBox_UserBootStartAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_UserBootStartAddr, "textBox_UserBootStartAddr");
            this.textBox_UserBootStartAddr.Name = "textBox_UserBootStartAddr";
            this.textBox_UserBootStartAddr.ReadOnly = true;
            this.textBox_UserBootStartAddr.TabStop = false;
            // 
            // textBox_UserBootEndAddr
            // 
            this.textBox_UserBootEndAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_UserBootEndAddr, "textBox_UserBootEndAddr");
            this.textBox_UserBootEndAddr.Name = "textBox_UserBootEndAddr";
            this.textBox_UserBootEndAddr.ReadOnly = true;
            this.textBox_UserBootEndAddr.TabStop = false;
            // 
            // label_DataFlash
            // 
            resources.ApplyResources(this.label_DataFlash, "label_DataFlash");
            this.label_DataFlash.Name = "label_DataFlash";
            // 
            // label_Dash_DataFlash
            // 
            resources.ApplyResources(this.label_Dash_DataFlash, "label_Dash_DataFlash");
            this.label_Dash_DataFlash.Name = "label_Dash_DataFlash";
            // 
            // textBox_DataFlashStartAddr
            // 
            this.textBox_DataFlashStartAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DataFlashStartAddr, "textBox_DataFlashStartAddr");
            this.textBox_DataFlashStartAddr.Name = "textBox_DataFlashStartAddr";
            this.textBox_DataFlashStartAddr.ReadOnly = true;
            this.textBox_DataFlashStartAddr.TabStop = false;
            // 
            // textBox_DataFlashEndAddr
            // 
            this.textBox_DataFlashEndAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DataFlashEndAddr, "textBox_DataFlashEndAddr");
            this.textBox_DataFlashEndAddr.Name = "textBox_DataFlashEndAddr";
            this.textBox_DataFlashEndAddr.ReadOnly = true;
            this.textBox_DataFlashEndAddr.TabStop = false;
            // 
            // label_CodeFlash
            // 
            resources.ApplyResources(this.label_CodeFlash, "label_CodeFlash");
            this.label_CodeFlash.Name = "label_CodeFlash";
            // 
            // label_Dash_CodeFlash
            // 
            resources.ApplyResources(this.label_Dash_CodeFlash, "label_Dash_CodeFlash");
            this.label_Dash_CodeFlash.Name = "label_Dash_CodeFlash";
            // 
            // textBox_CodeFlashStartAddr
            // 
            this.textBox_CodeFlashStartAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_CodeFlashStartAddr, "textBox_CodeFlashStartAddr");
            this.textBox_CodeFlashStartAddr.Name = "textBox_CodeFlashStartAddr";
            this.textBox_CodeFlashStartAddr.ReadOnly = true;
            this.textBox_CodeFlashStartAddr.TabStop = false;
            // 
            // textBox_CodeFlashEndAddr
            // 
            this.textBox_CodeFlashEndAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_CodeFlashEndAddr, "textBox_CodeFlashEndAddr");
            this.textBox_CodeFlashEndAddr.Name = "textBox_CodeFlashEndAddr";
            this.textBox_CodeFlashEndAddr.ReadOnly = true;
            this.textBox_CodeFlashEndAddr.TabStop = false;
            // 
            // groupBox_ProgFileDataAreaInfo
            // 
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.textBox_ProgFileName);
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.label_ProgFileName);
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.label_ProgFileArea);
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.label_Dash_ProgFileArea);
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.textBox_ProgFileStartAddr);
            this.groupBox_ProgFileDataAreaInfo.Controls.Add(this.textBox_ProgFileEndAddr);
            resources.ApplyResources(this.groupBox_ProgFileDataAreaInfo, "groupBox_ProgFileDataAreaInfo");
            this.groupBox_ProgFileDataAreaInfo.Name = "groupBox_ProgFileDataAreaInfo";
            this.groupBox_ProgFileDataAreaInfo.TabStop = false;
            // 
            // textBox_ProgFileName
            // 
            this.textBox_ProgFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_ProgFileName, "textBox_ProgFileName");
            this.textBox_ProgFileName.Name = "textBox_ProgFileName";
            this.textBox_ProgFileName.ReadOnly = true;
            this.textBox_ProgFileName.TabStop = false;
            // 
            // label_ProgFileName
            // 
            resources.ApplyResources(this.label_ProgFileName, "label_ProgFileName");
            this.label_ProgFileName.Name = "label_ProgFileName";
            // 
            // label_ProgFileArea
            // 
            resources.ApplyResources(this.label_ProgFileArea, "label_ProgFileArea");
            this.label_ProgFileArea.Name = "label_ProgFileArea";
            // 
            // label_Dash_ProgFileArea
            // 
            resources.ApplyResources(this.label_Dash_ProgFileArea, "label_Dash_ProgFileArea");
            this.label_Dash_ProgFileArea.Name = "label_Dash_ProgFileArea";
            // 
            // textBox_ProgFileStartAddr
            // 
            this.textBox_ProgFileStartAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_ProgFileStartAddr, "textBox_ProgFileStartAddr");
            this.textBox_ProgFileStartAddr.Name = "textBox_ProgFileStartAddr";
            this.textBox_ProgFileStartAddr.ReadOnly = true;
            this.textBox_ProgFileStartAddr.TabStop = false;
            // 
            // textBox_ProgFileEndAddr
            // 
            this.textBox_ProgFileEndAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_ProgFileEndAddr, "textBox_ProgFileEndAddr");
            this.textBox_ProgFileEndAddr.Name = "textBox_ProgFileEndAddr";
            this.textBox_ProgFileEndAddr.ReadOnly = true;
            this.textBox_ProgFileEndAddr.TabStop = false;
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // RomAreaInfo_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_ProgFileDataAreaInfo);
            this.Controls.Add(this.groupBox_McuRomAreaInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RomAreaInfo_Form";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.RomAreaInfo_Form_Load);
            this.groupBox_McuRomAreaInfo.ResumeLayout(false);
            this.groupBox_McuRomAreaInfo.PerformLayout();
            this.groupBox_ProgFileDataAreaInfo.ResumeLayout(false);
            this.groupBox_ProgFileDataAreaInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_McuRomAreaInfo;
        private System.Windows.Forms.TextBox textBox_McuName;
        private System.Windows.Forms.Label label_McuName;
        private System.Windows.Forms.Label label_UserBoot;
        private System.Windows.Forms.Label label_Dash_UserBoot;
        private System.Windows.Forms.TextBox textBox_UserBootStartAddr;
        private System.Windows.Forms.TextBox textBox_UserBootEndAddr;
        private System.Windows.Forms.Label label_DataFlash;
        private System.Windows.Forms.Label label_Dash_DataFlash;
        private System.Windows.Forms.TextBox textBox_DataFlashStartAddr;
        private System.Windows.Forms.TextBox textBox_DataFlashEndAddr;
        private System.Windows.Forms.Label label_CodeFlash;
        private System.Windows.Forms.Label label_Dash_CodeFlash;
        private System.Windows.Forms.TextBox textBox_CodeFlashStartAddr;
        private System.Windows.Forms.TextBox textBox_CodeFlashEndAddr;
        private System.Windows.Forms.GroupBox groupBox_ProgFileDataAreaInfo;
        private System.Windows.Forms.TextBox textBox_ProgFileName;
        private System.Windows.Forms.Label label_ProgFileName;
        private System.Windows.Forms.Label label_ProgFileArea;
        private System.Windows.Forms.Label label_Dash_ProgFileArea;
        private System.Windows.Forms.TextBox textBox_ProgFileStartAddr;
        private System.Windows.Forms.TextBox textBox_ProgFileEndAddr;
        private System.Windows.Forms.Button button_OK;
    }
}
