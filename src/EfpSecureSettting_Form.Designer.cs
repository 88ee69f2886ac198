namespace QuataTix
{
	partial class EfpSecureSettting_Form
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

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EfpSecureSettting_Form));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label_SecuritySetting = new System.Windows.Forms.Label();
			this.button_Setting = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.panel_SecuritySetting = new System.Windows.Forms.Panel();
			this.radioButton_SecurityLevel2 = new System.Windows.Forms.RadioButton();
			this.radioButton_SecurityLevel0 = new System.Windows.Forms.RadioButton();
			this.radioButton_SecurityLevel1 = new System.Windows.Forms.RadioButton();
			this.label_SecurityLevel0 = new System.Windows.Forms.Label();
			this.label_ResultSecurityDownload = new System.Windows.Forms.Label();
			this.dataGridView_SecureLevelDescripter = new System.Windows.Forms.DataGridView();
			this.Column_Function = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Level0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Level1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_Level2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label_SecureId = new System.Windows.Forms.Label();
			this.label_ExecCount = new System.Windows.Forms.Label();
			this.textBox_SecureId = new System.Windows.Forms.TextBox();
			this.textBox_ExecCount = new System.Windows.Forms.TextBox();
			this.label_ExecCountRange = new System.Windows.Forms.Label();
			this.label_SecureIdRange = new System.Windows.Forms.Label();
			this.label_SecureIdRange2 = new System.Windows.Forms.Label();
			this.panel_SecuritySetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_SecureLevelDescripter)).BeginInit();
			this.SuspendLayout();
			// 
			// label_SecuritySetting
			// 
			resources.ApplyResources(this.label_SecuritySetting, "label_SecuritySetting");
			this.label_SecuritySetting.Name = "label_SecuritySetting";
			// 
			// button_Setting
			// 
			resources.ApplyResources(this.button_Setting, "button_Setting");
			this.button_Setting.Name = "button_Setting";
			this.button_Setting.UseVisualStyleBackColor = true;
			this.button_Setting.Click += new System.EventHandler(this.Button_Setting_Click);
			// 
			// button_Cancel
			// 
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
			// 
			// panel_SecuritySetting
			// 
			this.panel_SecuritySetting.Controls.Add(this.radioButton_SecurityLevel2);
			this.panel_SecuritySetting.Controls.Add(this.radioButton_SecurityLevel0);
			this.panel_SecuritySetting.Controls.Add(this.radioButton_SecurityLevel1);
			this.panel_SecuritySetting.Controls.Add(this.label_SecurityLevel0);
			resources.ApplyResources(this.panel_SecuritySetting, "panel_SecuritySetting");
			this.panel_SecuritySetting.Name = "panel_SecuritySetting";
			// 
			// radioButton_SecurityLevel2
			// 
			resources.ApplyResources(this.radioButton_SecurityLevel2, "radioButton_SecurityLevel2");
			this.radioButton_SecurityLevel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButton_SecurityLevel2.Name = "radioButton_SecurityLevel2";
			this.radioButton_SecurityLevel2.UseVisualStyleBackColor = true;
			this.radioButton_SecurityLevel2.CheckedChanged += new System.EventHandler(this.RadioButton_SecurityLevel_CheckedChanged);
			// 
			// radioButton_SecurityLevel0
			// 
			resources.ApplyResources(this.radioButton_SecurityLevel0, "radioButton_SecurityLevel0");
			this.radioButton_SecurityLevel0.Name = "radioButton_SecurityLevel0";
			this.radioButton_SecurityLevel0.UseVisualStyleBackColor = true;
			this.radioButton_SecurityLevel0.CheckedChanged += new System.EventHandler(this.RadioButton_SecurityLevel_CheckedChanged);
			// 
			// radioButton_SecurityLevel1
			// 
			resources.ApplyResources(this.radioButton_SecurityLevel1, "radioButton_SecurityLevel1");
			this.radioButton_SecurityLevel1.Name = "radioButton_SecurityLevel1";
			this.radioButton_SecurityLevel1.UseVisualStyleBackColor = true;
			this.radioButton_SecurityLevel1.CheckedChanged += new System.EventHandler(this.RadioButton_SecurityLevel_CheckedChanged);
			// 
			// label_SecurityLevel0
			// 
			resources.ApplyResources(this.label_SecurityLevel0, "label_SecurityLevel0");
			this.label_SecurityLevel0.Name = "label_SecurityLevel0";
			// 
			// label_ResultSecurityDownload
			// 
			resources.ApplyResources(this.label_ResultSecurityDownload, "label_ResultSecurityDownload");
			this.label_ResultSecurityDownload.Name = "label_ResultSecurityDownload";
			// 
			// dataGridView_SecureLevelDescripter
			// 
			this.dataGridView_SecureLevelDescripter.AllowUserToAddRows = false;
			this.dataGridView_SecureLevelDescripter.AllowUserToDeleteRows = false;
			this.dataGridView_SecureLevelDescripter.AllowUserToResizeColumns = false;
			this.dataGridView_SecureLevelDescripter.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			this.dataGridView_SecureLevelDescripter.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_SecureLevelDescripter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView_SecureLevelDescripter.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView_SecureLevelDescripter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_SecureLevelDescripter.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridView_SecureLevelDescripter.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_SecureLevelDescripter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridView_SecureLevelDescripter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_SecureLevelDescripter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column_Function,
			this.Column_Level0,
			this.Column_Level1,
			this.Column_Level2});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView_SecureLevelDescripter.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.dataGridView_SecureLevelDescripter, "dataGridView_SecureLevelDescripter");
			this.dataGridView_SecureLevelDescripter.EnableHeadersVisualStyles = false;
			this.dataGridView_SecureLevelDescripter.GridColor = System.Drawing.SystemColors.ControlText;
			this.dataGridView_SecureLevelDescripter.MultiSelect = false;
			this.dataGridView_SecureLevelDescripter.Name = "dataGridView_SecureLevelDescripter";
			this.dataGridView_SecureLevelDescripter.ReadOnly = true;
			this.dataGridView_SecureLevelDescripter.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_SecureLevelDescripter.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridView_SecureLevelDescripter.RowHeadersVisible = false;
			this.dataGridView_SecureLevelDescripter.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			this.dataGridView_SecureLevelDescripter.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridView_SecureLevelDescripter.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Yu Gothic UI", 10F);
			this.dataGridView_SecureLevelDescripter.RowTemplate.Height = 21;
			this.dataGridView_SecureLevelDescripter.ShowCellErrors = false;
			this.dataGridView_SecureLevelDescripter.ShowCellToolTips = false;
			this.dataGridView_SecureLevelDescripter.ShowEditingIcon = false;
			this.dataGridView_SecureLevelDescripter.ShowRowErrors = false;
			this.dataGridView_SecureLevelDescripter.TabStop = false;
			// 
			// Column_Function
			// 
			this.Column_Function.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Function.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column_Function.FillWeight = 120F;
			this.Column_Function.Frozen = true;
			resources.ApplyResources(this.Column_Function, "Column_Function");
			this.Column_Function.Name = "Column_Function";
			this.Column_Function.ReadOnly = true;
			this.Column_Function.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Function.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column_Level0
			// 
			this.Column_Level0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Column_Level0.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column_Level0.FillWeight = 130F;
			resources.ApplyResources(this.Column_Level0, "Column_Level0");
			this.Column_Level0.Name = "Column_Level0";
			this.Column_Level0.ReadOnly = true;
			this.Column_Level0.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Level0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column_Level1
			// 
			this.Column_Level1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Column_Level1.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column_Level1.FillWeight = 130F;
			resources.ApplyResources(this.Column_Level1, "Column_Level1");
			this.Column_Level1.Name = "Column_Level1";
			this.Column_Level1.ReadOnly = true;
			this.Column_Level1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Level1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column_Level2
			// 
			this.Column_Level2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Yu Gothic UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Blue;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Column_Level2.DefaultCellStyle = dataGridViewCellStyle9;
			this.Column_Level2.FillWeight = 130F;
			resources.ApplyResources(this.Column_Level2, "Column_Level2");
			this.Column_Level2.Name = "Column_Level2";
			this.Column_Level2.ReadOnly = true;
			this.Column_Level2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_Level2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dataGridView_SecureLevelDescripter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
			// 
			// label_SecureId
			// 
			resources.ApplyResources(this.label_SecureId, "label_SecureId");
			this.label_SecureId.Name = "label_SecureId";
			// 
			// label_ExecCount
			// 
			resources.ApplyResources(this.label_ExecCount, "label_ExecCount");
			this.label_ExecCount.Name = "label_ExecCount";
			// 
			// textBox_SecureId
			// 
			resources.ApplyResources(this.textBox_SecureId, "textBox_SecureId");
			this.textBox_SecureId.Name = "textBox_SecureId";
			this.textBox_SecureId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_SecureId_KeyPress);
			// 
			// textBox_ExecCount
			// 
			resources.ApplyResources(this.textBox_ExecCount, "textBox_ExecCount");
			this.textBox_ExecCount.Name = "textBox_ExecCount";
			this.textBox_ExecCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_ExecCount_KeyPress);
			// 
			// label_ExecCountRange
			// 
			resources.ApplyResources(this.label_ExecCountRange, "label_ExecCountRange");
			this.label_ExecCountRange.Name = "label_ExecCountRange";
			// 
			// label_SecureIdRange
			// 
			resources.ApplyResources(this.label_SecureIdRange, "label_SecureIdRange");
			this.label_SecureIdRange.Name = "label_SecureIdRange";
			// 
			// label_SecureIdRange2
			// 
			resources.ApplyResources(this.label_SecureIdRange2, "label_SecureIdRange2");
			this.label_SecureIdRange2.Name = "label_SecureIdRange2";
			// 
			// EfpSecureSettting_Form
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.label_SecureIdRange2);
			this.Controls.Add(this.label_SecureIdRange);
			this.Controls.Add(this.dataGridView_SecureLevelDescripter);
			this.Controls.Add(this.label_ExecCountRange);
			this.Controls.Add(this.label_ResultSecurityDownload);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Setting);
			this.Controls.Add(this.textBox_ExecCount);
			this.Controls.Add(this.textBox_SecureId);
			this.Controls.Add(this.label_ExecCount);
			this.Controls.Add(this.label_SecureId);
			this.Controls.Add(this.label_SecuritySetting);
			this.Controls.Add(this.panel_SecuritySetting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "EfpSecureSettting_Form";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.EfpSecureSettting_Form_Load);
			this.panel_SecuritySetting.ResumeLayout(false);
			this.panel_SecuritySetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_SecureLevelDescripter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label_SecuritySetting;
		private System.Windows.Forms.Button button_Setting;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Panel panel_SecuritySetting;
		private System.Windows.Forms.RadioButton radioButton_SecurityLevel0;
		private System.Windows.Forms.RadioButton radioButton_SecurityLevel1;
		private System.Windows.Forms.RadioButton radioButton_SecurityLevel2;
		private System.Windows.Forms.Label label_ResultSecurityDownload;
		private System.Windows.Forms.Label label_SecurityLevel0;
		private System.Windows.Forms.DataGridView dataGridView_SecureLevelDescripter;
		private System.Windows.Forms.Label label_SecureId;
		private System.Windows.Forms.Label label_ExecCount;
		private System.Windows.Forms.TextBox textBox_SecureId;
		private System.Windows.Forms.TextBox textBox_ExecCount;
		private System.Windows.Forms.Label label_ExecCountRange;
		private System.Windows.Forms.Label label_SecureIdRange;
		private System.Windows.Forms.Label label_SecureIdRange2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Function;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Level0;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Level1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_Level2;
	}
}
