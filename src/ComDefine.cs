/*
 * Gathers the fixed values for the serial link between this program and the MCU board into one
 * static class with no methods. It holds the link settings (921600 baud, 500 ms timeout), buffer
 * and packet limits, 16-bit command codes, one-byte step parameters, frame delimiters and element
 * offsets. It also holds enums for port-open modes, file kinds, list and area numbers, and two
 * separate error-code sets. Sent frames are bracketed by '<' and '>', received ones by '{' and
 * '}', and STRING_FORMAT_PARAM_LEN renders a number as four upper-case hex digits, so 26 becomes
 * "001A". CF_FILE_INFO and UPLOAD_FILE_AREA_INFO are plain value structs that pair one card file's
 * name, size, times and attribute with its list number, type and security flag. Every member is a
 * const, an enum or a struct, so a change here reaches only code that is compiled against it
 * again.
 */
using System;
using System.Windows.Forms;

namespace QuataTix
{
    /// <summary>
    /// MCUボードコネクタ間通信パラメータ定義クラス
    /// </summary>
    public static class ComDefine
    {

        #region [MCUボードコネクタ間通信 固定パラメータ]

        /// <summary>通信速度デフォルト値</summary>
        public const int DEFAULT_COM_BAUDRATE_VAL = 921600;
        /// <summary>通信速度デフォルト値 インデックス</summary>
        public const int DEFAULT_COM_BAUDRATE_INDEX = 8;
        /// <summary>通信タイムアウト  デフォルトmsec</summary>
        public const int DEFAULT_COM_TIMEOUT = 500;

        /// <summary>送信データバッファサイズ</summary>
        public const int SEND_COM_DATA_BUF_SIZE = 1024;
        /// <summary>受信データバッファサイズ    </summary>
        public const int RECV_COM_DATA_BUF_SIZE = 1024;

        /// <summary>CF 64KB単位定義</summary>
        public const int FILE_ACCESS_UNIT = (64 * 1024);

        /// <summary>
        /// primary.hwsファイル読込サイズ(2048Byte)
        /// </summary>
        /// <remarks>
        /// 1ロード時間短縮のため2048Byteを1単位(Byte)としてACCESS時間幅を決定
        /// </remarks>
        public const int FILE_READ_SIZE = (2048);                      // リード時間短縮のため2048Byte
        /// <summary>MCUボードへの送信データサイズ上限</summary>
        public const int MAX_DL_PACKET_SIZE = 64;
        /// <summary>MCUボードからの送信データサイズ上限</summary>
        public const int MAX_UP_PACKET_SIZE = 256;
        /// <summary> アップロードファイル情報数</summary>
        public const int MAX_UPLOAD_FILE_NUM = 9;                       // アップロードファイル情報数（ﾛｸﾞの分+1）[TXT + PBT + HXW*6[読込用HXWも含まれる]  実際のﾌｧｲﾙ数[PBT + HXW*6(読込用HXWも含まれる)]
        /// <summary>DLファイル情報数</summary>
        public const int MAX_DOWNLOAD_FILE_NUM = 7;                      // ダウンロードﾌｧｲﾙ情報数[PBT + HXW*6]
        /// <summary>セキュリティ系機能で使用される定数</summary>
        public const int SECURITY_DATA_SIZE = 512;


        /// <summary>MCUﾌｧｰﾑ手動設定なし</summary>
        public const bool AUTO_SET = false;
        /// <summary>MCUﾌｧｰﾑ手動設定あり</summary>
        public const bool MANUAL_SET = true;


        /// <summary>ファイル一覧・情報取得要求コマンド</summary>
        public const UInt16 COM_FILE_INFO = 0x1A80;
        /// <summary>アップロードファイル情報一覧要求</summary>
        public const UInt16 COM_FILE_INFO_FILE_UPLOAD                = 0x1A81;
        /// <summary>ファイル一覧取得要求</summary>
        public const UInt16 COM_FILE_INFO_FILE_LIST                  = 0x1A82;
        /// <summary>プログラムブロック転送実行指示要求コマンド</summary>
        public const UInt16 COM_PBT_EXEC = 0x1A90;
        /// <summary>リビジョン情報要求コマンド</summary>
        public const UInt16 COM_VER_INFO = 0x1AF0;
        /// <summary>ダウンロード要求コマンド</summary>
        public const UInt16 COM_DOWNLOAD = 0x3200;
        /// <summary>アップロード要求コマンド</summary>
        public const UInt16 COM_UPLOAD = 0x3201;
        /// <summary>EFPﾌｧｰﾑｳｪｱ情報取得コマンド</summary>
        public const UInt16 COM_FW_UPDATE = 0x3202;


        /// <summary>
        /// パラメータ 00 なし
        /// </summary>
        public const byte PARAM_PBT_EXEC_NONE = 0x00;       // なし

        /// <summary>
        /// パラメータ 01 PBTファイル　BackUp＆Block転送前チェック
        /// </summary>
        public const byte PARAM_PBT_EXEC_BEF_CHECK = 0x01;  // PBTﾌｧｲﾙ　BackUp＆Block転送前ﾁｪｯｸ

        /// <summary>
        /// パラメータ 02 PBTファイル　BackUp＆Block転送
        /// </summary>
        public const byte PARAM_PBT_EXEC_START = 0x02;      // PBTﾌｧｲﾙ　BackUp＆Block転送

        /// <summary>
        /// パラメータ 03 PBTファイル　BackUp＆Block転送結果チェック
        /// </summary>
        public const byte PARAM_PBT_EXEC_COMP_CHECK = 0x03; // PBTﾌｧｲﾙ　BackUp＆Block転送結果ﾁｪｯｸ

        /// <summary>
        /// PBTﾌｧｲﾙ　BackUp＆Block転送指示要求に対する応答サイズ
        /// </summary>
        public const ushort RCV_LEN_PBT_EXEC_START = 22;            // PBTﾌｧｲﾙ　BackUp＆Block転送要求応答受信数（開始要求）

        /// <summary>
        /// PBTﾌｧｲﾙ　BackUp＆Block転送獲得表示にくる応答サイズ
        /// </summary>
        public const ushort RCV_LEN_PBT_EXEC_CHECK = 22;            // PBTﾌｧｲﾙ　BackUp＆Block転送結果獲得要求応答受信数（結果取得要求）

