/*
 * Lets the user pick a microcontroller from an XML list and copies that model's settings into
 * shared state. The loader reads the list into XmlMCUData and fills the group combo box. Choosing
 * a group resets the form and lists that group's product names. Choosing a product copies its XML
 * fields into mcu_information. The loader must run before either change handler, because both walk
 * XmlMCUData. While bProjectOpen is set, stored program and PBT file data are kept and only the
 * controls are reset. Handlers for the COM port dialog, New Project and Save Project share the
 * same Project_File, Program_Files and Pbt_Files state.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace QuataTix
{
    public partial class Main_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the MCU list file named by ListName into XmlMCUData and adds group names to
        /// comboBox_Group in file order. A name is skipped only when it equals the last name added.
        /// Entries of one group must therefore be adjacent, or that group appears more than once.
        /// </summary>
        private void McuList_Load_Byfamily(string ListName)
        {
            string strGroup=null;
            string strGroup_old = "";
            string strSeries = null;

            try
            {
                // If loading fails, the process exits inside the catch block. XmlMCUData is
                // therefore never left unloaded for the group and MCU handlers that walk it later.
                XmlMCUData = XElement.Load(ListName);
            }
            catch (System.Exception err)
            {
                // The message shows the file name and the exception HResult as eight hex digits.
                // For example, HResult -2147024894 is shown as "(0x80070002)".
                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.ERR_MSG_xファイル読み込み時エラーが発生しました, ListName) + Environment.NewLine + string.Format("(0x{0:X08})", err.HResult) + Environment.NewLine + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName),
                    Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Exit ends the process, so the loop below never runs on a failed load.
                System.Environment.Exit(0x8020);
            }
            
            // XElement自体の項目(エレメントと読んでいる)で対象となるエレメントをすべて読み込む
            foreach (XElement entry in XmlMCUData.Elements())
            {
                // グループの名称を取得
                strGroup = entry.Element("Groupname").Value;
                // Each entry must have Groupname and MCUType children. A missing child makes
                // Element return null, and reading its Value throws.
                strSeries = entry.Element("MCUType").Value;
                // For the two R8C series, only entries whose MCUType equals Series are listed. In
                // the other branch, every group in the file is listed whatever its type.
                if (Series == "R8C1x" || Series == "R8C2x")
                {
                    // 直前の項目と同一でないか確認
                    if ((strGroup != strGroup_old) && (strSeries == Series))
                    {
                        // コンボボックスにグループ名称を格納
                        comboBox_Group.Items.Add(strGroup);
                        // strGroup_old changes only when a group is added. Skipped entries of
                        // other series therefore do not reset the duplicate check. With entries
                        // A(R8C1x), B(R8C2x), A(R8C1x) and Series R8C1x, A is added once.
                        strGroup_old = strGroup;
                    }
                }
                else
                {
                    // 直前の項目と同一でないか確認
                    if (strGroup != strGroup_old)
                    {
                        // コンボボックスにグループ名称を格納
                        comboBox_Group.Items.Add(strGroup);
                        strGroup_old = strGroup;
                    }
                }
            }
        }

        /// <summary>
        /// Change_Group runs only when a reset is needed, so reselecting the current group does not
        /// clear the user's choices.
        /// </summary>
        private void ComboBox_Group_SelectedValueChanged(object sender, EventArgs e)
        {
            // The condition is true when a project is being opened, when the chosen group differs
            // from the stored GroupName, or when no MCU name is selected. Example: with no project
            // open, GroupName "X" and MCU "Y" selected, choosing "X" again changes nothing.
            if ((bProjectOpen) || (!bProjectOpen && mcu_information.GroupName != comboBox_Group.Text) || (!bProjectOpen && comboBox_McuName.Text == ""))
            {
                Change_Group();
            }
        }

        /// <summary>
        /// 選択されたグループ名称が変更されたときに呼び出される処理
        /// </summary>
        private void Change_Group()
        {
            // マイコン型名が空欄でないかチェック
            if (!string.IsNullOrEmpty(comboBox_McuName.Text))
            {
                // The project name and file name are cleared only when an MCU was already chosen.
                // A first group choice therefore keeps a project name the user typed.
                textBox_ProjectName.Text = "";
                Project_FileName = "";
            }
            // マイコン型名のコンボボックスの初期化
            comboBox_McuName.Items.Clear();
            // Clearing the text here means no MCU is selected until the user picks one from the
            // list rebuilt at the end of this method.
            comboBox_McuName.Text = "";
            comboBox_McuName.Enabled = true;
            // During a project open, MCU_Name keeps the value loaded from the project so that
            // Change_MCU_Name can look it up later.
            if (!bProjectOpen)
            {
                mcu_information.MCU_Name = "";
            }
            // プログラムファイル名称のテキストボックスを空にする
            textBox_ProgramFileName1.Text = "";
            textBox_ProgramFileName2.Text = "";
            textBox_ProgramFileName3.Text = "";
            textBox_ProgramFileName4.Text = "";
            textBox_ProgramFileName5.Text = "";
            textBox_ProgramFileName6.Text = "";
            // プログラムファイル登録ボタンの非活性制御
            button_ProgramFileRegistration1.Enabled = false;
            button_ProgramFileRegistration2.Enabled = false;
            button_ProgramFileRegistration3.Enabled = false;
            button_ProgramFileRegistration4.Enabled = false;
            button_ProgramFileRegistration5.Enabled = false;
            button_ProgramFileRegistration6.Enabled = false;
            // プログラムファイルのリリースチェックボックスの非活性制御
            checkBox_Release1.Enabled = false;
            checkBox_Release2.Enabled = false;
            checkBox_Release3.Enabled = false;
            checkBox_Release4.Enabled = false;
            checkBox_Release5.Enabled = false;
            checkBox_Release6.Enabled = false;
            // PBTファイル名称のテキストボックスを空にする
            textBox_PbtFile.Text = "";
            // PBTファイル登録ボタンの非活性制御
            button_ReferencePbtFile.Enabled = false;
            button_ReleasePbtFile.Enabled = false;
            button_MakePbt.Enabled = false;
            // VDD値入力値のテキストボックスを空にする
            textBox_VddSetting.Text = "";
            comboBox_DownLoadType.SelectedIndex = -1;
            comboBox_DownLoadType.Enabled = false;
            button_StartDownload.Enabled = false;
            // Hex W ファイルを生成するチェックボックスを選択不可にする
            checkBox_HxwFileSave.Enabled = false;
            // Stored program and PBT file data are cleared only when no project is being opened.
            // When bProjectOpen is set, the loaded project keeps its files and only the controls
            // are reset.
            if (!bProjectOpen)
            {
                // 内部で持っている読み込んだ情報を削除
                Program_Files[0] = Clear_FileData;
                Program_Files[1] = Clear_FileData;
                Program_Files[2] = Clear_FileData;
                Program_Files[3] = Clear_FileData;
                Program_Files[4] = Clear_FileData;
                Program_Files[5] = Clear_FileData;
                Project_File.PROG_FILE1 = "";
                Project_File.PROG_FILE2 = "";
                Project_File.PROG_FILE3 = "";
                Project_File.PROG_FILE4 = "";
                Project_File.PROG_FILE5 = "";
                Project_File.PROG_FILE6 = "";
                // 内部で持っているPBTファイル情報を削除
                Project_File.PBT_FILE = "";
                Pbt_Files[0] = Clear_FileData;
                // Resetting the registration status together with the PBT file and data fields
                // keeps them consistent: status 0 with all PBT data empty.
                PBT_RegistrationStatus = 0;
                Project_File.PBT_DATA1 = "";
                Project_File.PBT_DATA2 = "";
                Project_File.PBT_DATA3 = "";
                Project_File.PBT_DATA4 = "";
                Project_File.PBT_DATA5 = "";
                Project_File.PBT_DATA6 = "";
                Project_File.PBT_DATA7 = "";
            }
            // GroupName is stored before the scan because the loop below compares entries against
            // it.
            mcu_information.GroupName = comboBox_Group.Text;
            // MCUのリストを走査してMCUのタイプ、MCUの名称を取得
            foreach (XElement entry in XmlMCUData.Elements())
            {
                // Every entry in the chosen group adds its ProductName, in file order.
                if (entry.Element("Groupname").Value == mcu_information.GroupName)
                {
                    // MCU_Type is overwritten for each matching entry, so it ends up holding the
                    // type of the last entry in the group.
                    mcu_information.MCU_Type = entry.Element("MCUType").Value;
                    string strMcutypelabel = entry.Element("ProductName").Value;
                    comboBox_McuName.Items.Add(strMcutypelabel);
                }
            }
        }

        /// <summary>
        /// マイコン型名変更のイベント
        /// </summary>
        private void ComboBox_McuName_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same gate as for the group: a reset happens during a project open, when the name
            // differs from the stored MCU_Name, or when the name is empty. An empty name then
            // returns at once in Change_MCU_Name.
            if ((bProjectOpen) || (!bProjectOpen && mcu_information.MCU_Name != comboBox_McuName.Text) || (!bProjectOpen && comboBox_McuName.Text == ""))
            {
                Change_MCU_Name();
            }
        }

        /// <summary>
        /// 選択されたマイコン型名が変更されたときに呼び出される処理
        /// </summary>
        private void Change_MCU_Name()
        {
            // An empty selection, such as the one Change_Group leaves, changes nothing and leaves
            // mcu_information as it is.
            if (string.IsNullOrEmpty(comboBox_McuName.Text))
            {
                return;
            }

            // When a project is being opened, the name is not taken from the combo box. The lookup
            // below uses the MCU_Name already stored, so it must be set before this runs.
            if (!bProjectOpen)
            {
                mcu_information.MCU_Name = comboBox_McuName.Text;
            }

            // MCU情報を初期化
            mcu_information.MCU_Id = "";
            // The ID, ROM, data flash and user boot fields are cleared before the scan. An empty
            // MCU_Id after the scan then shows that no entry matched.
            mcu_information.RomSize = "";
            mcu_information.RomStartAddress = "";
            mcu_information.RomEndAddress = "";
            mcu_information.RomBlock = "";
            mcu_information.RomStartAddress_Dual = "";
            mcu_information.RomEndAddress_Dual = "";
            mcu_information.DFSize = "";
            mcu_information.DFStartAddress = "";
            mcu_information.DFEndAddress = "";
            mcu_information.RomBlock_Dual = "";
            mcu_information.UserBootStart = "";
            mcu_information.UserBootEnd = "";
            // 内部で持っているPBTファイル情報を削除
            if (!bProjectOpen)
            {
                // Only the PBT file, its first registration slot, the status and PBT_DATA2 are
                // reset here. The other PBT_DATA fields keep their values.
                textBox_VddSetting.Text = "";
                Project_File.PBT_FILE = "";
                Pbt_Files[0] = Clear_FileData;
                PBT_RegistrationStatus = 0;
                Project_File.PBT_DATA2 = "";
            }

            // These locals hold raw XML strings, each used only within one step of the matching
            // entry's parse.
            string strRomsizelabel;
            string strRomstartlabel;
            string strRomendlabel;
            string strDfsizelabel;
            string strDfstartlabel;
            string strDfendlabel;
            string strUserbootlabel;
            string strintfslabel;
            string strentrylabel;
            string strbrnklabel;
            string strerarelabel;
            string strprglabel;
            string strverifylabel;
            string strreadlabel;
            string strchksumlabel;

            // プログラムファイル登録ボタンの活性制御
            bool button_enabled = (comboBox_McuName.Text == "") ? false : true;
            // Past the early return the MCU name is never empty, so button_enabled is true here.
            button_ProgramFileRegistration1.Enabled = button_enabled;
            button_ProgramFileRegistration2.Enabled = button_enabled;
            button_ProgramFileRegistration3.Enabled = button_enabled;
            button_ProgramFileRegistration4.Enabled = button_enabled;
            button_ProgramFileRegistration5.Enabled = button_enabled;
            button_ProgramFileRegistration6.Enabled = button_enabled;
            // PBTファイル登録ボタンの活性制御
            if (string.IsNullOrEmpty(comboBox_McuName.Text))
            {
                button_ReferencePbtFile.Enabled = false;
            }
            else
            {
                button_ReferencePbtFile.Enabled = true;
            }
            // PBTファイル名称のテキストボックスを空にする
            textBox_PbtFile.Text = "";
            // PBTファイルのリリースボタンの非活性制御
            button_ReleasePbtFile.Enabled = false;
            // VDD値入力値のテキストボックスを空にする
            textBox_VddSetting.Text = "";
            // 登録状態とダウンロード可否を更新
            Button_PBT_StatusUpdate();
            // These updates run before the XML scan below, so they see mcu_information with the
            // ID, ROM and data flash fields still cleared.
            CheckDownLoadTypeSelect();
            CheckDownloadPossibility();

            // Every entry whose ProductName matches is parsed. If several match, the last one's
            // values are kept. Each int.Parse below throws a FormatException on text that is not a
            // number, and nothing in this method catches it.
            foreach (XElement entry in XmlMCUData.Elements())
            {
                if (entry.Element("ProductName").Value == mcu_information.MCU_Name)
                {
                    // マイコンID
                    string[] strArray = entry.Element("MCUId").Value.Split(new char[] { ',' });
                    // MCUId may hold two comma-separated IDs. For RX, "RX(Little)" takes the first
                    // and "RX(Big)" the second. With any other family text, MCU_Id stays empty and
                    // the check after the loop ends the program.
                    if (mcu_information.FamilyName == "RX")
                    {
                        if (comboBox_Famry.Text == "RX(Little)")
                        {
                            mcu_information.MCU_Id = strArray[0];
                        }
                        else if (comboBox_Famry.Text == "RX(Big)")
                        {
                            mcu_information.MCU_Id = strArray[1];
                        }
                    }
                    else if (comboBox_Famry.Text == "R8C(R8C/2x)")
                    {
                        // R8C/2x takes the second ID. The MCUId value must therefore contain a
                        // comma, or indexing strArray[1] throws.
                        mcu_information.MCU_Id = strArray[1];
                    }
                    else
                    {
                        // All other families use the whole MCUId text, commas included.
                        mcu_information.MCU_Id = entry.Element("MCUId").Value;
                    }
                    // ROMサイズ
                    strRomsizelabel = entry.Element("RomSize").Value;
                    mcu_information.RomSize = strRomsizelabel;
                    // 1BlockのROMStart
                    strRomstartlabel = entry.Element("RomStart").Value;
                    mcu_information.RomStartAddress = strRomstartlabel;
                    // 1BlockのROMEnd
                    strRomendlabel = entry.Element("RomEnd").Value;
                    mcu_information.RomEndAddress = strRomendlabel;
                    // ブロック
                    mcu_information.RomBlock = entry.Element("RomBlock").Value;
                    // ROMStart_D
                    if (entry.Element("RomBlock_D").Value == "0")
                    {
                        // A RomBlock_D value of "0" means no second ROM area, so all three dual
                        // fields are blanked and RomStart_D and RomEnd_D are not read.
                        mcu_information.RomStartAddress_Dual = "";
                        mcu_information.RomEndAddress_Dual = "";
                        mcu_information.RomBlock_Dual = "";
                    }
                    else
                    {
                        mcu_information.RomStartAddress_Dual = entry.Element("RomStart_D").Value;
                        // ROMEnd_D
                        mcu_information.RomEndAddress_Dual = entry.Element("RomEnd_D").Value;
                        // ブロック
                        mcu_information.RomBlock_Dual = entry.Element("RomBlock_D").Value;
                    }

                    // DataFlash
                    strDfsizelabel = entry.Element("DataFlash").Value;
                    // A DataFlash size of "0" blanks the data flash fields, and DFStart and DFEnd
                    // are not read.
                    if (strDfsizelabel == "0")
                    {
                        mcu_information.DFSize = "";
                        mcu_information.DFStartAddress = "";
                        mcu_information.DFEndAddress = "";
                    }
                    else
                    {
                        mcu_information.DFSize = strDfsizelabel;
                        // DFStart
                        strDfstartlabel = entry.Element("DFStart").Value;
                        mcu_information.DFStartAddress = strDfstartlabel;
                        // DFEnd
                        strDfendlabel = entry.Element("DFEnd").Value;
                        mcu_information.DFEndAddress = strDfendlabel;
                    }
                    // DFStart_N
                    if (entry.Element("DFStart_N").Value == "0")
                    {
                        // DFStart_N set to "0" blanks both non-secure data flash addresses, and
                        // DFEnd_N is not read.
                        mcu_information.DFStartAddress_NoSecure = "";
                        mcu_information.DFEndAddress_NoSecure = "";
                    }
                    else
                    {
                        mcu_information.DFStartAddress_NoSecure = entry.Element("DFStart_N").Value;
                        // DFEnd_N
                        mcu_information.DFEndAddress_NoSecure = entry.Element("DFEnd_N").Value;
                    }

                    // UserBoot
                    strUserbootlabel = entry.Element("UserBoot").Value;
                    // UserBoot is either "0" or "start-end". For example, "A-B" gives
                    // UserBootStart "A" and UserBootEnd "B".
                    if (strUserbootlabel == "0")
                    {
                        mcu_information.UserBootStart = "";
                        mcu_information.UserBootEnd = "";
                    }
                    else
                    {
                        string[] strBootArray = strUserbootlabel.Split(new char[] { '-' });
                        // UserBootStart
                        mcu_information.UserBootStart = strBootArray[0];
                        // UserBootEnd
                        mcu_information.UserBootEnd = strBootArray[1];
                    }

                    // VDDSupply
                    mcu_information.VDDSupply = int.Parse(entry.Element("VDDSupply").Value);

                    // Interface
                    strintfslabel = entry.Element("Interface").Value;
                    // Interface is either "0" or "type,min,max". "2,*,*" gives Interface 2 and
                    // InterfaceMinMax "0". "2,10,20" gives InterfaceMinMax "10,20".
                    if (strintfslabel == "0")
                    {
                        mcu_information.Interface = 0;
                        mcu_information.InterfaceMinMax = "0";
                    }
                    else
                    {
                        string[] buf = strintfslabel.Split(new char[] { ',' });

                        // Interface
                        mcu_information.Interface = int.Parse(buf[0]);

                        // InterfaceMinMax
                        if (buf[1] == "*" && buf[2] == "*")
                        {
                            mcu_information.InterfaceMinMax = "0";
                        }
                        else
                        {
                            mcu_information.InterfaceMinMax = buf[1] + "," + buf[2];
                        }
                    }

                    // Entry
                    strentrylabel = entry.Element("Entry").Value;
                    // Entry is either "0" or
                    // "mode,mainClock,mainMultiplication,peripheralsMultiplication". Its four
                    // parts are stored in that order.
                    if (strentrylabel == "0")
                    {
                        mcu_information.ModeEntry = 0;
                        mcu_information.MainClock = "";
                        mcu_information.MainMultiplication = "";
                        mcu_information.PeripheralsMultiplication = "";
                    }
                    else
                    {
                        string[] buf = strentrylabel.Split(new char[] { ',' });

                        // ModeEntry
                        mcu_information.ModeEntry = int.Parse(buf[0]);
                        // MainClock
                        mcu_information.MainClock = buf[1];
                        // MainMultiplication
                        mcu_information.MainMultiplication = buf[2];
                        // PeripheralsMultiplication
                        mcu_information.PeripheralsMultiplication = buf[3];
                    }

                    // IdCheck
                    string[] strIdCheckArray = entry.Element("IdCheck").Value.Split(new char[] { ',' });
                    // IdCheck starts with a numeric type. Type 1 carries an address as the second
                    // field and a block count as the third. Types 2, 3 and 4 use only the third
                    // field. Other types leave idCheckAddress and idCheckBlock unchanged.
                    mcu_information.IdCheck = int.Parse(strIdCheckArray[0]);
                    if (strIdCheckArray[0] == "0")
                    {
                        mcu_information.idCheckAddress = "";
                        mcu_information.idCheckBlock = 0;
                    }
                    else if (strIdCheckArray[0] == "1")
                    {
                        // The address is stored without its first two characters. For example,
                        // "0x00C4" becomes "00C4".
                        mcu_information.idCheckAddress = strIdCheckArray[1].ToString();
                        // 先頭の0xを削除する
                        mcu_information.idCheckAddress = mcu_information.idCheckAddress.Substring(2, mcu_information.idCheckAddress.Length - 2);
                        mcu_information.idCheckBlock = int.Parse(strIdCheckArray[2]);
                    }
                    else if (strIdCheckArray[0] == "2" || strIdCheckArray[0] == "4")
                    {
                        mcu_information.idCheckAddress = "";
                        mcu_information.idCheckBlock = int.Parse(strIdCheckArray[2]);
                    }
                    else if (strIdCheckArray[0] == "3")
                    {
                        // Type 3 is handled the same way as types 2 and 4.
                        mcu_information.idCheckAddress = "";
                        mcu_information.idCheckBlock = int.Parse(strIdCheckArray[2]);
                    }

                    // Secure
                    if (mcu_information.FamilyName == "R8C")
                    {
                        // R8C has no security settings, so all of them are zeroed.
                        mcu_information.SecritySet = 0;
                        mcu_information.FswSet = 0;
                        mcu_information.Fsw_block = 0;
                        mcu_information.FlashReadProtect = 0;
                        mcu_information.FlashOption = 0;
                        mcu_information.LockBit = 0;
                        mcu_information.AccWindow = 0;
                    }
                    else if (mcu_information.FamilyName == "RL78")
                    {
                        // RL78 Secure has the form "flags,fswBlock/readProtect/flashOption".
                        // Splitting on '/' first and then on ',' separates the two levels.
                        string[] strSecureArray = entry.Element("Secure").Value.Split(new char[] { '/' });
                        string[] strSecureArray1 = strSecureArray[0].Split(new char[] { ',' });

                        if (strSecureArray1[0] == "0")
                        {
                            mcu_information.SecritySet = 0;
                            mcu_information.FswSet = 0;
                        }
                        else
                        {
                            // The flags field is a byte: bit 0 sets SecritySet and bit 1 sets
                            // FswSet. For example, "3" sets both, and "2" gives SecritySet 0 and
                            // FswSet 1.
                            byte bt = byte.Parse(strSecureArray1[0]);

                            // SecritySet
                            if ((bt & 0x01) == 0)
                            {
                                mcu_information.SecritySet = 0;
                            }
                            else
                            {
                                mcu_information.SecritySet = 1;
                            }

                            // FswSet
                            if ((bt & 0x02) == 0)
                            {
                                mcu_information.FswSet = 0;
                            }
                            else
                            {
                                mcu_information.FswSet = 1;
                            }
                        }
                        // FswBlock
                        if (strSecureArray1[1] == "0")
                        {
                            // A field of "0" is stored as 0 without parsing, and any other value
                            // is parsed as an integer.
                            mcu_information.Fsw_block = 0;
                        }
                        else
                        {
                            mcu_information.Fsw_block = int.Parse(strSecureArray1[1]);
                        }
                        // FlashReadProtect
                        if (strSecureArray[1] == "0")
                        {
                            mcu_information.FlashReadProtect = 0;
                        }
                        else
                        {
                            mcu_information.FlashReadProtect = int.Parse(strSecureArray[1]);
                        }
                        // FlashOption
                        if (strSecureArray[2] == "0")
                        {
                            mcu_information.FlashOption = 0;
                        }
                        else
                        {
                            mcu_information.FlashOption = int.Parse(strSecureArray[2]);
                        }
                        mcu_information.LockBit = 0;
                        mcu_information.AccWindow = 0;

                    }
                    else if (mcu_information.FamilyName == "RX")
                    {
                        // RX Secure has the form "lockBit,accessWindow". A lock bit of "1" or "2"
                        // is kept, and any other value leaves LockBit at 0.
                        string[] strSecureArray = entry.Element("Secure").Value.Split(new char[] { ',' });

                        mcu_information.LockBit = 0;
                        mcu_information.AccWindow = 0;
                        if (strSecureArray[0] == "1")
                        {
                            mcu_information.LockBit = 1;
                        }
                        else if (strSecureArray[0] == "2")
                        {
                            mcu_information.LockBit = 2;
                        }
                        // AccWindow stays 0 unless the second field is non-zero, and then it holds
                        // that field's integer value.
                        if (strSecureArray[1] != "0")
                        {
                            mcu_information.AccWindow = int.Parse(strSecureArray[1]);
                        }

                        // The RL78-only security fields are zeroed so that values from a
                        // previously chosen RL78 part do not remain.
                        mcu_information.SecritySet = 0;
                        mcu_information.FswSet = 0;
                        mcu_information.Fsw_block = 0;
                        mcu_information.FlashReadProtect = 0;
                        mcu_information.FlashOption = 0;
                    }

                    // BrankType&BrankTargetArea
                    strbrnklabel = entry.Element("BrankType").Value;
                    // BrankType is either "0" or "type,area". For example, "1,2" gives BrankType 1
                    // and BrankTargetArea 2.
                    if (strbrnklabel == "0")
                    {
                        mcu_information.BrankType = 0;
                        mcu_information.BrankTargetArea = 0;
                    }
                    else
                    {
                        string[] strBlnkArray = strbrnklabel.Split(new char[] { ',' });
                        mcu_information.BrankType = int.Parse(strBlnkArray[0]);
                        mcu_information.BrankTargetArea = int.Parse(strBlnkArray[1]);
                    }

                    // EraseType&EraseTargetArea&EraseContiSetting
                    strerarelabel = entry.Element("EraseType").Value;

                    // EraseType has the form "type,area,continuous". A type of "0" zeroes the
                    // other two even if they are present.
                    string[] arrErase = strerarelabel.Split(new char[] { ',' });
                    mcu_information.EraseType = int.Parse(arrErase[0]);
                    if (arrErase[0] == "0")
                    {
                        mcu_information.EraseTargetArea = 0;
                        mcu_information.EraseContiSetting = 0;
                    }
                    else
                    {
                        mcu_information.EraseTargetArea = int.Parse(arrErase[1]);
                        mcu_information.EraseContiSetting = int.Parse(arrErase[2]);
                    }

                    // Program
                    strprglabel = entry.Element("Program").Value;
                    // Program must be a single integer with no commas.
                    mcu_information.Program = int.Parse(strprglabel);

                    // VerifyType&VerifyTargetArea
                    strverifylabel = entry.Element("VerifyType").Value;
                    // VerifyType has the form "type,area", and the area is read only when the type
                    // is not "0".
                    string[] arrVerify = strverifylabel.Split(new char[] { ',' });
                    mcu_information.VerifyType = int.Parse(arrVerify[0]);
                    if (arrVerify[0] == "0")
                    {
                        mcu_information.VerifyTargetArea = 0;
                    }
                    else
                    {
                        mcu_information.VerifyTargetArea = int.Parse(arrVerify[1]);
                    }

                    // Read&ReadTargetArea
                    strreadlabel = entry.Element("Read").Value;
                    string[] arrRead = strreadlabel.Split(new char[] { ',' });
                    // Unlike erase and verify, Read tests the whole string against "0". So "0,5"
                    // takes the else branch and gives Read 0 and ReadTargetArea 5.
                    if (strreadlabel == "0")
                    {
                        mcu_information.Read = 0;
                        mcu_information.ReadTargetArea = 0;
                    }
                    else
                    {
                        mcu_information.Read = int.Parse(arrRead[0]);
                        mcu_information.ReadTargetArea = int.Parse(arrRead[1]);
                    }

                    // ChecksumType&ChecksumTargetArea
                    strchksumlabel = entry.Element("ChecksumType").Value;
                    string[] chkSumType = strchksumlabel.Split(new char[] { ',' });
                    // Checksum "0" zeroes both fields. RX uses "type,area". Other families must
                    // give a single integer, because the whole string is parsed.
                    if (strchksumlabel == "0")
                    {
                        mcu_information.ChecksumType = 0;
                        mcu_information.ChecksumTargetArea = 0;
                    }

                    else if (mcu_information.FamilyName == "RX")
                    {
                        mcu_information.ChecksumType = int.Parse(chkSumType[0]);
                        mcu_information.ChecksumTargetArea = int.Parse(chkSumType[1]);
                    }
                    else
                    {
                        mcu_information.ChecksumType = int.Parse(strchksumlabel);
                        mcu_information.ChecksumTargetArea = 0;
                    }

                    // Option
                    if (mcu_information.FamilyName == "R8C")
                    {
                        // R8C has no option settings, so every option field is zeroed.
                        mcu_information.CustumerIdType = 0;
                        mcu_information.CustumerId = 0;
                        mcu_information.CustumerIdLockData = 0;
                        mcu_information.SecureDriver = 0;
                        mcu_information.BtblsSet = 0;
                        mcu_information.BootClusterSizeMax = 0;
                        mcu_information.BankSwap = 0;
                        mcu_information.Option = 0;
                    }
                    else if (mcu_information.FamilyName == "RL78")
                    {
                        // RL78 Option has the form "customerId/secureDriver/bankSwap". A part
                        // that is missing is split as empty and treated as not set by the
                        // Length checks below.
                        string[] strOptionArray = entry.Element("Option").Value.Split(new char[] { '/' });
                        string[] strCustomizeIdArray = strOptionArray[0].Split(new char[] { ',' });
                        string[] strSecureDriverArray = strOptionArray.Length >= 2 ? strOptionArray[1].Split(new char[] { ',' }) : new string[0];
                        string[] strBankSwapArray = strOptionArray.Length >= 3 ? strOptionArray[2].Split(new char[] { ',' }) : new string[0];

                        // RL78 always stores Option as 0. Its option data goes to the customer ID,
                        // secure driver and bank swap fields instead.
                        mcu_information.Option = 0;
                        // カスタマイズID
                        if (strOptionArray.Length >= 1 && strOptionArray[0] != "0")
                        {
                            // A customer ID part other than "0" must hold three fields: type, ID
                            // and lock data.
                            mcu_information.CustumerIdType = int.Parse(strCustomizeIdArray[0]);
                            mcu_information.CustumerId = int.Parse(strCustomizeIdArray[1]);
                            mcu_information.CustumerIdLockData = int.Parse(strCustomizeIdArray[2]);
                        }
                        else
                        {
                            mcu_information.CustumerIdType = 0;
                            mcu_information.CustumerId = 0;
                            mcu_information.CustumerIdLockData = 0;
                        }
                        // セキュアドライバ
                        if (strOptionArray.Length >= 2 && strOptionArray[1] != "0")
                        {
                            // Any secure driver part other than "0" is stored as 1. Its actual
                            // value is not parsed.
                            mcu_information.SecureDriver = 1;
                        }
                        else
                        {
                            mcu_information.SecureDriver = 0;
                        }
                        // バンクスワップ/Boot Cluster設定
                        if (strOptionArray.Length >= 3 && strOptionArray[2] != "0")
                        {
                            // The bank swap part must hold three fields: BTBLS setting, largest
                            // boot cluster size and bank swap.
                            mcu_information.BtblsSet = int.Parse(strBankSwapArray[0]);
                            mcu_information.BootClusterSizeMax = int.Parse(strBankSwapArray[1]);
                            mcu_information.BankSwap = int.Parse(strBankSwapArray[2]);
                        }
                        else
                        {
                            mcu_information.BtblsSet = 0;
                            mcu_information.BootClusterSizeMax = 0;
                            mcu_information.BankSwap = 0;
                        }
                    }
                    else if (mcu_information.FamilyName == "RX")
                    {
                        // OPTION
                        string strOptionArray = entry.Element("Option").Value;
                        // RX clears the RL78 option fields first, so values from a previously
                        // chosen RL78 part do not remain.
                        mcu_information.CustumerIdType = 0;
                        mcu_information.CustumerId = 0;
                        mcu_information.CustumerIdLockData = 0;
                        mcu_information.SecureDriver = 0;
                        mcu_information.BtblsSet = 0;
                        mcu_information.BootClusterSizeMax = 0;
                        mcu_information.BankSwap = 0;
                        // OPTION有無
                        if (strOptionArray == "0")
                        {
                            // When Option is "0", OptionMemoryStart and OptionMemoryEnd keep
                            // whatever values they held before.
                            mcu_information.Option = 0;
                        }
                        else
                        {
                            // RX Option has the form "existence,start-end". The second field is
                            // split on '-' to give the start and end of the option memory.
                            string[] strParamArray = strOptionArray.Split(new char[] { ',' });
                            string[] strCustomizeIdArray = strParamArray[1].Split(new char[] { '-' });
                            // OptionExistence
                            mcu_information.Option = int.Parse(strParamArray[0]);
                            // OptionMemoryStart
                            mcu_information.OptionMemoryStart = strCustomizeIdArray[0];
                            // OptionMemoryEnd
                            mcu_information.OptionMemoryEnd = strCustomizeIdArray[1];
                        }
                    }

                    // Signature
                    mcu_information.Signature = int.Parse(entry.Element("Signature").Value);
                }

            }
            // An empty ID means no entry matched the name or the family text chose no ID. The
            // program then shows an error and exits rather than run with mcu_information half
            // filled.
            if (mcu_information.MCU_Id == "")
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクトファイル異常_MCUタイプ + Environment.NewLine + string.Format(Properties.Resources.ERR_MSG_xを終了します, Define.SoftwareName),
                Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                System.Environment.Exit(0x8020);
            }
        }

        /// <summary>
        /// Buttons stay disabled while the serial port dialog is open. If the user confirms, the
        /// chosen port is stored in the text box, the project data and ComPortName, and then the
        /// firmware version is queried.
        /// </summary>
        private void Button_COMSetting_Click(object sender, EventArgs e)
        {
            ChangeButtonEnabled(false);
            if (m_SerialPortSetting.ShowDialog(this) == DialogResult.OK)
            {
                textBox_COM.Text = m_SerialPortSetting.ComPortName;
                Project_File.COM_PORT_NAME = m_SerialPortSetting.ComPortName;
                ComPortName = m_SerialPortSetting.ComPortName;
                // Only when the version query succeeds are the firmware comparison and the INI
                // update state written. SetUpdateState runs after any confirmed dialog, whether or
                // not the query succeeded.
                bool Result = GetEfpFirmwareVersion(ComDefine.COM_OPEN_MODE.TIMEOUT_500MS);
                if (Result)
                {
                    bool bIsSame = UpdateConfirmationFirmware();
                    SaveIniFileUpdateState(false, bIsSame);
                }
                SetUpdateState();
            }
            // Buttons are enabled again after both OK and Cancel.
            ChangeButtonEnabled(true);
        }

        /// <summary>
        /// Resets the form and all stored project data, but keeps the COM port and firmware version
        /// by writing them back after the text boxes are cleared.
        /// </summary>
        private void NewProject_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearTextBox(this);
            NewProject_DisplayReset();
            textBox_COM.Text = m_SerialPortSetting.ComPortName;
            textBox_FwVersion.Text = FirmwareVersion;
            // 内部で持っている読み込んだ情報を削除
            Program_Files[0] = Clear_FileData;
            Program_Files[1] = Clear_FileData;
            Program_Files[2] = Clear_FileData;
            Program_Files[3] = Clear_FileData;
            Program_Files[4] = Clear_FileData;
            Program_Files[5] = Clear_FileData;
            Pbt_Files[0] = Clear_FileData;
            PBT_RegistrationStatus = 0;
            Project_FileName = "";
            // Project_File.MCU is cleared here, while the COM port name in Project_File is not.
            Project_File.MCU = "";
            Project_File.PBT_FILE = "";
            Project_File.PBT_DATA1 = "";
            Project_File.PBT_DATA2 = "";
            Project_File.PBT_DATA3 = "";
            Project_File.PBT_DATA4 = "";
            Project_File.PBT_DATA5 = "";
            Project_File.PBT_DATA6 = "";
            Project_File.PBT_DATA7 = "";
            Project_File.PROG_FILE1 = "";
            Project_File.PROG_FILE2 = "";
            Project_File.PROG_FILE3 = "";
            Project_File.PROG_FILE4 = "";
            Project_File.PROG_FILE5 = "";
            Project_File.PROG_FILE6 = "";
        }

        /// <summary>
        /// The project name, family, group and MCU name are checked in that order. The first empty
        /// one shows its own error and stops the save.
        /// </summary>
        private void SaveProject_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // プロジェクト名称がなしで保存を選択時エラー
            if (string.IsNullOrEmpty(textBox_ProjectName.Text))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_プロジェクト名称が空欄です, Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else if (string.IsNullOrEmpty(comboBox_Famry.Text))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_マイコンファミリ名称が未設定です, Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else if (string.IsNullOrEmpty(comboBox_Group.Text))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_マイコングループ名称が未設定です, Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else if (string.IsNullOrEmpty(comboBox_McuName.Text))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ERR_MSG_マイコン型名が未設定です, Properties.Resources.ERR_MSG_エラー, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            else
            {
                // The save runs only when all four fields are set.
                SaveProject();
            }
        }
    }
}
