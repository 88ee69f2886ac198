#pragma warning disable 1591

namespace QuataTix
{
    partial class MakePBT_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.ComboBox comboBox_BaudRate;
        private System.Windows.Forms.ComboBox comboBox_Vdd;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ComboBox comboBox_OfsType;
        private System.Windows.Forms.CheckBox checkBox_Option;
        private System.Windows.Forms.ComboBox comboBox_RomcodeSet;
        private System.Windows.Forms.ComboBox comboBox_TmType;
        private System.Windows.Forms.CheckBox checkBox_ExtraOption;
        private System.Windows.Forms.ComboBox comboBox_SecureDriverFile;
        private System.Windows.Forms.CheckBox checkBox_SecureDriver;
        private System.Windows.Forms.CheckBox checkBox_CheckSumUserBoot;
        private System.Windows.Forms.CheckBox checkBox_CheckSumDataFlash;
        private System.Windows.Forms.CheckBox checkBox_OptionMemoryClear;
        private System.Windows.Forms.CheckBox checkBox_Read;
        private System.Windows.Forms.CheckBox checkBox_CheckSum;
        private System.Windows.Forms.CheckBox checkBox_Verify;
        private System.Windows.Forms.CheckBox checkBox_Programming;
        private System.Windows.Forms.CheckBox checkBox_BlankCheck;
        private System.Windows.Forms.CheckBox checkBox_Erase;
        private System.Windows.Forms.CheckBox checkBox_CheckSumCodeFlash;
        private System.Windows.Forms.ComboBox comboBox_Bank;
        private System.Windows.Forms.ComboBox comboBox_BankSetting;
        private System.Windows.Forms.CheckBox checkBox_FlashReadProtection;
        private System.Windows.Forms.ComboBox comboBox_FswControl;
        private System.Windows.Forms.CheckBox checkBox_FswSettings;
        private System.Windows.Forms.CheckBox checkBox_Signature;
        private System.Windows.Forms.ComboBox comboBox_AW_AreaSpecification;
        private System.Windows.Forms.ComboBox comboBox_AW_ProcessingContent;
        private System.Windows.Forms.CheckBox checkBox_IdCheck;
        private System.Windows.Forms.ComboBox comboBox_IdCheckType;
        private System.Windows.Forms.ComboBox comboBox_IdCheckNum;
        private System.Windows.Forms.CheckBox checkBox_SecuritySettings;
        #endregion
    }
}

#pragma warning restore 1591