        /// <summary>
        /// エラーコード要素番号
        /// </summary>
        public const ushort ELEM_ERR_CODE = 0x09;
        /// <summary>
        /// 送受信データ開始位置
        /// </summary>
        public const ushort ELEM_DATA_START = 13;

        /// <summary>
        /// LC2フレーム固定部 要素数
        /// </summary>
        public const ushort CMD_FIX_TOTAL_NUM = 14;

        /// <summary>
        /// ファイル一覧フレーム固定部 要素数
        /// </summary>
        /// <remarks>
        /// 要素No13～要素No43までの31要素が該当する。
        /// </remarks>
        public const ushort FILE_INFO_FIX_TOTAL_NUM = 44;


        /// <summary>
        /// LC2フレーム値部の数値パラメータをASCII文字列化する際の出力書式指定子
        /// </summary>
        public const string STRING_FORMAT_PARAM_LEN = "{0:X04}";

        /// <summary>
        /// LC2フレーム送信フレーム開始文字コード。
        /// 文字コード No.60 = <
        /// </summary>
        public const char SEND_START_CODE = (char)60;
        /// <summary>
        /// LC2フレーム送信フレーム終了文字コード。
        /// 文字コード No.62 = >
        /// </summary>
        public const char SEND_END_CODE = (char)62;

        /// <summary>
        /// LC2フレーム受信フレーム開始文字コード。
        /// 文字コード No.123 = {
        /// </summary>
        public const char RECV_START_CODE = (char)123;
        /// <summary>
        /// LC2フレーム受信フレーム終了文字コード。
        /// 文字コード No.125 = }
        /// </summary>
        public const char RECV_END_CODE = (char)125;

        /// <summary>
        /// タイムアウト設定なし
        /// </summary>
        public const uint NON_TIMEOUT = 0;
        /// <summary>
        /// ファイル一覧要求コマンド送受信タイムアウト時間。
        /// </summary>
        public const uint FILE_INFO_TIMEOUT = 5;
        /// <summary>
        /// ダウンロード要求コマンド送受信タイムアウト時間。
        /// </summary>
        public const uint DOWNLOAD_TIMEOUT = 5;
        /// <summary>
        /// アップロード要求コマンド送受信タイムアウト時間。
        /// </summary>
        public const uint UPLOAD_TIMEOUT = 5;
        /// <summary>
        /// EFPﾌｧｰﾑｳｪｱ情報要求コマンド送受信タイムアウト時間。
        /// </summary>
        public const uint EFP_FW_INFO_TIMEOUT = 5;
        /// <summary>
        /// BackUp＆Block転送開始指示要求
        /// </summary>
        public const uint PBT_EXEC_START_TIMEOUT = 5;
        /// <summary>
        /// プログラムブロック転送実行指示要求 結果受信タイムアウト時間。
        /// </summary>
        public const uint PBT_EXEC_RESULT_TIMEOUT = 600;
        /// <summary>
        /// COMコネクタオープン要求コマンドのオープンリトライ回数。
        /// </summary>
        public const uint COM_OPEN_RETRY_5TIMES = 5;
        /// <summary>
        /// COMコネクタオープン要求コマンドのオープンタイムアウト時間[ms]。
        /// 要求なしの場合はタイムアウト無し = 0(ms)
        /// </summary>
        public const uint COM_OPEN_TIMEOUT_500MS = 500;
        #endregion

        /// <summary>
        /// COMコネクタオープン時のオープンモード。
        /// </summary>
        public enum COM_OPEN_MODE
        {
            /// <summary>
            /// オープンリトライ、オープンタイムアウト無し。
            /// </summary>
            NOAMAL            = 0x00,           // ﾘﾄﾗｲ無し、ﾀｲﾑｱｳﾄ無し
            /// <summary>
            /// NO_RETRY is an alias of NOAMAL, and both are 0, so a switch can hold a case label
            /// for only one of them, and ToString on 0 may print either name. The other modes keep
            /// a kind in the high nibble (0x10 retry, 0x20 timeout) and a variant in the low
            /// nibble. RETRY_5TIMES is therefore 0x11 and TIMEOUT_500MS is 0x21, and value &amp;
            /// 0xF0 gives back 0x10 or 0x20 for them.
            /// </summary>
            NO_RETRY          = NOAMAL,
            /// <summary>
            /// オープンリトライ有効、オープンタイムアウト無し。
            /// </summary>
            RETRY             = 0x10,
            /// <summary>
            /// オープンリトライ回数５回
            /// </summary>
            RETRY_5TIMES      = ((int)COM_OPEN_MODE.RETRY + 0x01),
            /// <summary>
            /// タイムアウト有効
            /// </summary>
            TIMEOUT           = 0x20,
            /// <summary>
            /// タイムアウト500ms
            /// </summary>
            TIMEOUT_500MS     = ((int)COM_OPEN_MODE.TIMEOUT + 0x01),
        } // public enum OPEN_MODE

        /// <summary>
        /// アップロード要求に指定する取得ファイル内容タイプ。
        /// </summary>
        public enum DATA_FILE_TYPE
        {
            /// <summary>
            /// ファイル内容なし
            /// </summary>
            NON     = 0,
            /// <summary>
            /// HXW形式
            /// </summary>
            HXW     = 1,
            /// <summary>
            /// MOT形式
            /// </summary>
            MOT     = 2,
            /// <summary>
            /// HEX形式
            /// </summary>
            HEX     = 3,
            /// <summary>
            /// ファイル内容タイプ取得出来ない
            /// </summary>
            NOT_SET = 0x0F,
        } // public enum ( int ) DATA_FILE_TYPE

        /// <summary>
        /// アップロード要求に指定するファイル属性値。
        /// </summary>
        public enum FILE_ATTR_VAL
        {
            /// <summary>
            /// 属性値：0x00 標準
            /// </summary>
            Normal = 0x00,
            /// <summary>
            /// 属性値：0x01 読み込み専用
            /// </summary>
            ReadOnly = 0x01,
            /// <summary>
            /// 属性値：0x02 非表示
            /// </summary>
            Hidden = 0x02,
            /// <summary>
            /// 属性値：0x04 システムファイル
            /// </summary>
            System = 0x04,
            /// <summary>
            /// 属性値：0x08 ボリュームラベル
            /// </summary>
            Volume = 0x08,
            /// <summary>
            /// 属性値：0x10 ディレクトリ
            /// </summary>
            Directory = 0x10,
            /// <summary>
            /// 属性値：0x20 アーカイブ
            /// </summary>
            Archive = 0x20,
        } // public enum FILE_ATTR_VAL

