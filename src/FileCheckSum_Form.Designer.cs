namespace QuataTix
{
    partial class FileCheckSum_Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBox_CompletionData;
        private System.Windows.Forms.Label label_CompletionData;
        private System.Windows.Forms.Label label_Area2;
        private System.Windows.Forms.TextBox textBox_AreaEnd;
        private System.Windows.Forms.TextBox textBox_AreaStart;
        private System.Windows.Forms.Button button_Calculation;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.CheckBox checkBox_AreaSpecification;
        private System.Windows.Forms.Label label_AreaRange;
        private System.Windows.Forms.Label label_CompletionDataRange;
        private System.Windows.Forms.Label label_Area;
        private System.Windows.Forms.Button button_FileReference;
        private System.Windows.Forms.Label label_SubSum;
        private System.Windows.Forms.Label label_AddSum;
        private System.Windows.Forms.TextBox textBox_AddSum;
        private System.Windows.Forms.Label label_CRC;
        private System.Windows.Forms.TextBox textBox_CRC;
        private System.Windows.Forms.Label label_Separator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_SubSum;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileCheckSum_Form));
            this.textBox_CompletionData = new System.Windows.Forms.TextBox();
            this.label_CompletionData = new System.Windows.Forms.Label();
            this.label_Area2 = new System.Windows.Forms.Label();
            this.textBox_AreaEnd = new System.Windows.Forms.TextBox();
            this.textBox_AreaStart = new System.Windows.Forms.TextBox();
            this.button_Calculation = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.label_FileName = new System.Windows.Forms.Label();
            this.checkBox_AreaSpecification = new System.Windows.Forms.CheckBox();
            this.label_AreaRange = new System.Windows.Forms.Label();
            this.label_CompletionDataRange = new System.Windows.Forms.Label();
            this.label_Area = new System.Windows.Forms.Label();
            this.button_FileReference = new System.Windows.Forms.Button();
            this.label_AddSum = new System.Windows.Forms.Label();
            this.label_SubSum = new System.Windows.Forms.Label();
            this.textBox_AddSum = new System.Windows.Forms.TextBox();
            this.label_CRC = new System.Windows.Forms.Label();
            this.textBox_CRC = new System.Windows.Forms.TextBox();
            this.label_Separator = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_SubSum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_CompletionData
            // 
            this.textBox_CompletionData.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionData, "textBox_CompletionData");
            this.textBox_CompletionData.Name = "textBox_CompletionData";
            this.textBox_CompletionData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // label_CompletionData
            // 
            resources.ApplyResources(this.label_CompletionData, "label_CompletionData");
            this.label_CompletionData.Name = "label_CompletionData";
            // 
            // label_Area2
            // 
            resources.ApplyResources(this.label_Area2, "label_Area2");
            this.label_Area2.Name = "label_Area2";
            // 
            // textBox_AreaEnd
            // 
            this.textBox_AreaEnd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AreaEnd, "textBox_AreaEnd");
            this.textBox_AreaEnd.Name = "textBox_AreaEnd";
            this.textBox_AreaEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // textBox_AreaStart
            // 
            this.textBox_AreaStart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AreaStart, "textBox_AreaStart");
            this.textBox_AreaStart.Name = "textBox_AreaStart";
            this.textBox_AreaStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPressHex);
            // 
            // button_Calculation
            // 
            resources.ApplyResources(this.button_Calculation, "button_Calculation");
            this.button_Calculation.Name = "button_Calculation";
            this.button_Calculation.UseVisualStyleBackColor = true;
            this.button_Calculation.Click += new System.EventHandler(this.Button_Calculation_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // textBox_FileName
            // 
            resources.ApplyResources(this.textBox_FileName, "textBox_FileName");
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.ReadOnly = true;
            this.textBox_FileName.TabStop = false;
            // 
            // label_FileName
            // 
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";
            // 
            // checkBox_AreaSpecification
            // 
            resources.ApplyResources(this.checkBox_AreaSpecification, "checkBox_AreaSpecification");
            this.checkBox_AreaSpecification.Name = "checkBox_AreaSpecification";
            this.checkBox_AreaSpecification.UseVisualStyleBackColor = true;
            this.checkBox_AreaSpecification.CheckedChanged += new System.EventHandler(this.CheckBox_AreaSpecification_CheckedChanged);
            // 
            // label_AreaRange
            // 
            resources.ApplyResources(this.label_AreaRange, "label_AreaRange");
            this.label_AreaRange.Name = "label_AreaRange";
            // 
            // label_CompletionDataRange
            // 
            resources.ApplyResources(this.label_CompletionDataRange, "label_CompletionDataRange");
            this.label_CompletionDataRange.Name = "label_CompletionDataRange";
            // 
            // label_Area
            // 
            resources.ApplyResources(this.label_Area, "label_Area");
            this.label_Area.Name = "label_Area";
            // 
            // button_FileReference
            // 
            resources.ApplyResources(this.button_FileReference, "button_FileReference");
            this.button_FileReference.Name = "button_FileReference";
            this.button_FileReference.UseVisualStyleBackColor = true;
            this.button_FileReference.Click += new System.EventHandler(this.Button_FileReference_Click);
            // 
            // label_AddSum
            // 
            resources.ApplyResources(this.label_AddSum, "label_AddSum");
            this.label_AddSum.Name = "label_AddSum";
            // 
            // label_SubSum
            // 
            resources.ApplyResources(this.label_SubSum, "label_SubSum");
            this.label_SubSum.Name = "label_SubSum";
            // 
            // textBox_AddSum
            // 
            this.textBox_AddSum.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSum, "textBox_AddSum");
            this.textBox_AddSum.Name = "textBox_AddSum";
            this.textBox_AddSum.ReadOnly = true;
            this.textBox_AddSum.TabStop = false;
            // 
            // label_CRC
            // 
            resources.ApplyResources(this.label_CRC, "label_CRC");
            this.label_CRC.Name = "label_CRC";
            // 
            // textBox_CRC
            // 
            this.textBox_CRC.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CRC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CRC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CRC, "textBox_CRC");
            this.textBox_CRC.Name = "textBox_CRC";
            this.textBox_CRC.ReadOnly = true;
            this.textBox_CRC.TabStop = false;
            // 
            // label_Separator
            // 
            resources.ApplyResources(this.label_Separator, "label_Separator");
            this.label_Separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Separator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label_Separator.Name = "label_Separator";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBox_SubSum
            // 
            this.textBox_SubSum.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSum, "textBox_SubSum");
            this.textBox_SubSum.Name = "textBox_SubSum";
            this.textBox_SubSum.ReadOnly = true;
            this.textBox_SubSum.TabStop = false;
            // 
            // FileCheckSum_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label_CRC);
            this.Controls.Add(this.textBox_CRC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_Separator);
            this.Controls.Add(this.textBox_SubSum);
            this.Controls.Add(this.label_SubSum);
            this.Controls.Add(this.button_FileReference);
            this.Controls.Add(this.label_AddSum);
            this.Controls.Add(this.label_CompletionDataRange);
            this.Controls.Add(this.textBox_AddSum);
            this.Controls.Add(this.label_AreaRange);
            this.Controls.Add(this.checkBox_AreaSpecification);
            this.Controls.Add(this.textBox_FileName);
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.textBox_CompletionData);
            this.Controls.Add(this.label_Area);
            this.Controls.Add(this.label_CompletionData);
            this.Controls.Add(this.label_Area2);
            this.Controls.Add(this.textBox_AreaEnd);
            this.Controls.Add(this.textBox_AreaStart);
            this.Controls.Add(this.button_Calculation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FileCheckSum_Form";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
