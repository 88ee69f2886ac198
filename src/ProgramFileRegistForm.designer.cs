using QuataTix.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace QuataTix
{
    public partial class ProgramFileRegistForm : Form
    {
        private IContainer components = null;
        private Button button_ProgramFileRegistration;
        private Button button_Cancel;
        private TextBox textBox_ProgramFileName;
        private Label label_ProgramFileName;
        private Label label_Dash__ProgramFileArea;
        private TextBox textBox_ProgramFileStartAddr;
        private TextBox textBox_ProgramFileEndAddr;
        private Label label_ProgramFileArea;
        private Button button_ViewRomInfo;
        private RadioButton radioButton_CodeFlash;
        private RadioButton radioButton_DataFlash;
        private RadioButton radioButton_UserBoot;
        private Label label_Dash_CodeFlash;
        private TextBox textBox_CodeFlashEnd;
        private TextBox textBox_CodeFlashStart;
        private Label label_Dash_UserBoot;
        private TextBox textBox_UserBootEnd;
        private TextBox textBox_UserBootStart;
        private Label label_Dash_DataFlash;
        private TextBox textBox_DataFlashEnd;
        private TextBox textBox_DataFlashStart;
        private Label label_UserBootAreaRange;
        private Label label_DataFlashAreaRange;
        private Label label_CodeFlashAreaRange;
        private Panel panel_CodeFlashAreaSelect;
        private Panel panel_DataFlashAreaSelect;
        private Panel panel_UserBootAreaSelect;
        private Label label_AreaSelectMsg;
        private GroupBox groupBox_AreaSpecify;
        private Label label_CompletionData;
        private TextBox textBox_CompletionData;
        private Label label_CompletionDataRange;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramFileRegistForm));
            this.button_ProgramFileRegistration = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_ProgramFileName = new System.Windows.Forms.TextBox();
            this.label_ProgramFileName = new System.Windows.Forms.Label();
            this.label_Dash__ProgramFileArea = new System.Windows.Forms.Label();
            this.textBox_ProgramFileStartAddr = new System.Windows.Forms.TextBox();
            this.textBox_ProgramFileEndAddr = new System.Windows.Forms.TextBox();
            this.label_ProgramFileArea = new System.Windows.Forms.Label();
            this.button_ViewRomInfo = new System.Windows.Forms.Button();
            this.label_AreaSelectMsg = new System.Windows.Forms.Label();
            this.radioButton_DataFlash = new System.Windows.Forms.RadioButton();
            this.radioButton_UserBoot = new System.Windows.Forms.RadioButton();
            this.panel_UserBootAreaSelect = new System.Windows.Forms.Panel();
            this.label_UserBootAreaRange = new System.Windows.Forms.Label();
            this.label_Dash_UserBoot = new System.Windows.Forms.Label();
            this.textBox_UserBootStart = new System.Windows.Forms.TextBox();
            this.textBox_UserBootEnd = new System.Windows.Forms.TextBox();
            this.radioButton_CodeFlash = new System.Windows.Forms.RadioButton();
            this.panel_CodeFlashAreaSelect = new System.Windows.Forms.Panel();
            this.textBox_CodeFlashStart = new System.Windows.Forms.TextBox();
            this.label_CodeFlashAreaRange = new System.Windows.Forms.Label();
            this.textBox_CodeFlashEnd = new System.Windows.Forms.TextBox();
            this.label_Dash_CodeFlash = new System.Windows.Forms.Label();
            this.panel_DataFlashAreaSelect = new System.Windows.Forms.Panel();
            this.label_DataFlashAreaRange = new System.Windows.Forms.Label();
            this.textBox_DataFlashStart = new System.Windows.Forms.TextBox();
            this.textBox_DataFlashEnd = new System.Windows.Forms.TextBox();
            this.label_Dash_DataFlash = new System.Windows.Forms.Label();
            this.groupBox_AreaSpecify = new System.Windows.Forms.GroupBox();
            this.label_CompletionData = new System.Windows.Forms.Label();
            this.textBox_CompletionData = new System.Windows.Forms.TextBox();
            this.label_CompletionDataRange = new System.Windows.Forms.Label();
            this.panel_UserBootAreaSelect.SuspendLayout();
            this.panel_CodeFlashAreaSelect.SuspendLayout();
            this.panel_DataFlashAreaSelect.SuspendLayout();
            this.groupBox_AreaSpecify.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ProgramFileRegistration
            // 
            resources.ApplyResources(this.button_ProgramFileRegistration, "button_ProgramFileRegistration");
            this.button_ProgramFileRegistration.Name = "button_ProgramFileRegistration";
            this.button_ProgramFileRegistration.UseVisualStyleBackColor = true;
            this.button_ProgramFileRegistration.Click += new System.EventHandler(this.Button_ProgramFileRegistration_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // textBox_ProgramFileName
            // 
            resources.ApplyResources(this.textBox_ProgramFileName, "textBox_ProgramFileName");
            this.textBox_ProgramFileName.Name = "textBox_ProgramFileName";
            this.textBox_ProgramFileName.ReadOnly = true;
            this.textBox_ProgramFileName.TabStop = false;
            // 
            // label_ProgramFileName
            // 
            resources.ApplyResources(this.label_ProgramFileName, "label_ProgramFileName");
            this.label_ProgramFileName.Name = "label_ProgramFileName";
            // 
            // label_Dash__ProgramFileArea
            // 
            resources.ApplyResources(this.label_Dash__ProgramFileArea, "label_Dash__ProgramFileArea");
            this.label_Dash__ProgramFileArea.Name = "label_Dash__ProgramFileArea";
            // 
            // textBox_ProgramFileStartAddr
            // 
            resources.ApplyResources(this.textBox_ProgramFileStartAddr, "textBox_ProgramFileStartAddr");
            this.textBox_ProgramFileStartAddr.Name = "textBox_ProgramFileStartAddr";
            this.textBox_ProgramFileStartAddr.ReadOnly = true;
            this.textBox_ProgramFileStartAddr.TabStop = false;
            // 
            // textBox_ProgramFileEndAddr
            // 
            resources.ApplyResources(this.textBox_ProgramFileEndAddr, "textBox_ProgramFileEndAddr");
            this.textBox_ProgramFileEndAddr.Name = "textBox_ProgramFileEndAddr";
            this.textBox_ProgramFileEndAddr.ReadOnly = true;
            this.textBox_ProgramFileEndAddr.TabStop = false;
            // 
            // label_ProgramFileArea
            // 
            resources.ApplyResources(this.label_ProgramFileArea, "label_ProgramFileArea");
            this.label_ProgramFileArea.Name = "label_ProgramFileArea";
            // 
            // button_ViewRomInfo
            // 
            resources.ApplyResources(this.button_ViewRomInfo, "button_ViewRomInfo");
            this.button_ViewRomInfo.Name = "button_ViewRomInfo";
            this.button_ViewRomInfo.UseVisualStyleBackColor = true;
            this.button_ViewRomInfo.Click += new System.EventHandler(this.Button_ViewRomInfo_Click);
            // 
            // label_AreaSelectMsg
            // 
            resources.ApplyResources(this.label_AreaSelectMsg, "label_AreaSelectMsg");
            this.label_AreaSelectMsg.Name = "label_AreaSelectMsg";
            // 
            // radioButton_DataFlash
            // 
            resources.ApplyResources(this.radioButton_DataFlash, "radioButton_DataFlash");
            this.radioButton_DataFlash.Name = "radioButton_DataFlash";
            this.radioButton_DataFlash.UseVisualStyleBackColor = true;
            this.radioButton_DataFlash.CheckedChanged += new System.EventHandler(this.RadioButton_AreaSelect_CheckedChanged);
            // 
            // radioButton_UserBoot
            // 
            resources.ApplyResources(this.radioButton_UserBoot, "radioButton_UserBoot");
            this.radioButton_UserBoot.Name = "radioButton_UserBoot";
            this.radioButton_UserBoot.UseVisualStyleBackColor = true;
            this.radioButton_UserBoot.CheckedChanged += new System.EventHandler(this.RadioButton_AreaSelect_CheckedChanged);
            // 
            // panel_UserBootAreaSelect
            // 
            this.panel_UserBootAreaSelect.Controls.Add(this.label_UserBootAreaRange);
            this.panel_UserBootAreaSelect.Controls.Add(this.label_Dash_UserBoot);
            this.panel_UserBootAreaSelect.Controls.Add(this.textBox_UserBootStart);
            this.panel_UserBootAreaSelect.Controls.Add(this.textBox_UserBootEnd);
            resources.ApplyResources(this.panel_UserBootAreaSelect, "panel_UserBootAreaSelect");
            this.panel_UserBootAreaSelect.Name = "panel_UserBootAreaSelect";
            // 
            // label_UserBootAreaRange
            // 
            resources.ApplyResources(this.label_UserBootAreaRange, "label_UserBootAreaRange");
            this.label_UserBootAreaRange.Name = "label_UserBootAreaRange";
            // 
            // label_Dash_UserBoot
            // 
            resources.ApplyResources(this.label_Dash_UserBoot, "label_Dash_UserBoot");
            this.label_Dash_UserBoot.Name = "label_Dash_UserBoot";
            // 
            // textBox_UserBootStart
            // 
            this.textBox_UserBootStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_UserBootStart, "textBox_UserBootStart");
            this.textBox_UserBootStart.Name = "textBox_UserBootStart";
            this.textBox_UserBootStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // textBox_UserBootEnd
            // 
            this.textBox_UserBootEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_UserBootEnd, "textBox_UserBootEnd");
            this.textBox_UserBootEnd.Name = "textBox_UserBootEnd";
            this.textBox_UserBootEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // radioButton_CodeFlash
            // 
            resources.ApplyResources(this.radioButton_CodeFlash, "radioButton_CodeFlash");
            this.radioButton_CodeFlash.Name = "radioButton_CodeFlash";
            this.radioButton_CodeFlash.UseVisualStyleBackColor = true;
            this.radioButton_CodeFlash.CheckedChanged += new System.EventHandler(this.RadioButton_AreaSelect_CheckedChanged);
            // 
            // panel_CodeFlashAreaSelect
            // 
            this.panel_CodeFlashAreaSelect.Controls.Add(this.textBox_CodeFlashStart);
            this.panel_CodeFlashAreaSelect.Controls.Add(this.label_CodeFlashAreaRange);
            this.panel_CodeFlashAreaSelect.Controls.Add(this.textBox_CodeFlashEnd);
            this.panel_CodeFlashAreaSelect.Controls.Add(this.label_Dash_CodeFlash);
            resources.ApplyResources(this.panel_CodeFlashAreaSelect, "panel_CodeFlashAreaSelect");
            this.panel_CodeFlashAreaSelect.Name = "panel_CodeFlashAreaSelect";
            // 
            // textBox_CodeFlashStart
            // 
            this.textBox_CodeFlashStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CodeFlashStart, "textBox_CodeFlashStart");
            this.textBox_CodeFlashStart.Name = "textBox_CodeFlashStart";
            this.textBox_CodeFlashStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // label_CodeFlashAreaRange
            // 
            resources.ApplyResources(this.label_CodeFlashAreaRange, "label_CodeFlashAreaRange");
            this.label_CodeFlashAreaRange.Name = "label_CodeFlashAreaRange";
            // 
            // textBox_CodeFlashEnd
            // 
            this.textBox_CodeFlashEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CodeFlashEnd, "textBox_CodeFlashEnd");
            this.textBox_CodeFlashEnd.Name = "textBox_CodeFlashEnd";
            this.textBox_CodeFlashEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // label_Dash_CodeFlash
            // 
            resources.ApplyResources(this.label_Dash_CodeFlash, "label_Dash_CodeFlash");
            this.label_Dash_CodeFlash.Name = "label_Dash_CodeFlash";
            // 
            // panel_DataFlashAreaSelect
            // 
            this.panel_DataFlashAreaSelect.Controls.Add(this.label_DataFlashAreaRange);
            this.panel_DataFlashAreaSelect.Controls.Add(this.textBox_DataFlashStart);
            this.panel_DataFlashAreaSelect.Controls.Add(this.textBox_DataFlashEnd);
            this.panel_DataFlashAreaSelect.Controls.Add(this.label_Dash_DataFlash);
            resources.ApplyResources(this.panel_DataFlashAreaSelect, "panel_DataFlashAreaSelect");
            this.panel_DataFlashAreaSelect.Name = "panel_DataFlashAreaSelect";
            // 
            // label_DataFlashAreaRange
            // 
            resources.ApplyResources(this.label_DataFlashAreaRange, "label_DataFlashAreaRange");
            this.label_DataFlashAreaRange.Name = "label_DataFlashAreaRange";
            // 
            // textBox_DataFlashStart
            // 
            this.textBox_DataFlashStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_DataFlashStart, "textBox_DataFlashStart");
            this.textBox_DataFlashStart.Name = "textBox_DataFlashStart";
            this.textBox_DataFlashStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // textBox_DataFlashEnd
            // 
            this.textBox_DataFlashEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_DataFlashEnd, "textBox_DataFlashEnd");
            this.textBox_DataFlashEnd.Name = "textBox_DataFlashEnd";
            this.textBox_DataFlashEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // label_Dash_DataFlash
            // 
            resources.ApplyResources(this.label_Dash_DataFlash, "label_Dash_DataFlash");
            this.label_Dash_DataFlash.Name = "label_Dash_DataFlash";
            // 
            // groupBox_AreaSpecify
            // 
            resources.ApplyResources(this.groupBox_AreaSpecify, "groupBox_AreaSpecify");
            this.groupBox_AreaSpecify.Controls.Add(this.radioButton_DataFlash);
            this.groupBox_AreaSpecify.Controls.Add(this.radioButton_CodeFlash);
            this.groupBox_AreaSpecify.Controls.Add(this.radioButton_UserBoot);
            this.groupBox_AreaSpecify.Controls.Add(this.panel_DataFlashAreaSelect);
            this.groupBox_AreaSpecify.Controls.Add(this.panel_UserBootAreaSelect);
            this.groupBox_AreaSpecify.Controls.Add(this.panel_CodeFlashAreaSelect);
            this.groupBox_AreaSpecify.Controls.Add(this.label_AreaSelectMsg);
            this.groupBox_AreaSpecify.Name = "groupBox_AreaSpecify";
            this.groupBox_AreaSpecify.TabStop = false;
            // 
            // label_CompletionData
            // 
            resources.ApplyResources(this.label_CompletionData, "label_CompletionData");
            this.label_CompletionData.Name = "label_CompletionData";
            // 
            // textBox_CompletionData
            // 
            this.textBox_CompletionData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionData, "textBox_CompletionData");
            this.textBox_CompletionData.Name = "textBox_CompletionData";
            this.textBox_CompletionData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // label_CompletionDataRange
            // 
            resources.ApplyResources(this.label_CompletionDataRange, "label_CompletionDataRange");
            this.label_CompletionDataRange.Name = "label_CompletionDataRange";
            // 
            // ProgramFileRegistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button_ViewRomInfo);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_ProgramFileRegistration);
            this.Controls.Add(this.groupBox_AreaSpecify);
            this.Controls.Add(this.label_ProgramFileArea);
            this.Controls.Add(this.label_Dash__ProgramFileArea);
            this.Controls.Add(this.textBox_ProgramFileStartAddr);
            this.Controls.Add(this.textBox_ProgramFileEndAddr);
            this.Controls.Add(this.label_CompletionDataRange);
            this.Controls.Add(this.textBox_ProgramFileName);
            this.Controls.Add(this.label_ProgramFileName);
            this.Controls.Add(this.textBox_CompletionData);
            this.Controls.Add(this.label_CompletionData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ProgramFileRegistForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ProgramFileRegistForm_Load);
            this.panel_UserBootAreaSelect.ResumeLayout(false);
            this.panel_UserBootAreaSelect.PerformLayout();
            this.panel_CodeFlashAreaSelect.ResumeLayout(false);
            this.panel_CodeFlashAreaSelect.PerformLayout();
            this.panel_DataFlashAreaSelect.ResumeLayout(false);
            this.panel_DataFlashAreaSelect.PerformLayout();
            this.groupBox_AreaSpecify.ResumeLayout(false);
            this.groupBox_AreaSpecify.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region 内蔵ROM情報構造体

        // 内蔵ROM領域情報
        public struct MemoryAreaInfo
        {
            public byte Type;
            public uint u32StartAddr;
            public uint u32EndAddr;
            public uint u32Size;
            public uint u32BlockNum;
        }

        // メモリブロック情報
        public struct MemoryBlockInfo
        {
            public byte Type;
            public uint u32StartAddr;
            public uint u32EndAddr;
            public uint u32Size;
        }
        #endregion
    }
}
