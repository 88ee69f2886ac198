namespace QuataTix
{
    partial class EfpBuzzerSetting_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfpBuzzerSetting_Form));
            this.label_ResultBuzzerSetting = new System.Windows.Forms.Label();
            this.panel_Buzzer = new System.Windows.Forms.Panel();
            this.radioButton_BuzzerOn = new System.Windows.Forms.RadioButton();
            this.radioButton_BuzzerOff = new System.Windows.Forms.RadioButton();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Setting = new System.Windows.Forms.Button();
            this.label_Buzzer = new System.Windows.Forms.Label();
            this.panel_Buzzer.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ResultBuzzerSetting
            // 
            resources.ApplyResources(this.label_ResultBuzzerSetting, "label_ResultBuzzerSetting");
            this.label_ResultBuzzerSetting.Name = "label_ResultBuzzerSetting";
            // 
            // panel_Buzzer
            // 
            this.panel_Buzzer.Controls.Add(this.radioButton_BuzzerOn);
            this.panel_Buzzer.Controls.Add(this.radioButton_BuzzerOff);
            resources.ApplyResources(this.panel_Buzzer, "panel_Buzzer");
            this.panel_Buzzer.Name = "panel_Buzzer";
            // 
            // radioButton_BuzzerOn
            // 
            resources.ApplyResources(this.radioButton_BuzzerOn, "radioButton_BuzzerOn");
            this.radioButton_BuzzerOn.Checked = true;
            this.radioButton_BuzzerOn.Name = "radioButton_BuzzerOn";
            this.radioButton_BuzzerOn.TabStop = true;
            this.radioButton_BuzzerOn.UseVisualStyleBackColor = true;
            // 
            // radioButton_BuzzerOff
            // 
            resources.ApplyResources(this.radioButton_BuzzerOff, "radioButton_BuzzerOff");
            this.radioButton_BuzzerOff.Name = "radioButton_BuzzerOff";
            this.radioButton_BuzzerOff.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // button_Setting
            // 
            resources.ApplyResources(this.button_Setting, "button_Setting");
            this.button_Setting.Name = "button_Setting";
            this.button_Setting.UseVisualStyleBackColor = true;
            this.button_Setting.Click += new System.EventHandler(this.Button_Setting_Click);
            // 
            // label_Buzzer
            // 
            resources.ApplyResources(this.label_Buzzer, "label_Buzzer");
            this.label_Buzzer.Name = "label_Buzzer";
            // 
            // EfpBuzzerSetting_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label_ResultBuzzerSetting);
            this.Controls.Add(this.panel_Buzzer);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Setting);
            this.Controls.Add(this.label_Buzzer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EfpBuzzerSetting_Form";
            this.ShowIcon = false;
            this.panel_Buzzer.ResumeLayout(false);
            this.panel_Buzzer.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_ResultBuzzerSetting;
        private System.Windows.Forms.Panel panel_Buzzer;
        private System.Windows.Forms.RadioButton radioButton_BuzzerOn;
        private System.Windows.Forms.RadioButton radioButton_BuzzerOff;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Setting;
        private System.Windows.Forms.Label label_Buzzer;
    }
}
