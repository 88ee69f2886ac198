/*
 * Holds the shared record types, enums and constants the program passes between its forms and
 * device code: checksum and file-conversion records, project, ini and info file records, MCU
 * descriptions, PBT settings, size limits, security and buzzer codes, baud-rate index ranges per
 * device family, and file locations. Nearly everything is a compile-time constant or a plain
 * struct with no behaviour, so no checks on ranges or ordering happen here. The static path fields
 * are the exception: they are computed once when Define is first touched, each from the ones
 * declared before it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace QuataTix
{
    /// <summary>
    /// Static class, so every member is reached as Define.X and no instance exists; nested types
    /// such as EraseType.TYPE group constants under readable prefixes.
    /// </summary>
    static public class Define
    {
        //----------------------------
        // 構造体
        //----------------------------
        public struct CALC_CHECKSUM_FILE_INFO
        {
            /// <summary>
            /// The record only stores values and checks none of them, so whether a start address is
            /// at most its end, and whether the Specify flags match the address pairs, is left to
            /// the code that fills it.
            /// </summary>
            public string strFullFileName;
            public string strFileType;
            public bool bSpecifyStart;
            public bool bSpecifyEnd;
            public uint u32AreaStartAddr;
            public uint u32AreaEndAddr;
            public uint u32FileStartAddr;
            public uint u32FileEndAddr;
            /// <summary>
            /// The fill value is one byte, so 0x00 to 0xFF, while FILE_CHECKSUM_SET and
            /// PROGRAM_FILES keep the same kind of value as a string.
            /// </summary>
            public byte byCompletionData;
            /// <summary>
            /// The add and subtract sums are 32-bit, while the CRC result just below is only
            /// 16-bit.
            /// </summary>
            public uint u32AddCheckSum;
            public uint u32SubCheckSum;
            public ushort u16CrcCheckSum;
        }

        /// <summary>
        /// Pairs a source file path with an address window and a fill byte, plus the path of the
        /// output file.
        /// </summary>
        public struct CONV_PROG_FILE_TO_HXW
        {
            public string strProgFilePath;
            public uint u32StartAddr;
            public uint u32EndAddr;
            public byte byCompletionData;
            public string strHxwFilePath;
        }

        /// <summary>
        /// Members count up from 0, so COM_9600 is 0 and COM_2500000 is 10; the *_COM_DEF*
        /// constants further down store these indices as ints, not baud rates.
        /// </summary>
        public enum LC2_COM
        {
            COM_9600 = 0,
            COM_19200,
            COM_38400,
            COM_57600,
            COM_115200,
            COM_250000,
            COM_500000,
            COM_937500,
            COM_1500000,
            COM_1875000,
            COM_2500000,
        }

        /// <summary>
        /// Buzzer holds one of EFP_BUZZER_NON, EFP_BUZZER_OFF or EFP_BUZZER_ON (-1, 0, 1); the
        /// buzzer form starts from NON and refuses to send it.
        /// </summary>
        public struct EFP_ENV_SET
        {
            public int Buzzer;
        }

        /// <summary>
        /// All version details are kept as text, so comparing versions needs parsing first.
        /// </summary>
        public struct EFP_FW_VER_INFO
        {
            public string strName;
            public string strType;
            public string strMemSize;
            public string strSerialNo;
            public string strVersion;
            public string strBuildDate;
        }

        /// <summary>
        /// String counterpart of CALC_CHECKSUM_FILE_INFO, but with a single bSpecify flag where
        /// that struct has separate start and end flags.
        /// </summary>
        public struct FILE_CHECKSUM_SET
        {
            public string strFileName;
            public string strCompletionData;
            public bool bSpecify;
            public string strAreaStartAddr;
            public string strAreaEndAddr;
            public string strFileStartAddr;
            public string strFileEndAddr;
        }

        /// <summary>
        /// Keeps one type, version and file name triple per device family (RX, RA, RL78, R8C) next
        /// to the application entries and the int state fields.
        /// </summary>
        public struct INFO_FILE_INFO
        {
            public int CHECK_UPDATE;
            public int SELECT_NO_UPDATE;
            public int APP_CHECK_STATE;
            public int FW_CHECK_STATE;
            public int NOT_SUPPORT_FW;
            public string APP_TYPE;
            public string APP_VERSION;
            public string APP_FILENAMEj1;
            public string APP_FILENAMEj2;
            public string APP_FILENAMEe1;
            public string APP_FILENAMEe2;
            public string FW_TYPE_RX;
            public string FW_VERSION_RX;
            public string FW_FILENAME_RX;
            public string FW_TYPE_RA;
            public string FW_VERSION_RA;
            public string FW_FILENAME_RA;
            public string FW_TYPE_RL78;
            public string FW_VERSION_RL78;
            public string FW_FILENAME_RL78;
            public string FW_TYPE_R8C;
            public string FW_VERSION_R8C;
            public string FW_FILENAME_R8C;
        }

        /// <summary>
        /// LAST_PRJ plus OLD_PRJ1 to OLD_PRJ5 give a fixed six project slots; a longer history
        /// would need more fields.
        /// </summary>
        public struct INI_FILE_INFO
        {
            public string FILE_VERSION;
            public string UPDATE_SET_INFO1;
            public string UPDATE_SET_INFO2;
            public string UPDATE_NOW_STATE_INFO;
            public string UPDATE_CONNECT_EFP_INFO;
            public string UPDATE_CONFIRMATION_DATE_INFO;
            public string INPORT_FOLDER_NAME;
            public string OUTPUT_FOLDER_NAME;
            public string UPLOAD_FOLDER_NAME;
            public string PROJECT_FOLDER_NAME;
            public string LAST_PRJ;
            public string OLD_PRJ1;
            public string OLD_PRJ2;
            public string OLD_PRJ3;
            public string OLD_PRJ4;
            public string OLD_PRJ5;
        }

        /// <summary>
        /// Addresses and sizes here are strings, so they must be parsed before any arithmetic. The
        /// int fields EraseType, EraseTargetArea, EraseContiSetting, VerifyType and ChecksumType
        /// share their names with the nested constant classes at the end of Define, which list
        /// values such as eERASE_NONE = 0.
        /// </summary>
        public struct MCU_INFOMATION
        {
            public string MCU_Type;
            public string MCU_Id;
            public string FamilyName;
            public string GroupName;
            public string MCU_Name;
            public int Interface;
            public string InterfaceMinMax;
            public int VDDSupply;
            public int IdCheck;
            public string idCheckAddress;
            public int idCheckBlock;
            public int LockBit;
            public int AccWindow;
            public int SecritySet;
            public int FswSet;
            public int Fsw_block;
            public int FlashReadProtect;
            public int FlashOption;
            public int CustumerIdType;
            public int CustumerId;
            public int CustumerIdLockData;
            public int SecureDriver;
            public int BtblsSet;
            public int BootClusterSizeMax;
            public int BankSwap;
            public int Option;
            public int Signature;
            public int ModeEntry;
            public string MainClock;
            public string MainMultiplication;
            public string PeripheralsMultiplication;
            public string RomSize;
            public string RomStartAddress;
            public string RomEndAddress;
            public string RomBlock;
            public string RomStartAddress_Dual;
            public string RomEndAddress_Dual;
            public string RomBlock_Dual;
            public string DFSize;
            public string DFStartAddress;
            public string DFEndAddress;
            public string DFStartAddress_NoSecure;
            public string DFEndAddress_NoSecure;
            public string UserBootStart;
            public string UserBootEnd;
            public string OptionMemoryStart;
            public string OptionMemoryEnd;
            public string StartUpAddress1;
            public string StartUpAddress2;
            public int BrankType;
            public int BrankTargetArea;
            public int EraseType;
            public int EraseTargetArea;
            public int EraseContiSetting;
            public int VerifyType;
            public int VerifyTargetArea;
            public int ChecksumType;
            public int ChecksumTargetArea;
            public int Program;
            public int Read;
            public int ReadTargetArea;
            public string List;
            public string Efp;
        }

        /// <summary>
        /// PBT_SETTING_STATE is typed Object, so storing the struct of the same name boxes a copy;
        /// readers must cast it back, and changes made to the original struct afterwards do not
        /// show through this field.
        /// </summary>
        public struct PBT_RETURN_VALUE
        {
            public string VDD_SUPPLY;
            public string PBT_FILE_NAME;
            public string PBT_FOLDER_NAME;
            public Object PBT_SETTING_STATE;
        }
        /// <summary>
        /// Every operation, map, security and device setting is kept as a string.
        /// </summary>
        public struct PBT_SETTING_STATE
        {
            public string Ope_BlankCheck;
            public string Ope_Erase;
            public string Ope_Programming;
            public string Ope_Verify;
            public string Ope_CheckSum;
            public string Ope_Read;
            public string Map_Blank;
            public string Map_Erase;
            public string Map_Lockbit;
            public string Sec_ID;
            public string Sec_Security;
            public string Sec_Signature;
            public string Sec_AW;
            public string Sec_FRP;
            public string Sec_FSW;
            public string Option;
            public string Other_Extra;
            public string Other_SecureDriver;
            public string Other_Btbls;
            public string EFP_Vdd;
            public string EFP_BaudRate;
            public string EFP_Clock;
        }

        /// <summary>
        /// The fields appear in the same order as the members of PRJ_FILE_INFO_TYPE, which numbers
        /// them 0 to 15.
        /// </summary>
        public struct PRJ_FILE_INFO
        {
            public string MCU;
            public string COM_PORT_NAME;
            public string PBT_FILE;              //プロジェクト保存画面のPBTファイル情報
            public string PBT_DATA1;
            public string PBT_DATA2;
            public string PBT_DATA3;
            public string PBT_DATA4;
            public string PBT_DATA5;
            public string PBT_DATA6;
            public string PBT_DATA7;
            public string PROG_FILE1;            //プロジェクト保存画面のプログラムファイル情報
            public string PROG_FILE2;
            public string PROG_FILE3;
            public string PROG_FILE4;
            public string PROG_FILE5;
            public string PROG_FILE6;
        }

        /// <summary>
        /// Values are explicit and consecutive, 16 in all, one per field of PRJ_FILE_INFO in the
        /// same order, so adding a field to one without the other breaks that match.
        /// </summary>
        public enum PRJ_FILE_INFO_TYPE
        {
            MCU = 0,
            COM_PORT_NAME = 1,
            PBT_FILE = 2,              //プロジェクト保存画面のPBTファイル情報
            PBT_DATA1 = 3,
            PBT_DATA2 = 4,
            PBT_DATA3 = 5,
            PBT_DATA4 = 6,
            PBT_DATA5 = 7,
            PBT_DATA6 = 8,
            PBT_DATA7 = 9,
            PROG_FILE1 = 10,            //プロジェクト保存画面のプログラムファイル情報
            PROG_FILE2 = 11,
            PROG_FILE3 = 12,
            PROG_FILE4 = 13,
            PROG_FILE5 = 14,
            PROG_FILE6 = 15,
        }

        /// <summary>
        /// Every detail, including sizes, checksums, dates and attributes, is stored as text.
        /// </summary>
        public struct PROGRAM_FILES
        {
            public string FullFileName;
            public string FileName;
            public string FileType;
            public string StartAddress;
            public string EndAddress;
            public string Specify;
            public string DataSize;
            public string CompletionData;
            public string CheckSumAdd;
            public string CheckSumSub;
            public string FileMakeDate;
            public string FileRenewDate;
            public string FileAccDate;
            public string FileAttributes;
        }

        /// <summary>
        /// Same shape as PROG_FILE_AREA_INFO below; uint fields cap an address or byte count at
        /// 0xFFFFFFFF.
        /// </summary>
        public struct PROG_FILE_ADDR_INFO
        {
            public uint dwStartAddr;
            public uint dwEndAddr;
            public uint dwTotalByte;
        }

        public struct PROG_FILE_AREA_INFO
        {
            public uint u32StartAddr;
            public uint u32EndAddr;
            public uint u32Size;
        }

        /// <summary>
        /// SecureLevel is compared against the EFP_SECURE_LEVEL_* values, while Count is a string
        /// even though its limits EFP_SECURE_MIN_COUNT and EFP_SECURE_MAX_COUNT are ints.
        /// </summary>
        public struct SECURE_SET
        {
            public int SecureLevel;
            public string SecureId;
            public string Count;
        }

        //----------------------------
        // メンバ変数
        //----------------------------
        public const int MAX_FILE_NAME_LEN = 183;
        /// <summary>
        /// Each upload limit is 7 more than its plain counterpart: 190 = 183 + 7 and 254 = 247 + 7.
        /// </summary>
        public const int MAX_FILE_PATH_LEN = 247;
        public const int MAX_UPLOAD_FILE_NAME_LEN = 190;
        public const int MAX_UPLOAD_FILE_PATH_LEN = 254;

        /// <summary>
        /// Fixed temporary file names, the same on every run.
        /// </summary>
        public const string    s_szHxwTmpFileName        = "Hxw.tmp";
        public const string    s_szTxtTmpFileName        = "Txt.tmp";
        public const string    s_szProgTmpFileName       = "Prog.tmp";

        // プロダクトデータ最大サイズ(MB)
        public const int       EFP_PROG_FILE_MAX_MB   = 4;
        // プロダクトデータ最大サイズ(Byte)
        public const int       EFP_PROG_FILE_MAX_SIZE = ( (EFP_PROG_FILE_MAX_MB)*(1024*1024) );

        // PBTファイル最大サイズ(KB)
        public const int       EFP_PBT_FILE_MAX_KB   = 64;
        // PBTファイル最大サイズ(Byte)
        public const int       EFP_PBT_FILE_MAX_SIZE = ( (EFP_PBT_FILE_MAX_KB)*(1024) );

        // 受信セキュリティファイル情報
        public const string    s_szSecurityFileName        = "security.sec";

        /// <summary>
        /// Valid counts run from 1 to 50000; EFP_SECURE_LEVEL_NON uses -1 for "nothing chosen", the
        /// same convention as EFP_BUZZER_NON.
        /// </summary>
        public const int       EFP_SECURE_MIN_COUNT   = 1;
        public const int       EFP_SECURE_MAX_COUNT   = 50000;
        public const int       EFP_SECURE_LEVEL_NON   = -1;
        public const int       EFP_SECURE_LEVEL0      = 0;
        public const int       EFP_SECURE_LEVEL1      = 1;
        public const int       EFP_SECURE_LEVEL2      = 2;

        // 環境設定解除
        public const int       EFP_BUZZER_NON         = -1;
        /// <summary>
        /// OFF and ON are written into the buzzer download as a single digit by the {3:D1} format,
        /// so they must stay within 0 to 9.
        /// </summary>
        public const int       EFP_BUZZER_OFF         = 0;
        public const int       EFP_BUZZER_ON          = 1;

        //FlexRomWriterの自領域
        public const uint EFP_LC2_FW_START_ADDR = 0xFFF8_0000;
        /// <summary>
        /// The range is inclusive: 0xFFFFFFFF - 0xFFF80000 + 1 = 0x80000 bytes, 512 KiB at the very
        /// top of the 32-bit address space.
        /// </summary>
        public const uint EFP_LC2_FW_END_TADDR  = 0xFFFF_FFFF;

        //デバイス切り替え用定数
        public const int FIRMWARE_MINVERSION_R8C  = 1;
        /// <summary>
        /// Minimum firmware versions held as plain integers: 1 for R8C and RA, 10200 for RL78 and
        /// RX.
        /// </summary>
        public const int FIRMWARE_MINVERSION_RL78 = 10200;
        public const int FIRMWARE_MINVERSION_RX   = 10200;
        public const int FIRMWARE_MINVERSION_RA   = 1;

        /// <summary>
        /// Same text as the FZW_FILE_VER_FW_TYPE_* constants below, but declared separately, so
        /// editing one set does not change the other.
        /// </summary>
        public const string EFP_TYPE_NAME_NONDEF = "Type-?";
        public const string EFP_TYPE_NAME_ALL    = "Type-ALL";
        public const string EFP_TYPE_NAMEE_RX    = "Type-RX";
        public const string EFP_TYPE_NAME_RL78   = "Type-RL78";
        public const string EFP_TYPE_NAME_R8C    = "Type-R8C";
        public const string EFP_TYPE_NAME_RA     = "Type-RA";


        /// <summary>
        /// Static fields initialize in textual order, so SoftwareName must come first and each path
        /// below may only use fields above it. If the assembly has no AssemblyTitleAttribute,
        /// GetCustomAttribute returns null, .Title throws, and the first use of Define fails with a
        /// TypeInitializationException.
        /// </summary>
        public static string SoftwareName = Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTitleAttribute>().Title ;
        /// <summary>
        /// Spaces become underscores, so a title "A B" gives the folder name "A_B".
        /// </summary>
        public static string AplFolderName = SoftwareName.Replace(" ", "_");  
        /// <summary>
        /// Read once when Define is first touched; later changes to the working directory are not
        /// seen.
        /// </summary>
        public static string CurrentDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// SpecialFolder.Personal is the user's Documents folder, so the application data folder is
        /// created under Documents, not AppData.
        /// </summary>
        public static string MyDocumentsDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        public static string AppDataFolderDir = Path.Combine(MyDocumentsDir,AplFolderName);          // アプリケーション用ファイル保管場所
        /// <summary>
        /// The settings file keeps the .xml extension although the fields call it an ini file.
        /// </summary>
        public static string IniFileName = "LC2.xml";                                                 // 'iniファイル名
        public static string IniFilePath = Path.Combine(AppDataFolderDir, IniFileName);               // 'iniファイルパス
        public static string InfoFileName = "LC2.info";                                               // 'Infoファイル名
        public static string InfoFilePath = Path.Combine(AppDataFolderDir, InfoFileName);             // 'Infoファイルパス
        public static string DeviceFileName = "Devices.xml";                                          // デバイスファイル名
        public static string R8C1x2xDeviceFileName = "R8C1x2x_Productlist.xml";                       // R8C1X2X デバイスファイル名
        public static string R8C3xDeviceFileName   = "R8C3x_Productlist.xml";                         // R8C3X デバイスファイル名
        public static string R8CLxDeviceFileName   = "R8CLx_Productlist.xml";                         // R8CLX デバイスファイル名
        public static string R8CMxDeviceFileName   = "R8CMx_Productlist.xml";                         // R8CMX デバイスファイル名
        public static string RL78DeviceFileName = "RL78_Productlist.xml";                             // RL78 デバイスファイル名
        public static string RXDeviceFileName = "RX_Productlist.xml";                                 // RX デバイスファイル名
        public static string RADeviceFileName = "RA_Productlist.xml";                                 // RA デバイスファイル名
        public static string HP_Address = "https://www.efp-maker.example/";                           //WEBページアドレス
        /// <summary>
        /// These are relative paths with no host; Address1j and Address2j hold identical text, as
        /// do Address1e and Address2e.
        /// </summary>
        public static string UpdateFile_CheckAddress = "product/efp_lc2/download/";                   //更新ファイルをチェックするWebアドレス
        public static string UpdateHistory_Address1j = "product/efp_lc2/UpdateHistory_efp_lc2.html";        //日本語の更新履歴のアドレス
        public static string UpdateHistory_Address1e = "product/efp_lc2/UpdateHistory_efp_lc2_en.html";        //英語の更新履歴のアドレス
        public static string UpdateHistory_Address2j = "product/efp_lc2/UpdateHistory_efp_lc2.html";        //日本語の更新履歴のアドレス
        public static string UpdateHistory_Address2e = "product/efp_lc2/UpdateHistory_efp_lc2_en.html";        //英語の更新履歴のアドレス

        /// <summary>
        /// Each header line starts with ';' and uses tabs to align the labels; Header1 and Header7
        /// are the same separator line.
        /// </summary>
        public const string       PBT_Header1 = ";*************************************************";
        public const string       PBT_Header2 = "; File Name\t\t: ";
        public const string       PBT_Header3 = "; Product Name\t: ";
        public const string       PBT_Header4 = "; Device\t\t: ";
        public const string       PBT_Header5 = "; Creation Date\t: ";
        public const string       PBT_Header6 = "; Copyright(C) SAMPLE DEVICE MAKER INC.";
        public const string       PBT_Header7 = ";*************************************************";

        //COM互換切り替え用定数
        public const int RX_COM_DEFAULTS = (int)LC2_COM.COM_9600;
        /// <summary>
        /// RX allows the whole index range 0 to 10, that is all eleven LC2_COM rates, and defaults
        /// to index 0 (9600).
        /// </summary>
        public const int RX_COM_DEFMIN   = (int)LC2_COM.COM_9600;
        public const int RX_COM_DEFMAX   = (int)LC2_COM.COM_2500000;

        /// <summary>
        /// R8C defaults to index 1 (19200) and allows 0 to 6, that is 9600 to 500000.
        /// </summary>
        public const int R8C_COM_DEFAULTS = (int)LC2_COM.COM_19200;
        public const int R8C_COM_DEFMIN   = (int)LC2_COM.COM_9600;
        public const int R8C_COM_DEFMAX   = (int)LC2_COM.COM_500000;

        /// <summary>
        /// RL78 defaults to its own minimum, index 4 (115200), and allows up to 6 (500000).
        /// </summary>
        public const int RL78_COM_DEFAULTS = (int)LC2_COM.COM_115200;
        public const int RL78_COM_DEFMIN   = (int)LC2_COM.COM_115200;
        public const int RL78_COM_DEFMAX   = (int)LC2_COM.COM_500000;

        public const string INI_FILE_VERSION = "1.00";

        /// <summary>
        /// IDs are strings, so they match MCU_INFOMATION.MCU_Id only by exact text; "041" would not
        /// equal "41".
        /// </summary>
        public const string MCU_ID_RL78_PROT_A = "37";
        public const string MCU_ID_RL78_PROT_B = "41";
        public const string MCU_ID_RL78_FGIC   = "42";
        public const string MCU_ID_RL78_PROT_C = "43";
        public const string MCU_ID_RL78_PROT_D = "44";

        //情報ファイル用のフィールドの定義
        //AreaInfoのインデックスを定義
        //(AreaInfo[エリアの数, 情報の数] となっています)
        public const byte AREA_INFO_ALL     = 0;
        /// <summary>
        /// With AREA_INFO_NUM = 4, valid area indices for the first dimension are 0 (ALL) to 3
        /// (UB).
        /// </summary>
        public const byte AREA_INFO_CF      = 1;
        public const byte AREA_INFO_DF      = 2;
        public const byte AREA_INFO_UB      = 3;
        public const byte AREA_INFO_NUM     = 4;  //エリアの数

        // FileExChang.CheckProgramFile の結果
        public static class PROGRAM_FILE_CHECK_RESULT
        {
            /// <summary>
            /// SUCCESS is the ComDefine NO_ERROR value, typed as ComDefine.ERR_CODE.
            /// </summary>
            public const ComDefine.ERR_CODE SUCCESS = ComDefine.ERR_CODE.NO_ERROR;
        }

        /// <summary>
        /// Its single member takes its value from ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR.
        /// </summary>
        public enum ERR_CODE : uint
        {
            FILE_BIN_FILENAME_CHAR_ERR = ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR,
        }

        // .fzwファイルのファームウェア種別
        public const string FZW_FILE_VER_FW_TYPE_ALL  = "Type-ALL";
        /// <summary>
        /// Same strings as the EFP_TYPE_NAME_* constants above.
        /// </summary>
        public const string FZW_FILE_VER_FW_TYPE_RX   = "Type-RX";
        public const string FZW_FILE_VER_FW_TYPE_R8C  = "Type-R8C";
        public const string FZW_FILE_VER_FW_TYPE_RL78 = "Type-RL78";
        public const string FZW_FILE_VER_FW_TYPE_RA   = "Type-RA";

        // 更新情報ファイル(LC2.info)のタグ
        public const string INFOFILE_TAG_NAME        = "Name";
        /// <summary>
        /// INFOFILE_TAG_NAME is the tag; the *_APP, *_R8C, *_RL78, *_RX and *_RA constants are the
        /// values expected inside it, one per entry.
        /// </summary>
        public const string INFOFILE_TAG_NAME_APP    = "EFP-LC2_Download_Manager";
        public const string INFOFILE_TAG_NAME_R8C    = "EFP-LC2_Type-R8C";
        public const string INFOFILE_TAG_NAME_RL78   = "EFP-LC2_Type-RL78";
        public const string INFOFILE_TAG_NAME_RX     = "EFP-LC2_Type-RX";
        public const string INFOFILE_TAG_NAME_RA     = "EFP-LC2_Type-RA";
        public const string INFOFILE_TAG_UPDATE_TYPE = "UpDateType";
        public const string INFOFILE_TAG_VER         = "Ver";
        public const string INFOFILE_TAG_FIRST_JP    = "FileName1";
        public const string INFOFILE_TAG_SECONDS_JP  = "FileName2";
        public const string INFOFILE_TAG_FIRST_EN    = "FileName1e";
        public const string INFOFILE_TAG_SECONDS_EN  = "FileName2e";
        public const string INFOFILE_TAG_FILENAME    = "FileName";

        // PBT作成画面の定数 (製品リストの値と対応)
        public enum FUNCTION
        {
            /// <summary>
            /// Groups share numbers: SUBTYPE, ACCWINDOW1, LOW_CODE, SERIAL_PROGRAMMING_1 and
            /// TMOPTION are all 1. ToString or a cast back from an int therefore gives only one of
            /// the names, and two equal members cannot both be case labels in one switch.
            /// </summary>
            NONEFUNCTION = 0,
            SUBTYPE = 1, ADDTYPE = 2, CRCTYPE = 3,
            ACCWINDOW1 = 1, ACCWINDOW2 = 2, ACCWINDOW3 = 3,
            /// <summary>
            /// This group starts at 2; no member has the value 1.
            /// </summary>
            ID4DATAFUNC = 2, ID16DATAFUNC8 = 3, ID8DATAFUNC0 = 4,
            LOW_CODE = 1, MIDDLE_CODE = 2, LOWMIDDLE_CODE = 3,
            SERIAL_PROGRAMMING_1 = 1, SERIAL_PROGRAMMING_2 = 2, SERIAL_PROGRAMMING_3_RA4M = 3,
            TMOPTION = 1,
            OPTION_SETTING = 2,
        }

        // メモリマップ表の行種別
        public enum TYPE
        {
            /// <summary>
            /// Values run 0 to 5 and then jump to 9 for the disabled row; 6 to 8 are unused.
            /// </summary>
            TREEVIEW_PARENT_01_CODEBLOCK = 0,
            TREEVIEW_CHILD_01_CODEBLOCK = 1,
            TREEVIEW_CHILD_02_CODEBLOCK = 2,
            TREEVIEW_CHILD_03_DATAFLASH = 3,
            TREEVIEW_CHILD_04_DATAFLASH = 4,
            TREEVIEW_CHILD_05_USERBOOT = 5,
            TREEVIEW_CHILD_DISABLE_CODEBLOCK = 9,
        }

        /// <summary>
        /// Six entries, 0 to 5, as many as the PROG_FILE1 to PROG_FILE6 fields.
        /// </summary>
        public enum FILE_NO { FILE_1 = 0, FILE_2, FILE_3, FILE_4, FILE_5, FILE_6 }

        public static class LockType
        {
            /// <summary>
            /// Only the off value is defined.
            /// </summary>
            public const int eLOCKBIT_OFF = 0;
        }

        public static class EraseType
        {
            public static class TYPE
            {
                /// <summary>
                /// Block erase modes numbered 0 to 3.
                /// </summary>
                public const int eERASE_NONE = 0;
                public const int eERASE_BLOCK = 1;
                public const int eERASE_CONTIBLOCK = 2;
                public const int eERASE_BLOCK_WITH_MARGIN = 3;
            }
        }

        public static class EraseTargetArea
        {
            public static class TARGET
            {
                /// <summary>
                /// Targets start at 1, so 0 matches none of them.
                /// </summary>
                public const int eTARGET_CODE = 1;
                public const int eTARGET_DATA = 2;
                public const int eTARGET_UBOOT = 3;
            }
        }

        public static class EraseContiSetting
        {
            public static class TYPE
            {
                /// <summary>
                /// Off and on flags for contiguous-block erase.
                /// </summary>
                public const int eERASE_CONTIBLOCK_OFF = 0;
                public const int eERASE_CONTIBLOCK_ON = 1;
            }
        }

        public static class VerifyType
        {
            public static class TYPE
            {
                /// <summary>
                /// Only the no-verify value is defined.
                /// </summary>
                public const int eVERIFY_NONE = 0;
            }
        }

        public static class ChecksumType
        {
            public static class TYPE
            {
                /// <summary>
                /// Values 1 to 3 sit beside FUNCTION's SUBTYPE, ADDTYPE and CRCTYPE, which use the
                /// same numbers.
                /// </summary>
                public const int eCHECKSUM_NONE = 0;
                public const int eCHECKSUM_TYPE1 = 1;
                public const int eCHECKSUM_TYPE2 = 2;
                public const int eCHECKSUM_TYPE3 = 3;
            }
        }
    }
}