        /// <summary>
        /// Holds one file entry as listed on the board's card. Being a struct, each copy is
        /// independent, and default(CF_FILE_INFO) has a null strFileName and zero in every number.
        /// The three times are unsigned second counts, so dwMTime 86400 is one day after the zero
        /// point, and 32 bits cover roughly 136 years. byAttr is a single byte, and every
        /// FILE_ATTR_VAL value is a distinct bit that fits in it, so ReadOnly and Hidden together
        /// give 0x03.
        /// </summary>
        public struct CF_FILE_INFO
        {
            /// <summary>
            /// ファイル名（PBT、HXW、TXT）
            /// </summary>
            public String strFileName;                   // ﾌｧｲﾙ名（PBT,HXW,TXT）

            /// <summary>
            /// ファイルサイズ
            /// </summary>
            public UInt32 dwFileSize;
            /// <summary>
            /// 作成日時 CF上日時（UNIX時間と同じ）
            /// </summary>
            /// <remarks>1970年1月１日0時0分0秒からの秒</remarks>
            public UInt32 dwCTime;                      // 作成日時

            /// <summary>
            /// 更新日時 CF上日時（UNIX時間と同じ）
            /// </summary>
            /// <remarks>1970年1月１日0時0分0秒からの秒</remarks>
            public UInt32 dwMTime;                      // 更新日時

            /// <summary>
            /// アクセス日時
            /// </summary>
            public UInt32 dwATime;

            /// <summary>
            /// 属性
            /// </summary>
            public byte   byAttr;                       // 属性
        } // public struct CF_FILE_INFO

        /// <summary>
        /// ファイル情報エリア番号
        /// </summary>
        public enum FILE_INFO_AREA_NO
        {
            /// <summary>
            /// Area numbers run from 0 to 9, with -1 meaning no area. TXT sits at 0, PBT at 1, FXW
            /// at 2 and the read HXW at 3, and HXW1 to HXW6 take 4 to 9. The order differs from
            /// FILE_INFO_LIST_NO, so converting between the two by a plain cast gives the wrong
            /// slot: HXW1 is 4 here but 2 there.
            /// </summary>
            FileAreaNo_NON    = -1,
            FileAreaNo_TXT    = 0,
            FileAreaNo_PBT    = 1,
            /// <summary>
            /// FXW takes area 2 between PBT and the HXW areas. FILE_INFO_LIST_NO has no FXW entry,
            /// which is one reason the HXW numbers here sit higher than the list numbers.
            /// </summary>
            FileAreaNo_FXW    = 2,
            /// <summary>
            /// The read HXW comes before the six numbered HXW areas here, at 3. In
            /// FILE_INFO_LIST_NO it comes after them, at 8.
            /// </summary>
            FileAreaNo_HXW_RD = 3,
            /// <summary>
            /// HXW1 to HXW6 are contiguous from 4, so the area for HXWn is n + 3. For example, HXW5
            /// is 8.
            /// </summary>
            FileAreaNo_HXW1   = 4,
            FileAreaNo_HXW2   = 5,
            FileAreaNo_HXW3   = 6,
            FileAreaNo_HXW4   = 7,
            FileAreaNo_HXW5   = 8,
            /// <summary>
            /// Area 9 is the highest number, giving ten areas from 0 to 9 when the -1 marker is
            /// excluded.
            /// </summary>
            FileAreaNo_HXW6   = 9,
        } // public enum ( int ) FILE_INFO_AREA_NO

        /// <remarks>
        /// ロガー以外はファイルなしでも-１以上のリスト番号が入る
        /// ロガーのTXTファイルは、ファイルなしの場合-１になる
        /// </remarks>
        public enum FILE_INFO_LIST_NO
        {
            /// <summary>
            /// 未対応なレコード
            /// </summary>
            FileInfo_NON    = -1,
            /// <summary>
            /// ロガーのTXTファイル
            /// </summary>
            FileInfo_TXT    = 0,
            /// <summary>
            /// PBTファイル
            /// </summary>
            FileInfo_PBT    = 1,
            /// <summary>
            /// HXWファイル1
            /// </summary>
            FileInfo_HXW1   = 2,
            /// <summary>
            /// HXWファイル2
            /// </summary>
            FileInfo_HXW2   = 3,
            /// <summary>
            /// HXWファイル3
            /// </summary>
            FileInfo_HXW3   = 4,
            /// <summary>
            /// HXWファイル4
            /// </summary>
            FileInfo_HXW4   = 5,
            /// <summary>
            /// HXWファイル5
            /// </summary>
            FileInfo_HXW5   = 6,
            /// <summary>
            /// HXWファイル6
            /// </summary>
            FileInfo_HXW6   = 7,
            /// <summary>
            /// 読込用HXWファイル
            /// </summary>
            FileInfo_HXW_RD = 8,
            /// <summary>
            /// END is 0x0F (15), well past HXW_RD at 8. Values 9 to 14 have no name, so casting
            /// them yields unnamed enum values. 0x0F is also used by DATA_FILE_TYPE.NOT_SET and
            /// FILE_TYPE.FileType_FXW, but those are separate enum types and compare equal only
            /// after a cast to int.
            /// </summary>
            FileInfo_END    = 0x0F,
        } // public enum ( int ) FileInfoListNo

        /// <summary>
        /// ロガーアップロード要求、アップロード要求機能に指定するファイル種類
        /// </summary>
        public enum FILE_TYPE
        {
            /// <summary>
            /// 無種類
            /// </summary>
            FileType_NON    = 0,
            /// <summary>
            /// PBTファイル
            /// </summary>
            FileType_PBT    = 1,
            /// <summary>
            /// HXW通常機能、サイクリック機能あり
            /// </summary>
            FileType_HXW_DL = 2,
            /// <summary>
            /// 読込用HXW通常機能
            /// </summary>
            FileType_HXW_RD = 3,
            /// <summary>
            /// ロガーTXTファイル
            /// </summary>
            FileType_TXT    = 4,

