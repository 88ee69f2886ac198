namespace QuataTix
{
    partial class SoftwareUpdateConfirmation_Form
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージング リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareUpdateConfirmation_Form));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.linkLabel_LinkAddress = new System.Windows.Forms.LinkLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_UpdateHistory = new System.Windows.Forms.Label();
            this.textBox_MessageData = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // linkLabel_LinkAddress
            // 
            resources.ApplyResources(this.linkLabel_LinkAddress, "linkLabel_LinkAddress");
            this.linkLabel_LinkAddress.Name = "linkLabel_LinkAddress";
            this.linkLabel_LinkAddress.TabStop = true;
            this.linkLabel_LinkAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label_UpdateHistory
            // 
            resources.ApplyResources(this.label_UpdateHistory, "label_UpdateHistory");
            this.label_UpdateHistory.Name = "label_UpdateHistory";
            // 
            // textBox_MessageData
            // 
            resources.ApplyResources(this.textBox_MessageData, "textBox_MessageData");
            this.textBox_MessageData.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_MessageData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_MessageData.Name = "textBox_MessageData";
            // 
            // SoftwareUpdateConfirmation_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabel_LinkAddress);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_UpdateHistory);
            this.Controls.Add(this.textBox_MessageData);
            this.Name = "SoftwareUpdateConfirmation_Form";
            this.Load += new System.EventHandler(this.SoftwareUpdateConfirmation_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.LinkLabel linkLabel_LinkAddress;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_UpdateHistory;
        private System.Windows.Forms.TextBox textBox_MessageData;
    }
}
