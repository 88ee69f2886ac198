/*
 * Lets a user register one program file into one of six slots by choosing an address range inside
 * a single MCU flash area (code flash, data flash or user boot), and returns the choice as a
 * comma-separated string in ReturnValue. The constructor picks a display mode and a specify mode
 * from the file extension and mcu_information. Load analyses the file, fills each area row with
 * text boxes or block lists it creates at run time, and stores each area's allowed range in
 * ProgRegRangeInfo. The registration button reads the checked area from m_byAreaSelectNo, runs a
 * chain of Check methods that each show their own error box, and only then writes ReturnValue and
 * closes.
 */
using QuataTix.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace QuataTix
{
    public partial class ProgramFileRegistForm : Form
    {
        /// <summary>
        /// Full path of the file being registered. Its extension decides the modes in the
        /// constructor and in Load. It is also passed to FileExChang for analysis and to the ROM
        /// info dialog.
        /// </summary>
        public string strProgramFileName;
        /// <summary>
        /// Overall start and end of the file's data, taken from FileRomAreaInfo[0] in Load. They
        /// feed the MCU overlap check and the ROM info dialog, and stay zero until Load has run.
        /// </summary>
        public uint u32FileStartAddr;
        public uint u32FileEndAddr;
        /// <summary>
        /// Index of the slot being edited in ProgramFiles. CheckProgramFile_AreaOverlap skips this
        /// index, so re-registering a slot is never blocked by that slot's own earlier range.
        /// </summary>
        public int nRegistNo;
        /// <summary>
        /// Device description set once in the constructor. Its address strings carry a
        /// two-character prefix that every parser strips, and its block and size strings drive
        /// every range computed in this form.
        /// </summary>
        public Define.MCU_INFOMATION mcu_information;
        /// <summary>
        /// MEM_AREA_TYPE_* value of the checked radio button, kept current by
        /// RadioButton_AreaSelect_CheckedChanged. MEM_AREA_TYPE_NON (0) means no area is chosen,
        /// and registration then stops with a message.
        /// </summary>
        public byte m_byAreaSelectNo;
        /// <summary>
        /// Decides how the file's per-area range is rounded for display in Load. The registration
        /// button also uses it to choose between combo boxes and text boxes. For files other than
        /// .mot and .hex it is always AREA_SPECIFY_MODE_FILE_AREA.
        /// </summary>
        public byte m_byAreaDispMode;
        /// <summary>
        /// Granularity the registered range must respect. BLOCK makes Load create the block lists
        /// and makes registration call CheckProgramFile_BlockAddress. FLASH_AREA makes registration
        /// call CheckProgramFile_AreaAddress. BYTE adds no alignment check.
        /// </summary>
        public byte m_byAreaSpecifyMode;
        /// <summary>
        /// The six block lists are created in Load only when the specify mode is BLOCK and the file
        /// is .mot or .hex; otherwise they stay null. RadioButton_AreaSelect_CheckedChanged tests
        /// for null before touching them.
        /// </summary>
        public ComboBox comboBox_CodeFlashStart;
        public ComboBox comboBox_CodeFlashEnd;
        public ComboBox comboBox_DataFlashStart;
        public ComboBox comboBox_DataFlashEnd;
        public ComboBox comboBox_UserBootStart;
        public ComboBox comboBox_UserBootEnd;
        /// <summary>
        /// Result the caller reads after the dialog closes. It stays empty on cancel or when no
        /// registration succeeded; otherwise it holds "type,start,end,size,fill" as built by the
        /// registration button.
        /// </summary>
        public string ReturnValue = "";
        /// <summary>
        /// The constructor replaces this default array with the caller's array. Arrays are
        /// reference types, so the form sees the caller's own slots. Only FileName, StartAddress
        /// and EndAddress are read, by the overlap check.
        /// </summary>
        public Define.PROGRAM_FILES[] ProgramFiles = new Define.PROGRAM_FILES[6];
        /// <summary>
        /// Filled in Load. The entry at MEM_AREA_INFO_* + 1 holds the range the registration button
        /// accepts for that area: the whole MCU area for .mot/.hex files, otherwise the
        /// unit-rounded file range. Entries for areas the file does not touch stay zero.
        /// </summary>
        public Define.PROG_FILE_AREA_INFO[] ProgRegRangeInfo = new Define.PROG_FILE_AREA_INFO[4];/* [0]=ALL, [1]=CFA, [2]=DFA, [3]=UBA */
        /// <summary>
        /// Zeroed template copied into each MemoryAreaInfo slot before GetFlashMemoryAreaInfo fills
        /// the array. MemoryAreaInfo is a struct, so each slot gets its own copy. A Type of 0 left
        /// in a slot tells callers that this area does not exist on the device.
        /// </summary>
        public MemoryAreaInfo InitMemoryAreaInfoData = new MemoryAreaInfo
        {
            Type = 0,
            u32StartAddr = 0,
            u32EndAddr = 0,
            u32Size = 0,
            u32BlockNum = 0
        };

        /// <summary>
        /// Modes for specifying or displaying an area: exact bytes, 256-byte pages, flash blocks, a
        /// whole flash area, or the file's own range. The values are compared against
        /// m_byAreaDispMode and m_byAreaSpecifyMode.
        /// </summary>
        public const byte AREA_SPECIFY_MODE_BYTE = 0;
        public const byte AREA_SPECIFY_MODE_PAGE = 1;
        public const byte AREA_SPECIFY_MODE_BLOCK = 2;
        public const byte AREA_SPECIFY_MODE_FLASH_AREA = 3;
        public const byte AREA_SPECIFY_MODE_FILE_AREA = 4;
        /// <summary>
        /// Indexes into the three-entry MemoryAreaInfo arrays. PROG_FILE_AREA_INFO arrays keep the
        /// overall range at [0], so the same area sits there at index + 1; for example data flash
        /// is [2].
        /// </summary>
        public const byte MEM_AREA_INFO_CF = 0;
        public const byte MEM_AREA_INFO_DF = 1;
        public const byte MEM_AREA_INFO_UB = 2;
        public const byte MEM_AREA_INFO_NUM = 3;
        /// <summary>
        /// Single-bit area types stored in MemoryAreaInfo.Type, MemoryBlockInfo.Type and
        /// m_byAreaSelectNo. NON (0) is what an unfilled area keeps, and callers test for it with
        /// Type != 0.
        /// </summary>
        public const byte MEM_AREA_TYPE_NON = 0;
        public const byte MEM_AREA_TYPE_CF = 1 << 0;
        public const byte MEM_AREA_TYPE_DF = 1 << 1;
        public const byte MEM_AREA_TYPE_UB = 1 << 2;

        /// <summary>
        /// Casts the two object arguments; InvalidCastException is thrown if they are not a
        /// PROGRAM_FILES array and an MCU_INFOMATION. It then fixes both modes before Load runs
        /// when the form is shown. The extension is lower-cased first, so ".MOT" counts as .mot.
        /// </summary>
        public ProgramFileRegistForm(string filer_name, int RegNo, Object _program_files, Object _mcu_information)
        {
            // Must come first: it creates the controls that Load configures and wires the Load,
            // Click, KeyPress and CheckedChanged handlers.
            InitializeComponent();
            this.strProgramFileName = filer_name;
            this.nRegistNo = RegNo;
            this.ProgramFiles = (Define.PROGRAM_FILES[])_program_files;
            this.mcu_information = (Define.MCU_INFOMATION)_mcu_information;
            string Extension = Path.GetExtension(strProgramFileName).ToLower();
            if ((Extension == ".mot") || (Extension == ".hex"))
            {
                // FamilyName and MCU_Id are compared as exact, case-sensitive strings. The first
                // family uses flash-area mode for one specific MCU_Id and block mode otherwise.
                // The next two families display by page but specify by byte, and every other
                // family uses byte mode for both.
                if (mcu_information.FamilyName == "RL78")
                {
                    if (mcu_information.MCU_Id == "41")
                    { m_byAreaDispMode = AREA_SPECIFY_MODE_FLASH_AREA; m_byAreaSpecifyMode = AREA_SPECIFY_MODE_FLASH_AREA; }
                    else
                    { m_byAreaDispMode = AREA_SPECIFY_MODE_BLOCK; m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BLOCK; }
                }
                else if (mcu_information.FamilyName == "RX")
                { m_byAreaDispMode = AREA_SPECIFY_MODE_PAGE; m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
                else if (mcu_information.FamilyName == "R8C")
                { m_byAreaDispMode = AREA_SPECIFY_MODE_PAGE; m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
                else
                { m_byAreaDispMode = AREA_SPECIFY_MODE_BYTE; m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
            }
            else
            {
                // Other files always display their own range. Only the specify mode still follows
                // the same family and MCU_Id rules as the .mot/.hex branch.
                m_byAreaDispMode = AREA_SPECIFY_MODE_FILE_AREA;
                if (mcu_information.FamilyName == "RL78")
                {
                    if (mcu_information.MCU_Id == "41")
                    { m_byAreaSpecifyMode = AREA_SPECIFY_MODE_FLASH_AREA; }
                    else
                    { m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BLOCK; }
                }
                else if (mcu_information.FamilyName == "RX")
                { m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
                else if (mcu_information.FamilyName == "R8C")
                { m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
                else
                { m_byAreaSpecifyMode = AREA_SPECIFY_MODE_BYTE; }
            }
        }

        /// <summary>
        /// Prepares the dialog in a fixed order: analyse the file, reject a file that touches no
        /// MCU area, read the MCU area table, reset all three area rows, then fill each area the
        /// file has data in. Every failure calls Close and returns, so the dialog vanishes with
        /// ReturnValue still empty. The last steps pre-check a radio button when exactly one area
        /// is present and set the form height.
        /// </summary>
        private void ProgramFileRegistForm_Load(object sender, EventArgs e)
        {
            // MCU ranges from GetMcuMemoryAreaInfo and file ranges from FileExChang share one
            // layout: [0] is the overall span and [1]..[3] are code flash, data flash and user
            // boot.
            Define.PROG_FILE_AREA_INFO[] MemoryRomAreaInfo = new Define.PROG_FILE_AREA_INFO[4];/* [0]=ALL, [1]=CFA, [2]=DFA, [3]=UBA */
            Define.PROG_FILE_AREA_INFO[] FileRomAreaInfo = new Define.PROG_FILE_AREA_INFO[4];/* [0]=ALL, [1]=CFA, [2]=DFA, [3]=UBA */
            // Replaced with a fresh array so that entries for areas the file does not touch are
            // zero. The registration button later reads the entry of the checked area.
            ProgRegRangeInfo = new Define.PROG_FILE_AREA_INFO[4];
            string Extension = Path.GetExtension(strProgramFileName).ToLower();
            // Only .mot and .hex files let the user edit addresses and the completion value. Other
            // files are registered over their own range.
            bool isAddrSetij = ((Extension == ".mot") || (Extension == ".hex")) ? true : false;

            // Hex digit count for every address shown in this form: the length of RomStartAddress
            // minus its two-character prefix. A ten-character string gives 8, so the format
            // strings built below become {0:X08}.
            int nMaxDigit = (mcu_information.RomStartAddress.Length - 2);

            // A new FileExChang instance is created for each use; Load calls it once to analyse
            // the file.
            FileExChang fec = new FileExChang();
            // Counts the areas the file has data in. A count of exactly 1 makes Load check that
            // area's radio button automatically.
            byte byAreaSelectCount = 0;

            //プログラムファイルのアドレス情報取り出し
            if (!fec.ProgramFileAnalyzeGetAreaInfo(mcu_information, strProgramFileName, ref FileRomAreaInfo))
            {
                Close(); 
                return;
            }
            // Load reads [0] as the file's overall range. Each per-area entry [1]..[3] has u32Size
            // 0 when the file holds no data in that area, and that zero decides whether the row is
            // enabled.
            u32FileStartAddr = FileRomAreaInfo[0].u32StartAddr;
            u32FileEndAddr = FileRomAreaInfo[0].u32EndAddr;
            //プログラムファイルがMcuメモリの領域外かチェック
            if (!CheckProgramFile_McuMemoryAddress(mcu_information, u32FileStartAddr, u32FileEndAddr))
            {
                Close(); 
                return;
            }
            //Mcuメモリ領域情報取得
            if (!GetMcuMemoryAreaInfo(mcu_information, ref MemoryRomAreaInfo))
            {
                Close(); 
                return;
            }

            //プログラムファイル情報
            this.textBox_ProgramFileName.Text = strProgramFileName;
            // Putting the caret at the end scrolls a long path so the tail with the file name
            // stays in view.
            this.textBox_ProgramFileName.Select(this.textBox_ProgramFileName.Text.Length, 0);
            this.textBox_ProgramFileStartAddr.Text = string.Format("{0:X08}", FileRomAreaInfo[0].u32StartAddr);
            this.textBox_ProgramFileEndAddr.Text = string.Format("{0:X08}", FileRomAreaInfo[0].u32EndAddr);

            //内蔵ROM領域情報
            label_CompletionData.Enabled = isAddrSetij;
            textBox_CompletionData.Enabled = isAddrSetij;
            // The completion value defaults to FF. It becomes the last field of ReturnValue and
            // must parse as one hex byte when the user registers.
            textBox_CompletionData.Text = "FF";
            label_CompletionDataRange.Enabled = isAddrSetij;
            // The text box and range label are placed to the right of their label with 6 and 5
            // pixel gaps. Their position therefore follows the label width loaded from the
            // resources.
            textBox_CompletionData.Left = label_CompletionData.Right + 6;
            label_CompletionDataRange.Left = textBox_CompletionData.Right + 5;
            groupBox_AreaSpecify.Visible = true;
            groupBox_AreaSpecify.Enabled = true;
            // Each area row starts with its radio disabled and unchecked, its panel disabled, and
            // its boxes read-only and empty. Load re-enables a row only if the file has data in
            // that area.
            this.radioButton_CodeFlash.Enabled = false;
            this.radioButton_CodeFlash.Checked = false;
            this.panel_CodeFlashAreaSelect.Enabled = false;
            this.textBox_CodeFlashStart.Enabled = true;
            this.label_Dash_CodeFlash.Enabled = true;
            this.textBox_CodeFlashEnd.Enabled = true;
            this.label_CodeFlashAreaRange.Visible = true;
            this.textBox_CodeFlashStart.ReadOnly = true;
            this.textBox_CodeFlashStart.TabStop = false;
            this.textBox_CodeFlashStart.Text = "";
            this.textBox_CodeFlashStart.MaxLength = nMaxDigit;
            this.textBox_CodeFlashEnd.ReadOnly = true;
            this.textBox_CodeFlashEnd.TabStop = false;
            this.textBox_CodeFlashEnd.Text = "";
            this.textBox_CodeFlashEnd.MaxLength = nMaxDigit;
            this.label_CodeFlashAreaRange.Text = "";
            // In block mode for .mot/.hex files the typed start and end boxes are hidden.
            // Drop-down lists take their place at the same location and tab index, so only real
            // block boundaries can be picked. SetComboBoxBlockAddr fills the lists later, in the
            // area step.
            if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && isAddrSetij)
            {
                this.textBox_CodeFlashStart.Visible = false;
                this.textBox_CodeFlashEnd.Visible = false;
                // The width of 90 and the MaxLength taken from nMaxDigit match the text box this
                // list replaces. DropDownList style prevents typing free text.
                comboBox_CodeFlashStart = new ComboBox
                {
                    Name = "comboBox_CodeFlashStart",
                    Tag = "CodeFlashStart",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_CodeFlashStart.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_CodeFlashStart.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    Text = "",
                    MaxLength = nMaxDigit
                };
                this.comboBox_CodeFlashStart.Items.Clear();
                this.comboBox_CodeFlashStart.SelectedIndex = -1;
                this.panel_CodeFlashAreaSelect.Controls.Add(this.comboBox_CodeFlashStart);
                // All six lists share one DropDownClosed handler. It uses the list's Tag to find
                // the other list of the same row.
                this.comboBox_CodeFlashStart.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
                comboBox_CodeFlashEnd = new ComboBox
                {
                    Name = "comboBox_CodeFlashEnd",
                    Tag = "CodeFlashEnd",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_CodeFlashEnd.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_CodeFlashEnd.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    Text = "",
                    MaxLength = nMaxDigit
                };
                this.comboBox_CodeFlashEnd.Items.Clear();
                this.comboBox_CodeFlashEnd.SelectedIndex = -1;
                this.panel_CodeFlashAreaSelect.Controls.Add(this.comboBox_CodeFlashEnd);
                this.comboBox_CodeFlashEnd.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
            }
            this.radioButton_DataFlash.Enabled = false;
            this.radioButton_DataFlash.Enabled = false;
            this.panel_DataFlashAreaSelect.Enabled = false;
            this.textBox_DataFlashStart.Enabled = true;
            this.label_Dash_DataFlash.Enabled = true;
            this.textBox_DataFlashEnd.Enabled = true;
            this.label_DataFlashAreaRange.Visible = true;
            this.textBox_DataFlashStart.ReadOnly = true;
            this.textBox_DataFlashStart.TabStop = false;
            this.textBox_DataFlashStart.Text = "";
            this.textBox_DataFlashStart.MaxLength = nMaxDigit;
            this.textBox_DataFlashEnd.ReadOnly = true;
            this.textBox_DataFlashEnd.TabStop = false;
            this.textBox_DataFlashEnd.Text = "";
            this.textBox_DataFlashEnd.MaxLength = nMaxDigit;
            this.label_DataFlashAreaRange.Text = "";
            // The data flash row gets the same list replacement as the code flash row, with its
            // own Tags.
            if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && isAddrSetij)
            {
                this.textBox_DataFlashStart.Visible = false;
                this.textBox_DataFlashEnd.Visible = false;
                comboBox_DataFlashStart = new ComboBox
                {
                    Name = "comboBox_DataFlashStart",
                    Tag = "DataFlashStart",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_DataFlashStart.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_DataFlashStart.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    Text = "",
                    MaxLength = nMaxDigit
                };
                this.comboBox_DataFlashStart.Items.Clear();
                this.comboBox_DataFlashStart.SelectedIndex = -1;
                this.panel_DataFlashAreaSelect.Controls.Add(this.comboBox_DataFlashStart);
                this.comboBox_DataFlashStart.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
                comboBox_DataFlashEnd = new ComboBox
                {
                    Name = "comboBox_DataFlashEnd",
                    Tag = "DataFlashEnd",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_DataFlashEnd.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_DataFlashEnd.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    MaxLength = nMaxDigit
                };
                this.comboBox_DataFlashEnd.Items.Clear();
                this.comboBox_DataFlashEnd.SelectedIndex = -1;
                this.panel_DataFlashAreaSelect.Controls.Add(this.comboBox_DataFlashEnd);
                this.comboBox_DataFlashEnd.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
            }
            this.radioButton_UserBoot.Enabled = false;
            this.radioButton_UserBoot.Checked = false;
            this.panel_UserBootAreaSelect.Enabled = false;
            this.textBox_UserBootStart.Enabled = true;
            this.label_Dash_UserBoot.Enabled = true;
            this.textBox_UserBootEnd.Enabled = true;
            this.label_UserBootAreaRange.Visible = true;
            this.textBox_UserBootStart.ReadOnly = true;
            this.textBox_UserBootStart.TabStop = false;
            this.textBox_UserBootStart.Text = "";
            this.textBox_UserBootStart.MaxLength = nMaxDigit;
            this.textBox_UserBootEnd.ReadOnly = true;
            this.textBox_UserBootEnd.TabStop = false;
            this.textBox_UserBootEnd.Text = "";
            this.textBox_UserBootEnd.MaxLength = nMaxDigit;
            this.label_UserBootAreaRange.Text = "";
            // The user boot row is replaced the same way, with the UserBoot Tags.
            if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && isAddrSetij)
            {
                this.textBox_UserBootStart.Visible = false;
                this.textBox_UserBootEnd.Visible = false;
                comboBox_UserBootStart = new ComboBox
                {
                    Name = "comboBox_UserBootStart",
                    Tag = "UserBootStart",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_UserBootStart.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_UserBootStart.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    MaxLength = nMaxDigit
                };
                this.comboBox_UserBootStart.Items.Clear();
                this.comboBox_UserBootStart.SelectedIndex = -1;
                this.panel_UserBootAreaSelect.Controls.Add(this.comboBox_UserBootStart);
                this.comboBox_UserBootStart.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
                comboBox_UserBootEnd = new ComboBox
                {
                    Name = "comboBox_UserBootEnd",
                    Tag = "UserBootEnd",
                    Size = new Size(90, 26),
                    Font = new Font("Consolas", 11.25F, FontStyle.Regular),
                    Location = this.textBox_UserBootEnd.Location,
                    ImeMode = System.Windows.Forms.ImeMode.Disable,
                    TabIndex = textBox_UserBootEnd.TabIndex,
                    DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                    MaxDropDownItems = 30,
                    Visible = true,
                    Enabled = true,
                    TabStop = false,
                    MaxLength = nMaxDigit
                };
                this.comboBox_UserBootEnd.Items.Clear();
                this.comboBox_UserBootEnd.SelectedIndex = -1;
                this.panel_UserBootAreaSelect.Controls.Add(this.comboBox_UserBootEnd);
                this.comboBox_UserBootEnd.DropDownClosed += new EventHandler(ComboBox_FlashAddr_DropDownClosed);
            }
            // The message label starts hidden and empty. In block mode it receives a prompt plus
            // one block-size line per area. Its visibility then decides the form height in
            // ProgramFileRegistForm_LayoutChange.
            label_AreaSelectMsg.Visible = false;
            label_AreaSelectMsg.Text = "";

            /***************************** 登録領域のアドレス算出 *****************************/
            //プログラムファイル
            ProgRegRangeInfo[0].u32StartAddr = u32FileStartAddr;
            ProgRegRangeInfo[0].u32EndAddr = u32FileEndAddr;
            // The size counts both ends: a file spanning 0x1000..0x1FFF gives 0x1000 bytes.
            ProgRegRangeInfo[0].u32Size = u32FileEndAddr - u32FileStartAddr + 1;
            // The block-mode prompt is shown only for .mot/.hex files, because only those get
            // selectable lists.
            if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
            {
                if (isAddrSetij)
                {
                    label_AreaSelectMsg.Text = Resources.MSG_ブロック単位で開始終了アドレスを設定してください;
                    label_AreaSelectMsg.Visible = true;
                }
            }
            //Code Flash Area
            if (FileRomAreaInfo[MEM_AREA_INFO_CF + 1].u32Size != 0)
            {
                uint u32RegStartAddr = 0;
                uint u32RegEndAddr = 0;
                List<uint> uliRegSize = new List<uint>();
                string strSize;
                string strBlockList = "";
                // The boxes show the file's range rounded by the display mode. For example, page
                // mode turns 0x1234..0x56AB into 0x1200..0x56FF, and block mode widens the range
                // to whole blocks.
                if (!GetProgramFile_RegUnitAddress(FileRomAreaInfo[MEM_AREA_INFO_CF + 1], m_byAreaDispMode,
                                               ref u32RegStartAddr, ref u32RegEndAddr))
                { Close(); return; }
                // Collects the distinct unit sizes the file's span covers in this area. In block
                // mode these are the sizes of the blocks between the file's start and end.
                if (!GetProgramFile_RegUnitSize(FileRomAreaInfo[MEM_AREA_INFO_CF + 1], m_byAreaSpecifyMode, ref uliRegSize))
                { Close(); return; }
                // Block mode needs a single block size across the file's span in this area. Two or
                // more distinct sizes, for example 1024 and 4096, make Load show the error and
                // close.
                if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && (uliRegSize.Count > 1))
                {
                    MessageBox.Show(Resources.ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    { Close(); return; }
                }
                // A .mot/.hex file may be registered anywhere in the MCU area, so the range label
                // and ProgRegRangeInfo take the whole area from MemoryRomAreaInfo. Other files are
                // limited to their own rounded range, whose size again counts both ends.
                if (isAddrSetij)
                {
                    label_CodeFlashAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                   MemoryRomAreaInfo[MEM_AREA_INFO_CF + 1].u32StartAddr,
                                                                   MemoryRomAreaInfo[MEM_AREA_INFO_CF + 1].u32EndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32StartAddr = MemoryRomAreaInfo[MEM_AREA_INFO_CF + 1].u32StartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32EndAddr = MemoryRomAreaInfo[MEM_AREA_INFO_CF + 1].u32EndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32Size = MemoryRomAreaInfo[MEM_AREA_INFO_CF + 1].u32Size;
                }
                else
                {
                    label_CodeFlashAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                   u32RegStartAddr, u32RegEndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32StartAddr = u32RegStartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32EndAddr = u32RegEndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32Size = (u32RegEndAddr - u32RegStartAddr) + 1;
                }
                // These strings use the same digit width as the list items. That shared width is
                // what lets SetComboBoxBlockAddr preselect items by plain string comparison.
                string strRegStartAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegStartAddr);
                string strRegEndAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegEndAddr);
                this.textBox_CodeFlashStart.Text = strRegStartAddr;
                this.textBox_CodeFlashEnd.Text = strRegEndAddr;
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        // Fills this area's lists with its blocks and preselects the entries equal
                        // to the rounded file range. If no entry matches, the list is left with no
                        // selection.
                        SetComboBoxBlockAddr(MEM_AREA_TYPE_CF, nMaxDigit, strRegStartAddr, strRegEndAddr);
                    }
                }
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        // Sizes below 1024 are printed in bytes and larger ones in whole KB by
                        // integer division, joined with a slash. For example 512 gives "512B", and
                        // [1024, 4096] gives "1KB/4KB".
                        foreach (uint uSize in uliRegSize)
                        {
                            if (uSize < 1024)
                            { strSize = uSize.ToString() + "B"; }
                            else
                            { strSize = (uSize / 1024).ToString() + "KB"; }
                            if (!string.IsNullOrEmpty(strBlockList))
                            { strBlockList += "/"; }
                            strBlockList += strSize;
                        }
                        // Each area appends its own line to the message label after a line break,
                        // beneath the prompt.
                        this.label_AreaSelectMsg.Text += Environment.NewLine;
                        this.label_AreaSelectMsg.Text += string.Format(Resources.MSG_Xブロックサイズ_XB, "Code Flash", strBlockList);
                    }
                }
                //コントロール制御
                this.radioButton_CodeFlash.Enabled = true;
                this.panel_CodeFlashAreaSelect.Enabled = true;
                byAreaSelectCount++;
            }
            //Data Flash Area
            if (FileRomAreaInfo[MEM_AREA_INFO_DF + 1].u32Size != 0)
            {
                uint u32RegStartAddr = 0;
                uint u32RegEndAddr = 0;
                List<uint> uliRegSize = new List<uint>();
                string strSize;
                string strBlockList = "";
                if (!GetProgramFile_RegUnitAddress(FileRomAreaInfo[MEM_AREA_INFO_DF + 1], m_byAreaDispMode,
                                               ref u32RegStartAddr, ref u32RegEndAddr))
                { Close(); return; }
                if (!GetProgramFile_RegUnitSize(FileRomAreaInfo[MEM_AREA_INFO_DF + 1], m_byAreaSpecifyMode, ref uliRegSize))
                { Close(); return; }
                if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && (uliRegSize.Count > 1))
                {
                    MessageBox.Show(Resources.ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    { Close(); return; }
                }
                if (isAddrSetij)
                {
                    label_DataFlashAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                   MemoryRomAreaInfo[MEM_AREA_INFO_DF + 1].u32StartAddr,
                                                                   MemoryRomAreaInfo[MEM_AREA_INFO_DF + 1].u32EndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32StartAddr = MemoryRomAreaInfo[MEM_AREA_INFO_DF + 1].u32StartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32EndAddr = MemoryRomAreaInfo[MEM_AREA_INFO_DF + 1].u32EndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32Size = MemoryRomAreaInfo[MEM_AREA_INFO_DF + 1].u32Size;
                }
                else
                {
                    label_DataFlashAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                   u32RegStartAddr, u32RegEndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32StartAddr = u32RegStartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32EndAddr = u32RegEndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32Size = (u32RegEndAddr - u32RegStartAddr) + 1;
                }
                string strRegStartAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegStartAddr);
                string strRegEndAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegEndAddr);
                this.textBox_DataFlashStart.Text = strRegStartAddr;
                this.textBox_DataFlashEnd.Text = strRegEndAddr;
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        SetComboBoxBlockAddr(MEM_AREA_TYPE_DF, nMaxDigit, strRegStartAddr, strRegEndAddr);
                    }
                }
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        foreach (uint uSize in uliRegSize)
                        {
                            if (uSize < 1024)
                            { strSize = uSize.ToString() + "B"; }
                            else
                            { strSize = (uSize / 1024).ToString() + "KB"; }
                            if (!string.IsNullOrEmpty(strBlockList))
                            { strBlockList += "/"; }
                            strBlockList += strSize;
                        }
                        this.label_AreaSelectMsg.Text += Environment.NewLine;
                        this.label_AreaSelectMsg.Text += string.Format(Resources.MSG_Xブロックサイズ_XB, "Data Flash", strBlockList);
                    }
                }
                //コントロール制御
                this.radioButton_DataFlash.Enabled = true;
                this.panel_DataFlashAreaSelect.Enabled = true;
                byAreaSelectCount++;
            }
            //User BOOT Area
            if (FileRomAreaInfo[MEM_AREA_INFO_UB + 1].u32Size != 0)
            {
                uint u32RegStartAddr = 0;
                uint u32RegEndAddr = 0;
                List<uint> uliRegSize = new List<uint>();
                string strSize;
                string strBlockList = "";
                if (!GetProgramFile_RegUnitAddress(FileRomAreaInfo[MEM_AREA_INFO_UB + 1], m_byAreaDispMode,
                                               ref u32RegStartAddr, ref u32RegEndAddr))
                { Close(); return; }
                if (!GetProgramFile_RegUnitSize(FileRomAreaInfo[MEM_AREA_INFO_UB + 1], m_byAreaSpecifyMode, ref uliRegSize))
                { Close(); return; }
                if ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK) && (uliRegSize.Count > 1))
                {
                    MessageBox.Show(Resources.ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    { Close(); return; }
                }
                if (isAddrSetij)
                {
                    label_UserBootAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                  MemoryRomAreaInfo[MEM_AREA_INFO_UB + 1].u32StartAddr,
                                                                  MemoryRomAreaInfo[MEM_AREA_INFO_UB + 1].u32EndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32StartAddr = MemoryRomAreaInfo[MEM_AREA_INFO_UB + 1].u32StartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32EndAddr = MemoryRomAreaInfo[MEM_AREA_INFO_UB + 1].u32EndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32Size = MemoryRomAreaInfo[MEM_AREA_INFO_UB + 1].u32Size;
                }
                else
                {
                    label_UserBootAreaRange.Text = string.Format("({0:X0" + nMaxDigit.ToString() + "}h - {1:X0" + nMaxDigit.ToString() + "}h)",
                                                                  u32RegStartAddr, u32RegEndAddr);
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32StartAddr = u32RegStartAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32EndAddr = u32RegEndAddr;
                    ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32Size = (u32RegEndAddr - u32RegStartAddr) + 1;
                }
                string strRegStartAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegStartAddr);
                string strRegEndAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", u32RegEndAddr);
                this.textBox_UserBootStart.Text = strRegStartAddr;
                this.textBox_UserBootEnd.Text = strRegEndAddr;
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        SetComboBoxBlockAddr(MEM_AREA_TYPE_UB, nMaxDigit, strRegStartAddr, strRegEndAddr);
                    }
                }
                if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    if (isAddrSetij)
                    {
                        foreach (uint uSize in uliRegSize)
                        {
                            if (uSize < 1024)
                            { strSize = uSize.ToString() + "B"; }
                            else
                            { strSize = (uSize / 1024).ToString() + "KB"; }
                            if (!string.IsNullOrEmpty(strBlockList))
                            { strBlockList += "/"; }
                            strBlockList += strSize;
                        }
                        this.label_AreaSelectMsg.Text += Environment.NewLine;
                        this.label_AreaSelectMsg.Text += string.Format(Resources.MSG_Xブロックサイズ_XB, "User Boot", strBlockList);
                    }
                }
                //コントロール制御
                this.radioButton_UserBoot.Enabled = true;
                this.panel_UserBootAreaSelect.Enabled = true;
                byAreaSelectCount++;
            }

            // With exactly one area present, that area's radio is checked. This fires
            // RadioButton_AreaSelect_CheckedChanged, which sets m_byAreaSelectNo and editability
            // without any user action.
            if (byAreaSelectCount == 1)
            {     
                if (FileRomAreaInfo[MEM_AREA_INFO_CF + 1].u32Size != 0)
                {
                    this.radioButton_CodeFlash.Checked = true;
                }
                else if (FileRomAreaInfo[MEM_AREA_INFO_DF + 1].u32Size != 0)
                {
                    this.radioButton_DataFlash.Checked = true;
                }
                else if (FileRomAreaInfo[MEM_AREA_INFO_UB + 1].u32Size != 0)
                {
                    this.radioButton_UserBoot.Checked = true;
                }
            }
            else
            {
                // フォーム表示時初回に呼ばれると，ComboBoxのForeColorが黒くなるため対策．
                this.radioButton_CodeFlash.Checked = true;
                // Checking and then unchecking fires the CheckedChanged handler twice and leaves
                // no radio checked. m_byAreaSelectNo therefore ends as MEM_AREA_TYPE_NON and the
                // user must choose. This branch also runs when the file has data in no area.
                this.radioButton_CodeFlash.Checked = false;
            }
            // The height is set last, once the message label has its final text and visibility.
            ProgramFileRegistForm_LayoutChange();
        }

        /// <summary>
        /// Sets the form height relative to the form's MaximumSize height, using the message
        /// label's MaximumSize height as the reference. The width is kept. A label at its maximum
        /// height leaves the form at its maximum height.
        /// </summary>
        private void ProgramFileRegistForm_LayoutChange()
        {
            int changeHeight;

            if (!label_AreaSelectMsg.Visible)
            {
                // Hidden label: the form shrinks by the label's maximum minus its minimum height.
                // For example, limits of 60 and 0 make the form 60 shorter.
                changeHeight = label_AreaSelectMsg.MinimumSize.Height - label_AreaSelectMsg.MaximumSize.Height;
            }
            else
            {
                // Visible label: the form shrinks by however much shorter the label is than its
                // maximum. A label 40 high with a maximum of 60 makes the form 20 shorter.
                changeHeight = label_AreaSelectMsg.Size.Height - label_AreaSelectMsg.MaximumSize.Height;
            }

            /* メッセージエリアの行数に合わせてフォームサイズの高さを変更する */
            this.Size = new Size(this.Width,
                                this.MaximumSize.Height + changeHeight);
        }

        /// <summary>
        /// Validates step by step and returns at the first failure, leaving ReturnValue unchanged;
        /// the Check helpers show their own messages. The order is: file recheck, completion byte,
        /// area and address text, hex parse, start &lt;= end, inside ProgRegRangeInfo, block or
        /// area alignment, overlap with other slots, option memory, MCU ROM range, multiple whole
        /// areas, and size limit. Only when every step passes does it write ReturnValue and close.
        /// </summary>
        private void Button_ProgramFileRegistration_Click(object sender, EventArgs e)
        {
            uint u32Size;
            string strRegType;
            string strRegStartAddr;
            string strRegEndAddr;
            string strRegSize;
            // Same digit width as in Load, so padded typed text has the same width as the list
            // items.
            int nMaxDigit = (mcu_information.RomStartAddress.Length - 2);
            FileExChang fec = new FileExChang();

            // A nonzero result from FileExChang.CheckProgramFile stops registration; this method
            // shows no message of its own in that case.
            if (fec.CheckProgramFile(strProgramFileName, true) != 0)
            {
                return;
            }

            // Constant first field of ReturnValue.
            strRegType = "1";

            //データ補完値入力エラーチェック
            if (textBox_CompletionData.Text == "")
            {
                MessageBox.Show(Resources.ERR_MSG_データ補完値を入力してください,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The completion value must be a single hex byte. "FF" and "0" pass; "100" fails
            // because it exceeds the byte range.
            if (!byte.TryParse(textBox_CompletionData.Text, NumberStyles.HexNumber, null, out _))
            {
                MessageBox.Show(Resources.ERR_MSG_データ補完値を確認してください,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //ダウンロード対象領域エラーチェック
            if (m_byAreaSelectNo == MEM_AREA_TYPE_CF)
            {
                // Block display mode occurs only for .mot/.hex files in block specify mode. That
                // is exactly when Load created the lists, so only in this branch are the lists
                // read instead of the text boxes.
                if (m_byAreaDispMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    //ブロック選択
                    if (comboBox_CodeFlashStart.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (comboBox_CodeFlashEnd.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The items are padded hex strings added by SetComboBoxBlockAddr, so they go
                    // through the same hex parse as typed text.
                    strRegStartAddr = this.comboBox_CodeFlashStart.SelectedItem.ToString();
                    strRegEndAddr = this.comboBox_CodeFlashEnd.SelectedItem.ToString();
                }
                else
                {
                    //アドレス直接入力
                    if (textBox_CodeFlashStart.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Typed text is upper-cased, left-padded with zeros to nMaxDigit and written
                    // back. "3ff" thus shows as 000003FF at 8 digits even if a later check fails.
                    textBox_CodeFlashStart.Text = textBox_CodeFlashStart.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    if (textBox_CodeFlashEnd.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The end box is normalised only after the start box passed its empty check.
                    // An empty end box therefore leaves a padded start box behind.
                    textBox_CodeFlashEnd.Text = textBox_CodeFlashEnd.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    strRegStartAddr = this.textBox_CodeFlashStart.Text;
                    strRegEndAddr = this.textBox_CodeFlashEnd.Text;
                }
            }
            else if (m_byAreaSelectNo == MEM_AREA_TYPE_DF)
            {
                if (m_byAreaDispMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    //ブロック選択
                    if (comboBox_DataFlashStart.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (comboBox_DataFlashEnd.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    strRegStartAddr = this.comboBox_DataFlashStart.SelectedItem.ToString();
                    strRegEndAddr = this.comboBox_DataFlashEnd.SelectedItem.ToString();
                }
                else
                {
                    //アドレス直接入力
                    if (textBox_DataFlashStart.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    textBox_DataFlashStart.Text = textBox_DataFlashStart.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    if (textBox_DataFlashEnd.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    textBox_DataFlashEnd.Text = textBox_DataFlashEnd.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    strRegStartAddr = this.textBox_DataFlashStart.Text;
                    strRegEndAddr = this.textBox_DataFlashEnd.Text;
                }
            }
            else if (m_byAreaSelectNo == MEM_AREA_TYPE_UB)
            {
                if (m_byAreaDispMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    //ブロック選択
                    if (comboBox_UserBootStart.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (comboBox_UserBootEnd.SelectedIndex == -1)
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを選択してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    strRegStartAddr = this.comboBox_UserBootStart.SelectedItem.ToString();
                    strRegEndAddr = this.comboBox_UserBootEnd.SelectedItem.ToString();
                }
                else
                {
                    //アドレス直接入力
                    if (textBox_UserBootStart.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_開始アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    textBox_UserBootStart.Text = textBox_UserBootStart.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    if (textBox_UserBootEnd.Text == "")
                    {
                        MessageBox.Show(Resources.ERR_MSG_終了アドレスを入力してください,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    textBox_UserBootEnd.Text = textBox_UserBootEnd.Text.ToUpper().PadLeft(nMaxDigit, '0');
                    strRegStartAddr = this.textBox_UserBootStart.Text;
                    strRegEndAddr = this.textBox_UserBootEnd.Text;
                }
            }
            else
            {
                // Reached when m_byAreaSelectNo is MEM_AREA_TYPE_NON, which means no radio is
                // checked.
                MessageBox.Show(Resources.ERR_MSG_領域を選択してください,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //登録アドレスエラーチェック
            if (!uint.TryParse(strRegStartAddr, NumberStyles.HexNumber, null, out uint startAddr))
            {
                MessageBox.Show(Resources.ERR_MSG_開始アドレスの入力値を確認してください,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!uint.TryParse(strRegEndAddr, NumberStyles.HexNumber, null, out uint endAddr))
            {
                MessageBox.Show(Resources.ERR_MSG_終了アドレスの入力値を確認してください,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Start equal to end is accepted as a one-byte range. Hex text above FFFFFFFF has
            // already failed the uint parse above. The wording of the message depends on whether
            // the values came from the lists or were typed.
            if (startAddr > endAddr)
            {
                if (m_byAreaDispMode == AREA_SPECIFY_MODE_BLOCK)
                {
                    MessageBox.Show(Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が選択されています,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MessageBox.Show(Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が入力されています,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Records separately whether each end lies inside the checked area's entry in
            // ProgRegRangeInfo, so that both failures can be reported together.
            bool bStartAddr = false;
            bool bEndAddr = false;
            // The defaults describe an empty range (start MaxValue, end 0), on which every inside
            // test fails. The MEM_AREA_TYPE_NON case has already returned above.
            uint startRegion = uint.MaxValue;
            uint endRegion = 0;
            if (m_byAreaSelectNo == MEM_AREA_TYPE_CF)
            {
                startRegion = ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32StartAddr;
                endRegion = ProgRegRangeInfo[MEM_AREA_INFO_CF + 1].u32EndAddr;
            }
            else if (m_byAreaSelectNo == MEM_AREA_TYPE_DF)
            {
                startRegion = ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32StartAddr;
                endRegion = ProgRegRangeInfo[MEM_AREA_INFO_DF + 1].u32EndAddr;
            }
            else if (m_byAreaSelectNo == MEM_AREA_TYPE_UB)
            {
                startRegion = ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32StartAddr;
                endRegion = ProgRegRangeInfo[MEM_AREA_INFO_UB + 1].u32EndAddr;
            }
            // Bounds are inclusive. For example, an entry of 0x0000..0xFFFF accepts 0xFFFF and
            // rejects 0x10000.
            if ((startRegion <= startAddr) && (startAddr <= endRegion))
            {
                bStartAddr = true;
            }
            if ((startRegion <= endAddr) && (endAddr <= endRegion))
            {
                bEndAddr = true;
            }
            // When both ends fall outside, the two messages are joined with a line break into one
            // box. The null start string simply concatenates.
            if ((bStartAddr != true) || (bEndAddr != true))
            {
                string strErrMsg = null;
                if (bStartAddr != true)
                {
                    strErrMsg += Resources.ERR_MSG_登録するプログラムファイルの開始アドレスが登録範囲外のため登録できません;
                }
                if (bEndAddr != true)
                {
                    if (!string.IsNullOrEmpty(strErrMsg))
                    {
                        strErrMsg += Environment.NewLine;
                    }
                    strErrMsg += Resources.ERR_MSG_登録するプログラムファイルの終了アドレスが登録範囲外のため登録できません;
                }
                MessageBox.Show(strErrMsg,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Alignment depends on the specify mode: block mode requires block boundaries,
            // flash-area mode requires one whole area exactly, and byte mode adds no check.
            if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)
            {
                if (!CheckProgramFile_BlockAddress(startAddr, endAddr))
                {
                    return;
                }
            }
            if (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_FLASH_AREA)
            {
                if (!CheckProgramFile_AreaAddress(startAddr, endAddr))
                {
                    return;
                }
            }
            // The remaining checks apply in every mode, and each shows its own message before
            // returning false.
            if (!CheckProgramFile_AreaOverlap(startAddr, endAddr))
            {
                return;
            }
            // The option memory check passes mcu_information explicitly, like the two ROM checks
            // that follow.
            if (!CheckProgramFile_OptionMemory(startAddr, endAddr, mcu_information))
            {
                return;
            }
            if (!CheckProgramFile_McuRomAreaRange(startAddr, endAddr, mcu_information))
            {
                return;
            }
            // Rejects a range that spans two or more complete areas, a case the range check above
            // can let through.
            if (!CheckProgramFile_McuRomAreaMalti(startAddr, endAddr, mcu_information))
            {
                return;
            }

            // サイズの算出
            u32Size = (endAddr - startAddr) + 1;

            // サイズのチェック
            strRegSize = string.Format("{0:X08}", u32Size);
            // The size counts both ends and is written as 8 hex digits whatever nMaxDigit is:
            // 0x00000000..0x0003FFFF gives "00040000". CheckProgramFile_MaxSize then applies the
            // byte limit.
            if (!CheckProgramFile_MaxSize(u32Size))
            {
                return;
            }
            // Example: start 00000000, end 0003FFFF and fill FF give
            // "1,00000000,0003FFFF,00040000,FF". Start and end are the padded strings as chosen or
            // typed, and the fill is the raw text of its box.
            ReturnValue = strRegType + "," + strRegStartAddr + "," + strRegEndAddr + "," + strRegSize + "," + textBox_CompletionData.Text;

            Close();
        }

        /// <summary>
        /// Cancel clears ReturnValue so the caller can tell that nothing was registered.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            ReturnValue = "";
            Close();
        }

        /// <summary>
        /// Key filter shared by the address boxes and the completion box. Hex digits and Backspace
        /// pass; every other character is marked handled and is not inserted. InitializeComponent
        /// sets CharacterCasing.Upper on these boxes, so lowercase hex appears in upper case.
        /// </summary>
        private void TextBox_KeyPressHex(object sender, KeyPressEventArgs e)
        {
            if ((('0' > e.KeyChar) || (e.KeyChar > '9')) &&
                (('a' > e.KeyChar) || (e.KeyChar > 'f')) &&
                (('A' > e.KeyChar) || (e.KeyChar > 'F')) &&
                 (e.KeyChar != (char)Keys.Back))
            {
                //キャンセルする
                e.Handled = true;
            }
        }

        #region チェック-------------------------

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録するプログラムファイルのデータサイズをチェック.<br>
        /// </summary>
        /// <param name="u32DataSize">データサイズ</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_MaxSize(uint u32DataSize)
        {
            // The limit is 4194304 bytes, which the message shows as 4194304 / (1024 * 1024) = 4.
            // A size of exactly 4194304 still passes.
            if (u32DataSize > 4194304)
            {
                MessageBox.Show(string.Format(Resources.ERR_MSG_登録するプログラムファイルのデータサイズが登録可能なデータサイズ_xMB_を超えているため登録できません, 4194304 / (1024 * 1024)),
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     オプション設定メモリ領域と登録するプログラムファイルをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <param name="mcuInfo">内蔵ROM領域情報</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_OptionMemory(uint u32StartAddr, uint u32EndAddr, Define.MCU_INFOMATION mcuInfo)
        {
            uint uOptionStartAddr;
            uint uOptionEndAddr;

            //オプション設定メモリ
            if (!string.IsNullOrEmpty(mcuInfo.OptionMemoryStart))
            {
                // The check is skipped entirely when OptionMemoryStart is empty. Both option
                // strings lose their two-character prefix before the hex parse, and a parse
                // failure fails the check with its own message.
                if (!uint.TryParse(mcuInfo.OptionMemoryStart.Substring(2, mcuInfo.OptionMemoryStart.Length - 2), NumberStyles.HexNumber, null, out uOptionStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Option Memory"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.OptionMemoryEnd.Substring(2, mcuInfo.OptionMemoryEnd.Length - 2), NumberStyles.HexNumber, null, out uOptionEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Option Memory"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Four-case interval intersection: either end of the file range lies inside the
                // option range, or either end of the option range lies inside the file range. For
                // example, option 0xC0..0xC3 and file 0x00..0xFF meet through the third case.
                if (((uOptionStartAddr <= u32StartAddr) && (u32StartAddr <= uOptionEndAddr)) ||
                    ((uOptionStartAddr <= u32EndAddr) && (u32EndAddr <= uOptionEndAddr)) ||
                    ((u32StartAddr <= uOptionStartAddr) && (uOptionStartAddr <= u32EndAddr)) ||
                    ((u32StartAddr <= uOptionEndAddr) && (uOptionEndAddr <= u32EndAddr)))
                {
                    MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルにオプション設定メモリ領域が含まれているため登録できません,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録済みプログラムファイルと登録するプログラムファイルをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_AreaOverlap(uint u32StartAddr, uint u32EndAddr)
        {
            uint uProgStartAddr;
            uint uProgEndAddr;
            // Scans all six slots except nRegistNo and skips slots with an empty FileName. Stored
            // addresses are parsed as plain hex without a prefix, and an unparsable stored value
            // fails the check with its own message.
            for (int i = 0; i < 6; i++)
            {
                if ((nRegistNo != i) && !string.IsNullOrEmpty(ProgramFiles[i].FileName))
                {
                    if (!uint.TryParse(ProgramFiles[i].StartAddress, NumberStyles.HexNumber, null, out uProgStartAddr))
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_開始アドレス, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (!uint.TryParse(ProgramFiles[i].EndAddress, NumberStyles.HexNumber, null, out uProgEndAddr))
                    {
                        MessageBox.Show(Resources.ERR_MSG_プログラムファイル登録異常_終了アドレス, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // The same four-case intersection as the option check. An existing 1000..1FFF
                    // and a new 1800..27FF overlap by the first case; a new 0800..2FFF enclosing
                    // it overlaps by the third.
                    if (((uProgStartAddr <= u32StartAddr) && (u32StartAddr <= uProgEndAddr)) ||
                        ((uProgStartAddr <= u32EndAddr) && (u32EndAddr <= uProgEndAddr)) ||
                        ((u32StartAddr <= uProgStartAddr) && (uProgStartAddr <= u32EndAddr)) ||
                        ((u32StartAddr <= uProgEndAddr) && (uProgEndAddr <= u32EndAddr)))
                    {
                        MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルの領域が登録済みプログラムファイルの領域設定と重複しているため登録できません,
                                        Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     内蔵ROM領域と登録するプログラムファイルをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <param name="mcuInfo">内蔵ROM領域情報</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_McuRomAreaRange(uint u32StartAddr, uint u32EndAddr, Define.MCU_INFOMATION mcuInfo)
        {
            // Each area is treated as present by a different field: RomSize for code flash, DFSize
            // for data flash and UserBootStart for user boot. For each present area an error flag
            // records whether the range sticks out of it.
            uint uRomStartAddr;
            uint uRomEndAddr;
            bool bCF_Usable = false;
            bool bDF_Usable = false;
            bool bUB_Usable = false;
            bool bCFErr = false;
            bool bDFErr = false;
            bool bUBErr = false;

            //ROM
            if (!string.IsNullOrEmpty(mcuInfo.RomSize))
            {
                // Marked usable before parsing, but a parse failure returns false at once, so the
                // flag is only consulted for areas that parsed.
                bCF_Usable = true;
                if (!uint.TryParse(mcuInfo.RomStartAddress.Substring(2, mcuInfo.RomStartAddress.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Code Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.RomEndAddress.Substring(2, mcuInfo.RomEndAddress.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Code Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Out of area if the range starts before the area or ends after it; inclusive
                // bounds, so matching the area exactly is inside.
                if ((uRomStartAddr > u32StartAddr) || (u32EndAddr > uRomEndAddr))
                {
                    bCFErr = true;
                }
            }
            //Data Flash
            if (!string.IsNullOrEmpty(mcuInfo.DFSize))
            {
                bDF_Usable = true;
                if (!uint.TryParse(mcuInfo.DFStartAddress.Substring(2, mcuInfo.DFStartAddress.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Data Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.DFEndAddress.Substring(2, mcuInfo.DFEndAddress.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Data Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if ((uRomStartAddr > u32StartAddr) || (u32EndAddr > uRomEndAddr))
                {
                    bDFErr = true;
                }
            }
            //User BOOT Area
            if (!string.IsNullOrEmpty(mcuInfo.UserBootStart))
            {
                bUB_Usable = true;
                if (!uint.TryParse(mcuInfo.UserBootStart.Substring(2, mcuInfo.UserBootStart.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.UserBootEnd.Substring(2, mcuInfo.UserBootEnd.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if ((uRomStartAddr > u32StartAddr) || (u32EndAddr > uRomEndAddr))
                {
                    bUBErr = true;
                }
            }
            // Rejected only when no present area fully contains the range. A range inside any one
            // area passes; for example, a range inside data flash passes although it lies outside
            // code flash.
            if (((bCF_Usable != true) || (bCFErr == true)) &&
                ((bDF_Usable != true) || (bDFErr == true)) &&
                ((bUB_Usable != true) || (bUBErr == true)))
            {
                MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの範囲外の領域が含まれているため登録できません,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     内蔵ROM領域と登録するプログラムファイルをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <param name="mcuInfo">内蔵ROM領域情報</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_McuRomAreaMalti(uint u32StartAddr, uint u32EndAddr, Define.MCU_INFOMATION mcuInfo)
        {
            uint uRomStartAddr;
            uint uRomEndAddr;
            // Counts the present areas that the range covers completely, from their first to their
            // last address.
            int count = 0;

            //ROM
            if (!string.IsNullOrEmpty(mcuInfo.RomSize))
            {
                if (!uint.TryParse(mcuInfo.RomStartAddress.Substring(2, mcuInfo.RomStartAddress.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Code Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.RomEndAddress.Substring(2, mcuInfo.RomEndAddress.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Code Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // An area counts as covered only if the range starts at or before the area's start
                // and ends at or after its end.
                if ((u32StartAddr <= uRomStartAddr) && (uRomEndAddr <= u32EndAddr))
                {
                    count++;
                }
            }
            //Data Flash
            if (!string.IsNullOrEmpty(mcuInfo.DFSize))
            {
                if (!uint.TryParse(mcuInfo.DFStartAddress.Substring(2, mcuInfo.DFStartAddress.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Data Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.DFEndAddress.Substring(2, mcuInfo.DFEndAddress.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Data Flash"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if ((u32StartAddr <= uRomStartAddr) && (uRomEndAddr <= u32EndAddr))
                {
                    count++;
                }
            }
            //User BOOT Area
            if (!string.IsNullOrEmpty(mcuInfo.UserBootStart))
            {
                if (!uint.TryParse(mcuInfo.UserBootStart.Substring(2, mcuInfo.UserBootStart.Length - 2), NumberStyles.HexNumber, null, out uRomStartAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(mcuInfo.UserBootEnd.Substring(2, mcuInfo.UserBootEnd.Length - 2), NumberStyles.HexNumber, null, out uRomEndAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if ((u32StartAddr <= uRomStartAddr) && (uRomEndAddr <= u32EndAddr))
                {
                    count++;
                }
            }
            // Covering two or more whole areas is rejected, while covering one whole area or parts
            // of areas passes here. For example, a range spanning all of code flash and all of
            // data flash gives a count of 2.
            if (count > 1)
            {
                MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの複数の領域が含まれているため登録できません,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録するプログラムファイルのアドレスをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_BlockAddress(uint u32StartAddr, uint u32EndAddr)
        {
            // The block table is rebuilt from mcu_information on every call. Area info comes first
            // to size the array, then GetFlashMemoryBlockInfo fills it, and the two must agree on
            // the count.
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            MemoryBlockInfo[] MemoryRomBlockInfo;
            uint BlockCount;
            bool bBlockStartAddr;
            bool bBlockEndAddr;

            // Every slot starts from the zeroed template, so an area GetFlashMemoryAreaInfo skips
            // keeps Type 0 and adds no blocks below.
            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            //Mcu Romブロック数の算出
            BlockCount = 0;
            // The array length is the sum of the block counts of present areas. For example, 8
            // code flash blocks plus 4 data flash blocks plus 1 user boot block gives 13.
            if (MemoryRomAreaInfo[MEM_AREA_INFO_CF].Type != 0) { BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_CF].u32BlockNum; }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_DF].Type != 0) { BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_DF].u32BlockNum; }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_UB].Type != 0) { BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_UB].u32BlockNum; }
            MemoryRomBlockInfo = new MemoryBlockInfo[BlockCount];

            //Mcu Romブロック情報 取得
            GetFlashMemoryBlockInfo(ref MemoryRomBlockInfo);

            bBlockStartAddr = false;
            bBlockEndAddr = false;
            // The start must equal some block's start and the end some block's end. These may be
            // different blocks, so a range over several whole blocks passes.
            foreach (MemoryBlockInfo mbi in MemoryRomBlockInfo)
            {
                if (u32StartAddr == mbi.u32StartAddr)
                {
                    bBlockStartAddr = true;
                }
                if (u32EndAddr == mbi.u32EndAddr)
                {
                    bBlockEndAddr = true;
                }
            }
            // As in the range check, both failures are joined into one message with a line break.
            if ((bBlockStartAddr != true) || (bBlockEndAddr != true))
            {
                string strErrMsg = null;
                if (bBlockStartAddr != true)
                {
                    strErrMsg += Resources.ERR_MSG_登録するプログラムファイルの開始アドレスがブロック開始アドレスではないため登録できません;
                }
                if (bBlockEndAddr != true)
                {
                    if (!string.IsNullOrEmpty(strErrMsg))
                    {
                        strErrMsg += Environment.NewLine;
                    }
                    strErrMsg += Resources.ERR_MSG_登録するプログラムファイルの終了アドレスがブロック終了アドレスではないため登録できません;
                }
                MessageBox.Show(strErrMsg,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録するプログラムファイルのアドレスをチェック.<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <returns>
        ///     true = チェック成功<br>
        ///     false = チェック失敗<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_AreaAddress(uint u32StartAddr, uint u32EndAddr)
        {
            // Uses only the area table, not the block table.
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            bool bAreaAddr;

            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            bAreaAddr = false;
            // Passes only when start and end both equal those of one area entry. Matching the
            // start of one area and the end of another does not count.
            foreach (MemoryAreaInfo mai in MemoryRomAreaInfo)
            {
                if ((u32StartAddr == mai.u32StartAddr) && (u32EndAddr == mai.u32EndAddr))
                {
                    bAreaAddr = true;
                }
            }
            if (bAreaAddr != true)
            {
                MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルの開始終了アドレスが領域の開始終了アドレスではないため登録できません,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録可能なブロックの開始終了アドレス情報を取得<br>
        /// </summary>
        /// <param name="u32StartAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32EndAddr">プログラムファイルの終了アドレス</param>
        /// <param name="u32BlockStartAddr">ブロックの開始アドレス</param>
        /// <param name="u32BlockEndAddr">ブロックの終了アドレス</param>
        /// <returns>
        ///     下位4ビット = 開始アドレスの状態<br>
        ///     上位4ビット = 終了アドレスの状態<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public byte GetProgramFile_BlockAddress(uint u32StartAddr, uint u32EndAddr, ref uint u32BlockStartAddr, ref uint u32BlockEndAddr)
        {
            // Builds the same area and block tables as the other block helpers before it
            // classifies the two addresses.
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            MemoryBlockInfo[] MemoryRomBlockInfo;
            uint BlockCount;
            byte uBlockStatus;
            byte uStart;
            byte uEnd;
            uint BiggestStartAddr;
            uint SmallestEndAddr;
            bool bStartAddrSet;
            bool bEndAddrSet;
            byte uOtherType1;
            byte uOtherType2;

            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            //Mcu Romブロック数の算出
            BlockCount = 0;
            if (MemoryRomAreaInfo[MEM_AREA_INFO_CF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_CF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_DF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_DF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_UB].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_UB].u32BlockNum;
            }
            MemoryRomBlockInfo = new MemoryBlockInfo[BlockCount];

            //Mcu Romブロック情報 取得
            GetFlashMemoryBlockInfo(ref MemoryRomBlockInfo);

            /* 
            uStart
            00=開始アドレスがブロック途中
            01=開始アドレスがブロックの開始アドレスと一致
            02=開始アドレスがブロック範囲内
            
            uEnd
            00=終了アドレスがブロック途中
            01=終了アドレスがブロックの終了アドレスと一致
            02=終了アドレスがブロック範囲内
            03=終了アドレスがブロック外
            */
            uStart = 0;
            uEnd = 0;
            BiggestStartAddr = uint.MaxValue;
            SmallestEndAddr = 0;
            bStartAddrSet = false;
            bEndAddrSet = false;
            uOtherType1 = 0;
            uOtherType2 = 0;
            // The first block holding each address wins. Status 1 means the address sits on that
            // block's boundary, status 2 means it lies inside the block. The block's own start or
            // end is written to the ref output and its Type is kept for the fallback below.
            foreach (MemoryBlockInfo mbi in MemoryRomBlockInfo)
            {
                //開始アドレスからブロックを算出
                if (!bStartAddrSet)
                {
                    // An exact start match is tested before the containment test, so an address on
                    // a boundary is reported as 1 rather than 2.
                    if (u32StartAddr == mbi.u32StartAddr)
                    {
                        u32BlockStartAddr = mbi.u32StartAddr;
                        bStartAddrSet = true;
                        uOtherType1 = mbi.Type;
                        uStart = 1;
                    }
                    else if ((mbi.u32StartAddr <= u32StartAddr) && (u32StartAddr <= mbi.u32EndAddr))
                    {
                        u32BlockStartAddr = mbi.u32StartAddr;
                        bStartAddrSet = true;
                        uOtherType1 = mbi.Type;
                        uStart = 2;
                    }
                }
                //終了アドレスからブロックを算出
                if (!bEndAddrSet)
                {
                    if (u32EndAddr == mbi.u32EndAddr)
                    {
                        u32BlockEndAddr = mbi.u32EndAddr;
                        bEndAddrSet = true;
                        uOtherType2 = mbi.Type;
                        uEnd = 1;
                    }
                    else if ((mbi.u32StartAddr <= u32EndAddr) && (u32EndAddr <= mbi.u32EndAddr))
                    {
                        u32BlockEndAddr = mbi.u32EndAddr;
                        bEndAddrSet = true;
                        uOtherType2 = mbi.Type;
                        uEnd = 2;
                    }
                }
                if (BiggestStartAddr < mbi.u32StartAddr)
                {
                    BiggestStartAddr = mbi.u32StartAddr;
                }
                if (SmallestEndAddr > mbi.u32EndAddr)
                {
                    SmallestEndAddr = mbi.u32EndAddr;
                }
            }

            // If the start was placed but the end lies in no block, the end is extended to the end
            // of the area the start block belongs to, with status 3. If the start was never
            // placed, the ref outputs keep their incoming values and the start nibble stays 0.
            if ((bStartAddrSet != true) || (bEndAddrSet != true))
            {
                if ((bStartAddrSet == true) && (bEndAddrSet != true))
                {
                    // The start block's Type is mapped back to an area index. Any type other than
                    // user boot or data flash falls to the code flash entry.
                    u32BlockEndAddr = MemoryRomAreaInfo[(uOtherType1 == MEM_AREA_TYPE_UB) ? MEM_AREA_INFO_UB :
                                                        (uOtherType1 == MEM_AREA_TYPE_DF) ? MEM_AREA_INFO_DF : MEM_AREA_INFO_CF].u32EndAddr;
                    uEnd = 3;
                }
            }

            // The start status goes in the low nibble and the end status in the high nibble. A
            // start on a boundary (1) with the end inside a block (2) returns 0x21; a start inside
            // a block with no end block returns 0x32.
            uBlockStatus = (byte)((uint)(uStart & 0x0f) | ((uint)(uEnd << 4) & 0xf0));

            return uBlockStatus;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録するプログラムファイルの登録単位を取得<br>
        /// </summary>
        /// <param name="FileInfo">プログラムファイル情報</param>
        /// <param name="byMode">設定モード</param>
        /// <param name="u32RegStartAddr">登録単位アドレス</param>
        /// <param name="u32RegEndAddr">登録単位アドレス</param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool GetProgramFile_RegUnitAddress(Define.PROG_FILE_AREA_INFO FileInfo, byte byMode, ref uint u32RegStartAddr, ref uint u32RegEndAddr)
        {
            // Both flags must be set by the chosen mode; otherwise the method reports failure
            // below. Load treats that failure as a reason to close.
            bool bSetStart = false;
            bool bSetEnd = false;
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            MemoryBlockInfo[] MemoryRomBlockInfo;
            uint BlockCount;
            
            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            //Mcu Romブロック数の算出
            BlockCount = 0;
            if (MemoryRomAreaInfo[MEM_AREA_INFO_CF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_CF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_DF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_DF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_UB].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_UB].u32BlockNum;
            }
            MemoryRomBlockInfo = new MemoryBlockInfo[BlockCount];

            //Mcu Romブロック情報 取得
            GetFlashMemoryBlockInfo(ref MemoryRomBlockInfo);

            // Byte mode and file-area mode keep the file's range exactly as given.
            if (byMode == AREA_SPECIFY_MODE_BYTE)
            {
                u32RegStartAddr = FileInfo.u32StartAddr;
                bSetStart = true;
                u32RegEndAddr = FileInfo.u32EndAddr;
                bSetEnd = true;
            }
            else if (byMode == AREA_SPECIFY_MODE_PAGE)
            {
                // Page mode rounds outward to 256-byte pages: masking the start clears its low
                // byte and OR-ing the end sets its low byte. 0x1234..0x56AB becomes
                // 0x1200..0x56FF.
                u32RegStartAddr = FileInfo.u32StartAddr & 0xFFFFFF00;
                bSetStart = true;
                u32RegEndAddr = FileInfo.u32EndAddr | 0x000000FF;
                bSetEnd = true;
            }
            else if (byMode == AREA_SPECIFY_MODE_BLOCK)
            {

                // Block mode widens the start to the beginning of the first block holding it and
                // the end to the end of the first block holding it, and stops once both are set.
                foreach (MemoryBlockInfo mbi in MemoryRomBlockInfo)
                {
                    if (bSetStart != true)
                    {
                        if ((mbi.u32StartAddr <= FileInfo.u32StartAddr) && (FileInfo.u32StartAddr <= mbi.u32EndAddr))
                        {
                            u32RegStartAddr = mbi.u32StartAddr;
                            bSetStart = true;
                        }
                    }
                    if (bSetEnd != true)
                    {
                        if ((mbi.u32StartAddr <= FileInfo.u32EndAddr) && (FileInfo.u32EndAddr <= mbi.u32EndAddr))
                        {
                            u32RegEndAddr = mbi.u32EndAddr;
                            bSetEnd = true;
                        }
                    }
                    if ((bSetStart == true) && (bSetEnd == true))
                    {
                        break;
                    }
                }
            }
            else if (byMode == AREA_SPECIFY_MODE_FLASH_AREA)
            {
                //Mcu Flashメモリ領域情報
                for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
                {
                    // Flash-area mode needs both file ends inside one area and returns that whole
                    // area. A file spanning two areas sets neither end and fails.
                    if ((MemoryRomAreaInfo[i].u32StartAddr <= FileInfo.u32StartAddr) && (FileInfo.u32StartAddr <= MemoryRomAreaInfo[i].u32EndAddr) &&
                        (MemoryRomAreaInfo[i].u32StartAddr <= FileInfo.u32EndAddr) && (FileInfo.u32EndAddr <= MemoryRomAreaInfo[i].u32EndAddr))
                    {
                        u32RegStartAddr = MemoryRomAreaInfo[i].u32StartAddr;
                        bSetStart = true;
                        u32RegEndAddr = MemoryRomAreaInfo[i].u32EndAddr;
                        bSetEnd = true;
                        break;
                    }
                }
            }
            else if (byMode == AREA_SPECIFY_MODE_FILE_AREA)
            {
                u32RegStartAddr = FileInfo.u32StartAddr;
                bSetStart = true;
                u32RegEndAddr = FileInfo.u32EndAddr;
                bSetEnd = true;
            }
            // Any mode that did not set both ends, such as an address in no block or an unknown
            // mode value, shows the ROM-info error and returns false. The ref outputs are then
            // left as the caller passed them.
            if ((bSetStart != true) || (bSetEnd != true))
            {
                MessageBox.Show(Resources.ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     登録するプログラムファイルの登録ブロックサイズを取得<br>
        /// </summary>
        /// <param name="FileInfo">プログラムファイル情報</param>
        /// <param name="byMode">設定モード</param>
        /// <param name="ListRegSize">登録ブロックサイズ</param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool GetProgramFile_RegUnitSize(Define.PROG_FILE_AREA_INFO FileInfo, byte byMode, ref List<uint> ListRegSize)
        {
            // Uses the same table building and mode branches as GetProgramFile_RegUnitAddress, but
            // collects sizes into the caller's list instead of addresses. The list is appended to,
            // not cleared.
            bool bSetStart = false;
            bool bSetEnd = false;
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            MemoryBlockInfo[] MemoryRomBlockInfo;
            uint BlockCount;

            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            //Mcu Romブロック数の算出
            BlockCount = 0;
            if (MemoryRomAreaInfo[MEM_AREA_INFO_CF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_CF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_DF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_DF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_UB].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_UB].u32BlockNum;
            }
            MemoryRomBlockInfo = new MemoryBlockInfo[BlockCount];

            //Mcu Romブロック情報 取得
            GetFlashMemoryBlockInfo(ref MemoryRomBlockInfo);

            // Byte and page modes report a fixed unit of 1 or 256 bytes, so the list holds one
            // entry.
            if (byMode == AREA_SPECIFY_MODE_BYTE)
            {
                ListRegSize.Add(1);
                bSetStart = true;
                bSetEnd = true;
            }
            else if (byMode == AREA_SPECIFY_MODE_PAGE)
            {
                ListRegSize.Add(256);
                bSetStart = true;
                bSetEnd = true;
            }
            else if (byMode == AREA_SPECIFY_MODE_BLOCK)
            {
                // Walks the blocks in table order. From the block holding the file start through
                // the block holding the file end, it adds each block size not already listed. A
                // span over blocks of 1024, 1024 and 4096 bytes yields [1024, 4096], which Load
                // then rejects.
                foreach (MemoryBlockInfo mbi in MemoryRomBlockInfo)
                {
                    if (bSetStart != true)
                    {
                        if ((mbi.u32StartAddr <= FileInfo.u32StartAddr) && (FileInfo.u32StartAddr <= mbi.u32EndAddr))
                        {
                            bSetStart = true;
                        }
                    }
                    if (bSetEnd != true)
                    {
                        if ((mbi.u32StartAddr <= FileInfo.u32EndAddr) && (FileInfo.u32EndAddr <= mbi.u32EndAddr))
                        {
                            bSetEnd = true;
                        }
                    }
                    // Sizes are collected only once the start block has been found. Blocks before
                    // the file start are therefore never listed, while the start block itself is.
                    if (bSetStart == true)
                    {
                        bool bExists = false;
                        foreach (uint uSize in ListRegSize)
                        {
                            if (mbi.u32Size == uSize)
                            {
                                bExists = true;
                                break;
                            }
                        }
                        if (bExists != true)
                        {
                            ListRegSize.Add(mbi.u32Size);
                        }
                    }
                    if ((bSetStart == true) && (bSetEnd == true))
                    {
                        break;
                    }
                }
            }
            else if (byMode == AREA_SPECIFY_MODE_FLASH_AREA)
            {
                //Mcu Flashメモリ領域情報
                for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
                {
                    // Flash-area mode reports the size of the single area that holds the whole
                    // file.
                    if ((MemoryRomAreaInfo[i].u32StartAddr <= FileInfo.u32StartAddr) && (FileInfo.u32StartAddr <= MemoryRomAreaInfo[i].u32EndAddr) &&
                        (MemoryRomAreaInfo[i].u32StartAddr <= FileInfo.u32EndAddr) && (FileInfo.u32EndAddr <= MemoryRomAreaInfo[i].u32EndAddr))
                    {
                        ListRegSize.Add(MemoryRomAreaInfo[i].u32Size);
                        bSetStart = true;
                        bSetEnd = true;
                        break;
                    }
                }
            }
            else if (byMode == AREA_SPECIFY_MODE_FILE_AREA)
            {
                // File-area mode reports the file's own size as a single unit.
                ListRegSize.Add(FileInfo.u32Size);
                bSetStart = true;
                bSetEnd = true;
            }
            // On failure the list may already hold sizes added before the walk ended. Load closes
            // in that case and does not use them.
            if ((bSetStart != true) || (bSetEnd != true))
            {
                MessageBox.Show(Resources.ERR_MSG_プログラムファイルの内蔵ROM領域情報の取得に失敗しました,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     プログラムファイルがMcuメモリの領域外かチェック<br>
        /// </summary>
        /// <param name="mcuInfo">内蔵ROM領域情報</param>
        /// <param name="u32FileSAddr">プログラムファイルの開始アドレス</param>
        /// <param name="u32FileEAddr">プログラムファイルの終了アドレス</param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool CheckProgramFile_McuMemoryAddress(Define.MCU_INFOMATION mcuInfo, uint u32FileSAddr, uint u32FileEAddr)
        {
            // Becomes true when the file range overlaps at least one present area. Each present
            // area is parsed in turn, and a parse failure returns false with its own message.
            bool bMatchAddr = false;

            //Code Flash Area
            if (this.mcu_information.RomSize != "")
            {
                uint u32SAddr;
                uint u32EAddr;

                if (!uint.TryParse(mcuInfo.RomStartAddress.Substring(2, mcuInfo.RomStartAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32SAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Code Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(this.mcu_information.RomEndAddress.Substring(2, this.mcu_information.RomEndAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32EAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Code Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Overlap is tested in four cases: the area start inside the file, the area end
                // inside the file, the file inside the area, or the file end inside the area. File
                // 0x0..0xFFFF and area 0x8000..0x1FFFF match by the first case.
                if ((((u32FileSAddr <= u32SAddr) && (u32SAddr <= u32FileEAddr)) ||
                     ((u32FileSAddr <= u32EAddr) && (u32EAddr <= u32FileEAddr))) ||
                    (((u32SAddr <= u32FileSAddr) && (u32FileEAddr <= u32EAddr)) ||
                     ((u32SAddr <= u32FileEAddr) && (u32FileEAddr <= u32EAddr))))
                {
                    bMatchAddr = true;
                }
            }

            //Data Flash Area
            if (this.mcu_information.DFSize != "")
            {
                uint u32SAddr;
                uint u32EAddr;

                if (!uint.TryParse(this.mcu_information.DFStartAddress.Substring(2, this.mcu_information.DFStartAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32SAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Data Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(this.mcu_information.DFEndAddress.Substring(2, this.mcu_information.DFEndAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32EAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Data Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if ((((u32FileSAddr <= u32SAddr) && (u32SAddr <= u32FileEAddr)) ||
                     ((u32FileSAddr <= u32EAddr) && (u32EAddr <= u32FileEAddr))) ||
                    (((u32SAddr <= u32FileSAddr) && (u32FileEAddr <= u32EAddr)) ||
                     ((u32SAddr <= u32FileEAddr) && (u32FileEAddr <= u32EAddr))))
                {
                    bMatchAddr = true;
                }
            }

            //User Boot Area
            if (this.mcu_information.UserBootStart != "")
            {
                uint u32SAddr;
                uint u32EAddr;

                if (!uint.TryParse(this.mcu_information.UserBootStart.Substring(2, this.mcu_information.UserBootStart.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32SAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!uint.TryParse(this.mcu_information.UserBootEnd.Substring(2, this.mcu_information.UserBootEnd.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out u32EAddr))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if ((((u32FileSAddr <= u32SAddr) && (u32SAddr <= u32FileEAddr)) ||
                     ((u32FileSAddr <= u32EAddr) && (u32EAddr <= u32FileEAddr))) ||
                    (((u32SAddr <= u32FileSAddr) && (u32FileEAddr <= u32EAddr)) ||
                     ((u32SAddr <= u32FileEAddr) && (u32FileEAddr <= u32EAddr))))
                {
                    bMatchAddr = true;
                }
            }
            // A file that touches no MCU area at all is rejected before Load fills any row.
            if (bMatchAddr != true)
            {
                MessageBox.Show(Resources.ERR_MSG_登録するプログラムファイルにマイコン内蔵ROMの領域が含まれていないため登録できません,
                                Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     MCUメモリ領域情報を取得<br>
        /// </summary>
        /// <param name="mcuInfo">内蔵ROM領域情報</param>
        /// <param name="pRomAreaInfo">MCU内蔵ROM領域情報</param>
        /// <returns>
        ///     false = エラー<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool GetMcuMemoryAreaInfo(Define.MCU_INFOMATION mcuInfo, ref Define.PROG_FILE_AREA_INFO[] pRomAreaInfo)
        {
            // uStart1 and uEnd1 accumulate the overall span, taking the smallest start and largest
            // end over present areas; starting at MaxValue and 0 lets the first area replace them.
            // The other pairs hold each area's own range and stay 0 when that area is absent.
            uint uStart1 = uint.MaxValue;
            uint uEnd1 = 0;
            uint uStart2 = 0;
            uint uEnd2 = 0;
            uint uStart3 = 0;
            uint uEnd3 = 0;
            uint uStart4 = 0;
            uint uEnd4 = 0;

            //Code Flash Area
            if (this.mcu_information.RomSize != "")
            {
                if (!uint.TryParse(mcuInfo.RomStartAddress.Substring(2, mcuInfo.RomStartAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uStart2))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Code Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Each present area can only lower the overall start or raise the overall end.
                // Code flash 0x0..0x3FFFF and data flash 0xF1000..0xF1FFF give 0x0..0xF1FFF.
                if (uStart1 > uStart2)
                {
                    uStart1 = uStart2;
                }
                if (!uint.TryParse(this.mcu_information.RomEndAddress.Substring(2, this.mcu_information.RomEndAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uEnd2))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Code Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (uEnd1 < uEnd2)
                {
                    uEnd1 = uEnd2;
                }
            }

            //Data Flash Area
            if (this.mcu_information.DFSize != "")
            {
                if (!uint.TryParse(this.mcu_information.DFStartAddress.Substring(2, this.mcu_information.DFStartAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uStart3))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "Data Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (uStart1 > uStart3)
                {
                    uStart1 = uStart3;
                }
                if (!uint.TryParse(this.mcu_information.DFEndAddress.Substring(2, this.mcu_information.DFEndAddress.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uEnd3))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "Data Flash "),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (uEnd1 < uEnd3)
                {
                    uEnd1 = uEnd3;
                }
            }

            //User Boot Area
            if (this.mcu_information.UserBootStart != "")
            {
                if (!uint.TryParse(this.mcu_information.UserBootStart.Substring(2, this.mcu_information.UserBootStart.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uStart4))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の開始アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (uStart1 > uStart4)
                {
                    uStart1 = uStart4;
                }
                if (!uint.TryParse(this.mcu_information.UserBootEnd.Substring(2, this.mcu_information.UserBootEnd.Length - 2), System.Globalization.NumberStyles.HexNumber, null, out uEnd4))
                {
                    MessageBox.Show(string.Format(Resources.ERR_MSG_x領域の終了アドレスが異常です, "User Boot"),
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (uEnd1 < uEnd4)
                {
                    uEnd1 = uEnd4;
                }
            }

            // [0] receives the overall span and [1]..[3] receive code flash, data flash and user
            // boot. Sizes count both ends, so an absent area left at 0..0 gets size 1.
            pRomAreaInfo[0].u32StartAddr = uStart1;
            pRomAreaInfo[0].u32EndAddr = uEnd1;
            pRomAreaInfo[0].u32Size = (uEnd1 - uStart1) + 1;
            pRomAreaInfo[1].u32StartAddr = uStart2;
            pRomAreaInfo[1].u32EndAddr = uEnd2;
            pRomAreaInfo[1].u32Size = (uEnd2 - uStart2) + 1;
            pRomAreaInfo[2].u32StartAddr = uStart3;
            pRomAreaInfo[2].u32EndAddr = uEnd3;
            pRomAreaInfo[2].u32Size = (uEnd3 - uStart3) + 1;
            pRomAreaInfo[3].u32StartAddr = uStart4;
            pRomAreaInfo[3].u32EndAddr = uEnd4;
            pRomAreaInfo[3].u32Size = (uEnd4 - uStart4) + 1;
            
            return true;
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     ブロックアドレスよりComboBoxにセット<br>
        /// </summary>
        /// <param name="byAreaType">領域タイプ</param>
        /// <param name="nMaxDigit">文字数</param>
        /// <param name="strStartSelectedItem">開始アドレス</param>
        /// <param name="strEndSelectedItem">終了アドレス</param>
        /// <returns>
        ///     false = エラー<br>
        /// </returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        public bool SetComboBoxBlockAddr(byte byAreaType, int nMaxDigit, string strStartSelectedItem, string strEndSelectedItem)
        {
            // Becomes true once any block of the requested type has been added. Load does not
            // inspect the returned value.
            bool bIsEqual = false;
            MemoryAreaInfo[] MemoryRomAreaInfo = new MemoryAreaInfo[3];
            MemoryBlockInfo[] MemoryRomBlockInfo;
            uint BlockCount;

            for (int i = 0; i < MemoryRomAreaInfo.Length; i++)
            {
                MemoryRomAreaInfo[i] = this.InitMemoryAreaInfoData;
            }

            //Mcuメモリ領域情報 取得
            GetFlashMemoryAreaInfo(ref MemoryRomAreaInfo);

            //Mcu Romブロック数の算出
            BlockCount = 0;
            if (MemoryRomAreaInfo[MEM_AREA_INFO_CF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_CF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_DF].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_DF].u32BlockNum;
            }
            if (MemoryRomAreaInfo[MEM_AREA_INFO_UB].Type != 0)
            {
                BlockCount += MemoryRomAreaInfo[MEM_AREA_INFO_UB].u32BlockNum;
            }
            MemoryRomBlockInfo = new MemoryBlockInfo[BlockCount];

            //Mcu Romブロック情報 取得
            GetFlashMemoryBlockInfo(ref MemoryRomBlockInfo);

            // Adds every block of the requested type in table order, as a start item and an end
            // item. It selects the items whose text equals the passed strings. Other types of
            // blocks are skipped, so each row lists only its own area.
            foreach (MemoryBlockInfo mbi in MemoryRomBlockInfo)
            {
                if (byAreaType == mbi.Type)
                {
                    string strRegStartAddr;
                    string strRegEndAddr;
                    strRegStartAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", mbi.u32StartAddr);
                    strRegEndAddr = string.Format("{0:X0" + nMaxDigit.ToString() + "}", mbi.u32EndAddr);
                    if (byAreaType == MEM_AREA_TYPE_CF)
                    {
                        this.comboBox_CodeFlashStart.Items.Add(strRegStartAddr);
                        this.comboBox_CodeFlashEnd.Items.Add(strRegEndAddr);
                        // Items are compared as strings, so "00000400" matches only when the
                        // caller formatted with the same nMaxDigit width.
                        if (strRegStartAddr == strStartSelectedItem)
                        {
                            this.comboBox_CodeFlashStart.SelectedItem = strRegStartAddr;
                        }
                        if (strRegEndAddr == strEndSelectedItem)
                        {
                            this.comboBox_CodeFlashEnd.SelectedItem = strRegEndAddr;
                        }
                        bIsEqual = true;
                    }
                    else if (byAreaType == MEM_AREA_TYPE_DF)
                    {
                        this.comboBox_DataFlashStart.Items.Add(strRegStartAddr);
                        this.comboBox_DataFlashEnd.Items.Add(strRegEndAddr);
                        if (strRegStartAddr == strStartSelectedItem)
                        {
                            this.comboBox_DataFlashStart.SelectedItem = strRegStartAddr;
                        }
                        if (strRegEndAddr == strEndSelectedItem)
                        {
                            this.comboBox_DataFlashEnd.SelectedItem = strRegEndAddr;
                        }
                        bIsEqual = true;
                    }
                    else if (byAreaType == MEM_AREA_TYPE_UB)
                    {
                        this.comboBox_UserBootStart.Items.Add(strRegStartAddr);
                        this.comboBox_UserBootEnd.Items.Add(strRegEndAddr);
                        if (strRegStartAddr == strStartSelectedItem)
                        {
                            this.comboBox_UserBootStart.SelectedItem = strRegStartAddr;
                        }
                        if (strRegEndAddr == strEndSelectedItem)
                        {
                            this.comboBox_UserBootEnd.SelectedItem = strRegEndAddr;
                        }
                        bIsEqual = true;
                    }
                }
            }
            return bIsEqual;
        }
        #endregion

        /// <summary>
        /// Opens the ROM info dialog modally, passing the file's overall range read in Load and the
        /// device description.
        /// </summary>
        private void Button_ViewRomInfo_Click(object sender, EventArgs e)
        {
            RomAreaInfo_Form RomInfo = new RomAreaInfo_Form(strProgramFileName, u32FileStartAddr, u32FileEndAddr, this.mcu_information);
            RomInfo.ShowDialog();
        }

        #region 内蔵ROM情報
        ///------------------------------------------------------------------------------
        /// <summary>
        ///     メモリエリア情報を取得<br>
        /// </summary>
        /// <param name="pMemAreaInfo">メモリエリア情報</param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        private void GetFlashMemoryAreaInfo(ref MemoryAreaInfo[] pMemAreaInfo)
        {
            // Code flash is always filled, from RomStartAddress and RomEndAddress with their
            // two-character prefix removed. Convert.ToUInt64 with base 16 throws on text that is
            // not hex instead of returning false.
            string strRomStartAddress = mcu_information.RomStartAddress;
            strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
            ulong uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
            string strRomEndAddress = mcu_information.RomEndAddress;
            strRomEndAddress = strRomEndAddress.Substring(2, strRomEndAddress.Length - 2);
            ulong uRomEndAddress = Convert.ToUInt64(strRomEndAddress, 16);
            // The size is computed in 64 bits and then truncated to uint, counting both ends:
            // 0x0..0x3FFFF gives 0x40000.
            ulong u64Size = (uRomEndAddress - uRomStartAddress) + 1;
            // RomBlock is a comma-separated list of entries of the form size×count. Entries whose
            // count starts with '-' are left out of the block count.
            string[] strBlocks = mcu_information.RomBlock.Split(',');
            int Count = strBlocks.Length;
            int BlockCount = 0;
            for (int i = 0; i < Count; i++)
            {
                string[] word = strBlocks[i].Split('×');
                // For example, "1K×2,1K×-1,2K×1" counts 2 + 1 = 3 blocks. That equals the number
                // of entries GetFlashMemoryBlockInfo writes for the same list.
                if (word[1].Substring(0, 1) != "-")
                {
                    BlockCount = BlockCount + short.Parse(word[1]);
                }
            }
            pMemAreaInfo[MEM_AREA_INFO_CF].Type = MEM_AREA_TYPE_CF;
            pMemAreaInfo[MEM_AREA_INFO_CF].u32StartAddr = (uint)uRomStartAddress;
            pMemAreaInfo[MEM_AREA_INFO_CF].u32EndAddr = (uint)uRomEndAddress;
            pMemAreaInfo[MEM_AREA_INFO_CF].u32Size = (uint)u64Size;
            pMemAreaInfo[MEM_AREA_INFO_CF].u32BlockNum = (uint)BlockCount;
            // Data flash is filled only when DFSize is non-empty. DFSize also has the size×count
            // form, and its count becomes the block number.
            if (mcu_information.DFSize != "")
            {
                strRomStartAddress = mcu_information.DFStartAddress;
                strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
                uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
                strRomEndAddress = mcu_information.DFEndAddress;
                strRomEndAddress = strRomEndAddress.Substring(2, strRomEndAddress.Length - 2);
                uRomEndAddress = Convert.ToUInt64(strRomEndAddress, 16);
                u64Size = (uRomEndAddress - uRomStartAddress) + 1;
                string[] bword;
                bword = mcu_information.DFSize.Split('×');
                BlockCount = short.Parse(bword[1]);
                pMemAreaInfo[MEM_AREA_INFO_DF].Type = MEM_AREA_TYPE_DF;
                pMemAreaInfo[MEM_AREA_INFO_DF].u32StartAddr = (uint)uRomStartAddress;
                pMemAreaInfo[MEM_AREA_INFO_DF].u32EndAddr = (uint)uRomEndAddress;
                pMemAreaInfo[MEM_AREA_INFO_DF].u32Size = (uint)u64Size;
                pMemAreaInfo[MEM_AREA_INFO_DF].u32BlockNum = (uint)BlockCount;
            }
            // User boot, when UserBootStart is non-empty, spans UserBootStart..UserBootEnd.
            if (mcu_information.UserBootStart != "")
            {
                strRomStartAddress = mcu_information.UserBootStart;
                strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
                uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
                strRomEndAddress = mcu_information.UserBootEnd;
                strRomEndAddress = strRomEndAddress.Substring(2, strRomEndAddress.Length - 2);
                uRomEndAddress = Convert.ToUInt64(strRomEndAddress, 16);
                u64Size = (uRomEndAddress - uRomStartAddress) + 1;
                // User boot is always treated as a single block, matching the single entry
                // GetFlashMemoryBlockInfo writes for it.
                BlockCount = 1;
                pMemAreaInfo[MEM_AREA_INFO_UB].Type = MEM_AREA_TYPE_UB;
                pMemAreaInfo[MEM_AREA_INFO_UB].u32StartAddr = (uint)uRomStartAddress;
                pMemAreaInfo[MEM_AREA_INFO_UB].u32EndAddr = (uint)uRomEndAddress;
                pMemAreaInfo[MEM_AREA_INFO_UB].u32Size = (uint)u64Size;
                pMemAreaInfo[MEM_AREA_INFO_UB].u32BlockNum = (uint)BlockCount;
            }
        }

        ///------------------------------------------------------------------------------
        /// <summary>
        ///     ブロック情報を取得<br>
        /// </summary>
        /// <param name="BlockInfo">ブロック情報</param>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        ///------------------------------------------------------------------------------
        private void GetFlashMemoryBlockInfo(ref MemoryBlockInfo[] BlockInfo)
        {
            string strRomStartAddress;
            string strRomEndAddress;
            ulong uRomStartAddress;
            ulong uRomEndAddress;
            ulong u64Size;
            int BlockCount = 0;
            bool bCancel;

            // Code flash blocks are laid out back to back from RomStartAddress in RomBlock order.
            // The caller must size BlockInfo to the counts from GetFlashMemoryAreaInfo; a smaller
            // array throws IndexOutOfRangeException when written.
            strRomStartAddress = mcu_information.RomStartAddress;
            strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
            uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
            // Uses the same comma and '×' split as GetFlashMemoryAreaInfo, so both agree on which
            // entries produce blocks.
            string[] strBlocks = mcu_information.RomBlock.Split(',');
            int Count = strBlocks.Length;
            for (int nCount = 0; nCount < Count; nCount++)
            {
                string[] word1 = strBlocks[nCount].Split('×');
                //==================  判定用値設定  ==================
                string strSizeID = word1[0].Substring(word1[0].Length - 1).ToUpper();
                // A leading '-' on the count marks blocks that take up address space but get no
                // entry. "1K×2,1K×-1,2K×1" from 0x0 gives 0000-03FF and 0400-07FF, skips
                // 0800-0BFF, then gives 0C00-13FF.
                if (word1[1].Substring(0, 1) == "-")
                {
                    bCancel = true;
                    word1[1] = word1[1].Substring(1, word1[1].Length - 1);
                }
                else
                {
                    bCancel = false;
                }
                // The count is parsed after the '-' has been removed, so skipped entries still
                // advance the address by count times size.
                int nIndexCount = short.Parse(word1[1]);
                if (strSizeID == "K")
                {
                    u64Size = Convert.ToUInt64(word1[0].Substring(0, word1[0].Length - 1)) * 1024;
                }
                else
                {
                    u64Size = Convert.ToUInt64(word1[0]);
                }
                //Romブロック情報設定
                for (int BlockInfoCount = 0; BlockInfoCount < nIndexCount; BlockInfoCount++)
                {
                    // Each block ends size - 1 past its start; a 1024-byte block at 0x400 ends at
                    // 0x7FF.
                    uRomEndAddress = uRomStartAddress + u64Size - 1;
                    if (bCancel != true)
                    {
                        BlockInfo[BlockCount].Type = MEM_AREA_TYPE_CF;
                        BlockInfo[BlockCount].u32StartAddr = (uint)uRomStartAddress;
                        BlockInfo[BlockCount].u32EndAddr = (uint)uRomEndAddress;
                        BlockInfo[BlockCount].u32Size = (uint)u64Size;
                        BlockCount++;
                    }
                    // The next block starts right after this one, whether or not this one was
                    // recorded.
                    uRomStartAddress = uRomEndAddress + 1;
                }
            }
            // Data flash blocks follow from DFStartAddress and all share the one size given in
            // DFSize.
            if (mcu_information.DFSize != "")
            {
                strRomStartAddress = mcu_information.DFStartAddress;
                strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
                uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
                string[] bword;
                bword = mcu_information.DFSize.Split('×');
                string strSizeID = bword[0].Substring(bword[0].Length - 1).ToUpper();
                int nIndexCount = short.Parse(bword[1]);
                if (strSizeID == "K")
                {
                    u64Size = Convert.ToUInt64(bword[0].Substring(0, bword[0].Length - 1)) * 1024;
                }
                else
                {
                    u64Size = Convert.ToUInt64(bword[0]);
                }
                for (int nCounter = 0; nCounter < nIndexCount; nCounter++)
                {
                    uRomEndAddress = uRomStartAddress + u64Size - 1;
                    // Data flash entries continue at the index where code flash stopped, so the
                    // table stays in code flash, data flash, user boot order.
                    BlockInfo[BlockCount].Type = MEM_AREA_TYPE_DF;
                    BlockInfo[BlockCount].u32StartAddr = (uint)uRomStartAddress;
                    BlockInfo[BlockCount].u32EndAddr = (uint)uRomEndAddress;
                    BlockInfo[BlockCount].u32Size = (uint)u64Size;
                    BlockCount++;
                    uRomStartAddress = uRomEndAddress + 1;
                }
            }
            // User boot is stored as one block at the next free index, the last slot of an array
            // sized from the area counts. The index is not advanced afterwards.
            if (mcu_information.UserBootStart != "")
            {
                strRomStartAddress = mcu_information.UserBootStart;
                strRomStartAddress = strRomStartAddress.Substring(2, strRomStartAddress.Length - 2);
                uRomStartAddress = Convert.ToUInt64(strRomStartAddress, 16);
                strRomEndAddress = mcu_information.UserBootEnd;
                strRomEndAddress = strRomEndAddress.Substring(2, strRomEndAddress.Length - 2);
                uRomEndAddress = Convert.ToUInt64(strRomEndAddress, 16);
                u64Size = uRomEndAddress - uRomStartAddress + 1;
                // The user boot size is taken from its own start and end rather than from a size
                // string.
                BlockInfo[BlockCount].Type = MEM_AREA_TYPE_UB;
                BlockInfo[BlockCount].u32StartAddr = (uint)uRomStartAddress;
                BlockInfo[BlockCount].u32EndAddr = (uint)uRomEndAddress;
                BlockInfo[BlockCount].u32Size = (uint)u64Size;
            }
        }
        #endregion

        #region  Eventシンク＆関連
        /// <summary>
        /// Runs both for the radio being unchecked and for the one being checked. It rereads all
        /// three radios each time, so the final state does not depend on event order.
        /// </summary>
        private void RadioButton_AreaSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputed here rather than stored, with the same .mot/.hex test as Load.
            string Extension = Path.GetExtension(strProgramFileName).ToLower();
            bool isAddrSetij = ((Extension == ".mot") || (Extension == ".hex")) ? true : false;

            // Checked in a fixed order, so if several were somehow checked, code flash would win.
            // With none checked the result is NON.
            if (radioButton_CodeFlash.Checked == true)
            { m_byAreaSelectNo = MEM_AREA_TYPE_CF; }
            else if (radioButton_DataFlash.Checked == true)
            { m_byAreaSelectNo = MEM_AREA_TYPE_DF; }
            else if (radioButton_UserBoot.Checked == true)
            { m_byAreaSelectNo = MEM_AREA_TYPE_UB; }
            else
            { m_byAreaSelectNo = MEM_AREA_TYPE_NON; }

            // Addresses are editable only for .mot/.hex files in byte, page or block specify mode,
            // and only in the row of the checked area. Flash-area mode and other files keep every
            // row read-only.
            bool isEnabled1 = ((m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BYTE) ||
                               (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_PAGE) ||
                               (m_byAreaSpecifyMode == AREA_SPECIFY_MODE_BLOCK)) ? isAddrSetij : false;
            bool isEnabled2 = (isEnabled1 == true) && (m_byAreaSelectNo == MEM_AREA_TYPE_CF);
            bool isEnabled3 = (isEnabled1 == true) && (m_byAreaSelectNo == MEM_AREA_TYPE_DF);
            bool isEnabled4 = (isEnabled1 == true) && (m_byAreaSelectNo == MEM_AREA_TYPE_UB);
            // Read-only boxes also drop out of the tab order, so the Tab key moves only through
            // the editable row.
            this.textBox_CodeFlashStart.ReadOnly = (isEnabled2 != true) ? true : false;
            this.textBox_CodeFlashStart.TabStop = isEnabled2;
            this.textBox_CodeFlashEnd.ReadOnly = (isEnabled2 != true) ? true : false;
            this.textBox_CodeFlashEnd.TabStop = isEnabled2;
            this.textBox_DataFlashStart.ReadOnly = (isEnabled3 != true) ? true : false;
            this.textBox_DataFlashStart.TabStop = isEnabled3;
            this.textBox_DataFlashEnd.ReadOnly = (isEnabled3 != true) ? true : false;
            this.textBox_DataFlashEnd.TabStop = isEnabled3;
            this.textBox_UserBootStart.ReadOnly = (isEnabled4 != true) ? true : false;
            this.textBox_UserBootStart.TabStop = isEnabled4;
            this.textBox_UserBootEnd.ReadOnly = (isEnabled4 != true) ? true : false;
            this.textBox_UserBootEnd.TabStop = isEnabled4;
            // The lists exist only in block mode, hence the null check before each one is enabled
            // or disabled.
            if (comboBox_CodeFlashStart != null)
            {
                this.comboBox_CodeFlashStart.Enabled = isEnabled2;
                this.comboBox_CodeFlashStart.TabStop = isEnabled2;
            }
            if (comboBox_CodeFlashEnd != null)
            {
                this.comboBox_CodeFlashEnd.Enabled = isEnabled2;
                this.comboBox_CodeFlashEnd.TabStop = isEnabled2;
            }
            if (comboBox_DataFlashStart != null)
            {
                this.comboBox_DataFlashStart.Enabled = isEnabled3;
                this.comboBox_DataFlashStart.TabStop = isEnabled3;
            }
            if (comboBox_DataFlashEnd != null)
            {
                this.comboBox_DataFlashEnd.Enabled = isEnabled3;
                this.comboBox_DataFlashEnd.TabStop = isEnabled3;
            }
            if (comboBox_UserBootStart != null)
            {
                this.comboBox_UserBootStart.Enabled = isEnabled4;
                this.comboBox_UserBootStart.TabStop = isEnabled4;
            }
            if (comboBox_UserBootEnd != null)
            {
                this.comboBox_UserBootEnd.Enabled = isEnabled4;
                this.comboBox_UserBootEnd.TabStop = isEnabled4;
            }
        }

        /// <summary>
        /// Gives immediate feedback when a list closes. Once both lists of the row have a
        /// selection, it warns if the start is after the end. It changes no selection, and the
        /// registration button repeats the same test.
        /// </summary>
        private void ComboBox_FlashAddr_DropDownClosed(object sender, EventArgs e)
        {
            string strStartAddr = null;
            string strEndAddr = null;

            // The handler is attached only to the lists created in Load, so a sender that is not a
            // ComboBox ends it at once.
            ComboBox cb = sender as ComboBox;
            if (cb == null)
            {
                return;
            }
            // The Tag set in Load identifies the row. A missing or unknown Tag ends the handler
            // without a message.
            string strTag = cb.Tag as string;
            if (strTag != null)
            {
                switch (strTag)
                {
                    case "CodeFlashStart":
                    case "CodeFlashEnd":
                        if ((comboBox_CodeFlashStart.SelectedIndex > -1) && (comboBox_CodeFlashEnd.SelectedIndex > -1))
                        {
                            strStartAddr = comboBox_CodeFlashStart.SelectedItem.ToString();
                            strEndAddr = comboBox_CodeFlashEnd.SelectedItem.ToString();
                        }
                        break;
                    case "DataFlashStart":
                    case "DataFlashEnd":
                        if ((comboBox_DataFlashStart.SelectedIndex > -1) && (comboBox_DataFlashEnd.SelectedIndex > -1))
                        {
                            strStartAddr = comboBox_DataFlashStart.SelectedItem.ToString();
                            strEndAddr = comboBox_DataFlashEnd.SelectedItem.ToString();
                        }
                        break;
                    case "UserBootStart":
                    case "UserBootEnd":
                        if ((comboBox_UserBootStart.SelectedIndex > -1) && (comboBox_UserBootEnd.SelectedIndex > -1))
                        {
                            strStartAddr = comboBox_UserBootStart.SelectedItem.ToString();
                            strEndAddr = comboBox_UserBootEnd.SelectedItem.ToString();
                        }
                        break;
                    default:
                        return;
                }
            }
            else
            {
                return;
            }
            // Nothing is checked until both lists of the row have a selection, so closing the
            // first list alone never warns.
            if (string.IsNullOrEmpty(strStartAddr) == false && string.IsNullOrEmpty(strEndAddr) == false)
            {
                if (!uint.TryParse(strStartAddr, NumberStyles.HexNumber, null, out uint uStaetAddr))
                {
                    MessageBox.Show(Resources.ERR_MSG_開始アドレスの入力値を確認してください,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!uint.TryParse(strEndAddr, NumberStyles.HexNumber, null, out uint uEndAddr))
                {
                    MessageBox.Show(Resources.ERR_MSG_終了アドレスの入力値を確認してください,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // An equal start and end is accepted here, as it is at registration.
                if (uStaetAddr > uEndAddr)
                {
                    MessageBox.Show(Resources.ERR_MSG_開始アドレス_大なり_終了アドレスの値が選択されています,
                                    Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }
        #endregion
    }
}