            /// <summary>
            /// MOTファイル
            /// </summary>
            FileType_MOT    = 5,
            /// <summary>
            /// HEXファイル
            /// </summary>
            FileType_HEX    = 6,

            /// <summary>
            /// EFPファイル
            /// </summary>
            FileType_EFP    = 7,
            /// <summary>
            /// EFP情報ファイル
            /// </summary>
            FileType_FXW    = 0x0F,
            /// <summary>
            /// 空白ファイル
            /// </summary>
            FileType_BLANK  = 0xFF,
        } // public enum ( int ) FILE_TYPE

        /// <summary>
        /// エラーコードデータ定義
        /// </summary>
        public enum ERR_CODE
        {
            /// <summary>
            /// Zero means success. NONE and NORMAL further down are also 0, so testing against any
            /// of the three names is the same test.
            /// </summary>
            NO_ERROR                           = 0x00000000,    // 正常
            /// <summary>
            /// The three 0x02xx codes use the same numbers as ERR_EFP_ID_MISSMATCH,
            /// ERR_EFP_ID_UNLOCK and ERR_EFP_ID_UNLOCKED in LC2_SEND_ERR_CODE, so an explicit cast
            /// between the enums keeps their pairing. Masking any of them with 0xF000 gives 0, the
            /// same as NO_ERROR, so that mask alone cannot test for success.
            /// </summary>
            EFP_SEC_ID_MISSMATCH_ERROR         = 0x00000200,    // EFPセキュリティコードベリファイ失敗エラー
            EFP_SEC_ID_UNLOCK_ERROR            = 0x00000201,    // EFPセキュリティコードロック失敗エラー
            EFP_SEC_ID_UNLOCKED_ERROR          = 0x00000202,    // EFPセキュリティコードロック解除中エラー
            /// <summary>
            /// 0x1500 to 0x1505 match ERR_APL_PBT_EXEC_RUN through ERR_APL_PBT_EXEC_UNABLE number
            /// for number. For example, 0x1504 casts from ERR_APL_PBT_EXEC_DL_FILE_HXW to
            /// PBT_EXEC_DL_FILE_HXW_ERROR.
            /// </summary>
            PBT_EXEC_RUNNING                   = 0x00001500,    // 実行中チェックエラー
            PBT_EXEC_START_ERROR               = 0x00001501,    // 実行指示応答エラー
            PBT_EXEC_DL_FILE_NON_ERROR         = 0x00001502,    // 実行PBT,HXW無しエラー
            PBT_EXEC_DL_FILE_PBT_ERROR         = 0x00001503,    // 実行PBTセキュリティエラー
            PBT_EXEC_DL_FILE_HXW_ERROR         = 0x00001504,    // 実行HXWセキュリティエラー
            PBT_EXEC_UNABLE_ERROR              = 0x00001505,    // 実行エラー

            /// <summary>
            /// COM_RELATED_ERROR and COM_OPEN_RELATED_ERROR are both 0x4000, so the port-open block
            /// starts at the base of the whole 0x4xxx group. A value of 0x4000 cannot be told apart
            /// between the two names.
            /// </summary>
            COM_RELATED_ERROR                  = 0x00004000,    // 要求関連エラー
            COM_OPEN_RELATED_ERROR             = 0x00004000,    // COM-CONNECTOR OPEN関連エラー

            /// <summary>
            /// The open and setting failures run without gaps from 0x4001 to 0x4006, one step above
            /// the 0x4000 base.
            /// </summary>
            COM_NONE_ERROR                     = 0x00004001,    // COMデバイス未オープンエラー
            COM_USED_ERROR                     = 0x00004002,    // COMデバイス使用中エラー
            COM_CLOSE_ERROR                    = 0x00004003,    // COMデバイスClose失敗エラー
            COM_OPEN_ERROR                     = 0x00004004,    // COMデバイスOpen失敗エラー
            COM_OPEN_TIMEOUT_ERROR             = 0x00004005,    // 接続タイムアウト
            COM_SETTING_ERROR                  = 0x00004006,    // 通信設定失敗エラー
            /// <summary>
            /// 0x4100 starts the communication sub-block. Its send, receive and timeout members
            /// follow at 0x4102 to 0x4104, and 0x4101 has no name of its own in this enum.
            /// </summary>
            COM_COMMS_RELATED_ERROR            = 0x00004100,    // 通信エラー（通信要求）
            
            /// <summary>
            /// COM_OPEN_CHECK_ERROR takes COM_NONE_ERROR's value 0x4001, so it sits in the open
            /// block rather than in the 0x41xx block beside which it is written.
            /// </summary>
            COM_OPEN_CHECK_ERROR               = COM_NONE_ERROR,
            COM_SEND_ERROR                     = 0x00004102,    // 通信エラー（送信）
            COM_RECV_ERROR                     = 0x00004103,    // 通信エラー（受信）
            COM_TIMEOUT_ERROR                  = 0x00004104,    // 通信エラー（タイムアウト）

            /// <summary>
            /// The 0x5xxx group covers format errors, from the 0x5000 base through 0x5004.
            /// </summary>
            FORMAT_ERROR                       = 0x00005000,    // 形式エラー
            FORMAT_720_ERROR                   = 0x00005001,    // 形式エラー  ロガー７２０情報（０４）取得フレーム長解釈エラー
            FORMAT_4500_ERROR                  = 0x00005002,    // 形式エラー  ロガー４５００情報（０４）取得フレーム長解釈エラー
            HEX_DATA_ERROR                     = 0x00005003,    // 形式エラー  HEXファイル内容エラー
            MOT_DATA_ERROR                     = 0x00005004,    // 形式エラー  MOTファイル内容エラー

            /// <summary>
            /// The 0x6xxx group holds three address checks, 0x6000 to 0x6002, with no gaps.
            /// LC2_SEND_ERR_CODE files its address errors at 0x2001 to 0x2004 instead, so these do
            /// not line up by number.
            /// </summary>
            START_ADDR_ERROR                   = 0x00006000,    // 指定アドレスエラー  開始アドレスエラー（０４）
            END_ADDR_ERROR                     = 0x00006001,    // 指定アドレスエラー  終了アドレスエラー（０４）
            ADDR_ERROR                         = 0x00006002,    // 指定アドレスエラー  開始アドレス＞終了アドレスエラー（０４）

