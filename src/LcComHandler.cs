/*
 * Drives a serial link to a device: it opens and closes the port, frames text commands and runs
 * file downloads and uploads, firmware and security-data downloads, file-information queries and a
 * three-step PBT execution sequence. The command methods follow a common path. Each one checks
 * that the port is open and discards both port buffers. It then formats a hex command string,
 * wraps it with BuildProtocolGetBytes, sends it in 64-byte slices through SendComCommand and reads
 * one framed reply with ReceiveComCommand. Transfers move their payload after the start reply:
 * UsbBulkOut sends 64-byte blocks and UsbBulkIn receives 256-byte blocks. A final
 * ReceiveComCommand then reads the closing reply. All methods share one SerialPort, a command
 * timeout in seconds and m_u32ErrorCode, which holds local error codes and the status parsed from
 * each reply, so ComPortSetting and an open call must come before any command.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.Globalization;

namespace QuataTix
{
    /// <summary>
    /// 通信ハンドラー
    /// </summary>
    public class LcComHandler
    {
        /// <summary>
        /// The single port that every method reads and writes. ComPortSetting configures it and the
        /// ComPortOpen variants open it; nothing else creates a new instance, so closing it
        /// anywhere ends the session for all callers.
        /// </summary>
        public SerialPort hComPort = new SerialPort();
        /// <summary>
        /// The overall command timeout in seconds, read by ReceiveComCommand and UsbBulkIn to cap
        /// their retry loops. A value of 0 removes that cap. It is separate from the port's
        /// ReadTimeout and WriteTimeout, which are in milliseconds and bound each single Read or
        /// Write call.
        /// </summary>
        public uint dwComTimeOut;

        /// <summary>
        /// Holds the string exactly as passed to ComPortSetting, not the extracted "COMn" name, and
        /// is only used to build the error dialog texts.
        /// </summary>
        public string m_strComPortName;
        /// <summary>
        /// The last error code, shared by all methods. ReceiveComCommand also stores the status
        /// field of each reply here, so a value of 0 after a reply means the device reported
        /// success.
        /// </summary>
        public uint m_u32ErrorCode;
        /// <summary>
        /// The total byte count of the current download. It is the source file length for file and
        /// firmware downloads and the fixed value 512 for the security download; the block loop
        /// derives its block count from it.
        /// </summary>
        public uint m_DownloadFileSize;
        /// <summary>
        /// Running count of bytes sent during a download. It is reset to 0 at the start and
        /// increased after each block, and its value is what gets passed to progress.Report.
        /// </summary>
        public uint m_dwDownloadedSize;
        /// <summary>
        /// Running count of bytes received during an upload, reset to 0 at the start of
        /// FileUpLoadTask and reported after each written block.
        /// </summary>
        public uint m_dwUploadedSize;

        /// <summary>
        ///  ＣＯＭポートの設定
        /// </summary>
        /// <param name="strComName">COM1～COM256</param>
        /// <returns>成功:true 失敗:false</returns>
        public bool ComPortSetting(string strComName)
        {
            // 使用中...
            if (hComPort.IsOpen == true)
            {
                // Returns false without changing the settings or the error code when the port is
                // already open, because a SerialPort's PortName cannot be changed while it is
                // open.
                return false;
            }

            // Pulls a "COMn" token out of the caller's string, for example "COM12" from a display
            // text that contains it. A null result means no usable port name was found.
            string strPortName = GetComPortName(strComName);
            if (String.IsNullOrEmpty(strPortName)) {
                // The error code is stored before the modal dialog blocks, so a caller that reads
                // GetErrorCode after this method returns false sees COM_NONE_ERROR.
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                MessageBox.Show(
                    Properties.Resources.ERR_MSG_COMポートに接続できません + Environment.NewLine + Properties.Resources.ERR_MSG_EFP接続設定を確認してください, 
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return false;
            }

            // The line runs at 9600 baud with 8 data bits, no parity, one stop bit and no
            // handshake. The 500 ms read and write timeouts bound each single call only; the
            // receive loops catch read timeouts and retry until dwComTimeOut runs out.
            hComPort.PortName = strPortName;
            hComPort.BaudRate = 9600;
            hComPort.DataBits = 8;
            hComPort.Parity = Parity.None;
            hComPort.Handshake = Handshake.None;
            hComPort.StopBits = StopBits.One;
            hComPort.ReadTimeout = 500;
            hComPort.WriteTimeout = 500;
            // The name is stored only after all port properties are set, so a failed call keeps
            // the previous value for later messages.
            m_strComPortName = strComName;
            return true;
        }

        /// <summary>
        /// COMポートタイムアウトの設定
        /// </summary>
        /// <param name="TimeOut">タイムアウト時間</param>
        public void SetComPortTimeout(int TimeOut)
        {
            // Sets both directions in milliseconds. PbtExecCommand_CompCheckTask raises this to
            // 600000 ms; nothing here restores it, so later operations keep the longer timeout
            // until this method or ComPortSetting sets it again.
            hComPort.ReadTimeout = TimeOut;
            hComPort.WriteTimeout = TimeOut;
        }

        /// <summary>
        /// COMポートのオープン
        /// </summary>
        /// <returns>成功:true 失敗:false</returns>
        public bool ComPortOpen()
        {
            // Closes any earlier session first so that the open below starts from a closed port.
            // The short sleep follows each Close call throughout the class.
            hComPort.Close();
            Thread.Sleep(1);

            if(hComPort.IsOpen == true)
            {
                // The in-use branch sets COM_USED_ERROR and shows the port name from
                // m_strComPortName before returning false without trying to open.
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_USED_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_は使用中です + Environment.NewLine + Properties.Resources.ERR_MSG_EFP接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return false;
            }

            try
            {
                // Open throws when the port is held elsewhere, does not exist or cannot be
                // configured. The dialog appends ex.Message so the user sees the system's reason.
                hComPort.Open();
            }
            catch (Exception ex)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_詳細 + Environment.NewLine + ex.Message,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                // 開ききっていない可能性があるので、閉じておく。
                if(hComPort.IsOpen == true)
                {
                    hComPort.Close();
                    Thread.Sleep(1);
                }
                return false;
            }

            try
            {
                // Drops any bytes left in the driver buffers so that the first reply read by
                // ReceiveComCommand starts with the device's '{' and not with leftover data. If
                // discarding fails, the port is closed again and the method reports
                // COM_SETTING_ERROR.
                hComPort.DiscardInBuffer();
                hComPort.DiscardOutBuffer();
            }
            catch (Exception)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SETTING_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                hComPort.Close();
                Thread.Sleep(1);
                return false;
            }

            // True means the port is open with empty buffers, which is the state every command
            // method expects.
            return true;
        }

        /// <summary>
        /// COMポートのオープン
        /// </summary>
        /// <param name="u32TimeoutTime"></param>
        /// <returns>成功:true 失敗:false</returns>
        public bool ComPortOpen(uint u32TimeoutTime)
        {
            // This overload adds an elapsed-time check to the same open sequence as ComPortOpen().
            hComPort.Close();
            Thread.Sleep(1);

            // 処理開始時間の取得
            DateTime dtStartTime = DateTime.Now;

            if (hComPort.IsOpen == true)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_USED_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_は使用中です + Environment.NewLine + Properties.Resources.ERR_MSG_EFP接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                
                return false;
            }

            try
            {
                hComPort.Open();
            }
            catch (Exception ex)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_詳細 + Environment.NewLine + ex.Message,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                // 開ききっていない可能性があるので、閉じておく。
                if (hComPort.IsOpen == true)
                {
                    hComPort.Close();
                    Thread.Sleep(1);
                }
                return false;
            }

            // 接続に要した時間の算出
            TimeSpan ts = DateTime.Now - dtStartTime;
            // The elapsed time covers only the close, the sleep and Open. A limit of 0 disables
            // the check. For example, with a limit of 2000 and an Open call that takes 2500 ms,
            // the port did open but is closed again and COM_OPEN_TIMEOUT_ERROR is returned.
            if (u32TimeoutTime > 0 && ts.TotalMilliseconds > u32TimeoutTime)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_TIMEOUT_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました,
                    Properties.Resources.ERR_MSG_接続タイムアウトエラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                // 開ききっていない可能性があるので、閉じておく。
                if(hComPort.IsOpen == true)
                {
                    hComPort.Close();
                    Thread.Sleep(1);
                }
                return false;
            }

            try
            {
                hComPort.DiscardInBuffer();
                hComPort.DiscardOutBuffer();
            }
            catch (Exception)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SETTING_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                hComPort.Close();
                Thread.Sleep(1);
                return false;
            }

            // Reached only when the port opened within the limit and its buffers were cleared.
            return true;
        }

        /// <summary>
        /// COMポートのオープン
        /// </summary>
        /// <param name="u32RetryTimes"></param>
        /// <returns>成功:true 失敗:false</returns>
        public bool ComPortOpen_ErrorRetry(uint u32RetryTimes)
        {
            // bComOpenFinished ends the retry loop, bComOpenFailure records whether the last
            // attempt threw, and strExceptionMessage keeps that attempt's message for the dialog.
            bool bComOpenFinished = false;
            bool bComOpenFailure = false;
            string strExceptionMessage = null;
            uint u32RetryCount = 0;

            hComPort.Close();

            Thread.Sleep(1);
            // 使用中
            if (hComPort.IsOpen == true)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_USED_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_は使用中です + Environment.NewLine + Properties.Resources.ERR_MSG_EFP接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );
                return false;
            }

            // Each pass makes one open attempt. With u32RetryTimes set to 3, attempts 1 and 2 fail
            // and sleep one second each, then attempt 3 either succeeds or ends the loop as a
            // failure. A value of 0 or 1 allows only a single attempt.
            do
            {
                bComOpenFailure = false;
                try
                {
                    u32RetryCount++;
                    hComPort.Open();
                    // The break leaves the loop after a successful Open, but the finally block
                    // still runs first and sets bComOpenFinished, with bComOpenFailure still
                    // false.
                    break;
                }
                catch (Exception ex)
                {
                    bComOpenFailure = true;
                    strExceptionMessage = ex.Message;
                }
                finally
                {
                    if (!bComOpenFailure)
                    {
                        bComOpenFinished = true;
                    }
                    else
                    {
                        // A failed attempt waits one second only when more attempts remain, so the
                        // last failure returns without an extra delay.
                        if (u32RetryCount < u32RetryTimes)
                        {
                            Thread.Sleep(1000);
                        }
                        else
                        {
                            bComOpenFinished = true;
                        }
                    }
                }
            } while (!bComOpenFinished);

            // Only the last attempt's exception message is shown, and only one dialog appears
            // however many attempts failed.
            if (bComOpenFailure)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_OPEN_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_詳細 + Environment.NewLine + strExceptionMessage,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                // 開ききっていない可能性があるので、閉じておく。
                if (hComPort.IsOpen == true)
                {
                    hComPort.Close();
                    Thread.Sleep(1);
                }
                return false;
            }

            // This runs the same buffer discard as the other open methods. Because it comes after
            // the retry loop, a discard failure is not retried.
            try
            {
                hComPort.DiscardInBuffer();
                hComPort.DiscardOutBuffer();
            }
            catch (Exception)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SETTING_ERROR);
                MessageBox.Show(
                    m_strComPortName + Properties.Resources.ERR_MSG_との接続に失敗しました + Environment.NewLine + Properties.Resources.ERR_MSG_EFPとの接続および接続設定を確認してください,
                    Properties.Resources.ERR_MSG_接続エラー,
                    MessageBoxButtons.OK, MessageBoxIcon.Error
                );

                hComPort.Close();
                Thread.Sleep(1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// COMポートのクローズ
        /// </summary>
        public void ComPortClose()
        {
            // The method does nothing when the port is already closed. A Close failure sets
            // COM_CLOSE_ERROR and shows a dialog but is not rethrown, so callers continue as if
            // the port were closed.
            if(hComPort.IsOpen)
            {
                try
                {
                    // COMポートを開いている場合は閉じる
                    hComPort.Close();
                    Thread.Sleep(1);
                }
                catch (Exception ex)
                {
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_CLOSE_ERROR);
                    MessageBox.Show(
                        Properties.Resources.ERR_MSG_EFPとの切断に失敗しました + Environment.NewLine + Environment.NewLine + Properties.Resources.ERR_MSG_詳細 + Environment.NewLine + ex.Message,
                        Properties.Resources.ERR_MSG_接続エラー,
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                }
            }
        }

        /// <summary>
        /// COMポートの接続状態を確認
        /// </summary>
        /// <returns></returns>
        public bool ComPortIsOpen()
        {
            // Every command method checks this value before it touches the buffers, and returns
            // COM_NONE_ERROR or false when it is false.
            return hComPort.IsOpen;
        }

        /// <summary>
        /// チェックＣＯＭポートのオープン
        /// </summary>
        /// <param name="strComName">COM1～COM256</param>
        /// <returns>成功:true 失敗:false</returns>
         public bool CheckComPortOpen(string strComName)
        {
            // ＣＯＭポートの設定
            if (!ComPortSetting(strComName))
            {
                // ComPortSetting returns false both for an unusable name and for a port that is
                // already open. Only the first case shows a dialog.
                return false;
            }

            // ComPortOpen shows its own dialogs and sets the error code, so this method passes its
            // result on unchanged.
            bool bResponse = ComPortOpen();

            // CloseのシーケンスはSetting中には行わない
            if (hComPort.IsOpen == true) {
                // The port is closed on every path, so this method only tests whether the named
                // port can be opened and leaves it closed for the caller.
                hComPort.Close();
                Thread.Sleep(1);
            }

            return bResponse;
        }

        /// <summary>
        /// COMポート名の取得
        /// </summary>
        /// <param name="strComName">COM名文字列</param>
        /// <returns>COMポート名（取得できない場合は null）</returns>
        public string GetComPortName(string strComName)
        {
            string strPortName = null;
            // Matches "COM" followed by one to three digits, the first not 0, so any name from
            // "COM1" to "COM999" can match. The match may sit inside a longer text: "COM1234"
            // yields "COM123" and "COM0" yields no match.
            Regex hRegAlphabet = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            try { 
                // A null input makes IsMatch throw ArgumentNullException. That exception is caught
                // below, so null also returns null.
                if (hRegAlphabet.IsMatch(strComName))
                {
                    // Captures[0] of the whole match is the matched text itself, so the first
                    // occurrence of the pattern is returned.
                    strPortName = hRegAlphabet.Match(strComName).Captures[0].Value;
                }
            }
            catch (Exception)
            {   // 例外時は、null
                strPortName = null;
            }
            return strPortName;
        }

        /// <summary>
        /// アップロードでファイル情報を得るコマンド動作を行う
        /// </summary>
        /// <param name="pCfFileInfo"> 受信したファイル情報が格納される </param>
        /// <param name="byAreaNo"> 取得対象エリア </param>
        /// <returns></returns>
        internal ComDefine.ERR_CODE GetFileInfoSearchArea_ForUpload(ref ComDefine.CF_FILE_INFO pCfFileInfo, byte byAreaNo)
        {
            string strCmdString;
            // Replies are read into a 1024-byte buffer. ReceiveComCommand fails any frame whose
            // declared size exceeds the buffer length.
            byte[] byRecvData = new byte[1024];
            int nRecvDataLen = 0;

            // This method returns a code instead of a bool. Unlike the later commands, it does not
            // close the port on send, receive or parse failures.
            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return ComDefine.ERR_CODE.COM_NONE_ERROR;
            }
            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // The command is "1A81" followed by the area number as two hex digits, so area 3
            // produces "1A8103".
            strCmdString = string.Format("{0:X4}{1:X2}", 0x1A81, byAreaNo);

            //送信コマンドバイトデータ生成
            ComDefine.ERR_CODE BuildComRet;
            byte[] byteBuffer;
            BuildComRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (BuildComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                return BuildComRet;
            }

            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            // コマンド送信
            ComDefine.ERR_CODE SndComRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);
            if (SndComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                return SndComRet;
            }

            bool bRecvRet;
            // The 5-second command timeout set just before the send is what bounds this wait. On
            // failure, the stored code is either the device's nonzero status or a local receive or
            // timeout error.
            bRecvRet = ReceiveComCommand(ref byRecvData, ref nRecvDataLen);
            if (bRecvRet != true)
            {
                // The cast turns the stored error code, whether a device status or a local code,
                // back into the return type.
                return (ComDefine.ERR_CODE)GetErrorCode();
            }
            else
            {
                //ファイル情報取得
                if (SetFileInfoFromRecvData(byRecvData, nRecvDataLen, ref pCfFileInfo) != true)
                {
                    // The reply frame passed the status check but its trailing fields could not be
                    // parsed, so pCfFileInfo stays unchanged.
                    SetErrorCode((uint)ComDefine.ERR_CODE.UPLOAD_FILE_INFO_ERROR);
                    return ComDefine.ERR_CODE.UPLOAD_FILE_INFO_ERROR;
                }
            }

            return ComDefine.ERR_CODE.NO_ERROR;
        }

        /// <summary>
        /// ファイル一覧でファイル情報を得るコマンド動作を行う
        /// </summary>
        /// <param name="pCfFileInfo"> 受信したファイル情報が格納される </param>
        /// <param name="byAreaNo"> 取得対象エリア </param>
        /// <returns></returns>
        internal ComDefine.ERR_CODE GetFileInfoSearchArea_ForFileList(ref ComDefine.CF_FILE_INFO pCfFileInfo, byte byAreaNo)
        {
            string strCmdString;
            byte[] byRecvData = new byte[1024];
            int nRecvDataLen = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return ComDefine.ERR_CODE.COM_NONE_ERROR;
            }
            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // The same layout as the upload query, but with command 0x1A82, so area 3 produces
            // "1A8203".
            strCmdString = string.Format("{0:X4}{1:X2}", 0x1A82, byAreaNo);

            //送信コマンドバイトデータ生成
            ComDefine.ERR_CODE BuildComRet;
            byte[] byteBuffer;
            BuildComRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (BuildComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                return BuildComRet;
            }

            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            // コマンド送信
            ComDefine.ERR_CODE SndComRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);
            if (SndComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                return SndComRet;
            }

            // The bool result is not used. The status that ReceiveComCommand stored in
            // m_u32ErrorCode decides what happens next.
            ReceiveComCommand(ref byRecvData, ref nRecvDataLen);
            uint ret = GetErrorCode();
            // Status 0 and status 0x7007 both come with a frame whose trailing fields are parsed
            // into pCfFileInfo. Any other value skips parsing and is returned as is.
            if (ret == 0 || ret == 0x7007)  /* ( 正常 or ファイルなし )  */
            {
                //受信データよりファイル情報設定
                if (SetFileInfoFromRecvData(byRecvData, nRecvDataLen, ref pCfFileInfo) != true)
                {
                    SetErrorCode((uint)ComDefine.ERR_CODE.UPLOAD_FILE_INFO_ERROR);
                    return ComDefine.ERR_CODE.UPLOAD_FILE_INFO_ERROR;
                }
            }
            // The device status is returned unchanged after the cast, so callers receive 0x7007
            // itself when it occurs, or the local receive error when no valid frame arrived.
            return (ComDefine.ERR_CODE)ret;
        }

        /// <summary>
        /// 受信データよりファイル情報設定
        /// </summary>
        /// <param name="byRecvData">受信データ</param>
        /// <param name="nRecvDataLen">受信データ長</param>
        /// <param name="pCfFileInfo">CF_FILE_INFO データ構造体</param>
        /// <returns></returns>
        internal bool SetFileInfoFromRecvData(byte[] byRecvData, int nRecvDataLen, ref ComDefine.CF_FILE_INFO pCfFileInfo)
        {
            // Fields are read from the end of the frame, all as hex text. Counting back from the
            // closing byte at nRecvDataLen-1, they are attribute (2), access time (4), modified
            // time (8), created time (8) and size (8), which together with the closing byte make
            // 31 bytes. The name starts at offset 13. For example, with nRecvDataLen 60 the
            // attribute sits at 57–58, the size at 29–36 and the name at 13–28, which is 60-13-31
            // = 16 bytes.
            string strTmp;   //更新日時やファイル名等一時的な格納場所
            // 属性

            if (GlobalUtilities.Utf8BytesToString(byRecvData, nRecvDataLen - 1 - 2, 2, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }
            // The attribute is two hex digits, so "21" parses to 0x21 (33).
            byte byAttr;
            // NumberStyles.HexNumber accepts only hex digits without a "0x" prefix. A non-hex
            // character makes the parse fail and the method return false before anything is
            // written.
            if (Byte.TryParse(strTmp, NumberStyles.HexNumber, null, out byAttr) != true)
            {
                return false;
            }

            // 更新時刻
            if (GlobalUtilities.Utf8BytesToString(byRecvData, nRecvDataLen - 1 - 2 - 4, 4, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }
            // Four hex digits fit a ushort. This field carries only the date half that the
            // download commands send as the access time.
            ushort dwATime;
            if (UInt16.TryParse(strTmp, NumberStyles.HexNumber, null, out dwATime) != true)
            {
                return false;
            }

            // 更新日付
            if (GlobalUtilities.Utf8BytesToString(byRecvData, nRecvDataLen - 1 - 2 - 4 - 8, 8, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }
            // The modified and created values are eight hex digits each, which is a full 32-bit
            // FAT value with the date in the upper 16 bits.
            uint dwMTime;
            if (UInt32.TryParse(strTmp, NumberStyles.HexNumber, null, out dwMTime) != true)
            {
                return false;
            }

            // 作成時刻
            if (GlobalUtilities.Utf8BytesToString(byRecvData, nRecvDataLen - 1 - 2 - 4 - 8 - 8, 8, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }
            uint dwCTime;
            if (UInt32.TryParse(strTmp, NumberStyles.HexNumber, null, out dwCTime) != true)
            {
                return false;
            }

            // サイズ
            if (GlobalUtilities.Utf8BytesToString(byRecvData, nRecvDataLen - 1 - 2 - 4 - 8 - 8 - 8, 8, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }
            // The size is eight hex digits, so the largest file size this field can express is
            // 0xFFFFFFFF.
            uint dwFileSize;
            if (UInt32.TryParse(strTmp, NumberStyles.HexNumber, null, out dwFileSize) != true)
            {
                return false;
            }

            // ファイル名
            if (GlobalUtilities.Utf8BytesToString(byRecvData, 1 + 4 + 4 + 4, (nRecvDataLen - 13 - 31), out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }

            // ファイル設定
            pCfFileInfo.byAttr = byAttr;
            pCfFileInfo.dwATime = dwATime;
            pCfFileInfo.dwMTime = dwMTime;
            pCfFileInfo.dwCTime = dwCTime;
            pCfFileInfo.dwFileSize = dwFileSize;
            pCfFileInfo.strFileName = strTmp;

            return true;
        }

        /// <summary>
        /// ファイルダウンロードスタートコマンド動作を行う
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="strFilePath"></param>
        /// <param name="token"></param>
        public void FileDownLoadTask(IProgress<int> progress, ref string strFilePath, CancellationToken token)
        {
            string strCmdString;
            string strFileName = null;
            // データ受信バッファ
            byte[] byRecvData = new byte[1024];
            // The write buffer holds 2049 bytes, but only the first 64 are filled and sent per
            // block.
            byte[] byWriteData = new byte[2048 + 1];
            ComDefine.ERR_CODE QueRet;
            uint u32Loop;
            uint QuotientDountLength = 0;
            uint RemainderDataLength = 0;
            // ファイル属性
            byte byAttr;
            int nRecvDataLen = 0;
            // The counter is reset before any validation, so a progress display that reads it
            // after an early return shows 0.
            m_dwDownloadedSize = 0;

            //データ書き込み用ストリーム
            FileStream fs = null;
            FileInfo hFileInfo;

            //拡張子チェック
            string strFileExt = Path.GetExtension(strFilePath).ToLower();
            // The comparison runs on the lower-cased extension, so ".MOT" is accepted. Any other
            // extension, or none, fails before the file is touched.
            if ((strFileExt != ".mot")
                && (strFileExt != ".hex")
                && (strFileExt != ".hxw")
                && (strFileExt != ".pbt"))
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR);
                return;
            }

            //ファイル情報取得
            try
            {
                // Security and access exceptions map to FILE_OPEN_ERROR. Any other constructor
                // exception, such as a malformed path, maps to FILE_NAME_ERROR.
                hFileInfo = new FileInfo(strFilePath);
            }
            catch (System.Security.SecurityException)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }
            catch (UnauthorizedAccessException)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }
            catch (Exception)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_ERROR);
                return;
            }

            //存在しない場合はエラー
            if (hFileInfo.Exists == false)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR);
                return;
            }

            //ファイル名の抽出
            strFileName = Path.GetFileName(strFilePath);

            //ファイル名に使えない文字が含まれていたらエラー
            if (GlobalUtilities.HasInvalidFileNameChars(strFileName) == true)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR);
                return;
            }

            //ファイルパスの最大長の指定
            if (strFileName.Length > Define.MAX_FILE_NAME_LEN)
            {
                // The limit is checked in UTF-16 characters of the bare file name, not in the
                // UTF-8 bytes that are later sent.
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_MAX_LEN_ERROR);
                return;
            }

            //ファイル属性の結合
            FileAttributes fileAttr = hFileInfo.Attributes;

            // Single values and combinations of ReadOnly, Archive and Hidden are accepted. Any
            // other attribute set is rejected as an error.
            if (fileAttr == FileAttributes.Normal)                 // 標準
            {
                // Normal maps to 0 rather than to its own flag value. ReadOnly, Hidden and Archive
                // map to 1, 2 and 32, which equal their FileAttributes flag values.
                byAttr = 0;
            }
            else if (fileAttr == FileAttributes.ReadOnly)           // 読込専用
            {
                byAttr = 1;
            }
            else if (fileAttr == FileAttributes.Archive)            // アーカイブ
            {
                byAttr = 32;
            }
            else if (fileAttr == FileAttributes.Hidden)             // 隠しファイル
            {
                byAttr = 2;
            }
            else if ((fileAttr & ~(FileAttributes.ReadOnly | FileAttributes.Archive | FileAttributes.Hidden)) == 0)  // 組み合わせ
            {
                // A mix of the three allowed flags is sent as its raw value. For example,
                // ReadOnly|Archive is 0x21, which is 33.
                byAttr = (byte)fileAttr;
            }
            else
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_ATTR_ERROR);
                return;
            }

            //ファイルサイズ取得
            m_DownloadFileSize = (uint)hFileInfo.Length;

            //ファイルサイズが0はエラー
            if (m_DownloadFileSize <= 0)
            {
                // Because the field is unsigned, this test rejects only empty files.
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR);
                return;
            }

            try
            {
                // The file is opened before the port check, so every later failure path closes
                // this stream before it returns.
                fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                // ファイルストリームを開いている場合は閉じる
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }

            if (ComPortIsOpen() != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return;
            }

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            // Clearing both buffers keeps bytes from an earlier exchange out of the start reply.
            hComPort.DiscardOutBuffer();

            // ファイルのタイムスタンプを取得してコマンド先頭に付ける
            uint u32Time_crt;   // 作成時刻
            uint u32Time_upd;   // 更新日時
            uint u32Time_acc;   // アクセス日時
            // Each timestamp is packed by GetFileTimeVal into FAT form, with the date in the upper
            // 16 bits and the time in the lower 16 bits.
            u32Time_crt = GetFileTimeVal(hFileInfo.CreationTime);
            u32Time_upd = GetFileTimeVal(hFileInfo.LastWriteTime);
            u32Time_acc = GetFileTimeVal(hFileInfo.LastAccessTime);
            // Shifting right by 16 and masking keeps only the date half, which the command sends
            // as four hex digits.
            u32Time_acc = ((u32Time_acc >> 16) & 0xffff); // アクセス時刻に日時は無い

            // The command is "3200", then the file name as text, then the size, created time and
            // modified time as eight hex digits each, the access date as four hex digits and the
            // attribute as two. The & 0xEF clears bit 0x10 of the attribute before sending. For
            // example, a 150-byte file sends its size as "00000096".
            strCmdString = string.Format("{0:X4}{1}{2:X8}{3:X8}{4:X8}{5:X4}{6:X2}", 0x3200, strFileName, (uint)hFileInfo.Length, u32Time_crt, u32Time_upd, u32Time_acc, byAttr & 0xEF);

            //送信コマンドバイトデータ生成
            byte[] byteBuffer;
            QueRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)QueRet);
                return;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            // The 5-second timeout applies to the start reply that follows. The send itself is
            // bounded by the port's write timeout.
            QueRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);

            // Dropping the reference lets the encoded command be collected before the transfer
            // loop.
            byteBuffer = null;

            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return;
            }

            //ダウンロード・スタートの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    // Data is sent only after the device reports status 0 to the start command. On
                    // failure, the code that ReceiveComCommand stored is kept, because the
                    // SetErrorCode below writes that same value back.
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(GetErrorCode());
                return;
            }

            //ファイルデータ転送
            QuotientDountLength = m_DownloadFileSize / 64;
            RemainderDataLength = m_DownloadFileSize % 64;
            int nReadLength;
            // 64バイト単位でデータ転送
            for (u32Loop = 0; u32Loop < QuotientDountLength; u32Loop++)
            {
                // Each pass reads up to 64 bytes from the file and sends a full 64-byte block. The
                // read count is checked only after the send and the progress report.
                try
                {
                    // データ読み込み
                    nReadLength = fs.Read(byWriteData, 0, 64);

                    //バルク送信
                    if (BulkOutData(ref byWriteData, 64) != true)
                    {
                        // ストリームの開放
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    // The counter advances by the block size sent. The progress value is the
                    // cumulative byte count, not a percentage.
                    m_dwDownloadedSize += 64;
                    progress.Report(((int)(m_dwDownloadedSize)));

                    // 0の場合はファイル終端
                    if (nReadLength == 0)
                    {
                        // A read of 0 bytes means the stream has reached its end and stops the
                        // block loop.
                        break;
                    }
                }
                catch (Exception)
                {
                    // ストリームの開放
                    if (fs != null)
                    {
                        // Any exception from the read, the send or the progress call closes the
                        // stream and the port and is reported as COM_RECV_ERROR.
                        fs.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //残りのデータ送信
            if (RemainderDataLength != 0)
            {
                // The tail is read and sent with its exact length. It is skipped when the size is
                // a multiple of 64.
                try
                {
                    // データ読み込み
                    nReadLength = fs.Read(byWriteData, 0, (int)RemainderDataLength);

                    //バルク送信
                    if (BulkOutData(ref byWriteData, RemainderDataLength) != true)
                    {
                        // ストリームの開放
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    // After the tail, the counter equals m_DownloadFileSize.
                    m_dwDownloadedSize += RemainderDataLength;
                    progress.Report(((int)m_dwDownloadedSize));
                }
                catch (Exception)
                {
                    // ストリームの開放
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //ダウンロード・エンドの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    // The closing reply reports whether the device accepted the whole file. On
                    // failure, the stored code is whatever ReceiveComCommand set, and no further
                    // code is written here.
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                return;
            }

            // ストリームの開放
            fs.Close();
        }

        /// <summary>
        /// ファイルアップロードスタートコマンド動作を行う
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="strFolder"></param>
        /// <param name="strFileName"></param>
        /// <param name="dwFileSize"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        internal bool FileUpLoadTask(IProgress<int> progress, string strFolder, string strFileName, uint dwFileSize, CancellationToken token)
        {
            // Despite its name, fsMemReader is the output file being written. The receive buffers
            // are 1024 bytes, but each block uses only its first 256.
            FileStream fsMemReader = null;
            string strCmdString;
            uint u32QuotientDataSize;
            uint u32RemainderDataSize;
            byte[] byRxData = new byte[1024];
            byte[] byFileData = new byte[1024];
            int nRecvDataLen = 0;

            // The caller supplies the file size, which sets the number of 256-byte blocks to read.
            // 600 bytes give 2 blocks and an 88-byte tail.
            u32QuotientDataSize = dwFileSize / 256;
            u32RemainderDataSize = dwFileSize % 256;
            m_dwUploadedSize = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return false;
            }
            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // ファイル作る
            string strFilePath = Path.Combine(strFolder, strFileName);
            try
            {
                // FileMode.Create makes a new file or truncates an existing one. A partial file is
                // left on disk if a later step fails.
                fsMemReader = new FileStream(strFilePath, FileMode.Create, FileAccess.Write);
            }
            catch (Exception)
            {
                // ファイルストリームを開いている場合は閉じる
                if (fsMemReader != null)
                {
                    fsMemReader.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return false;
            }

            // The upload start command is "3201" alone, with no parameters.
            strCmdString = string.Format("{0:X4}", 0x3201);

            //送信コマンドバイトデータ生成
            byte[] byteBuffer;
            ComDefine.ERR_CODE QueRet;
            QueRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fsMemReader != null)
                {
                    fsMemReader.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)QueRet);
                return false;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            QueRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);

            byteBuffer = null;

            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fsMemReader != null)
                {
                    fsMemReader.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return false;
            }

            // There is no start reply for this command: the pause is followed directly by the
            // first block read.
            Thread.Sleep(10);       // EFP不安定対策
            //ファイルデータ転送
            for (uint u32TtlRcnt = 0; u32TtlRcnt < u32QuotientDataSize; u32TtlRcnt++)
            {
                //バルク受信
                if (UsbBulkIn(byFileData, 256) != true)
                {
                    // ストリームの開放
                    if (fsMemReader != null)
                    {
                        fsMemReader.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.FILE_READ_ERROR);
                    // A failed block read is reported as FILE_READ_ERROR, which replaces any code
                    // that UsbBulkIn stored.
                    return false;
                }
                // Each block is written to disk as soon as it arrives, so memory use stays at one
                // block whatever the file size.
                fsMemReader.Write(byFileData, 0, 256);
                m_dwUploadedSize += 256;
                progress.Report((((int)m_dwUploadedSize)));
            }

            if (u32RemainderDataSize != 0)
            {
                //バルク受信
                if (UsbBulkIn(byFileData, u32RemainderDataSize) != true)
                {
                    // ストリームの開放
                    if (fsMemReader != null)
                    {
                        fsMemReader.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.FILE_READ_ERROR);
                    return false;
                }
                // The tail writes only u32RemainderDataSize bytes, so the output file ends up
                // exactly dwFileSize bytes long.
                fsMemReader.Write(byFileData, 0, (int)u32RemainderDataSize);
                m_dwUploadedSize += u32RemainderDataSize;
                progress.Report((((int)m_dwUploadedSize)));
            }

            //応答取得
            if (ReceiveComCommand(ref byRxData, ref nRecvDataLen) != true)
            {
                // ストリームの開放
                if (fsMemReader != null)
                {
                    fsMemReader.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                // A failed or nonzero closing reply is reported as COM_RECV_ERROR, which replaces
                // the status that ReceiveComCommand parsed.
                return false;
            }

            // ストリームの開放
            fsMemReader.Close();

            // The method returns true once every block and the final response have been received.
            return true;
        }

        /// <summary>
        /// ファームウェアダウンロードスタートコマンド動作を行う
        /// </summary>
        /// <param name="progress"></param>
        /// <param name="strFilePath"></param>
        public void FwDownLoadTask(IProgress<int> progress, ref string strFilePath)
        {
            // This follows the same validation, start reply, 64-byte block loop and end reply as
            // FileDownLoadTask, differing in the accepted extension and in the start command
            // value.
            string strCmdString;
            string strFileName = null;
            // データ受信バッファ
            byte[] byRecvData = new byte[1024];
            byte[] byWriteData = new byte[2048 + 1];
            ComDefine.ERR_CODE QueRet;
            uint u32Loop;
            uint QuotientDountLength = 0;
            uint RemainderDataLength = 0;
            // ファイル属性
            byte byAttr;
            int nRecvDataLen = 0;
            m_dwDownloadedSize = 0;

            //データ書き込み用ストリーム
            FileStream fs = null;
            FileInfo hFileInfo = null;

            //拡張子チェック
            string strFileExt = Path.GetExtension(strFilePath).ToLower();
            // Only the ".fzw" extension is accepted, compared in lower case.
            if (strFileExt != ".fzw")
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR);
                return;
            }

            //ファイル情報取得
            try
            {
                hFileInfo = new FileInfo(strFilePath);
            }
            catch (System.Security.SecurityException)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }
            catch (UnauthorizedAccessException)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }
            catch (Exception)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_ERROR);
                return;
            }

            //存在しない場合はエラー
            if (hFileInfo.Exists == false)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR);
                return;
            }

            //ファイル名の抽出
            strFileName = Path.GetFileName(strFilePath);

            //ファイル名に使えない文字が含まれていたらエラー
            if (GlobalUtilities.HasInvalidFileNameChars(strFileName) == true)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR);
                return;
            }

            //ファイルパスの最大長の指定
            if (strFileName.Length > Define.MAX_FILE_NAME_LEN)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_NAME_MAX_LEN_ERROR);
                return;
            }

            //ファイル属性の結合
            FileAttributes fileAttr = hFileInfo.Attributes;

            // Single values and combinations of ReadOnly, Archive and Hidden are accepted. Any
            // other attribute set is rejected as an error.
            if (fileAttr == FileAttributes.Normal)                 // 標準
            {
                byAttr = 0;
            }
            else if (fileAttr == FileAttributes.ReadOnly)           // 読込専用
            {
                byAttr = 1;
            }
            else if (fileAttr == FileAttributes.Archive)            // アーカイブ
            {
                byAttr = 32;
            }
            else if (fileAttr == FileAttributes.Hidden)             // 隠しファイル
            {
                byAttr = 2;
            }
            else if ((fileAttr & ~(FileAttributes.ReadOnly | FileAttributes.Archive | FileAttributes.Hidden)) == 0)  // 組み合わせ
            {
                byAttr = (byte)fileAttr;
            }
            else
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_FORMAT_ATTR_ERROR);
                return;
            }

            //ファイルサイズ取得
            m_DownloadFileSize = (uint)hFileInfo.Length;

            //ファイルサイズが0はエラー
            if (m_DownloadFileSize <= 0)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_SIZE_ERROR);
                return;
            }

            try
            {
                fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                // ファイルストリームを開いている場合は閉じる
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.FILE_OPEN_ERROR);
                return;
            }

            if (ComPortIsOpen() != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }

                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return;
            }

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // ファイルのタイムスタンプを取得してコマンド先頭に付ける
            uint u32Time_crt;   // 作成時刻
            uint u32Time_upd;   // 更新日時
            uint u32Time_acc;   // アクセス日時
            u32Time_crt = GetFileTimeVal(hFileInfo.CreationTime);
            u32Time_upd = GetFileTimeVal(hFileInfo.LastWriteTime);
            u32Time_acc = GetFileTimeVal(hFileInfo.LastAccessTime);
            u32Time_acc = ((u32Time_acc >> 16) & 0xffff); // アクセス時刻に日時は無い

            // The layout matches the file download command, but the command value is 0x3202.
            strCmdString = string.Format("{0:X4}{1}{2:X8}{3:X8}{4:X8}{5:X4}{6:X2}", 0x3202, strFileName, (uint)hFileInfo.Length, u32Time_crt, u32Time_upd, u32Time_acc, byAttr & 0xEF);

            //送信コマンドバイトデータ生成
            byte[] byteBuffer;
            QueRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)QueRet);
                return;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            QueRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);

            byteBuffer = null;

            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return;
            }

            //ダウンロード・スタートの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(GetErrorCode());
                return;
            }

            //ファイルデータ転送
            QuotientDountLength = m_DownloadFileSize / 64;
            RemainderDataLength = m_DownloadFileSize % 64;
            int nReadLength;
            // 64バイト単位でデータ転送
            for (u32Loop = 0; u32Loop < QuotientDountLength; u32Loop++)
            {
                try
                {
                    // データ読み込み
                    nReadLength = fs.Read(byWriteData, 0, 64);

                    //バルク送信
                    if (BulkOutData(ref byWriteData, 64) != true)
                    {
                        // ストリームの開放
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    m_dwDownloadedSize += 64;
                    // Progress reports carry the cumulative byte count sent so far, as in
                    // FileDownLoadTask.
                    progress.Report(((int)m_dwDownloadedSize));

                    // 0の場合はファイル終端
                    if (nReadLength == 0)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    // ストリームの開放
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //残りのデータ送信
            if (RemainderDataLength != 0)
            {
                try
                {
                    // データ読み込み
                    nReadLength = fs.Read(byWriteData, 0, (int)RemainderDataLength);

                    //バルク送信
                    if (BulkOutData(ref byWriteData, RemainderDataLength) != true)
                    {
                        // ストリームの開放
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    m_dwDownloadedSize += RemainderDataLength;
                    progress.Report(((int)m_dwDownloadedSize));
                }
                catch (Exception)
                {
                    // ストリームの開放
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //ダウンロード・エンドの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // ストリームの開放
                if (fs != null)
                {
                    fs.Close();
                }
                // USB接続のクローズ
                ComPortClose();
                return;
            }

            // ストリームの開放
            fs.Close();
        }

        /// <summary>
        /// セキュリティ情報ダウンロードコマンド動作を行う
        /// </summary>
        /// <param name="bySecurityData"></param>
        public void SecurityInfoDownLoad(ref byte[] bySecurityData)
        {
            // This sends a 512-byte block held in memory using the file download sequence: a start
            // command, 64-byte blocks and an end reply. No file stream or progress reporting is
            // involved.
            string strCmdString;
            byte[] byRecvData = new byte[1024];
            ComDefine.ERR_CODE QueRet;
            uint u32Loop;
            uint QuotientDountLength = 0;
            uint RemainderDataLength = 0;
            int nRecvDataLen = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return;
            }

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // The size is fixed at 512, so the loop below always runs 8 times.
            m_DownloadFileSize = 512;
            m_dwDownloadedSize = 0;

            // 送信コマンド作成
            strCmdString = string.Format("{0:X4}{1}{2:X8}{3:X8}{4:X8}{5:X4}{6:X2}", 0x3200, "security.sec", m_DownloadFileSize, 0, 0, 0, 0);

            //送信コマンドバイトデータ生成
            byte[] byteBuffer;
            // The start command reuses command 0x3200 with the fixed name "security.sec", a size
            // of 512 and zeros for every timestamp and the attribute.
            QueRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)QueRet);
                return;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            QueRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);

            byteBuffer = null;

            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return;
            }

            //ダウンロード・スタートの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {

                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(GetErrorCode());
                return;
            }

            //ファイルデータ転送
            QuotientDountLength = m_DownloadFileSize / 64;
            // With 512 bytes, the remainder is 0.
            RemainderDataLength = m_DownloadFileSize % 64;

            // 64バイト単位でデータ転送
            for (u32Loop = 0; u32Loop < QuotientDountLength; u32Loop++)
            {
                // Each pass sends the next 64 bytes of bySecurityData. Eight passes cover the
                // declared size of 512.
                try
                {
                    // Each block is copied out of bySecurityData at offset u32Loop*64, so the
                    // array must hold at least 512 bytes. A shorter array makes Array.Copy throw,
                    // which the catch below reports as COM_RECV_ERROR.
                    byte[] byChunk = new byte[64];
                    Array.Copy(bySecurityData, (int)(u32Loop * 64), byChunk, 0, 64);
                    //バルク送信
                    if (BulkOutData(ref byChunk, 64) != true)
                    {

                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    // Only the counter advances here, because this method takes no progress
                    // reporter.
                    m_dwDownloadedSize += 64;
                }
                catch (Exception)
                {
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //残りのデータ送信
            if (RemainderDataLength != 0)
            {
                // This branch is not reached while the size stays fixed at 512.
                try
                {
                    //バルク送信
                    if (BulkOutData(ref bySecurityData, RemainderDataLength) != true)
                    {
                        // USB接続のクローズ
                        ComPortClose();

                        // APIエラーの記録
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return;
                    }
                    m_dwDownloadedSize += RemainderDataLength;
                }
                catch (Exception)
                {
                    // USB接続のクローズ
                    ComPortClose();

                    // APIエラーの記録
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return;
                }
            }

            //ダウンロード・エンドの応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // USB接続のクローズ
                ComPortClose();
                // As in the file downloads, a failed end reply leaves the code that
                // ReceiveComCommand stored.
                return;
            }
        }

        /// <summary>
        /// FwVer ファームウェアバージョン取得
        /// </summary>
        /// <param name="VerInfo"></param>
        /// <returns></returns>
        internal bool GetEfpFirmwareInfo(ref Define.EFP_FW_VER_INFO VerInfo)
        {
            string strCmdString;
            byte[] byRecvData = new byte[1024];
            int nRecvDataLen = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return false;
            }

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // The version query is command "1AF0" with no parameters.
            strCmdString = string.Format("{0:X4}", 0x1AF0);   // ファームウェアバージョン取得

            //送信コマンドバイトデータ生成
            byte[] byteBuffer;
            ComDefine.ERR_CODE QueRet;
            QueRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)QueRet);
                return false;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            QueRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);

            byteBuffer = null;

            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return false;
            }

            // 応答取得
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(GetErrorCode());
                return false;
            }

            string strFwVer;
            // The version text starts at offset 13 and runs up to the byte before the final '}',
            // which is why the length is nRecvDataLen minus 14.
            QueRet = GlobalUtilities.Utf8BytesToString(byRecvData, 13, nRecvDataLen - 14, out strFwVer);
            if (QueRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode(GetErrorCode());
                return false;
            }

            // VersionInfoの構成要素
            string [] arrayItems;
            try
            {
                // The text is split on CRLF, LF or CR, so any of these line endings produce the
                // same item list. Empty items are kept.
                arrayItems = strFwVer.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            }
            catch (Exception)
            {
                // USB接続のクローズ
                ComPortClose();

                // 予期しないフォーマット
                SetErrorCode((uint)ComDefine.ERR_CODE.GET_FW_VER_FAIL_ERROR);
                return false;
            }

            // VersionInfoの要素が6個なければ。失敗。
            if (arrayItems.Length < 6) {
                // USB接続のクローズ
                ComPortClose();

                // 予期しないフォーマット
                SetErrorCode((uint)ComDefine.ERR_CODE.GET_FW_VER_FAIL_ERROR);
                return false;
            }

            // The lines are mapped by position: name, type, memory size, serial number, version
            // and build date.
            VerInfo.strName     = arrayItems[0];
            VerInfo.strType     = arrayItems[1];
            VerInfo.strMemSize  = arrayItems[2];
            VerInfo.strSerialNo = arrayItems[3];
            VerInfo.strVersion  = arrayItems[4];
            VerInfo.strBuildDate = arrayItems[5];

            return true;
        }

        /// <summary>
        /// 外部スイッチモードと非対応のファームウェアバージョンかチェック
        /// </summary>
        /// <param name="VerInfo"></param>
        /// <returns></returns>
        public bool CheckAplSupportedEfpFirmwareType(Define.EFP_FW_VER_INFO VerInfo)
        {
            // Only "Type-ALL", "Type-RX" and "Type-RL78" return true. "Type-R8C", "Type-RA", any
            // other value and null all fall through to false.
            switch (VerInfo.strType)
            {
                case "Type-ALL":
                case "Type-RX":
                case "Type-RL78":
                    return true;
                case "Type-R8C":
                case "Type-RA":
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// PbtExecCommandProc_Before
        /// </summary>
        /// <param name="pCfFileInfo"></param>
        /// <returns></returns>
        internal bool PbtExecCommand_BeforeCheck(ref ComDefine.CF_FILE_INFO pCfFileInfo)
        {
            // This is step one of the PBT sequence. It sends subcommand 1 and parses the reply's
            // trailing file-information fields the same way as the area queries.
            string strCmdString;
            byte[] byRecvData = new byte[1024];
            int nRecvDataLen = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return false;
            }
            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // The command is "1A90" followed by the subcommand as two hex digits, so this one
            // produces "1A9001".
            strCmdString = string.Format("{0:X04}{1:X02}", 0x1A90, 1);

            //送信コマンドバイトデータ生成
            ComDefine.ERR_CODE BuildComRet;
            byte[] byteBuffer;
            BuildComRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (BuildComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)BuildComRet);
                return false;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            ComDefine.ERR_CODE SndComRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);
            if (SndComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return false;
            }

            // レスポンス受信
            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // The code is saved before ComPortClose, which can overwrite it with
                // COM_CLOSE_ERROR, and is then restored.
                uint u32ErrorCode = GetErrorCode();

                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(u32ErrorCode);
                return false;
            }

            //ファイル情報取得
            if (SetFileInfoFromRecvData(byRecvData, nRecvDataLen, ref pCfFileInfo) != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.UPLOAD_FILE_INFO_ERROR);
                // A successful reply whose fields cannot be parsed closes the port and is reported
                // as UPLOAD_FILE_INFO_ERROR.
                return false;
            }

            return true;
        }

        /// <summary>
        /// PbtExecCommandProc_Start
        /// </summary>
        /// <returns></returns>
        internal bool PbtExecCommand_Start()
        {
            string strCmdString;
            byte[] byRecvData = new byte[1024];
            int nRecvDataLen = 0;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return false;
            }

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            // Step two sends subcommand 2, producing "1A9002", and only checks that the reply
            // status is 0.
            strCmdString = string.Format("{0:X04}{1:X02}", 0x1A90, 2); 
            // 送信コマンドバイトデータ生成
            ComDefine.ERR_CODE BuildComRet;
            byte[] byteBuffer;
            BuildComRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (BuildComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)BuildComRet);
                return false;
            }

            //コマンド送信
            // 5秒のタイムアウトを設定
            SetComTimeOut(5);
            ComDefine.ERR_CODE SndComRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);
            if (SndComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return false;
            }

            if (ReceiveComCommand(ref byRecvData, ref nRecvDataLen) != true)
            {
                // The same save-and-restore around ComPortClose as in the before-check, so the
                // caller sees the device's code.
                uint u32ErrorCode = GetErrorCode();

                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode(u32ErrorCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// PbtExecCommandProc_CompCheckTask
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        internal bool PbtExecCommand_CompCheckTask(CancellationToken token)
        {
            // Step three sends subcommand 3, producing "1A9003", then waits through any number of
            // "running" replies until a final status arrives.
            string strCmdString;
            bool bRet = false;
            uint u32ErrorCode;

            if (ComPortIsOpen() != true)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_NONE_ERROR);
                return false;
            }

            // 圧縮自己解凍ＥＸＥの処理が最大10分の為、コマンド処理時間も10分に延長
            SetComPortTimeout(600000);

            // USBバッファのクリア
            hComPort.DiscardInBuffer();
            hComPort.DiscardOutBuffer();

            strCmdString = string.Format("{0:X04}{1:X02}", 0x1A90, 3); 

            //送信コマンドバイトデータ生成
            ComDefine.ERR_CODE BuildComRet;
            byte[] byteBuffer;
            BuildComRet = BuildProtocolGetBytes(strCmdString, out byteBuffer);
            if (BuildComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // エラー取得
                SetErrorCode((uint)BuildComRet);
                return false;
            }

            // Set after building the command: 600 seconds for the receive loop, matching the
            // 600000 ms per-call port timeout set above.
            SetComTimeOut(600);

            //コマンド送信
            ComDefine.ERR_CODE SndComRet = SendComCommand((uint)byteBuffer.Length, byteBuffer);
            if (SndComRet != ComDefine.ERR_CODE.NO_ERROR)
            {
                // USB接続のクローズ
                ComPortClose();

                // APIエラーの記録
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_SEND_ERROR);
                return false;
            }

            // Each pass reads one whole reply into a fresh buffer. Because ReceiveComCommand
            // starts its clock on each call, every "running" reply opens a new 600-second window.
            while (true)
            {
                byte[] byRecvData2 = new byte[1024];
                int nRecvDataLen2 = 0;

                bRet = ReceiveComCommand(ref byRecvData2, ref nRecvDataLen2);
                u32ErrorCode = GetErrorCode();
                // A PBT_EXEC_RUNNING status keeps the loop going, with both timeouts set again to
                // ten minutes.
                if (u32ErrorCode == (uint)ComDefine.ERR_CODE.PBT_EXEC_RUNNING)
                {
                    SetComPortTimeout(600000);
                    SetComTimeOut(600);
                }
                else if (u32ErrorCode == 0)
                {
                    // Status 0 ends the loop with the port still open and the error code at 0.
                    SetErrorCode(u32ErrorCode);
                    // 受信完了
                    break;
                }
                else
                {
                    // USB接続のクローズ
                    ComPortClose();

                    // Any other status or local error closes the port, stores that code and ends
                    // the loop.
                    SetErrorCode(u32ErrorCode);
                    // その他の応答
                    break;
                }

                Thread.Sleep(1);
            }

            // bRet is the last ReceiveComCommand result, which is true only when the final status
            // was 0.
            return bRet;
        }

        /// <summary>
        /// 送信バイトデータにプロトコルエンコードを実行し、送信データを生成する
        /// </summary>
        /// <param name="strParameter">コマンドIDを含む送信文字列</param>
        /// <param name="byBytes">送信対象用入力バイトデータ</param>
        /// <returns>成功:true 失敗:false</returns>
        public ComDefine.ERR_CODE BuildProtocolGetBytes(string strParameter, out byte[] byBytes)
        {
            // byBytes stays null when the length cannot be computed.
            byBytes = null;

            string strCmdLength;

            // バイト数に変換する
            ComDefine.ERR_CODE ret;
            int nLength;
            // The length counts UTF-8 bytes, not characters. "1A8103" is 6 bytes, and a file name
            // with multibyte characters counts each character as its full byte length.
            ret = GlobalUtilities.GetUtf8ByteCount(strParameter, out nLength);
            if (ret != ComDefine.ERR_CODE.NO_ERROR)
            {
                return ret;
            }
            // The length is formatted as at least four upper-case hex digits, so 6 becomes "0006".
            strCmdLength = string.Format("{0:X04}", nLength);

            // コマンドID以降の部分
            string strNext = String.Format("{0:X2}{1:0}{2:0}{3:X2}", '<', strCmdLength, strParameter, '>');

            // 送信データバイトにする
            ret = GlobalUtilities.Utf8StringToBytes(strNext, out byBytes);

            // The frame is the '<' argument, the four-digit length, the command text and the '>'
            // argument, in that order, converted to UTF-8 bytes.
            return ret;
        }

        /// <summary>
        /// コマンドのタイムアウト時間設定
        /// </summary>
        /// <param name="dwTime">秒単位のタイムアウト時間</param>
        public void SetComTimeOut(uint dwTime)
        {
            // The value is in seconds. The command methods set 5, or 600 for the PBT completion
            // wait, and the value stays in force until changed.
            dwComTimeOut = dwTime;
        }

        /// <summary>
        /// コマンドのタイムアウト時間取得
        /// </summary>
        /// <returns>秒単位のタイムアウト時間</returns>
        public uint GetComTimeOut()
        {
            return (dwComTimeOut);
        }

        /// <summary>
        /// アプリケーションのエラーコード設定
        /// </summary>
        /// <param name="u32ErrCode"></param>
        public void SetErrorCode(uint u32ErrCode)
        {
            // Any method may overwrite this value, so callers must read it straight after the call
            // they are checking.
            m_u32ErrorCode = u32ErrCode;
        }

        /// <summary>
        /// アプリケーションのエラーコード取得
        /// </summary>
        /// <returns>エラーコード</returns>
        public uint GetErrorCode()
        {
            return m_u32ErrorCode;
        }

        /// <summary>
        /// 設定されたコマンドを送信する
        /// </summary>
        /// <param name="u32SendLength">送信バイト数</param>
        /// <param name="lpbyCmdLine">送信バイトデータ</param>
        /// <returns></returns>
        internal ComDefine.ERR_CODE SendComCommand(uint u32SendLength, byte[] lpbyCmdLine)
        {
            // The command is written in slices of at most 64 bytes with a 10 ms pause after each
            // one.
            ComDefine.ERR_CODE iret = ComDefine.ERR_CODE.NO_ERROR;
            uint u32Req_size;
            uint u32Rem_size;
            uint u32SendCnt = 0;

            // For example, 150 bytes go out as 64, 64 and 22, with three pauses.
            while (u32SendCnt < u32SendLength)
            {
                u32Rem_size = u32SendLength - u32SendCnt;
                if (u32Rem_size > 64)
                {
                    u32Req_size = 64;
                }
                else
                {
                    u32Req_size = u32Rem_size;
                }

                // コマンド送信
                try
                {
                    // An InvalidOperationException, which occurs when the port is closed, maps to
                    // COM_OPEN_ERROR, a write timeout maps to COM_TIMEOUT_ERROR and anything else
                    // maps to COM_SEND_ERROR. The first failure stops the remaining slices.
                    hComPort.Write(lpbyCmdLine, (int)u32SendCnt, (int)u32Req_size);
                }
                catch (System.InvalidOperationException)
                {
                    iret = ComDefine.ERR_CODE.COM_OPEN_ERROR;
                }
                catch (System.TimeoutException)
                {
                    iret = ComDefine.ERR_CODE.COM_TIMEOUT_ERROR;
                }
                catch (Exception)
                {
                    iret = ComDefine.ERR_CODE.COM_SEND_ERROR;
                }

                if (iret != ComDefine.ERR_CODE.NO_ERROR)
                {
                    break;
                }

                Thread.Sleep(10);       // EFP不安定対策

                u32SendCnt += u32Req_size;
            }

            // The result is returned without being stored, so callers decide which code to record.
            return iret;
        }

        /// <summary>
        /// コマンドを受信する
        /// </summary>
        /// <param name="lpbyCmdLine">バッファ</param>
        /// <param name="nRecvLength">受信バイト数</param>
        /// <returns></returns>
        public bool ReceiveComCommand(ref byte[] lpbyCmdLine, ref int nRecvLength)
        {
            // This reads one framed reply into lpbyCmdLine. The frame starts with '{', has four
            // hex digits of length in bytes 1–4, ends with '}' and carries a four-hex-digit status
            // at characters 9–12. It returns true only when that status is 0.
            DateTime dtTimeOutStartime;
            TimeSpan ts;
            string strCmdData;
            // 受信済みサイズ
            int nRecvSize = 0;
            // 読み出しバイナリサイズ
            int nReadSize;
            // パラメータサイズ
            uint u32ParamSize = 0;
            // バッファ最大サイズ
            int nBufferSize = lpbyCmdLine.Length;

            // 受信処理開始時間を取得
            dtTimeOutStartime = DateTime.Now;

            // Each pass reads whatever has arrived. A port read timeout is ignored, so the loop
            // keeps polling until the frame completes, a check fails or dwComTimeOut runs out.
            // With dwComTimeOut at 0 there is no time limit.
            while (true)
            {
                //受信処理
                try
                {
                    // Each read appends at nRecvSize and asks for no more than the space left in
                    // the caller's buffer.
                    nReadSize = hComPort.Read(lpbyCmdLine, nRecvSize, nBufferSize - nRecvSize);

                    nRecvSize += nReadSize;

                    //バッファを超えたらアウト
                    if (nRecvSize > nBufferSize)
                    {
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return false;
                    }
                }
                catch (System.TimeoutException)
                {
                    //特に何もしない
                }
                catch (Exception)
                {
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return false;
                }

                // 指定時間以上の受信処理でタイムアウトに 
                ts = DateTime.Now - dtTimeOutStartime;
                // The elapsed time is measured from the start of this call, so each reply gets the
                // full dwComTimeOut seconds.
                if (GetComTimeOut() > 0 && ts.TotalSeconds >= GetComTimeOut())
                {
                    // タイムアウトエラー
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_TIMEOUT_ERROR);
                    return false;
                }

                // 一応返事が返って来たとみて判別する
                if (nRecvSize >= 5)
                {
                    // 制御コードのはず
                    if (lpbyCmdLine[0] != '{')
                    {
                        SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                        return false;
                    }

                    // 初回
                    if (u32ParamSize == 0)
                    {
                        // 文字列をintに置き換える
                        string strTmp;
                        // The length field is parsed once, on the first pass that has at least 5
                        // bytes, which is enough for '{' and four length digits.
                        if (GlobalUtilities.Utf8BytesToString(lpbyCmdLine, 1, 4, out strTmp) != ComDefine.ERR_CODE.NO_ERROR)
                        {
                            SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                            return false;
                        }
                        uint dwTmp;
                        if (UInt32.TryParse(strTmp, NumberStyles.HexNumber, null, out dwTmp) != true)
                        {
                            SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                            return false;
                        }
                        u32ParamSize = dwTmp;

                        // The total frame size is the declared length plus 6. For example, a
                        // length field of "0010" means 16+6 = 22 bytes must arrive before the loop
                        // ends.
                        u32ParamSize += 6; // 制御コード２バイトと受信データ長４バイトの加算

                        // A frame declared larger than the buffer is rejected at once instead of
                        // being read partly.
                        if (u32ParamSize > nBufferSize)
                        {
                            // u32ParamSizeがバッファよりも大きい場合
                            SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                            return false;
                        }
                    }

                    //　受信完了
                    if (nRecvSize >= u32ParamSize)
                    {
                        // Reading stops as soon as at least the declared number of bytes is
                        // present.
                        break;
                    }
                }
            }

            // 制御コードのはず
            if (lpbyCmdLine[0] == '{' && lpbyCmdLine[nRecvSize - 1] == '}')
            {
                //文字列に変換
                if (GlobalUtilities.Utf8BytesToString(lpbyCmdLine, 0, nRecvSize, out strCmdData) != ComDefine.ERR_CODE.NO_ERROR)
                {
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return false;
                }
                // nRecvLength is set only for a frame that starts with '{' and ends with '}'. On
                // the failure paths the caller's value is left unchanged.
                nRecvLength = nRecvSize;
            }
            else
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                return false;
            }

            // コマンドに対応するエラーコードを格納しておく
            int u32Tmp;
            // The status is parsed from characters 9–12 as hex. A frame with "0000" there returns
            // true, and any nonzero value, such as the PBT running status, is stored and returns
            // false. Unparsable text is stored as UNDEF_ERROR.
            if (Int32.TryParse(strCmdData.Substring(9, 4), NumberStyles.HexNumber, null, out u32Tmp) != true)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.UNDEF_ERROR);       // パースエラー
            }
            else
            {
                SetErrorCode((uint)u32Tmp);
            }

            return ((GetErrorCode() == 0) ? true : false);
        }

        /// <summary>
        /// ファイル情報取得時の時刻の変換
        /// </summary>
        /// <param name="dtSysTim"></param>
        /// <returns>FAT形式の日時（上位16bit:日付 下位16bit:時刻）</returns>
        public uint GetFileTimeVal(DateTime dtSysTim)
        {
            // This packs the time into a FAT time: hour in bits 11–15, minute in bits 5–10 and
            // seconds divided by 2 in bits 0–4. For example, 14:30:46 gives 0x7000 | 0x03C0 | 0x17
            // = 0x73D7.
            int iTemp;
            iTemp = (dtSysTim.Hour << 11) & 0xF800;
            uint dwTime1;
            dwTime1 = (uint)((dtSysTim.Minute << 5) & 0x07E0);
            uint dwTime2;
            dwTime2 = ((uint)dtSysTim.Second / 2) & 0x0000001F;
            int FileTimeTime;
            FileTimeTime = (iTemp | (int)dwTime1 | (int)dwTime2);
            // The date is packed in FAT form: year minus 1980 in bits 9–15, month in bits 5–8 and
            // day in bits 0–4. The masks cut off years outside 1980 to 2107 instead of failing.
            iTemp = ((dtSysTim.Year - 1980) << 9) & 0xFE00;
            uint dwDate1;
            dwDate1 = (uint)((dtSysTim.Month << 5) & 0x01E0);
            uint dwDate2;
            dwDate2 = (uint)(dtSysTim.Day & 0x01F);
            uint FileTimeDate;
            FileTimeDate = ((uint)iTemp | dwDate1 | dwDate2);

            // The date goes in the upper 16 bits and the time in the lower 16, so the time above
            // combined with a date value of 0x506F gives 0x506F73D7.
            return ((((uint)FileTimeTime) & 0x0000FFFF) | ((FileTimeDate << 16) & 0xFFFF0000));
        }

        /// <summary>
        /// バルクアウト
        /// </summary>
        /// <param name="lpbyData"></param>
        /// <param name="dwCount"></param>
        /// <returns></returns>
        public bool BulkOutData(ref byte[] lpbyData, uint dwCount)
        {
            // This only forwards to UsbBulkOut. The ref parameter passes the caller's array
            // through unchanged.
            return UsbBulkOut(ref lpbyData, dwCount);
        }

        /// <summary>
        /// USBバルク書き込み
        /// </summary>
        /// <param name="buffer">書き込みデータバイナリを含むバッファー</param>
        /// <param name="SendLength">送信バイトデータ数</param>
        /// <returns></returns>
        public bool UsbBulkOut(ref byte[] buffer, uint SendLength)
        {
            ComDefine.ERR_CODE iret = ComDefine.ERR_CODE.NO_ERROR;

            // コマンド送信
            try
            {
                // The block goes to the port in one Write from offset 0, unlike SendComCommand,
                // which slices and pauses. The exceptions map to the same codes, but here the code
                // is not returned, so callers see only false.
                hComPort.Write(buffer, 0, (int)SendLength);
            }
            catch (System.InvalidOperationException)
            {
                iret = ComDefine.ERR_CODE.COM_OPEN_ERROR;
            }
            catch (System.TimeoutException)
            {
                iret = ComDefine.ERR_CODE.COM_TIMEOUT_ERROR;
            }
            catch (Exception)
            {
                iret = ComDefine.ERR_CODE.COM_SEND_ERROR;
            }

            if (iret != ComDefine.ERR_CODE.NO_ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// USBバルクインを実行する(タイムアウト処理付)
        /// </summary>
        /// <param name="buffer">受信データバイナリを含むバッファー</param>
        /// <param name="u32ReceiveLength">受信するデータバイト数</param>
        /// <returns></returns>
        public bool UsbBulkIn(byte[] buffer, uint u32ReceiveLength)
        {
            // This reads exactly u32ReceiveLength bytes into the start of buffer. It keeps reading
            // through short reads and port timeouts until all bytes arrive, a read fails or
            // dwComTimeOut runs out.
            int nRecvSize = 0;
            int nReadSize;
            DateTime dtTimeOutStartime;
            TimeSpan ts;
            bool bResult = false;

            // A buffer smaller than the requested count fails before any read.
            if (buffer.Length < u32ReceiveLength)
            {
                SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                return false;
            }

            // 受信処理開始時間を取得
            dtTimeOutStartime = DateTime.Now;
            do
            {
                //受信処理
                try
                {
                    bResult = false;
                    // Each read asks only for the bytes still missing, so data for the next block
                    // is never consumed here.
                    nReadSize = hComPort.Read(buffer, nRecvSize, (int)u32ReceiveLength - nRecvSize);

                    nRecvSize += nReadSize;
                    // A short read sets bResult to keep looping. A read that completes the count
                    // leaves it false and ends the loop.
                    if (nRecvSize < u32ReceiveLength)                    {
                        bResult = true;
                    }
                }
                catch (System.TimeoutException)
                {
                    // 受信を継続する
                    bResult = true;
                }
                catch (Exception)
                {
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_RECV_ERROR);
                    return false;
                }

                // 指定時間以上の受信処理でタイムアウトに 
                ts = DateTime.Now - dtTimeOutStartime;
                // The check runs after every pass, including a final successful one. A transfer
                // that finishes just after the limit therefore still counts as a timeout.
                if (GetComTimeOut() > 0 && ts.TotalSeconds >= GetComTimeOut())
                {
                    // タイムアウトエラー
                    SetErrorCode((uint)ComDefine.ERR_CODE.COM_TIMEOUT_ERROR);
                    return false;
                }
            } while (bResult);

            // Reached only when exactly u32ReceiveLength bytes have been read.
            return true;
        }
    }
}
