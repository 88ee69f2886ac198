namespace QuataTix
{
    partial class UpdateSetting_Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateSetting_Form));
            this.button_UpDate = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox_UpdateCheckSettings = new System.Windows.Forms.CheckBox();
            this.label_Interval = new System.Windows.Forms.Label();
            this.textBox_Interval = new System.Windows.Forms.TextBox();
            this.label_Day = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_UpDate
            // 
            resources.ApplyResources(this.button_UpDate, "button_UpDate");
            this.button_UpDate.Name = "button_UpDate";
            this.button_UpDate.UseVisualStyleBackColor = true;
            this.button_UpDate.Click += new System.EventHandler(this.Button_UpDate_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // checkBox_UpdateCheckSettings
            // 
            resources.ApplyResources(this.checkBox_UpdateCheckSettings, "checkBox_UpdateCheckSettings");
            this.checkBox_UpdateCheckSettings.Name = "checkBox_UpdateCheckSettings";
            this.checkBox_UpdateCheckSettings.UseVisualStyleBackColor = true;
            this.checkBox_UpdateCheckSettings.CheckedChanged += new System.EventHandler(this.CheckBox_UpdateCheckSettings_CheckedChanged);
            // 
            // label_Interval
            // 
            resources.ApplyResources(this.label_Interval, "label_Interval");
            this.label_Interval.Name = "label_Interval";
            // 
            // textBox_Interval
            // 
            resources.ApplyResources(this.textBox_Interval, "textBox_Interval");
            this.textBox_Interval.Name = "textBox_Interval";
            this.textBox_Interval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label_Day
            // 
            resources.ApplyResources(this.label_Day, "label_Day");
            this.label_Day.Name = "label_Day";
            // 
            // UpdateSetting_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.textBox_Interval);
            this.Controls.Add(this.label_Day);
            this.Controls.Add(this.label_Interval);
            this.Controls.Add(this.checkBox_UpdateCheckSettings);
            this.Controls.Add(this.button_UpDate);
            this.Controls.Add(this.button_Cancel);
            this.Name = "UpdateSetting_Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_UpDate;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.CheckBox checkBox_UpdateCheckSettings;
        private System.Windows.Forms.Label label_Interval;
        private System.Windows.Forms.TextBox textBox_Interval;
        private System.Windows.Forms.Label label_Day;
    }
}