            /// <summary>
            /// The 0x70xx file block runs 0x7000 to 0x7005, skips 0x7006, and resumes at 0x7007.
            /// Masking any file code with 0xF000 gives 0x7000; for example, 0x7105 &amp; 0xF000 =
            /// 0x7000.
            /// </summary>
            FILE_OPEN_ERROR                    = 0x00007000,    // ﾌｧｲﾙ操作に失敗    ﾊﾝﾄﾞﾙ未取得
            FILE_STATUS_ERROR                  = 0x00007001,    // ﾌｧｲﾙ操作に失敗    ｽﾃｰﾀｽｵｰﾌﾟﾝ失敗（存在しない等）
            FILE_SIZE_ERROR                    = 0x00007002,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙｻｲｽﾞｴﾗｰ
            FILE_LENGTH_ERROR                  = 0x00007003,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙﾚﾝｸﾞｽｴﾗｰ
            FILE_WRITE_ERROR                   = 0x00007004,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙ書込失敗
            FILE_READ_ERROR                    = 0x00007005,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙ読込失敗
           
            /// <summary>
            /// 0x7007 to 0x7009 share their numbers with ERR_FILE_SEC_UPLOAD, ERR_FILE_SEC_DOWNLOAD
            /// and ERR_FILE_TXT_ENCODE in LC2_SEND_ERR_CODE.
            /// </summary>
            FILE_SEC_UPLOAD_ERROR              = 0x00007007,    // 保存更新ファイルに実行コードエラー
            FILE_SEC_DOWNLOAD_ERROR            = 0x00007008,    // ダウンロードファイルに実行コードエラー
            FILE_TXT_ENCODE_ERROR              = 0x00007009,    // 文字コードUTF-8エラー

            /// <summary>
            /// 0x71xx is a second file sub-block for names and paths. It is kept apart from 0x70xx
            /// by the second hex digit.
            /// </summary>
            FILE_NOT_FOUND_ERROR               = 0x00007100,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙ無し
            FILE_DIR_FOUND_ERROR               = 0x00007101,    // ﾌｧｲﾙ操作に失敗    パス指定ミス
            /// <summary>
            /// 0x7102 is skipped, so the name checks jump from 0x7101 to 0x7103.
            /// </summary>
            FILE_NAME_ERROR                    = 0x00007103,    // ﾌｧｲﾙ名ｴﾗｰ
            FILE_SAVE_ERROR                    = 0x00007104,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙ名重複ｴﾗｰ
            FILE_NAME_NON_ERROR                = 0x00007105,    // ﾌｧｲﾙ操作に失敗    ﾌｧｲﾙ名未指定エラー（ﾌｧｲﾙ種類指定エラー）
            FILE_NAME_MAX_LEN_ERROR            = 0x00007106,    // 仕様違反 ﾌｧｲﾙ名最大長エラー
            FILE_PATH_MAX_LEN_ERROR            = 0x00007107,    // 使用法違反 ﾊﾟｽ最大長エラー
            FILE_FW_CONFORM_ERROR              = 0x00007108,    // 使用法違反 ファームウェアコード不一致エラー
            FILE_FW_ADDR_ERROR                 = 0x00007109,    // 使用法違反 ファームウェアアドレス不一致エラー
            FILE_NAME_NON_USE_CHA_ERROR        = 0x0000710A,    // ﾌｧｲﾙ名に使用不可文字エラー

            /// <summary>
            /// 0x7110 to 0x7117 cover file format checks, one code per file kind after the 0x7110
            /// base.
            /// </summary>
            FILE_FORMAT_ERROR                  = 0x00007110,    // ファイル形式エラー
            FILE_FORMAT_EXT_ERROR              = 0x00007111,    // ファイル拡張子異常エラー
            FILE_FORMAT_ATTR_ERROR             = 0x00007112,    // ファイルの属性異常エラー
            FILE_FORMAT_MOT_ERROR              = 0x00007113,    // MOTファイル形式エラー
            FILE_FORMAT_HEX_ERROR              = 0x00007114,    // HEXファイル形式エラー
            FILE_FORMAT_HEX_ADDR_ERROR         = 0x00007115,    // 使用方法違反 dataflash開始番地、終了番地不一致
            FILE_FORMAT_HXW_ERROR              = 0x00007116,    // HXWファイルのフォーマットエラー
            FILE_FORMAT_FZW_ERROR              = 0x00007117,    // EFPの情報ファイルのフォーマットエラー

            /// <summary>
            /// 0x720x codes belong to the Base64 encode side and 0x721x codes to the decode side,
            /// with matching low digits 0, 1 and 2 in each.
            /// </summary>
            FILE_ENCODE_ARGUMENT_ERROR         = 0x00007200,    // 引数エラー Convert.ToBase64String
            FILE_ENCODE_FALLBACK_EX_ERROR      = 0x00007201,    // 入力データにUnicodeの基数のサブセットが格納されていません。
            FILE_ENCODE_UNKNOWN_EX_ERROR       = 0x00007202,    // ファイルエンコード作成時未把握エラー
            FILE_DECODE_ARGUMENT_ERROR         = 0x00007210,    // 引数エラー Convert.FromBase64String
            FILE_DECODE_FALLBACK_EX_ERROR      = 0x00007211,    // 入力データにUnicodeの基数のサブセットが格納されていません。
            FILE_DECODE_UNKNOWN_EX_ERROR       = 0x00007212,    // ファイルデコード作成時未把握エラー

            /// <summary>
            /// The 0x8xxx checksum codes start at 0x8000. 0x8001 and 0x8002 are per-device length
            /// variants, and 0x8003 and 0x8004 are the 4-byte and 8-byte sum variants.
            /// </summary>
            SUM_FORMAT_ERROR                   = 0x00008000,    // 合計チェックサムによるフォーマットエラー
            SUM_720_FORMAT_ERROR               = 0x00008001,    // 合計チェックサムによる７２０，７２１取得情報（０４）エラー
            SUM_4500_FORMAT_ERROR              = 0x00008002,    // 合計チェックサムによる４５００，４５０２取得情報（０４）エラー

