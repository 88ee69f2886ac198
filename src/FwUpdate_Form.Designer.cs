namespace QuataTix
{
    partial class FwUpdate_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FwUpdate_Form));
            this.button_ReferenceFwFile = new System.Windows.Forms.Button();
            this.label_FwName = new System.Windows.Forms.Label();
            this.textBox_FwName = new System.Windows.Forms.TextBox();
            this.label_ProgressFwUpdate = new System.Windows.Forms.Label();
            this.button_UpDate = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ResultFwUpdate = new System.Windows.Forms.Label();
            this.progressBar_FwUpdate = new System.Windows.Forms.ProgressBar();
            this.button_WebDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_ReferenceFwFile
            // 
            resources.ApplyResources(this.button_ReferenceFwFile, "button_ReferenceFwFile");
            this.button_ReferenceFwFile.Name = "button_ReferenceFwFile";
            this.button_ReferenceFwFile.UseVisualStyleBackColor = true;
            this.button_ReferenceFwFile.Click += new System.EventHandler(this.Button_ReferenceFwFile_Click);
            // 
            // label_FwName
            // 
            resources.ApplyResources(this.label_FwName, "label_FwName");
            this.label_FwName.Name = "label_FwName";
            // 
            // textBox_FwName
            // 
            this.textBox_FwName.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_FwName, "textBox_FwName");
            this.textBox_FwName.Name = "textBox_FwName";
            this.textBox_FwName.ReadOnly = true;
            this.textBox_FwName.TabStop = false;
            // 
            // label_ProgressFwUpdate
            // 
            resources.ApplyResources(this.label_ProgressFwUpdate, "label_ProgressFwUpdate");
            this.label_ProgressFwUpdate.Name = "label_ProgressFwUpdate";
            // 
            // button_UpDate
            // 
            resources.ApplyResources(this.button_UpDate, "button_UpDate");
            this.button_UpDate.Name = "button_UpDate";
            this.button_UpDate.UseVisualStyleBackColor = true;
            this.button_UpDate.Click += new System.EventHandler(this.Button_FwUpDate_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_FwUpDateCancel_Click);
            // 
            // label_ResultFwUpdate
            // 
            resources.ApplyResources(this.label_ResultFwUpdate, "label_ResultFwUpdate");
            this.label_ResultFwUpdate.AutoEllipsis = true;
            this.label_ResultFwUpdate.Name = "label_ResultFwUpdate";
            // 
            // progressBar_FwUpdate
            // 
            resources.ApplyResources(this.progressBar_FwUpdate, "progressBar_FwUpdate");
            this.progressBar_FwUpdate.Name = "progressBar_FwUpdate";
            // 
            // button_WebDownload
            // 
            resources.ApplyResources(this.button_WebDownload, "button_WebDownload");
            this.button_WebDownload.Name = "button_WebDownload";
            this.button_WebDownload.UseVisualStyleBackColor = true;
            this.button_WebDownload.Click += new System.EventHandler(this.Button_WebDownload_Click);
            // 
            // FwUpdate_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.button_WebDownload);
            this.Controls.Add(this.label_ResultFwUpdate);
            this.Controls.Add(this.label_ProgressFwUpdate);
            this.Controls.Add(this.progressBar_FwUpdate);
            this.Controls.Add(this.button_UpDate);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_ReferenceFwFile);
            this.Controls.Add(this.label_FwName);
            this.Controls.Add(this.textBox_FwName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FwUpdate_Form";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_ReferenceFwFile;
        private System.Windows.Forms.Label label_FwName;
        private System.Windows.Forms.TextBox textBox_FwName;
        private System.Windows.Forms.Label label_ProgressFwUpdate;
        private System.Windows.Forms.Button button_UpDate;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_ResultFwUpdate;
        private System.Windows.Forms.ProgressBar progressBar_FwUpdate;
        private System.Windows.Forms.Button button_WebDownload;
    }
}
