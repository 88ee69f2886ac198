/*
 * Loads a saved project file into the main form and then decides which download controls are
 * enabled. The file also holds three menu handlers that open dialogs over the serial link.
 * Project_Open clears the form state, then reads the file by line position: the MCU line, the COM
 * port, a PBT record, seven PBT data lines and six program file paths. It re-registers each
 * program file, compares its stored renew date with the file on disk, and settles
 * PBT_RegistrationStatus. It then fills the controls and ends by calling Button_PBT_StatusUpdate,
 * CheckDownLoadTypeSelect and CheckDownloadPossibility in that order. Each menu handler needs
 * Connect_Except_At_Startup to return true before it builds its dialog, and afterwards copies the
 * dialog's result back into a form field.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using QuataTix.Properties;

namespace QuataTix
{
    public partial class Main_Form : Form
    {
        /// <summary>
        /// Opens the project at SelectProjectFilePath and rebuilds form state from it. If the path
        /// does not exist, only the error message at the end is shown and no state is touched. A
        /// read or parse failure inside the try block shows an error and returns early. In that
        /// case the six slots, the MCU fields and the text boxes have already been reset, but the
        /// display updates at the end never run.
        /// </summary>
        private void Project_Open(string SelectProjectFilePath)
        {
            // プロジェクトファイルが存在していることを確認
            if (File.Exists(SelectProjectFilePath))
            {
                // プロジェクトファイルのパス情報を保存しておく。
                this.Project_FileName = SelectProjectFilePath;

                //プログラムファイルの情報を初期化
                this.Program_Files[0] = this.Clear_FileData;
                // Slots 1 to 5 get the same reset as slot 0. No program file entry from a
                // previously opened project can survive when the new file lists fewer paths.
                this.Program_Files[1] = this.Clear_FileData;
                this.Program_Files[2] = this.Clear_FileData;
                this.Program_Files[3] = this.Clear_FileData;
                this.Program_Files[4] = this.Clear_FileData;
                this.Program_Files[5] = this.Clear_FileData;

                // MCU_information構造体を初期化する。
                this.mcu_information.FamilyName = "";
                this.mcu_information.MCU_Type = "";
                this.mcu_information.MCU_Name = "";

                // 0 means no PBT is registered. 1 is set only when a PBT record whose flag is not
                // "0" passes the analysis and its stored date matches the disk date. 2 is set only
                // for a record whose flag is "0" that passes the analysis. Every failure path
                // below falls back to 0.
                this.PBT_RegistrationStatus = 0;

                // テキストボックスの内容を初期化
                ClearTextBox(this);
                // 初期化関数実行
                NewProject_DisplayReset();

                // プロジェクトファイルを舐める
                string Input_Line;
                int Count = 0;
                // 0 means the PBT record line was empty or PBT has been dropped. 1 means the
                // record's first field is anything but "0". 2 means the first field is "0". The
                // program file checks and the PBT analysis below can lower it to 0.
                int File_Yes_No = 0;
                string ente_file = "";
                string ente_file_name = "";
                // pbt_date later receives the renew date read from disk. pbt_file_date holds the
                // date stored in the project's PBT record. The two are compared only for the
                // flag-1 pattern.
                string pbt_date = "";
                string pbt_file_date = "";
                string pbt_vdd = "";
                string pbt_data_size = "";
                string pbt_pbt_data1 = "";
                string pbt_pbt_data2 = "";
                string pbt_pbt_data3 = "";
                string pbt_pbt_data4 = "";
                string pbt_pbt_data5 = "";
                string pbt_pbt_data6 = "";
                string pbt_pbt_data7 = "";
                try
                {
                    // Any exception while reading or splitting lands in the catch below. For
                    // example, a first line with fewer than two commas makes MCU_Name_Split[2]
                    // throw.
                    using (StreamReader Project_Open_File = new StreamReader(SelectProjectFilePath, System.Text.Encoding.UTF8))
                    {
                        // An empty file reads no lines, so none of the positional assignments run
                        // and the method goes on with the values it had.
                        while (Project_Open_File.EndOfStream == false)
                        {
                            Input_Line = Project_Open_File.ReadLine();
                            if (Count == 0)
                            {
                                this.Project_File.MCU = Input_Line;
                                string[] MCU_Name_Split = this.Project_File.MCU.Split(',');
                                this.mcu_information.FamilyName = MCU_Name_Split[0].ToString();
                                this.mcu_information.MCU_Type = MCU_Name_Split[1].ToString();
                                this.mcu_information.MCU_Name = MCU_Name_Split[2].ToString();

                            }
                            else if (Count == 1)
                            {
                                this.Project_File.COM_PORT_NAME =  Input_Line;

                                this.textBox_COM.Text = Input_Line;
                                // ユーザインタフェース画面にポート名を受け渡す
                                this.m_SerialPortSetting.ComPortName = Input_Line;
                                this.ComPortName = Input_Line;
                            }
                            else if (Count == 2)
                            {
                                string[] PBT_Filename = Input_Line.Split(',');
                                if (Input_Line == "")
                                {
                                    File_Yes_No = 0;
                                    ente_file = "";
                                    ente_file_name = "";
                                }
                                else
                                {
                                    if (PBT_Filename[0].ToString() == "0")
                                    {
                                        File_Yes_No = 2;
                                    }
                                    else
                                    {
                                        File_Yes_No = 1;
                                    }
                                    pbt_file_date = PBT_Filename[1].ToString();
                                    ente_file = PBT_Filename[2].ToString();
                                    ente_file_name = System.IO.Path.GetFileName(ente_file);
                                }

                            }else if (Count == 3)
                            {
                                pbt_pbt_data1 = Input_Line;

                            }else if (Count == 4)
                            {
                                pbt_pbt_data2 = Input_Line;

                            }else if (Count == 5)
                            {
                                pbt_pbt_data3 = Input_Line;

                            }else if (Count == 6)
                            {
                                pbt_pbt_data4 = Input_Line;

                            }else if (Count == 7)
                            {
                                pbt_pbt_data5 = Input_Line;

                            }else if (Count == 8)
                            {
                                pbt_pbt_data6 = Input_Line;

                            }else if (Count == 9)
                            {
                                pbt_pbt_data7 = Input_Line;

                            }else if (Count == 10)
                            {
                                this.Project_File.PROG_FILE1 = Input_Line;
                                
                            }else if (Count == 11)
                            {
                                this.Project_File.PROG_FILE2 = Input_Line;
                                
                            }else if (Count == 12)
                            {
                                this.Project_File.PROG_FILE3 = Input_Line;
                                
                            }else if (Count == 13)
                            {
                                this.Project_File.PROG_FILE4 = Input_Line;
                                
                            }else if (Count == 14)
                            {
                                this.Project_File.PROG_FILE5 = Input_Line;
                                
                            }else if (Count == 15)
                            {
                                this.Project_File.PROG_FILE6 = Input_Line;
                                
                            }
                            Count++;

                        }
                        if (Project_Open_File != null) Project_Open_File.Close();
                    }
                }
                catch (Exception)
                {
                    // Returns before program file registration and before any display update, so
                    // the form keeps the reset values set above.
                    MessageBox.Show(Resources.ERR_MSG_プロジェクトファイルの読み込み時エラーが発生しました, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //プログラムファイルの登録
                if (!String.IsNullOrEmpty(this.Project_File.PROG_FILE1))
                {
                    // After this call, the check below reads Program_Files[0].FullFileName and
                    // FileRenewDate, relying on this call to fill slot 0 from the stored entry
                    // text.
                    this.ProgramFile_Load_Text(this.Project_File.PROG_FILE1, 0);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[0].FullFileName))
                    {
                        // Get_FileInformation returns comma-separated fields. This method uses [0]
                        // make date, [1] renew date, [2] access date, [3] attributes and, for the
                        // PBT, [4] data size.
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[0].FullFileName).Split(',');
                        // A mismatch means the file on disk changed after the project was saved.
                        // In that case the slot keeps its stored dates, and only a matching date
                        // lets the four disk values below overwrite them.
                        if (Program_Files[0].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                // The format argument is the one-based slot number shown to the
                                // user, so slot 0 is reported as 1.
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 1), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // Clearing ente_file skips the whole PBT block below. Setting
                                // File_Yes_No to 0 also means any later slot that is changed or
                                // missing shows the plain message without the PBT-disabled line.
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 1), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            // Reached only when the renew dates agree, so this refreshes the make
                            // date, access date and attributes from disk. The renew date is
                            // written again with the same value.
                            Program_Files[0].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[0].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[0].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[0].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 1), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The slot is emptied, so its text box shows nothing and it no longer
                            // counts toward enabling the download.
                            Program_Files[0] = Clear_FileData;	//プログラムファイルの登録を解除
                            ente_file = "";						//PBT除去
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            // With no PBT record, or with the flag-0 pattern, only this slot is
                            // dropped and any PBT registration is left to the block below.
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 1), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[0] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                // Slots 2 to 6 repeat the slot 1 logic with array index 1 to 5 and user-facing
                // numbers 2 to 6. Any one of them can still disable PBT while File_Yes_No is 1.
                if (!String.IsNullOrEmpty(Project_File.PROG_FILE2))
                {
                    ProgramFile_Load_Text(Project_File.PROG_FILE2, 1);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[1].FullFileName))
                    {
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[1].FullFileName).Split(',');
                        if (Program_Files[1].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 2), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 2), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            Program_Files[1].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[1].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[1].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[1].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 2), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[1] = Clear_FileData;	//プログラムファイルの登録を解除
                            ente_file = "";						//PBT除去
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 2), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[1] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                if (!String.IsNullOrEmpty(Project_File.PROG_FILE3))
                {
                    ProgramFile_Load_Text(Project_File.PROG_FILE3, 2);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[2].FullFileName))
                    {
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[2].FullFileName).Split(',');
                        if (Program_Files[2].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 3), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 3), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            Program_Files[2].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[2].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[2].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[2].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 3), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[2] = Clear_FileData;	//プログラムファイルの登録を解除
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            ente_file = "";						//PBT除去
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 3), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[2] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                if (!String.IsNullOrEmpty(Project_File.PROG_FILE4))
                {
                    ProgramFile_Load_Text(Project_File.PROG_FILE4, 3);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[3].FullFileName))
                    {
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[3].FullFileName).Split(',');
                        if (Program_Files[3].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 4), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 4), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            Program_Files[3].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[3].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[3].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[3].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 4), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[3] = Clear_FileData;	//プログラムファイルの登録を解除
                            ente_file = "";						//PBT除去
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 4), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[3] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                if (!String.IsNullOrEmpty(Project_File.PROG_FILE5))
                {
                    ProgramFile_Load_Text(Project_File.PROG_FILE5, 4);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[4].FullFileName))
                    {
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[4].FullFileName).Split(',');
                        if (Program_Files[4].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 5), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 5), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            Program_Files[4].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[4].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[4].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[4].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 5), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[4] = Clear_FileData;	//プログラムファイルの登録を解除
                            ente_file = "";						//PBT除去
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 5), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[4] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                if (!String.IsNullOrEmpty(Project_File.PROG_FILE6))
                {
                    ProgramFile_Load_Text(Project_File.PROG_FILE6, 5);
                    //ファイルの存在チェック
                    if (File.Exists(Program_Files[5].FullFileName))
                    {
                        string[] Temp_Date_Fileinformation = this.Get_FileInformation(Program_Files[5].FullFileName).Split(',');
                        if (Program_Files[5].FileRenewDate != Temp_Date_Fileinformation[1].ToString())
                        {
                            if (File_Yes_No == 1)
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 6), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                ente_file = "";	// PBT除去
                                File_Yes_No = 0;	// PBT簡易作成を無効にする為
                                this.PBT_RegistrationStatus = 0;
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxは更新されています, 6), Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            Program_Files[5].FileMakeDate = Temp_Date_Fileinformation[0].ToString();
                            Program_Files[5].FileRenewDate = Temp_Date_Fileinformation[1].ToString();
                            Program_Files[5].FileAccDate = Temp_Date_Fileinformation[2].ToString();
                            Program_Files[5].FileAttributes = Temp_Date_Fileinformation[3].ToString();
                        }
                    }
                    else
                    {
                        //ファイルが存在しない場合
                        if (File_Yes_No == 1)
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, 6), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[5] = Clear_FileData;	//プログラムファイルの登録を解除
                            ente_file = "";						//PBT除去
                            File_Yes_No = 0;		//PBT簡易作成を無効にする為
                            this.PBT_RegistrationStatus = 0;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resources.ERR_MSG_プログラムファイルxがありません, 6), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program_Files[5] = Clear_FileData;	//プログラムファイルの登録を解除
                        }
                    }
                }
                //プログラムファイルの登録ここまで

                // PBT簡易作成
                if (ente_file != "")
                {
                    // Runs only if a PBT record was read and no changed or missing program file
                    // cleared ente_file under the flag-1 pattern.
                    if (File.Exists(ente_file))
                    {
                        // PBTファイルの解析
                        string[] PbtResults = Pbt_File_Analysis(ente_file);
                        // Element [0] equal to "1" marks a successful analysis, and [1] then holds
                        // the Vdd text. Any other value sets File_Yes_No to 0, so neither
                        // registration branch below runs and the status stays 0.
                        if (PbtResults[0] == "1")
                        {
                            pbt_vdd = PbtResults[1];
                        }
                        else
                        {
                            File_Yes_No = 0;
                            this.PBT_RegistrationStatus = 0;
                        }

                        if (File_Yes_No != 0)
                        {
                            // Disk date and size are read only after a successful analysis.
                            // pbt_date is needed for the flag-1 date check and for rebuilding the
                            // record at the end.
                            string[] Temp_Date_Fileinformation = this.Get_FileInformation(ente_file).Split(',');
                            pbt_date = Temp_Date_Fileinformation[1].ToString();
                            pbt_data_size = Temp_Date_Fileinformation[4].ToString();
                        }

                        // プログラムファイルパターンの場合
                        if (File_Yes_No == 2)
                        {
                            // The flag-0 pattern registers without comparing the stored date to
                            // the disk date.
                            this.PBT_RegistrationStatus = 2;
                            this.Project_File.PBT_FILE = ente_file;
                        }
                        // PBTパターンの場合
                        else if (File_Yes_No == 1)
                        {
                            // PBTファイルの日付が更新されている場合
                            if (pbt_date != pbt_file_date)
                            {
                                // For example, stored date D1 and disk date D2 give status 0, and
                                // the PBT is then cleared by the status-0 block below.
                                MessageBox.Show(Resources.ERR_MSG_PBTファイルが更新されています + System.Environment.NewLine + Resources.ERR_MSG_PBT簡易作成は無効化されます, Resources.ERR_MSG_ワーニング, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.PBT_RegistrationStatus = 0;
                            }
                            else{
                                // プロジェクトファイルにファイル情報を格納
                                this.PBT_RegistrationStatus = 1;
                                this.Project_File.PBT_FILE = ente_file;
                            }
                        }
                    }
                    else	// ファイルが存在しない時
                    {
                        // A PBT record whose path no longer exists leaves status 0 and produces
                        // the same clearing as the other failure paths.
                        MessageBox.Show(Resources.ERR_MSG_PBTファイルがありません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.PBT_RegistrationStatus = 0;
                    }
                }

                // A single cleanup point covers every case that leaves status 0. That includes a
                // project with no PBT record, which clears the Vdd box, the PBT path and PBT slot
                // 0.
                if (this.PBT_RegistrationStatus == 0)
                {
                    this.textBox_VddSetting.Text = "";
                    this.Project_File.PBT_FILE = "";
                    this.Pbt_Files[0] = this.Clear_FileData;
                }

                //プロジェクトファイルの情報をフォームに登録
                bProjectOpen = true;	//プロジェクトファイルを開いているよフラグ
                // bProjectOpen is true only while the three combo boxes are assigned, so any code
                // that reads it during these assignments sees true.
                comboBox_Famry.Text = mcu_information.FamilyName;
                // Looks up the MCU name in the XML data to find its group. With several matching
                // elements the last one wins. With no match, GroupName keeps whatever value it
                // held, because the reset at the top covers only the family, type and name fields.
                foreach (XElement item in this.XmlMCUData.Elements())
                {
                    if (item.Element("ProductName").Value == mcu_information.MCU_Name)
                    {
                        this.mcu_information.GroupName = item.Element("Groupname").Value;
                    }
                }
                this.comboBox_Group.Text = this.mcu_information.GroupName;
                this.comboBox_McuName.Text = mcu_information.MCU_Name;
                bProjectOpen = false;


                //MCUタイプによってダウンロードタイプをセットする。
                if ((String.IsNullOrEmpty(mcu_information.MCU_Type)) && (mcu_information.MCU_Type != ""))
                {
                    MessageBox.Show(Resources.ERR_MSG_プロジェクトファイル異常_MCUタイプ + System.Environment.NewLine + string.Format(Resources.ERR_MSG_xを終了します, Define.SoftwareName), Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(32800);
                }
                // PBT_FILE is non-empty here only for status 1 or 2, because the status-0 block
                // above empties it and only the two registration branches set it.
                if (this.Project_File.PBT_FILE != "")
                {
                    this.Pbt_Files[0].FullFileName = ente_file;
                    this.Pbt_Files[0].FileName = ente_file_name;
                    // ente_file is non-empty whenever this block runs, so in practice the release
                    // button ends up enabled.
                    textBox_PbtFile.Text = this.Pbt_Files[0].FullFileName;
                    if (textBox_PbtFile.Text == "")
                    {
                        button_ReleasePbtFile.Enabled = false;
                    }
                    else
                    {
                        button_ReleasePbtFile.Enabled = true;
                    }

                    this.Pbt_Files[0].FileRenewDate = pbt_date;
                    this.Pbt_Files[0].DataSize = pbt_data_size;
                    textBox_VddSetting.Text = pbt_vdd;
                    if (this.PBT_RegistrationStatus == 1)
                    {
                        this.Project_File.PBT_FILE = "1," + pbt_date + "," + ente_file;
                        this.Project_File.PBT_DATA1 = pbt_pbt_data1;
                        this.Project_File.PBT_DATA2 = pbt_pbt_data2;
                        this.Project_File.PBT_DATA3 = pbt_pbt_data3;
                        this.Project_File.PBT_DATA4 = pbt_pbt_data4;
                        this.Project_File.PBT_DATA5 = pbt_pbt_data5;
                        this.Project_File.PBT_DATA6 = pbt_pbt_data6;
                        this.Project_File.PBT_DATA7 = pbt_pbt_data7;
                    }
                    else if (this.PBT_RegistrationStatus == 2)
                    {
                        // Flag-0 record rebuilt with the disk date, which for this pattern may
                        // differ from the date stored in the project.
                        this.Project_File.PBT_FILE = "0," + pbt_date + "," + ente_file;
                    }
                }
                // Only the file name of the project path is shown, while Project_FileName keeps
                // the full path.
                textBox_ProjectName.Text = Path.GetFileName(this.Project_FileName);
                textBox_ProgramFileName1.Text = this.Program_Files[0].FullFileName;
                textBox_ProgramFileName2.Text = this.Program_Files[1].FullFileName;
                textBox_ProgramFileName3.Text = this.Program_Files[2].FullFileName;
                textBox_ProgramFileName4.Text = this.Program_Files[3].FullFileName;
                textBox_ProgramFileName5.Text = this.Program_Files[4].FullFileName;
                textBox_ProgramFileName6.Text = this.Program_Files[5].FullFileName;
                //プロジェクトファイルの編集可能状態チェック
                if ((!string.IsNullOrEmpty(textBox_ProjectName.Text)) && (!string.IsNullOrEmpty(comboBox_McuName.Text)))
                {
                    //プログラムファイルかPBTファイルの設定があれば、編集できるように下線チェック。
                    if ((!string.IsNullOrEmpty(textBox_ProgramFileName1.Text)) ||
                           (!string.IsNullOrEmpty(textBox_ProgramFileName2.Text)) ||
                           (!string.IsNullOrEmpty(textBox_ProgramFileName3.Text)) ||
                           (!string.IsNullOrEmpty(textBox_ProgramFileName4.Text)) ||
                           (!string.IsNullOrEmpty(textBox_ProgramFileName5.Text)) ||
                           (!string.IsNullOrEmpty(textBox_ProgramFileName6.Text)) ||
                           (!string.IsNullOrEmpty(textBox_PbtFile.Text))
                           )
                    {
                        // Editing is checked only when a project name and MCU name are present and
                        // at least one program or PBT box is non-empty. Otherwise the checkbox
                        // keeps its current state.
                        checkBox_Editing.Checked = true;
                    }
                }
                // Enabled and focused whether or not it was checked above.
                checkBox_Editing.Enabled = true;
                checkBox_Editing.Select();

                //PBT簡易作成ステータスの表示を更新する
                this.Button_PBT_StatusUpdate();

                //ダウンロードタイプコンボボックス更新
                this.CheckDownLoadTypeSelect();

                /*----------------------------------------
                ダウンロード可能チェック
                ----------------------------------------*/
                this.CheckDownloadPossibility();
            }
            else
            {
                MessageBox.Show(Resources.ERR_MSG_プロジェクトファイルがありません, Resources.ERR_MSG_エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// ダウンロードが可能かチェックする。
        /// </summary>
        public void CheckDownloadPossibility()
        {
            // Both controls start disabled and are enabled only by a matching rule below. A
            // download type text that matches none of the three strings leaves both disabled.
            button_StartDownload.Enabled = false;
            checkBox_HxwFileSave.Enabled = false;

            // This combined type needs a PBT and at least one of the six program file boxes. For
            // example, a PBT with all six boxes empty keeps the button disabled.
            if (this.comboBox_DownLoadType.Text == "Program File/PBT")
            {
                if ((textBox_PbtFile.Text != "") && ((textBox_ProgramFileName1.Text != "") || (textBox_ProgramFileName2.Text != "") || (textBox_ProgramFileName3.Text != "") || (textBox_ProgramFileName4.Text != "") || (textBox_ProgramFileName5.Text != "") || (textBox_ProgramFileName6.Text != "")))
                {
                    button_StartDownload.Enabled = true;
                }
            }
            else if (this.comboBox_DownLoadType.Text == "Program File")
            {
                // Any single non-empty program file box is enough, and the PBT box is not
                // consulted.
                if ((textBox_ProgramFileName1.Text != "") || (textBox_ProgramFileName2.Text != "") || (textBox_ProgramFileName3.Text != "") || (textBox_ProgramFileName4.Text != "") || (textBox_ProgramFileName5.Text != "") || (textBox_ProgramFileName6.Text != ""))
                {
                    button_StartDownload.Enabled = true;
                }
            }
            else if (this.comboBox_DownLoadType.Text == "PBT")
            {
                // Only the PBT box matters for this type.
                if (textBox_PbtFile.Text != "")
                {
                    button_StartDownload.Enabled = true;
                }
            }

            /*----------------------------*/
            // プログラムファイル・PBTの場合HXWを表示にする。
            /*----------------------------*/
            if ((this.comboBox_DownLoadType.Text == "Program File/PBT") || (this.comboBox_DownLoadType.Text == "Program File"))
            {
                //プログラム１のファイル拡張子が.motまたは、.hexの場合。
                string Temp_Dot1 = Path.GetExtension(textBox_ProgramFileName1.Text).ToLower();
                // Extensions are lower-cased so "A.MOT" yields ".mot". An empty box yields an
                // empty extension, which matches neither value.
                string Temp_Dot2 = Path.GetExtension(textBox_ProgramFileName2.Text).ToLower();
                string Temp_Dot3 = Path.GetExtension(textBox_ProgramFileName3.Text).ToLower();
                string Temp_Dot4 = Path.GetExtension(textBox_ProgramFileName4.Text).ToLower();
                string Temp_Dot5 = Path.GetExtension(textBox_ProgramFileName5.Text).ToLower();
                string Temp_Dot6 = Path.GetExtension(textBox_ProgramFileName6.Text).ToLower();
                if ((Temp_Dot1 == ".mot") || (Temp_Dot1 == ".hex") || (Temp_Dot2 == ".mot")
                    || (Temp_Dot2 == ".hex") || (Temp_Dot3 == ".mot") || (Temp_Dot3 == ".hex")
                    || (Temp_Dot4 == ".mot") || (Temp_Dot4 == ".hex") || (Temp_Dot5 == ".mot")
                    || (Temp_Dot5 == ".hex") || (Temp_Dot6 == ".mot") || (Temp_Dot6 == ".hex")
                    )
                {
                    // The HXW save option opens only for the two types that include program files,
                    // and only when at least one slot holds a .mot or .hex file.
                    checkBox_HxwFileSave.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Returns without opening anything when Connect_Except_At_Startup reports false. Otherwise
        /// it passes the current port and the stored secure info to the dialog and, after the modal
        /// dialog closes, stores whatever GetSecureInfo returns, however the dialog was closed.
        /// </summary>
        private void EfpSecureSettting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // COM確立確認
            if (Connect_Except_At_Startup() == false)
            {
                return;
            }

            EfpSecureSettting_Form secureForm = new EfpSecureSettting_Form(this.ComPortName, this.KeepSecureInfo);
            secureForm.ShowDialog(this);
            this.KeepSecureInfo = secureForm.GetSecureInfo();
        }
        /// <summary>
        /// Same sequence as the secure setting handler, but it round-trips KeepEfpEnvInfo through
        /// the buzzer dialog.
        /// </summary>
        private void EfpBuzzerSetting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // COM確立確認
            if (Connect_Except_At_Startup() == false)
            {
                return;
            }

            EfpBuzzerSetting_Form EfpBuzzerForm = new EfpBuzzerSetting_Form(ComPortName, this.KeepEfpEnvInfo);
            EfpBuzzerForm.ShowDialog(this);

            KeepEfpEnvInfo = EfpBuzzerForm.GetEfpEnvInfo();
        }
        /// <summary>
        /// After the connection check, it seeds the dialog with the last upload folder. The dialog
        /// is shown only when GetUpLoadFileAreaInfoList returns true, but the folder is copied back
        /// in both cases, so it carries over to the next upload.
        /// </summary>
        private void UpLoad_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // COM確立確認
            if (Connect_Except_At_Startup() == false)
            {
                return;
            }
            UpLoad_Form upLoadForm = new UpLoad_Form(this.ComPortName)
            {
                UpLoadFileFolder = this.UpLoadFileFolder
            };
            if (upLoadForm.GetUpLoadFileAreaInfoList() == true)
            {
                upLoadForm.ShowDialog(this);
            }

            // UploadフォルダーReset
            this.UpLoadFileFolder = upLoadForm.UpLoadFileFolder;
        }
    }
}