            SUM_4BYTE_FORMAT_ERROR             = 0x00008003,    // 合計ＣＨＥＣＫＳＵＭ（４バイト）によるフォーマットエラー
            SUM_8BYTE_FORMAT_ERROR             = 0x00008004,    // 合計ＣＨＥＣＫＳＵＭ（８バイト）によるフォーマットエラー

            /// <summary>
            /// HXW_SUM_NOT_MATCH_ERROR has the same value, 0x8000, as SUM_FORMAT_ERROR. The two
            /// cannot be told apart by value, a switch can name only one of them, and ToString on
            /// 0x8000 may print either.
            /// </summary>
            HXW_SUM_NOT_MATCH_ERROR            = 0x00008000,    // ＨＸＷチェックサム不一致

            /// <summary>
            /// 0x9000 to 0x9003 cover cancels and upload-information faults. USER_CANCEL_ERROR is
            /// reused below as DOWNLOAD_CANCEL_ERROR.
            /// </summary>
            USER_CANCEL_ERROR                  = 0x00009000,    // ユーザキャンセル
            UPLOAD_CANCEL_ERROR                = 0x00009001,    // アップロードキャンセル
            UPLOAD_CHANGE_INFO_ERROR           = 0x00009002,    // アップロード変更情報エラー
            UPLOAD_FILE_INFO_ERROR             = 0x00009003,    // アップロードファイル情報エラー
            
            /// <summary>
            /// 0xFF01 to 0xFF03 cover firmware and device-match failures, just below UNDEF_ERROR at
            /// 0xFFFF.
            /// </summary>
            GET_FW_VER_FAIL_ERROR              = 0x0000FF01,    // EFPﾌｧｰﾑｳｪｱ情報取得失敗
            APL_NOT_SUPPORT_FW_ERROR           = 0x0000FF02,    // ﾌｧｰﾑｳｪｱ機器不一致
            APL_NOT_SUPPORT_EFP_TYPE_ERROR     = 0x0000FF03,    // (EFP情報ﾌｧｲﾙ)機器不一致

            /// <summary>
            /// From here down, each member reuses an earlier value instead of adding a new one.
            /// COM_CONN_ERROR is 0x4004 and FW_NOT_SAME_EFP_ERROR is 0xFF03. DOWNLOAD_CANCEL_ERROR
            /// equals USER_CANCEL_ERROR (0x9000), so a download cancel is indistinguishable by
            /// value from a general user cancel.
            /// </summary>
            COM_CONN_ERROR                     = COM_OPEN_ERROR,                 // 接続失敗
            COMPORT_SETTING_ERROR              = COM_SETTING_ERROR,              // ポート設定・オープン失敗
            DATA_READ_ERROR                    = GET_FW_VER_FAIL_ERROR,          // EFP情報読込失敗
            FW_NOT_SAME_EFP_ERROR              = APL_NOT_SUPPORT_EFP_TYPE_ERROR, // FWファイルと機器の不一致
            APL_NOT_SUPPORT_FW_VER_ERROR       = APL_NOT_SUPPORT_FW_ERROR,       // FWバージョンが古い
            DOWNLOAD_CANCEL_ERROR              = USER_CANCEL_ERROR,              // ダウンロードキャンセル
            FILE_NOT_SELECTED                  = FILE_NAME_NON_ERROR,            // ファイル未選択
            PBT_FILE_NAME_INCORRECT            = FILE_NAME_NON_USE_CHA_ERROR,    // PBTファイル名に使用不可文字
            /// <summary>
            /// NONE and NORMAL are two more names for 0, making three success names in all.
            /// </summary>
            NONE                               = NO_ERROR,
            NORMAL                             = NO_ERROR,

            /// <summary>
            /// 0xFFFF is the top of the 16-bit range. Every ERR_CODE value fits in 16 bits even
            /// though the enum's underlying type is int.
            /// </summary>
            UNDEF_ERROR                        = 0x0000FFFF     // 未定義
        } // public enum ( int ) ERR_CODE

