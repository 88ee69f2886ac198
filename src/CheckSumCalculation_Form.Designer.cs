namespace QuataTix
{
    partial class CheckSumCalculation_Form
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckSumCalculation_Form));
            this.textBox_FileNameFile1 = new System.Windows.Forms.TextBox();
            this.label_ProgramFile1 = new System.Windows.Forms.Label();
            this.textBox_FileNameFile2 = new System.Windows.Forms.TextBox();
            this.textBox_FileNameFile3 = new System.Windows.Forms.TextBox();
            this.textBox_FileNameFile4 = new System.Windows.Forms.TextBox();
            this.textBox_FileNameFile5 = new System.Windows.Forms.TextBox();
            this.textBox_FileNameFile6 = new System.Windows.Forms.TextBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_StartAddrFile1 = new System.Windows.Forms.TextBox();
            this.label_StartAddr = new System.Windows.Forms.Label();
            this.label_CompletionValue = new System.Windows.Forms.Label();
            this.label_AddrFile1 = new System.Windows.Forms.Label();
            this.textBox_EndAddrFile1 = new System.Windows.Forms.TextBox();
            this.label_EndAddr = new System.Windows.Forms.Label();
            this.textBox_CompletionValueFile1 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile1 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile1 = new System.Windows.Forms.TextBox();
            this.label_SubSum = new System.Windows.Forms.Label();
            this.label_AddSum = new System.Windows.Forms.Label();
            this.label_Checksum = new System.Windows.Forms.Label();
            this.textBox_StartAddrFile2 = new System.Windows.Forms.TextBox();
            this.textBox_EndAddrFile2 = new System.Windows.Forms.TextBox();
            this.textBox_CompletionValueFile2 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile2 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile2 = new System.Windows.Forms.TextBox();
            this.label_AddrFile2 = new System.Windows.Forms.Label();
            this.textBox_StartAddrFile3 = new System.Windows.Forms.TextBox();
            this.textBox_EndAddrFile3 = new System.Windows.Forms.TextBox();
            this.textBox_CompletionValueFile3 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile3 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile3 = new System.Windows.Forms.TextBox();
            this.label_AddrFile3 = new System.Windows.Forms.Label();
            this.textBox_StartAddrFile4 = new System.Windows.Forms.TextBox();
            this.textBox_EndAddrFile4 = new System.Windows.Forms.TextBox();
            this.textBox_CompletionValueFile4 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile4 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile4 = new System.Windows.Forms.TextBox();
            this.label_AddrFile4 = new System.Windows.Forms.Label();
            this.textBox_StartAddrFile5 = new System.Windows.Forms.TextBox();
            this.textBox_EndAddrFile5 = new System.Windows.Forms.TextBox();
            this.textBox_CompletionValueFile5 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile5 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile5 = new System.Windows.Forms.TextBox();
            this.label_AddrFile5 = new System.Windows.Forms.Label();
            this.textBox_StartAddrFile6 = new System.Windows.Forms.TextBox();
            this.textBox_EndAddrFile6 = new System.Windows.Forms.TextBox();
            this.textBox_CompletionValueFile6 = new System.Windows.Forms.TextBox();
            this.textBox_AddSumFile6 = new System.Windows.Forms.TextBox();
            this.textBox_SubSumFile6 = new System.Windows.Forms.TextBox();
            this.label_AddrFile6 = new System.Windows.Forms.Label();
            this.label_ProgramFile2 = new System.Windows.Forms.Label();
            this.label_ProgramFile3 = new System.Windows.Forms.Label();
            this.label_ProgramFile4 = new System.Windows.Forms.Label();
            this.label_ProgramFile5 = new System.Windows.Forms.Label();
            this.label_ProgramFile6 = new System.Windows.Forms.Label();
            this.label_FileName = new System.Windows.Forms.Label();
            this.label_CrcSum = new System.Windows.Forms.Label();
            this.textBox_CrcSumFile6 = new System.Windows.Forms.TextBox();
            this.textBox_CrcSumFile5 = new System.Windows.Forms.TextBox();
            this.textBox_CrcSumFile4 = new System.Windows.Forms.TextBox();
            this.textBox_CrcSumFile3 = new System.Windows.Forms.TextBox();
            this.textBox_CrcSumFile2 = new System.Windows.Forms.TextBox();
            this.textBox_CrcSumFile1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_FileNameFile1
            // 
            this.textBox_FileNameFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile1, "textBox_FileNameFile1");
            this.textBox_FileNameFile1.Name = "textBox_FileNameFile1";
            this.textBox_FileNameFile1.ReadOnly = true;
            this.textBox_FileNameFile1.TabStop = false;
            // 
            // label_ProgramFile1
            // 
            resources.ApplyResources(this.label_ProgramFile1, "label_ProgramFile1");
            this.label_ProgramFile1.Name = "label_ProgramFile1";
            // 
            // textBox_FileNameFile2
            // 
            this.textBox_FileNameFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile2, "textBox_FileNameFile2");
            this.textBox_FileNameFile2.Name = "textBox_FileNameFile2";
            this.textBox_FileNameFile2.ReadOnly = true;
            this.textBox_FileNameFile2.TabStop = false;
            // 
            // textBox_FileNameFile3
            // 
            this.textBox_FileNameFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile3, "textBox_FileNameFile3");
            this.textBox_FileNameFile3.Name = "textBox_FileNameFile3";
            this.textBox_FileNameFile3.ReadOnly = true;
            this.textBox_FileNameFile3.TabStop = false;
            // 
            // textBox_FileNameFile4
            // 
            this.textBox_FileNameFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile4, "textBox_FileNameFile4");
            this.textBox_FileNameFile4.Name = "textBox_FileNameFile4";
            this.textBox_FileNameFile4.ReadOnly = true;
            this.textBox_FileNameFile4.TabStop = false;
            // 
            // textBox_FileNameFile5
            // 
            this.textBox_FileNameFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile5, "textBox_FileNameFile5");
            this.textBox_FileNameFile5.Name = "textBox_FileNameFile5";
            this.textBox_FileNameFile5.ReadOnly = true;
            this.textBox_FileNameFile5.TabStop = false;
            // 
            // textBox_FileNameFile6
            // 
            this.textBox_FileNameFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_FileNameFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_FileNameFile6, "textBox_FileNameFile6");
            this.textBox_FileNameFile6.Name = "textBox_FileNameFile6";
            this.textBox_FileNameFile6.ReadOnly = true;
            this.textBox_FileNameFile6.TabStop = false;
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // textBox_StartAddrFile1
            // 
            this.textBox_StartAddrFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile1, "textBox_StartAddrFile1");
            this.textBox_StartAddrFile1.Name = "textBox_StartAddrFile1";
            this.textBox_StartAddrFile1.ReadOnly = true;
            this.textBox_StartAddrFile1.TabStop = false;
            // 
            // label_StartAddr
            // 
            resources.ApplyResources(this.label_StartAddr, "label_StartAddr");
            this.label_StartAddr.Name = "label_StartAddr";
            // 
            // label_CompletionValue
            // 
            resources.ApplyResources(this.label_CompletionValue, "label_CompletionValue");
            this.label_CompletionValue.Name = "label_CompletionValue";
            // 
            // label_AddrFile1
            // 
            resources.ApplyResources(this.label_AddrFile1, "label_AddrFile1");
            this.label_AddrFile1.Name = "label_AddrFile1";
            // 
            // textBox_EndAddrFile1
            // 
            this.textBox_EndAddrFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile1, "textBox_EndAddrFile1");
            this.textBox_EndAddrFile1.Name = "textBox_EndAddrFile1";
            this.textBox_EndAddrFile1.ReadOnly = true;
            this.textBox_EndAddrFile1.TabStop = false;
            // 
            // label_EndAddr
            // 
            resources.ApplyResources(this.label_EndAddr, "label_EndAddr");
            this.label_EndAddr.Name = "label_EndAddr";
            // 
            // textBox_CompletionValueFile1
            // 
            this.textBox_CompletionValueFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile1, "textBox_CompletionValueFile1");
            this.textBox_CompletionValueFile1.Name = "textBox_CompletionValueFile1";
            this.textBox_CompletionValueFile1.ReadOnly = true;
            this.textBox_CompletionValueFile1.TabStop = false;
            // 
            // textBox_AddSumFile1
            // 
            this.textBox_AddSumFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile1, "textBox_AddSumFile1");
            this.textBox_AddSumFile1.Name = "textBox_AddSumFile1";
            this.textBox_AddSumFile1.ReadOnly = true;
            this.textBox_AddSumFile1.TabStop = false;
            // 
            // textBox_SubSumFile1
            // 
            this.textBox_SubSumFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile1, "textBox_SubSumFile1");
            this.textBox_SubSumFile1.Name = "textBox_SubSumFile1";
            this.textBox_SubSumFile1.ReadOnly = true;
            this.textBox_SubSumFile1.TabStop = false;
            // 
            // label_SubSum
            // 
            resources.ApplyResources(this.label_SubSum, "label_SubSum");
            this.label_SubSum.Name = "label_SubSum";
            // 
            // label_AddSum
            // 
            resources.ApplyResources(this.label_AddSum, "label_AddSum");
            this.label_AddSum.Name = "label_AddSum";
            // 
            // label_Checksum
            // 
            resources.ApplyResources(this.label_Checksum, "label_Checksum");
            this.label_Checksum.Name = "label_Checksum";
            // 
            // textBox_StartAddrFile2
            // 
            this.textBox_StartAddrFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile2, "textBox_StartAddrFile2");
            this.textBox_StartAddrFile2.Name = "textBox_StartAddrFile2";
            this.textBox_StartAddrFile2.ReadOnly = true;
            this.textBox_StartAddrFile2.TabStop = false;
            // 
            // textBox_EndAddrFile2
            // 
            this.textBox_EndAddrFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile2, "textBox_EndAddrFile2");
            this.textBox_EndAddrFile2.Name = "textBox_EndAddrFile2";
            this.textBox_EndAddrFile2.ReadOnly = true;
            this.textBox_EndAddrFile2.TabStop = false;
            // 
            // textBox_CompletionValueFile2
            // 
            this.textBox_CompletionValueFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile2, "textBox_CompletionValueFile2");
            this.textBox_CompletionValueFile2.Name = "textBox_CompletionValueFile2";
            this.textBox_CompletionValueFile2.ReadOnly = true;
            this.textBox_CompletionValueFile2.TabStop = false;
            // 
            // textBox_AddSumFile2
            // 
            this.textBox_AddSumFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile2, "textBox_AddSumFile2");
            this.textBox_AddSumFile2.Name = "textBox_AddSumFile2";
            this.textBox_AddSumFile2.ReadOnly = true;
            this.textBox_AddSumFile2.TabStop = false;
            // 
            // textBox_SubSumFile2
            // 
            this.textBox_SubSumFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile2, "textBox_SubSumFile2");
            this.textBox_SubSumFile2.Name = "textBox_SubSumFile2";
            this.textBox_SubSumFile2.ReadOnly = true;
            this.textBox_SubSumFile2.TabStop = false;
            // 
            // label_AddrFile2
            // 
            resources.ApplyResources(this.label_AddrFile2, "label_AddrFile2");
            this.label_AddrFile2.Name = "label_AddrFile2";
            // 
            // textBox_StartAddrFile3
            // 
            this.textBox_StartAddrFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile3, "textBox_StartAddrFile3");
            this.textBox_StartAddrFile3.Name = "textBox_StartAddrFile3";
            this.textBox_StartAddrFile3.ReadOnly = true;
            this.textBox_StartAddrFile3.TabStop = false;
            // 
            // textBox_EndAddrFile3
            // 
            this.textBox_EndAddrFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile3, "textBox_EndAddrFile3");
            this.textBox_EndAddrFile3.Name = "textBox_EndAddrFile3";
            this.textBox_EndAddrFile3.ReadOnly = true;
            this.textBox_EndAddrFile3.TabStop = false;
            // 
            // textBox_CompletionValueFile3
            // 
            this.textBox_CompletionValueFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile3, "textBox_CompletionValueFile3");
            this.textBox_CompletionValueFile3.Name = "textBox_CompletionValueFile3";
            this.textBox_CompletionValueFile3.ReadOnly = true;
            this.textBox_CompletionValueFile3.TabStop = false;
            // 
            // textBox_AddSumFile3
            // 
            this.textBox_AddSumFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile3, "textBox_AddSumFile3");
            this.textBox_AddSumFile3.Name = "textBox_AddSumFile3";
            this.textBox_AddSumFile3.ReadOnly = true;
            this.textBox_AddSumFile3.TabStop = false;
            // 
            // textBox_SubSumFile3
            // 
            this.textBox_SubSumFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile3, "textBox_SubSumFile3");
            this.textBox_SubSumFile3.Name = "textBox_SubSumFile3";
            this.textBox_SubSumFile3.ReadOnly = true;
            this.textBox_SubSumFile3.TabStop = false;
            // 
            // label_AddrFile3
            // 
            resources.ApplyResources(this.label_AddrFile3, "label_AddrFile3");
            this.label_AddrFile3.Name = "label_AddrFile3";
            // 
            // textBox_StartAddrFile4
            // 
            this.textBox_StartAddrFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile4, "textBox_StartAddrFile4");
            this.textBox_StartAddrFile4.Name = "textBox_StartAddrFile4";
            this.textBox_StartAddrFile4.ReadOnly = true;
            this.textBox_StartAddrFile4.TabStop = false;
            // 
            // textBox_EndAddrFile4
            // 
            this.textBox_EndAddrFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile4, "textBox_EndAddrFile4");
            this.textBox_EndAddrFile4.Name = "textBox_EndAddrFile4";
            this.textBox_EndAddrFile4.ReadOnly = true;
            this.textBox_EndAddrFile4.TabStop = false;
            // 
            // textBox_CompletionValueFile4
            // 
            this.textBox_CompletionValueFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile4, "textBox_CompletionValueFile4");
            this.textBox_CompletionValueFile4.Name = "textBox_CompletionValueFile4";
            this.textBox_CompletionValueFile4.ReadOnly = true;
            this.textBox_CompletionValueFile4.TabStop = false;
            // 
            // textBox_AddSumFile4
            // 
            this.textBox_AddSumFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile4, "textBox_AddSumFile4");
            this.textBox_AddSumFile4.Name = "textBox_AddSumFile4";
            this.textBox_AddSumFile4.ReadOnly = true;
            this.textBox_AddSumFile4.TabStop = false;
            // 
            // textBox_SubSumFile4
            // 
            this.textBox_SubSumFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile4, "textBox_SubSumFile4");
            this.textBox_SubSumFile4.Name = "textBox_SubSumFile4";
            this.textBox_SubSumFile4.ReadOnly = true;
            this.textBox_SubSumFile4.TabStop = false;
            // 
            // label_AddrFile4
            // 
            resources.ApplyResources(this.label_AddrFile4, "label_AddrFile4");
            this.label_AddrFile4.Name = "label_AddrFile4";
            // 
            // textBox_StartAddrFile5
            // 
            this.textBox_StartAddrFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile5, "textBox_StartAddrFile5");
            this.textBox_StartAddrFile5.Name = "textBox_StartAddrFile5";
            this.textBox_StartAddrFile5.ReadOnly = true;
            this.textBox_StartAddrFile5.TabStop = false;
            // 
            // textBox_EndAddrFile5
            // 
            this.textBox_EndAddrFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile5, "textBox_EndAddrFile5");
            this.textBox_EndAddrFile5.Name = "textBox_EndAddrFile5";
            this.textBox_EndAddrFile5.ReadOnly = true;
            this.textBox_EndAddrFile5.TabStop = false;
            // 
            // textBox_CompletionValueFile5
            // 
            this.textBox_CompletionValueFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile5, "textBox_CompletionValueFile5");
            this.textBox_CompletionValueFile5.Name = "textBox_CompletionValueFile5";
            this.textBox_CompletionValueFile5.ReadOnly = true;
            this.textBox_CompletionValueFile5.TabStop = false;
            // 
            // textBox_AddSumFile5
            // 
            this.textBox_AddSumFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile5, "textBox_AddSumFile5");
            this.textBox_AddSumFile5.Name = "textBox_AddSumFile5";
            this.textBox_AddSumFile5.ReadOnly = true;
            this.textBox_AddSumFile5.TabStop = false;
            // 
            // textBox_SubSumFile5
            // 
            this.textBox_SubSumFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile5, "textBox_SubSumFile5");
            this.textBox_SubSumFile5.Name = "textBox_SubSumFile5";
            this.textBox_SubSumFile5.ReadOnly = true;
            this.textBox_SubSumFile5.TabStop = false;
            // 
            // label_AddrFile5
            // 
            resources.ApplyResources(this.label_AddrFile5, "label_AddrFile5");
            this.label_AddrFile5.Name = "label_AddrFile5";
            // 
            // textBox_StartAddrFile6
            // 
            this.textBox_StartAddrFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_StartAddrFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartAddrFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_StartAddrFile6, "textBox_StartAddrFile6");
            this.textBox_StartAddrFile6.Name = "textBox_StartAddrFile6";
            this.textBox_StartAddrFile6.ReadOnly = true;
            this.textBox_StartAddrFile6.TabStop = false;
            // 
            // textBox_EndAddrFile6
            // 
            this.textBox_EndAddrFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_EndAddrFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_EndAddrFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_EndAddrFile6, "textBox_EndAddrFile6");
            this.textBox_EndAddrFile6.Name = "textBox_EndAddrFile6";
            this.textBox_EndAddrFile6.ReadOnly = true;
            this.textBox_EndAddrFile6.TabStop = false;
            // 
            // textBox_CompletionValueFile6
            // 
            this.textBox_CompletionValueFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CompletionValueFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CompletionValueFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CompletionValueFile6, "textBox_CompletionValueFile6");
            this.textBox_CompletionValueFile6.Name = "textBox_CompletionValueFile6";
            this.textBox_CompletionValueFile6.ReadOnly = true;
            this.textBox_CompletionValueFile6.TabStop = false;
            // 
            // textBox_AddSumFile6
            // 
            this.textBox_AddSumFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_AddSumFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_AddSumFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_AddSumFile6, "textBox_AddSumFile6");
            this.textBox_AddSumFile6.Name = "textBox_AddSumFile6";
            this.textBox_AddSumFile6.ReadOnly = true;
            this.textBox_AddSumFile6.TabStop = false;
            // 
            // textBox_SubSumFile6
            // 
            this.textBox_SubSumFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_SubSumFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_SubSumFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_SubSumFile6, "textBox_SubSumFile6");
            this.textBox_SubSumFile6.Name = "textBox_SubSumFile6";
            this.textBox_SubSumFile6.ReadOnly = true;
            this.textBox_SubSumFile6.TabStop = false;
            // 
            // label_AddrFile6
            // 
            resources.ApplyResources(this.label_AddrFile6, "label_AddrFile6");
            this.label_AddrFile6.Name = "label_AddrFile6";
            // 
            // label_ProgramFile2
            // 
            resources.ApplyResources(this.label_ProgramFile2, "label_ProgramFile2");
            this.label_ProgramFile2.Name = "label_ProgramFile2";
            // 
            // label_ProgramFile3
            // 
            resources.ApplyResources(this.label_ProgramFile3, "label_ProgramFile3");
            this.label_ProgramFile3.Name = "label_ProgramFile3";
            // 
            // label_ProgramFile4
            // 
            resources.ApplyResources(this.label_ProgramFile4, "label_ProgramFile4");
            this.label_ProgramFile4.Name = "label_ProgramFile4";
            // 
            // label_ProgramFile5
            // 
            resources.ApplyResources(this.label_ProgramFile5, "label_ProgramFile5");
            this.label_ProgramFile5.Name = "label_ProgramFile5";
            // 
            // label_ProgramFile6
            // 
            resources.ApplyResources(this.label_ProgramFile6, "label_ProgramFile6");
            this.label_ProgramFile6.Name = "label_ProgramFile6";
            // 
            // label_FileName
            // 
            resources.ApplyResources(this.label_FileName, "label_FileName");
            this.label_FileName.Name = "label_FileName";
            // 
            // label_CrcSum
            // 
            resources.ApplyResources(this.label_CrcSum, "label_CrcSum");
            this.label_CrcSum.Name = "label_CrcSum";
            // 
            // textBox_CrcSumFile6
            // 
            this.textBox_CrcSumFile6.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile6, "textBox_CrcSumFile6");
            this.textBox_CrcSumFile6.Name = "textBox_CrcSumFile6";
            this.textBox_CrcSumFile6.ReadOnly = true;
            this.textBox_CrcSumFile6.TabStop = false;
            // 
            // textBox_CrcSumFile5
            // 
            this.textBox_CrcSumFile5.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile5, "textBox_CrcSumFile5");
            this.textBox_CrcSumFile5.Name = "textBox_CrcSumFile5";
            this.textBox_CrcSumFile5.ReadOnly = true;
            this.textBox_CrcSumFile5.TabStop = false;
            // 
            // textBox_CrcSumFile4
            // 
            this.textBox_CrcSumFile4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile4, "textBox_CrcSumFile4");
            this.textBox_CrcSumFile4.Name = "textBox_CrcSumFile4";
            this.textBox_CrcSumFile4.ReadOnly = true;
            this.textBox_CrcSumFile4.TabStop = false;
            // 
            // textBox_CrcSumFile3
            // 
            this.textBox_CrcSumFile3.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile3, "textBox_CrcSumFile3");
            this.textBox_CrcSumFile3.Name = "textBox_CrcSumFile3";
            this.textBox_CrcSumFile3.ReadOnly = true;
            this.textBox_CrcSumFile3.TabStop = false;
            // 
            // textBox_CrcSumFile2
            // 
            this.textBox_CrcSumFile2.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile2, "textBox_CrcSumFile2");
            this.textBox_CrcSumFile2.Name = "textBox_CrcSumFile2";
            this.textBox_CrcSumFile2.ReadOnly = true;
            this.textBox_CrcSumFile2.TabStop = false;
            // 
            // textBox_CrcSumFile1
            // 
            this.textBox_CrcSumFile1.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_CrcSumFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_CrcSumFile1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_CrcSumFile1, "textBox_CrcSumFile1");
            this.textBox_CrcSumFile1.Name = "textBox_CrcSumFile1";
            this.textBox_CrcSumFile1.ReadOnly = true;
            this.textBox_CrcSumFile1.TabStop = false;
            // 
            // CheckSumCalculation_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label_CrcSum);
            this.Controls.Add(this.textBox_CrcSumFile6);
            this.Controls.Add(this.textBox_CrcSumFile5);
            this.Controls.Add(this.textBox_CrcSumFile4);
            this.Controls.Add(this.textBox_CrcSumFile3);
            this.Controls.Add(this.textBox_CrcSumFile2);
            this.Controls.Add(this.textBox_CrcSumFile1);
            this.Controls.Add(this.label_EndAddr);
            this.Controls.Add(this.label_StartAddr);
            this.Controls.Add(this.label_AddSum);
            this.Controls.Add(this.label_SubSum);
            this.Controls.Add(this.label_Checksum);
            this.Controls.Add(this.label_CompletionValue);
            this.Controls.Add(this.label_AddrFile6);
            this.Controls.Add(this.label_AddrFile5);
            this.Controls.Add(this.label_AddrFile4);
            this.Controls.Add(this.label_AddrFile3);
            this.Controls.Add(this.label_AddrFile2);
            this.Controls.Add(this.label_AddrFile1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.label_ProgramFile6);
            this.Controls.Add(this.label_ProgramFile5);
            this.Controls.Add(this.label_ProgramFile4);
            this.Controls.Add(this.label_ProgramFile3);
            this.Controls.Add(this.label_ProgramFile2);
            this.Controls.Add(this.label_ProgramFile1);
            this.Controls.Add(this.textBox_FileNameFile6);
            this.Controls.Add(this.textBox_FileNameFile5);
            this.Controls.Add(this.textBox_FileNameFile4);
            this.Controls.Add(this.textBox_FileNameFile3);
            this.Controls.Add(this.textBox_FileNameFile2);
            this.Controls.Add(this.textBox_SubSumFile6);
            this.Controls.Add(this.textBox_SubSumFile5);
            this.Controls.Add(this.textBox_SubSumFile4);
            this.Controls.Add(this.textBox_SubSumFile3);
            this.Controls.Add(this.textBox_SubSumFile2);
            this.Controls.Add(this.textBox_SubSumFile1);
            this.Controls.Add(this.textBox_AddSumFile6);
            this.Controls.Add(this.textBox_AddSumFile5);
            this.Controls.Add(this.textBox_AddSumFile4);
            this.Controls.Add(this.textBox_AddSumFile3);
            this.Controls.Add(this.textBox_AddSumFile2);
            this.Controls.Add(this.textBox_AddSumFile1);
            this.Controls.Add(this.textBox_CompletionValueFile6);
            this.Controls.Add(this.textBox_CompletionValueFile5);
            this.Controls.Add(this.textBox_CompletionValueFile4);
            this.Controls.Add(this.textBox_CompletionValueFile3);
            this.Controls.Add(this.textBox_CompletionValueFile2);
            this.Controls.Add(this.textBox_CompletionValueFile1);
            this.Controls.Add(this.textBox_EndAddrFile6);
            this.Controls.Add(this.textBox_EndAddrFile5);
            this.Controls.Add(this.textBox_EndAddrFile4);
            this.Controls.Add(this.textBox_EndAddrFile3);
            this.Controls.Add(this.textBox_EndAddrFile2);
            this.Controls.Add(this.textBox_EndAddrFile1);
            this.Controls.Add(this.textBox_StartAddrFile6);
            this.Controls.Add(this.textBox_StartAddrFile5);
            this.Controls.Add(this.textBox_StartAddrFile4);
            this.Controls.Add(this.textBox_StartAddrFile3);
            this.Controls.Add(this.textBox_StartAddrFile2);
            this.Controls.Add(this.textBox_StartAddrFile1);
            this.Controls.Add(this.textBox_FileNameFile1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CheckSumCalculation_Form";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.CheckSumCalculation_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_FileNameFile1;
        private System.Windows.Forms.Label label_ProgramFile1;
        private System.Windows.Forms.TextBox textBox_FileNameFile2;
        private System.Windows.Forms.TextBox textBox_FileNameFile3;
        private System.Windows.Forms.TextBox textBox_FileNameFile4;
        private System.Windows.Forms.TextBox textBox_FileNameFile5;
        private System.Windows.Forms.TextBox textBox_FileNameFile6;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.TextBox textBox_StartAddrFile1;
        private System.Windows.Forms.Label label_StartAddr;
        private System.Windows.Forms.Label label_CompletionValue;
        private System.Windows.Forms.Label label_AddrFile1;
        private System.Windows.Forms.TextBox textBox_EndAddrFile1;
        private System.Windows.Forms.Label label_EndAddr;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile1;
        private System.Windows.Forms.TextBox textBox_AddSumFile1;
        private System.Windows.Forms.TextBox textBox_SubSumFile1;
        private System.Windows.Forms.Label label_SubSum;
        private System.Windows.Forms.Label label_AddSum;
        private System.Windows.Forms.Label label_Checksum;
        private System.Windows.Forms.TextBox textBox_StartAddrFile2;
        private System.Windows.Forms.TextBox textBox_EndAddrFile2;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile2;
        private System.Windows.Forms.TextBox textBox_AddSumFile2;
        private System.Windows.Forms.TextBox textBox_SubSumFile2;
        private System.Windows.Forms.Label label_AddrFile2;
        private System.Windows.Forms.TextBox textBox_StartAddrFile3;
        private System.Windows.Forms.TextBox textBox_EndAddrFile3;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile3;
        private System.Windows.Forms.TextBox textBox_AddSumFile3;
        private System.Windows.Forms.TextBox textBox_SubSumFile3;
        private System.Windows.Forms.Label label_AddrFile3;
        private System.Windows.Forms.TextBox textBox_StartAddrFile4;
        private System.Windows.Forms.TextBox textBox_EndAddrFile4;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile4;
        private System.Windows.Forms.TextBox textBox_AddSumFile4;
        private System.Windows.Forms.TextBox textBox_SubSumFile4;
        private System.Windows.Forms.Label label_AddrFile4;
        private System.Windows.Forms.TextBox textBox_StartAddrFile5;
        private System.Windows.Forms.TextBox textBox_EndAddrFile5;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile5;
        private System.Windows.Forms.TextBox textBox_AddSumFile5;
        private System.Windows.Forms.TextBox textBox_SubSumFile5;
        private System.Windows.Forms.Label label_AddrFile5;
        private System.Windows.Forms.TextBox textBox_StartAddrFile6;
        private System.Windows.Forms.TextBox textBox_EndAddrFile6;
        private System.Windows.Forms.TextBox textBox_CompletionValueFile6;
        private System.Windows.Forms.TextBox textBox_AddSumFile6;
        private System.Windows.Forms.TextBox textBox_SubSumFile6;
        private System.Windows.Forms.Label label_AddrFile6;
        private System.Windows.Forms.Label label_ProgramFile2;
        private System.Windows.Forms.Label label_ProgramFile3;
        private System.Windows.Forms.Label label_ProgramFile4;
        private System.Windows.Forms.Label label_ProgramFile5;
        private System.Windows.Forms.Label label_ProgramFile6;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.Label label_CrcSum;
        private System.Windows.Forms.TextBox textBox_CrcSumFile6;
        private System.Windows.Forms.TextBox textBox_CrcSumFile5;
        private System.Windows.Forms.TextBox textBox_CrcSumFile4;
        private System.Windows.Forms.TextBox textBox_CrcSumFile3;
        private System.Windows.Forms.TextBox textBox_CrcSumFile2;
        private System.Windows.Forms.TextBox textBox_CrcSumFile1;
    }
}