        /// <summary>
        /// LC2フレーム応答エラーコード定義
        /// </summary>
        public enum LC2_SEND_ERR_CODE
        {
            /// <summary>
            /// ERR_NON is 0, meaning no error. The rest are grouped by high byte: 0x01 system, 0x02
            /// ID, 0x10 to 0x15 line, character, type, checksum, format and PBT execution, 0x20
            /// parameters, 0x30 timing, 0x41 and 0x42 device, 0x50 to 0x5D programming, 0x70 file,
            /// 0x80 to 0x84 MCU, 0x99 command, and 0xF1 and 0xF2 storage. Every value fits in an
            /// unsigned 16-bit field.
            /// </summary>
            ERR_NON                            = 0x0000,
            /// <summary>
            /// The system block uses 0x0100 to 0x0140, with sub-groups stepped by 0x10: 0x0110
            /// edit, 0x0120 update, 0x0130 to 0x0132 serial number, and 0x0140 type data.
            /// </summary>
            ERR_SYS_RAM_CHK                    = 0x0100,
            ERR_SYS_EEPROM_WR                  = 0x0104,
            ERR_SYS_EFP_HWLIM                  = 0x0105,
            ERR_SYS_DATA_FLASH_WR              = 0x0106,
            ERR_SYS_HXW_EDIT                   = 0x0110,
            ERR_SYS_FW_UPDATE                  = 0x0120,
            ERR_SYS_SERIAL_NO_NONE             = 0x0130,
            ERR_SYS_SERIAL_NO_ERASE            = 0x0131,
            ERR_SYS_SERIAL_NO_INIT             = 0x0132,
            ERR_SYS_FW_TYPE_DATA               = 0x0140,
            /// <summary>
            /// 0x0200 to 0x0202 equal ERR_CODE's EFP_SEC_ID_* values, so an explicit cast keeps
            /// these three paired.
            /// </summary>
            ERR_EFP_ID_MISSMATCH               = 0x0200,
            ERR_EFP_ID_UNLOCK                  = 0x0201,
            ERR_EFP_ID_UNLOCKED                = 0x0202,
            ERR_SIO_ORER                       = 0x1000,
            ERR_SIO_FER                        = 0x1001,
            ERR_SIO_PER                        = 0x1002,
            ERR_CHA_ASCII_BIN                  = 0x1100,
            ERR_CHA_BIN_ASCII                  = 0x1101,
            /// <summary>
            /// Type errors run 0x1200 to 0x120B without gaps, then 0x1210, and end with 0x12FF.
            /// </summary>
            ERR_TYP_NONDEF_CMD                 = 0x1200,
            ERR_TYP_EXT_CODE                   = 0x1201,
            ERR_TYP_NONDEF_ALG                 = 0x1202,
            ERR_TYP_NONSUP_CMD                 = 0x1203,
            ERR_TYP_IDCHK                      = 0x1204,
            ERR_TYP_ADDR                       = 0x1205,
            ERR_TYP_REPLY                      = 0x1206,
            ERR_TYP_BLKSET                     = 0x1207,
            ERR_TYP_HXW_EXTENSION              = 0x1208,
            ERR_TYP_FILE_LENGTH                = 0x1209,
            ERR_TYP_FILE_INV_CHAR              = 0x120A,
            ERR_TYP_FILE_FORB_CHAR             = 0x120B,
            ERR_TYP_HEADER                     = 0x1210,
            ERR_TYP_NONDEF_MCU                 = 0x12FF,
            ERR_SUM_CMD_RCV                    = 0x1300,
            ERR_SUM_HXW                        = 0x1303,
            ERR_FMT_HEX_RCV                    = 0x1400,
            ERR_FMT_CMD_RCV                    = 0x1401,
            /// <summary>
            /// 0x1500 to 0x1505 equal ERR_CODE's PBT_EXEC_* members number for number.
            /// </summary>
            ERR_APL_PBT_EXEC_RUN               = 0x1500,
            ERR_APL_PBT_EXEC_START             = 0x1501,
            ERR_APL_PBT_EXEC_DL_FILE_NON       = 0x1502,
            ERR_APL_PBT_EXEC_DL_FILE_PBT       = 0x1503,
            ERR_APL_PBT_EXEC_DL_FILE_HXW       = 0x1504,
            ERR_APL_PBT_EXEC_UNABLE            = 0x1505,
            /// <summary>
            /// The parameter errors sit at 0x2000 to 0x2004. ERR_CODE has no members in the 0x2xxx
            /// range, so a cast from here yields an unnamed ERR_CODE value.
            /// </summary>
            ERR_PRM_DATA                       = 0x2000,
            ERR_PRM_START_ADDR                 = 0x2001,
            ERR_PRM_END_ADDR                   = 0x2002,
            ERR_PRM_OFFSET_ADDR                = 0x2003,
            ERR_PRM_ADDR_INV                   = 0x2004,
            /// <summary>
            /// ERR_TIM_DATA_TRANS is the only code in the 0x30xx range.
            /// </summary>
            ERR_TIM_DATA_TRANS                 = 0x3000,
            /// <summary>
            /// The device codes run 0x4101 to 0x4110, then 0x4184 to 0x418A. 0x4102 to 0x4104 equal
            /// ERR_CODE's COM_SEND_ERROR, COM_RECV_ERROR and COM_TIMEOUT_ERROR, so casting
            /// ERR_DEV_BUSY_TMOUT gives COM_SEND_ERROR by name.
            /// </summary>
            ERR_DEV_SERIAL_CHK                 = 0x4101,
            ERR_DEV_BUSY_TMOUT                 = 0x4102,
            ERR_DEV_BUSY_LOW                   = 0x4103,
            ERR_DEV_CLK_CHK                    = 0x4104,
            ERR_DEV_READ_STAT                  = 0x4105,
            ERR_DEV_BUSY_HIGH                  = 0x4106,
            ERR_DEV_VDD                        = 0x4110,
            ERR_DEV_R8C_COM_TMOUT              = 0x4184,
            ERR_DEV_R8C_BAUD                   = 0x4185,
            ERR_DEV_STATUS_FLM                 = 0x4187,
            ERR_DEV_RL78_CHKSUM                = 0x4188,
            ERR_DEV_RL78_CODE                  = 0x4189,
            ERR_DEV_RL78_DEV_CODE              = 0x418A,
            ERR_STAT_UNCONF                    = 0x4200,
            /// <summary>
            /// The programming-side results step by 0x100 per sub-block (0x5000, 0x5100, 0x5200 and
            /// so on up to 0x5D00). The low byte tells codes within a sub-block apart, as with
            /// 0x5001 and 0x5C02.
            /// </summary>
            ERR_PRG_FAIL                       = 0x5000,
            ERR_PRG_PV_FAIL                    = 0x5001,
            ERR_VER_MISSMATCH                  = 0x5100,
            ERR_BLA_NO_BLANK                   = 0x5200,
            ERR_ERS_EXECUTION                  = 0x5300,
            ERR_ERSRDY_CANCEL                  = 0x5301,
            ERR_ERS_NO_SUPPORT                 = 0x5400,
            ERR_LCK_EXECUTION                  = 0x5500,
            ERR_READ_PROTECT                   = 0x5600,
            ERR_SEC_FAIL                       = 0x5900,
            ERR_SEC_VERIFY                     = 0x5903,
            ERR_RL78_SIGNATURE                 = 0x5A00,
            ERR_SUM_VER                        = 0x5B00,
            ERR_ROMCODE1_ENA                   = 0x5C01,
            ERR_ROMCODE2_ENA                   = 0x5C02,
            ERR_OPT_FAIL                       = 0x5D00,
            ERR_OPT_VERIFY                     = 0x5D01,
            /// <summary>
            /// The file block runs 0x7000 to 0x7009. 0x7004, 0x7005 and 0x7007 to 0x7009 share
            /// numbers with similar ERR_CODE names, but 0x7001 and 0x7003 carry different names in
            /// ERR_CODE. 0x7006 has no ERR_CODE member at all.
            /// </summary>
            ERR_FILE_OPEN                      = 0x7000,
            ERR_FILE_NOT_EXIST                 = 0x7001,
            ERR_FILE_SIZE_ZERO                 = 0x7002,
            ERR_FILE_NAME_NUM                  = 0x7003,
            ERR_FILE_WRITE                     = 0x7004,
            ERR_FILE_READ                      = 0x7005,
            ERR_FILE_AREA_LACK                 = 0x7006,
            ERR_FILE_SEC_UPLOAD                = 0x7007,
            ERR_FILE_SEC_DOWNLOAD              = 0x7008,
            ERR_FILE_TXT_ENCODE                = 0x7009,
            /// <summary>
            /// ERR_MCU_NO_REPLY is 0x8000, the same number as ERR_CODE's SUM_FORMAT_ERROR, so a
            /// straight cast into ERR_CODE would name it a checksum error.
            /// </summary>
            ERR_MCU_NO_REPLY                   = 0x8000,
            ERR_MCU_SUMCHK                     = 0x8011,
            ERR_MCU_CLK_MODE                   = 0x8022,
            ERR_MCU_CLK_SELECT                 = 0x8023,
            ERR_MCU_BAUD_ERROR                 = 0x8024,
            ERR_MCU_CLK                        = 0x8025,
            ERR_MCU_MULTI_RATIO                = 0x8026,
            ERR_MCU_FREQ                       = 0x8027,
            ERR_MCU_BLK_ADDR                   = 0x8029,
            ERR_MCU_WR_ADDR                    = 0x802A,
            ERR_MCU_BLA_LEN                    = 0x802B,
            ERR_MCU_ERASE                      = 0x8051,
            ERR_MCU_LB_ERASE                   = 0x8052,
            ERR_MCU_PRG_WR                     = 0x8053,
            ERR_MCU_ID_MISSTMATCH              = 0x8061,
            ERR_MCU_ID_ERASE                   = 0x8063,
            /// <summary>
            /// STAT0 to STAT9 are consecutive from 0x8090, so ERR_MCU_STAT0 + n gives STATn for n
            /// from 0 to 9. n = 10 gives 0x809A, which has no name.
            /// </summary>
            ERR_MCU_STAT0                      = 0x8090,
            ERR_MCU_STAT1                      = 0x8091,
            ERR_MCU_STAT2                      = 0x8092,
            ERR_MCU_STAT3                      = 0x8093,
            ERR_MCU_STAT4                      = 0x8094,
            ERR_MCU_STAT5                      = 0x8095,
            ERR_MCU_STAT6                      = 0x8096,
            ERR_MCU_STAT7                      = 0x8097,
            ERR_MCU_STAT8                      = 0x8098,
            ERR_MCU_STAT9                      = 0x8099,
            /// <summary>
            /// This block is not contiguous: it uses 0x80C0 to 0x80C3, scattered values from 0x80D0
            /// to 0x80DD, 0x80E0 to 0x80E3, and finally 0x80FF.
            /// </summary>
            ERR_RX64M_NON_SUPPORT              = 0x80C0,
            ERR_RX64M_PACKET                   = 0x80C1,
            ERR_RX64M_CHKSUM                   = 0x80C2,
            ERR_RX64M_FLOW                     = 0x80C3,
            ERR_RX64M_ADDR                     = 0x80D0,
            ERR_RX64M_IN_FRQ                   = 0x80D1,
            ERR_RX64M_SYS_CLK                  = 0x80D2,
            ERR_RX64M_BITRATE                  = 0x80D4,
            ERR_RX64M_AREA_SET                 = 0x80D5,
            ERR_RX64M_ENDIAN                   = 0x80D7,
            ERR_RX64M_PROTECTION               = 0x80DA,
            ERR_RX64M_ID_MISSMATCH             = 0x80DB,
            ERR_RX64M_NO_CONNECT               = 0x80DC,
            ERR_RX64M_LB_SET                   = 0x80DD,
            ERR_RX64M_NO_BLA                   = 0x80E0,
            ERR_RX64M_ERASE                    = 0x80E1,
            ERR_RX64M_PRG                      = 0x80E2,
            ERR_RX64M_VER                      = 0x80E3,
            ERR_RX64M_ALIGN_COM                = 0x80FF,
            /// <summary>
            /// 0x8100, 0x8200, 0x8300 and 0x8400 are single codes, one per high-byte step.
            /// </summary>
            ERR_ENT_SUM                        = 0x8100,
            ERR_ID_MISSMATCH                   = 0x8200,
            ERR_ID_ICMD_NOT_EXEC               = 0x8300,
            ERR_ID_NOT_SET                     = 0x8400,
            /// <summary>
            /// The command block uses 0x9900 and 0x9902, leaving 0x9901 unnamed.
            /// </summary>
            ERR_CMD_NOT_EXEC                   = 0x9900,
            ERR_CMD_READ_LINE                  = 0x9902,
            /// <summary>
            /// The 0xF1xx codes skip 0xF102, so the header read at 0xF103 is not adjacent to plain
            /// read at 0xF101.
            /// </summary>
            ERR_CF_WRITE                       = 0xF100,
            ERR_CF_READ                        = 0xF101,
            ERR_CF_HEADER_READ                 = 0xF103,
            ERR_EXT_READ                       = 0xF200,
            ERR_EXT_WRITE                      = 0xF201,
            ERR_EXT_BULKERS                    = 0xF202,
            ERR_EXT_SECERS                     = 0xF203,
            ERR_EXT_VFY00                      = 0xF204,
            /// <summary>
            /// 0xF205 is the highest value in this enum. Like the command constants above, it fits
            /// in UInt16.
            /// </summary>
            ERR_EXT_VFYFF                      = 0xF205,
        } // public enum ( int ) LC2_SEND_ERR_CODE

        /// <summary>
        /// アップロードまたはロガーアップロード要求で取得可能な有効なファイル情報。
        /// </summary>
        public struct UPLOAD_FILE_AREA_INFO
        {
            /// <summary>
            /// ファイルID
            /// </summary>
            public FILE_INFO_LIST_NO             eListNo;          // ﾌｧｲﾙID
            /// <summary>
            /// ファイル種類
            /// </summary>
            public FILE_TYPE                     eFileType;        // ﾌｧｲﾙ種類
            /// <summary>
            /// セキュリティ区分 false 無し、true 有り
            /// </summary>
            public bool                          bSecure;          // false 無し、true 有り
            /// <summary>
            /// ファイルパラメータ情報
            /// </summary>
            public CF_FILE_INFO                  FileInfo;
        } // public struct UPLOAD_FILE_AREA_INFO

    } // public static class ComDefine
} // namespace QuataTix
