/*
 * Works out a text file's character encoding from its raw bytes, converts between strings and
 * bytes while reporting failures as ComDefine.ERR_CODE values instead of exceptions, re-encodes
 * whole files, and checks file names for disallowed characters. GetTextFileEncoding reads the
 * whole file, asks GetBomTextEncoding about a byte-order mark first, and only then runs
 * GetNonBomTextEncoding's ordered round-trip trials. It accepts only UTF-8 with a BOM, UTF-8
 * without one, ASCII or Shift-JIS, and both CheckTextFileEncoding and ConvertTxtFileEncoding build
 * on that verdict. The two static code-point sets are built once and only read by
 * HasInvalidFileNameChars.
 */
namespace QuataTix
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.IO;
	using System;


	/// <summary>
	/// Holds no mutable state, only the two read-only code-point sets, so its methods can be called
	/// in any order and from any thread.
	/// </summary>
	internal static class GlobalUtilities
	{
        // Windows でファイル名に使用できない文字 + DEL (127 = 0x7F)
        private static readonly HashSet<int> WindowsInvalidCodePoints =
            new HashSet<int>(Path.GetInvalidFileNameChars()
                                .Select(c => (int)c)
                                .Concat(new[] { 127 }));

        // PBT で禁止されている文字（カンマ、イコール、セミコロン）
        private static readonly HashSet<int> PbtInvalidCodePoints = 
            new HashSet<int>(
                 Array.Empty<int>()
                .Concat(new[] { (int)',', (int)'=' })
                .Concat(new[] { (int)';' })
            );


        /// <summary>
        /// Returns NO_ERROR with Encode set only for an accepted encoding; on every failure Encode
        /// stays null, and bBom reports whether a BOM or other leading signature was seen, even
        /// when that file is then rejected.
        /// </summary>
        public static ComDefine.ERR_CODE GetTextFileEncoding(string strFileName, out System.Text.Encoding Encode, out bool bBom)
		{
			FileStream fs = null;
			Encoding encoding;
			string strEncoding = null;

			Encode = null;
			bBom = false;


			//------------------------------------------------------------
			// ファイルを開く
			//------------------------------------------------------------
			try {
				// A missing, locked or unreadable path ends here with FILE_OPEN_ERROR before any
				// bytes are examined.
				fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			}
			catch (System.Exception) {
				if (fs != null) {
					fs.Close();
				}
				return ComDefine.ERR_CODE.FILE_OPEN_ERROR;
			}


			// The whole file is held in memory, because both detectors need the complete byte
			// array for their signature and round-trip checks.
			byte[] file = new byte[fs.Length];
			try {
				fs.Read(file, 0, (int)fs.Length);

				if (fs != null) {
					fs.Close();
				}
			}
			catch (System.Exception) {
				if (fs != null) {
					fs.Close();
				}
				return ComDefine.ERR_CODE.FILE_READ_ERROR;
			}


			//==========================================================
			// BOM付(or長さが先頭の区別可能なバイト列) かどうかの判断
			//==========================================================
			encoding = GetBomTextEncoding(file, ref strEncoding);
			// Any recognised signature settles the question, so a file with a UTF-16 or UTF-32 BOM
			// is rejected here and never reaches the BOM-less trials.
			if (encoding != null) {
				//--------------------------------------------------------
				// BOM付、もしくは先頭の区別可能なバイト列あり
				//--------------------------------------------------------
				bBom = true;

				// GetBomTextEncoding returns exactly a UTF8Encoding(true, true) for the EF BB BF
				// signature, so this equality picks out the UTF-8 BOM case among the signatures it
				// can report.
				if (encoding.Equals(new UTF8Encoding(true, true))) {
					//----------------------------------------------------
					// BOM付UTF-8であることが確定した
					//----------------------------------------------------
					Encode = encoding;
					return ComDefine.ERR_CODE.NO_ERROR;
				}
				else {
					//----------------------------------------------------
					// BOM付UTF-8以外は拒否
					//----------------------------------------------------
					return ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR;
				}
			}


			//--------------------------------------------------------
			// BOM無し
			//--------------------------------------------------------
			encoding = GetNonBomTextEncoding(file, ref strEncoding);
			// GetNonBomTextEncoding can also report UTF-7, UTF-16 or UTF-32, and those results
			// fall to the rejection below. An empty file detects as ASCII and is accepted.
			if (encoding != null &&
				(encoding.Equals(new UTF8Encoding(false, true)) ||
				encoding.Equals(new ASCIIEncoding()) ||
				encoding.Equals(System.Text.Encoding.GetEncoding("shift_jis")))) {
				//----------------------------------------------------
				// BOM無しUTF-8かASCIIかShift-JISであることが確定した
				//----------------------------------------------------
				Encode = encoding;
				return ComDefine.ERR_CODE.NO_ERROR;
			}
			else {
				//----------------------------------------------------
				// それ以外は拒否
				//----------------------------------------------------
				return ComDefine.ERR_CODE.FILE_TXT_ENCODE_ERROR;
			}
		}



		/// <summary>
		/// テキストファイルのencoding確認
		/// </summary>
		/// <param name="strFileName">ファイルパス</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE CheckTextFileEncoding(string strFileName)
		{
			Encoding Encode;
			bool     bBom;
			// The detected encoding and BOM flag are discarded, so only the error code reaches the
			// caller.
			return GetTextFileEncoding(strFileName, out Encode, out bBom);
		}


		/// <summary>
		/// The checks run in a fixed order because signatures overlap: FF FE 00 00 also starts with
		/// the UTF-16 LE mark FF FE, so UTF-32 LE must be tested first. strEncoding is written only
		/// when a signature matches.
		/// </summary>
		public static Encoding GetBomTextEncoding(byte[] byFileData, ref string strEncoding)
		{
			//エンコード方式判定
			if ((byFileData.Length >= 4) && (byFileData[0] == 0x00 && byFileData[1] == 0x00 && byFileData[2] == 0xFE && byFileData[3] == 0xFF)) {
				//==========================================================
				// UTF32BEBOM = new byte[] { 0x00, 0x00, 0xFE, 0xFF };
				//==========================================================
				strEncoding = "UTF32 BE";
				// The third constructor argument makes the returned encoding throw on invalid
				// bytes rather than substitute characters.
				return new UTF32Encoding(true, true, true);                 //UTF32BE[BOM付]
			}
			else if ((byFileData.Length >= 4) && (byFileData[0] == 0xFF && byFileData[1] == 0xFE && byFileData[2] == 0x00 && byFileData[3] == 0x00)) {
				//==========================================================
				// UTF32LEBOM = new byte[] { 0xFF, 0xFE, 0x00, 0x00 };
				//==========================================================
				strEncoding = "UTF32 LE";
				return new UTF32Encoding(false, true, true);                //UTF32LE[BOM付]
			}
			else if ((byFileData.Length >= 2) && (byFileData[0] == 0xFE && byFileData[1] == 0xFF)) { //Big-endian
				//==========================================================
				// UTF16BEBOM = new byte[] { 0xFE, 0xFF };
				//==========================================================
				strEncoding = "UTF16 BE";
				return new UnicodeEncoding(true, true, true);       //UTF16BE[BOM付]
			}
			else if ((byFileData.Length >= 2) && (byFileData[0] == 0xFF && byFileData[1] == 0xFE)) { //Little-endian
				//==========================================================
				// UTF16LEBOM = new byte[] { 0xFF, 0xFE };
				//==========================================================
				strEncoding = "UTF16 LE";
				return new UnicodeEncoding(false, true, true);      //UTF16LE[BOM付]
			}
			else if ((byFileData.Length >= 3) && (byFileData[0] == 0xEF && byFileData[1] == 0xBB && byFileData[2] == 0xBF)) {
				//==========================================================
				// UTF8BOM = new byte[] { 0xEF, 0xBB, 0xBF };
				//==========================================================
				strEncoding = "UTF8";
				return new UTF8Encoding(true, true);                    //UTF8[BOM付]
			}
			else if ((byFileData.Length >= 3) && (byFileData[0] == 0x2B && byFileData[1] == 0x2F && byFileData[2] == 0x76)) {
				//==========================================================
				// UTF7BOM = new byte[] { 0x2B, 0x2F, 0x76 };
				//==========================================================
				strEncoding = "UTF7";
				return System.Text.Encoding.UTF7;                       //UTF7[BOM付]
			}
			else {
				// No known signature, so the caller goes on to the BOM-less detection, and
				// strEncoding keeps whatever value it had.
				return null;
			}
		}


		/// <summary>
		/// エンコーディングを取得.
		/// </summary>
		/// <param name="byFileData">対象データ</param>
		/// <param name="strEncoding">推定エンコーディング</param>
		/// <returns>エンコーディング 判別できないときはnull</returns>
		/// <remarks>
		/// 対象データのエンコーディングを自動推定して、Encodingを返す
		/// </remarks>
		public static Encoding GetNonBomTextEncoding(byte[] byFileData, ref string strEncoding)
		{
			// Each candidate decodes the bytes, re-encodes the text and is accepted only if the
			// result equals the input byte for byte. A strict decoder that throws, or lossy
			// substitution, moves on to the next candidate. For an empty array, the UTF-7 trial
			// round-trips but yields the same empty text as ASCII, so the byte scan below finds no
			// high byte and returns ASCII.
			string str1;        // バイト配列を文字列に変換した際の文字
			byte[] byte1;       // 上記の文字列をエンコードした際のバイト
			bool bBigCode = false;
			Encoding encoding = null;

			//1. 先にUTF-7, ASCII確認
			try {
				// UTF-7 goes first because any pure 7-bit file that is not valid UTF-7 fails the
				// round trip and falls through to the ASCII check. A file that UTF-7 reads as the
				// same text as ASCII does is plain ASCII, and falls through too.
				encoding = System.Text.Encoding.UTF7;
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				// Both conditions must hold: an exact round trip, and text that differs from a
				// plain ASCII reading, so only input that UTF-7 actually interprets differently is
				// reported as UTF-7.
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1) && str1 != Encoding.ASCII.GetString(byFileData)) {
					strEncoding = "UTF7";
					return encoding;
				}
			}
			catch {
			}
			// ASCII (7bit) に高位ビットがあるか
			foreach (byte b in byFileData) {
				// A single byte above 0x7F is enough to rule out 7-bit ASCII, so the scan stops at
				// the first one.
				if (b > 0x7F) {
					bBigCode = true;
					break;
				}
			}
			// With every byte at 0x7F or below, the result is ASCII without any further round-trip
			// trials.
			if (!bBigCode) {
				encoding = new ASCIIEncoding();
				strEncoding = "ASCII";
				return encoding;
			}
			try {
				encoding = new ASCIIEncoding();
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "ASCII";
					return encoding;
				}
			}
			catch {
			}
			//2. BOM無しUTF-8
			try {
				// The second argument makes invalid sequences throw. For example, a leading 0x82
				// is a UTF-8 continuation byte, so decoding fails, the catch swallows it, and
				// Shift-JIS is tried next.
				encoding = new UTF8Encoding(false, true);
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "UTF8";
					return encoding;
				}
			}
			catch {
			}
			//3. Shift-JIS
			try {
				// Reached only for data with high bytes that is not valid UTF-8. The round trip
				// must reproduce every byte exactly for Shift-JIS to be chosen.
				encoding = System.Text.Encoding.GetEncoding("shift_jis");
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "Shift-JIS";
					return encoding;
				}
			}
			catch {
			}
			//4. BOMなしUTF32BE
			try {
				// UTF-32 is tried before UTF-16 because valid UTF-32 also tends to pass as UTF-16.
				// For example, 00 00 00 41 is one UTF-32 BE character but also two UTF-16 BE
				// characters that round-trip exactly.
				encoding = new UTF32Encoding(true, false, true);
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "UTF32 BE";
					return encoding;
				}
			}
			catch {
			}
			//5. BOMなしUTF16BE
			try {
				encoding = new UnicodeEncoding(true, false, true);
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "UTF16 BE";
					return encoding;
				}
			}
			catch {
			}
			//6. BOMなしUTF32LE
			try {
				encoding = new UTF32Encoding(false, false, true);
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "UTF32 LE";
					return encoding;
				}
			}
			catch {
			}
			//7. BOMなしUTF16LE
			try {
				encoding = new UnicodeEncoding(false, false, true);
				str1 = encoding.GetString(byFileData);
				byte1 = encoding.GetBytes(str1);
				if (StructuralComparisons.StructuralEqualityComparer.Equals(byFileData, byte1)) {
					strEncoding = "UTF16 LE";
					return encoding;
				}
			}
			catch {
			}
			// No candidate reproduced the input, so the encoding is reported as unknown and
			// strEncoding is left unchanged.
			return null;
		}


		/// <summary>
		/// バイト配列から、指定したデコード方法に基づいて文字列に変換する。
		/// </summary>
		/// <param name="byBytes">変換元のバイト配列</param>
		/// <param name="nIndex">変換開始位置</param>
		/// <param name="nByteSize">変換長</param>
		/// <param name="encoding">デコードに使用するエンコーディング</param>
		/// <param name="strString">変換後の文字列（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE BytesToStringWithEncoding(byte[] byBytes, int nIndex, int nByteSize, Encoding encoding, out string strString)
		{
			// The range must lie fully inside the array. With 10 bytes, nIndex 8 and nByteSize 3,
			// 8 + 3 = 11 exceeds 10 and FILE_DECODE_ARGUMENT_ERROR is returned. A zero length or
			// an empty array is rejected the same way.
			strString = null;

			// パラメータチェック
			if (byBytes == null || byBytes.Length == 0) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if ((nIndex < 0) || (nIndex >= byBytes.Length)) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if (nByteSize <= 0) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if ((nIndex + nByteSize) > byBytes.Length) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if (encoding == null) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}

			try {
				// Whether bad bytes throw or are replaced depends on the supplied encoding's
				// decoder fallback. Only a throwing fallback leads to
				// FILE_DECODE_FALLBACK_EX_ERROR.
				strString = encoding.GetString(byBytes, nIndex, nByteSize);
				return ComDefine.ERR_CODE.NO_ERROR;
			}
			catch (System.Text.DecoderFallbackException) {
				strString = null;
				return ComDefine.ERR_CODE.FILE_DECODE_FALLBACK_EX_ERROR;
			}
			catch (System.Exception) {
				strString = null;
				return ComDefine.ERR_CODE.FILE_DECODE_UNKNOWN_EX_ERROR;
			}
		}

		/// <summary>
		/// バイト配列から、UTF-8で文字列に変換する。
		/// </summary>
		/// <param name="byBytes">変換元のバイト配列</param>
		/// <param name="index">変換開始位置</param>
		/// <param name="nByteSize">変換長</param>
		/// <param name="strString">変換後の文字列（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE Utf8BytesToString(byte[] byBytes, int index, int nByteSize, out string strString)
		{
			// A strict, BOM-less UTF-8 instance is passed, so invalid UTF-8 in the range becomes
			// FILE_DECODE_FALLBACK_EX_ERROR rather than replacement characters.
			return BytesToStringWithEncoding(byBytes, index, nByteSize, new UTF8Encoding(false, true), out strString);
		}


		/// <summary>
		/// 文字列から、指定したエンコード方法に基づいてバイト配列に変換する。
		/// </summary>
		/// <param name="strString">変換元の文字列</param>
		/// <param name="encoding">エンコードに使用するエンコーディング</param>
		/// <param name="byBytes">エンコードしたバイト配列（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE StringToBytesWithEncoding(string strString, Encoding encoding, out byte[] byBytes)
		{
			// An empty or null string is treated as an argument error, not as a request for zero
			// bytes, so callers must handle "" themselves.
			byBytes = null;

			// パラメータチェック
			if (string.IsNullOrEmpty(strString)) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}
			if (strString.Length == 0) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}
			if (encoding == null) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}

			try {
				// Characters the encoding cannot represent raise EncoderFallbackException only if
				// its encoder fallback throws. Otherwise they are substituted and NO_ERROR is
				// returned.
				byBytes = encoding.GetBytes(strString);
				return ComDefine.ERR_CODE.NO_ERROR;
			}
			catch (System.Text.EncoderFallbackException) {
				byBytes = null;
				return ComDefine.ERR_CODE.FILE_ENCODE_FALLBACK_EX_ERROR;
			}
			catch (System.Exception) {
				byBytes = null;
				return ComDefine.ERR_CODE.FILE_ENCODE_UNKNOWN_EX_ERROR;
			}
		}


		/// <summary>
		/// 文字列から、UTF-8でバイト配列に変換する。
		/// </summary>
		/// <param name="strString">変換元の文字列</param>
		/// <param name="byBytes">エンコードしたバイト配列（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE Utf8StringToBytes(string strString, out byte[] byBytes)
		{
			// A strict encoder throws on unpaired surrogates, which are reported as
			// FILE_ENCODE_FALLBACK_EX_ERROR.
			return StringToBytesWithEncoding(strString, new UTF8Encoding(false, true), out byBytes);
		}


		/// <summary>
		/// 文字列をエンコードした時にバイト配列がいくつになるかの数値を返す。
		/// </summary>
		/// <param name="strString">対象の文字列</param>
		/// <param name="encoding">文字列に使用するエンコーディング</param>
		/// <param name="nByteCount">エンコードしたときのバイトサイズ（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE GetByteCountByEncoding(string strString, Encoding encoding, out int nByteCount)
		{
			// The same argument rules as StringToBytesWithEncoding apply, so an empty string
			// yields FILE_ENCODE_ARGUMENT_ERROR with a count of 0 instead of a count of 0 with
			// success.
			nByteCount = 0;

			// パラメータチェック
			if (string.IsNullOrEmpty(strString)) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}
			if (strString.Length == 0) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}
			if (encoding == null) {
				return ComDefine.ERR_CODE.FILE_ENCODE_ARGUMENT_ERROR;
			}

			try {
				// Counts without allocating the bytes. For the same string and encoding the count
				// matches the length GetBytes would produce.
				nByteCount = encoding.GetByteCount(strString);
				return ComDefine.ERR_CODE.NO_ERROR;
			}
			catch (System.Text.EncoderFallbackException) {
				nByteCount = 0;
				return ComDefine.ERR_CODE.FILE_ENCODE_FALLBACK_EX_ERROR;
			}
			catch (System.Exception) {
				nByteCount = 0;
				return ComDefine.ERR_CODE.FILE_ENCODE_UNKNOWN_EX_ERROR;
			}
		}


		/// <summary>
		/// 文字列をUTF8にエンコードした時にバイト配列がいくつになるかの数値を返す。
		/// </summary>
		/// <param name="strString">対象の文字列</param>
		/// <param name="nByteCount">UTF8にエンコードしたときのバイトサイズ（出力）</param>
		/// <returns>エラーコード 成功したときは ComDefine.NO_ERROR</returns>
		public static ComDefine.ERR_CODE GetUtf8ByteCount(string strString, out int nByteCount)
		{
			// With this UTF-8 encoder, "aあ" counts 1 + 3 = 4 bytes, since no BOM is included.
			return GetByteCountByEncoding(strString, new UTF8Encoding(false, true), out nByteCount);
		}


		/// <summary>
		/// テキストファイルをエンコード変換する
		/// </summary>
		/// <param name="strSrcFilePath">変換元ファイルパス</param>
		/// <param name="strDstFilePath">変換先ファイルパス</param>
		/// <param name="dstEnc">変換先エンコーディング(BOM有無含む)</param>
		/// <returns>エラーコード</returns>
		public static ComDefine.ERR_CODE ConvertTxtFileEncoding(string strSrcFilePath, string strDstFilePath, Encoding dstEnc)
		{
			// The source is accepted only if GetTextFileEncoding accepts it, so any rejected
			// encoding's code is passed straight back and no destination file is touched.
			if (string.IsNullOrEmpty(strSrcFilePath)) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if (string.IsNullOrEmpty(strDstFilePath)) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}
			if (dstEnc == null) {
				return ComDefine.ERR_CODE.FILE_DECODE_ARGUMENT_ERROR;
			}

			// 元ファイルのエンコード推定
			var retCode = GetTextFileEncoding(strSrcFilePath, out Encoding srcEnc, out bool _);
			// This early return also covers unreadable source files, before the file is opened a
			// second time for decoding.
			if (retCode != ComDefine.ERR_CODE.NO_ERROR) {
				return retCode;
			}

			// フォールバックを例外に設定（置換文字に潰さない）
			Encoding srcEncStrict = (Encoding)srcEnc.Clone();
			// Clone gives a writable copy, because setting fallbacks on a read-only Encoding
			// throws. The exception fallbacks make any undecodable byte fail the conversion rather
			// than turn silently into replacement characters.
			srcEncStrict.EncoderFallback = EncoderFallback.ExceptionFallback;
			srcEncStrict.DecoderFallback = DecoderFallback.ExceptionFallback;

			// 読み込み
			string text;
			try {
				// This StreamReader constructor also honours a byte-order mark, so a UTF-8 BOM is
				// consumed and does not appear in text.
				using (var sr = new StreamReader(strSrcFilePath, srcEncStrict)) {
					text = sr.ReadToEnd();
				}
			}
			catch (DecoderFallbackException) {
				return ComDefine.ERR_CODE.FILE_DECODE_FALLBACK_EX_ERROR;
			}
			catch (Exception) {
				// Any failure other than a decoding fallback during reading, such as an I/O error,
				// is reported with this code.
				return ComDefine.ERR_CODE.FILE_ENCODE_UNKNOWN_EX_ERROR;
			}

			// 保存
			try {
				// The destination is overwritten, not appended to, and dstEnc's preamble, if it
				// has one, is written first. The choice of encoding object therefore decides
				// whether the output has a BOM.
				using (var sw = new StreamWriter(strDstFilePath, false, dstEnc)) {
					sw.Write(text);
				}
			}
			catch (EncoderFallbackException) {
				return ComDefine.ERR_CODE.FILE_ENCODE_FALLBACK_EX_ERROR;
			}
			catch (Exception) {
				return ComDefine.ERR_CODE.FILE_ENCODE_UNKNOWN_EX_ERROR;
			}

			return ComDefine.ERR_CODE.NO_ERROR;
		}


		/// <summary>
		/// ファイル名に使用できない文字が含まれているかを判定する
		/// </summary>
		/// 次の文字が含まれていないかチェック
		///   OSでファイル名に使用できない文字
		///   空白（半角・全角）、タブ
		/// <param name="strFileName">ファイル名（パスなし）</param>
		/// <returns>false：正常</returns>
		public static bool CheckInvalidFileNameChars(string strFileName)
		{
            // Returns true when any forbidden character is found. The set combines the platform's
            // invalid file-name characters with the half-width space, the full-width space and
            // tab. A null name throws from Any rather than returning a result.
            char[] invalidWinChars = Path.GetInvalidFileNameChars();
			char[] invalidPbtChars = { ' ', '　', '\t' };
			char[] allInvalid = invalidWinChars.Concat(invalidPbtChars).ToArray();
			// Compares single UTF-16 units, so surrogate halves are never matched and spaces count
			// as invalid here, unlike in HasInvalidFileNameChars.
			return strFileName.Any(c => allInvalid.Contains(c));
		}


		/// <summary>
		/// ファイル名に使用できない文字が含まれているかを判定する
		/// </summary>
		/// 次の文字・並びが含まれていないかチェック
		///   OSでファイル名に使用できない文字、DEL
		///   PBTの仕様で追加の禁止文字（カンマ、イコール、セミコロン）
		///   対になっていないサロゲート
		/// そのほかの文字は設定可
		/// <param name="strFileName">ファイル名（パスなし）</param>
		/// <returns>false：正常</returns>
		public static bool HasInvalidFileNameChars(string strFileName)
		{
			// An empty or null name reports no invalid characters, so emptiness must be checked
			// separately by callers.
			if (string.IsNullOrEmpty(strFileName)) {
				return false;
			}

			bool hasInvalid = false;
			int index = 0;

			// Walks by code point rather than by char, so a valid surrogate pair is tested as one
			// value against the integer sets. The scan does not stop at the first hit, but the
			// result is the same.
			while (index < strFileName.Length) {
				int charLength = 1;
				int codePoint = strFileName[index];

				// サロゲートペア処理
				if (char.IsHighSurrogate(strFileName[index])) {
					if (index + 1 < strFileName.Length && char.IsLowSurrogate(strFileName[index + 1])) {
						charLength = 2;
						codePoint = char.ConvertToUtf32(strFileName[index], strFileName[index + 1]);
					}
					else {
						// 単独サロゲートは無効
						hasInvalid = true;
						// Advancing by one lets the following char be checked on its own, so a
						// stray low surrogate after it is also caught by the branch below.
						index++;
						continue;
					}
				}
				else if (char.IsLowSurrogate(strFileName[index])) {
					// 前に上位サロゲートがない => 無効
					hasInvalid = true;
					index++;
					continue;
				}

				// 判定
				bool isInvalid =
					WindowsInvalidCodePoints.Contains(codePoint) ||
					PbtInvalidCodePoints.Contains(codePoint);
				// A supplementary code point never matches, because every entry in both sets is a
				// single UTF-16 value; the Windows set also includes DEL (127).
				if (isInvalid) {
					hasInvalid = true;
				}

				index += charLength;
			}

			return hasInvalid;
		}


		/// <summary>
		///  UTF-16でファイル名に格納する2文字で表現されるような文字を切り出しつつ
		///  詳細一覧表示用に文字列を生成する
		/// </summary>
		/// <param name="fileName">ファイル名（拡張子なし）</param>
		/// <returns></returns>
		public static string GetFileNameUtf16DoubleCountChars(string fileName)
		{
			// Lists each distinct surrogate pair once, in first-seen order, as lines for a message
			// box. An empty string results when there are none, and lone surrogates are skipped.
			if (string.IsNullOrEmpty(fileName)) {
				return string.Empty;
			}
			HashSet<string> uniqueChars = new HashSet<string>();
			List<string> surrogatePairs = new List<string>();
			// The bound stops at Length - 1 so fileName[i + 1] is always in range. A flag made of
			// two regional indicator symbols is two pairs and is listed as two entries.
			for (int i = 0; i < fileName.Length - 1; i++)
			{
				if (char.IsSurrogatePair(fileName[i], fileName[i + 1]))
				{
					// 国旗や絵文字など、2文字で表現される1文字など切り出す
					// 「2文字を1単位として表現するケース」はUTF-16の特徴を誤解するとわかりづらいので、
					// とゆるふわに表現しておくことにする
					string pair = fileName.Substring(i, 2);
					// HashSet.Add returns false for a pair already seen, which keeps repeats out
					// while the List preserves order.
					if (uniqueChars.Add(pair))
					{
						surrogatePairs.Add(pair);
					}
					i++; // 次の文字はすでに処理済みなのでスキップ
				}
			}

			if (surrogatePairs.Count == 0) {
				return string.Empty;
			}

			// 10個ずつスペース区切りで表示 (MessageBox用に改行する)
			List<string> formattedLines = new List<string>();
			// Groups of ten per line, each prefixed by two spaces. For example, 23 distinct pairs
			// give lines of 10, 10 and 3 entries.
			for (int i = 0; i < surrogatePairs.Count; i += 10) {
				var group = surrogatePairs.Skip(i).Take(10);
				formattedLines.Add("  " + string.Join(" ", group)); // 先頭に空白2つ
			}

			return string.Join(Environment.NewLine, formattedLines);
		}


		/// <summary>
		///  UTF-16でファイル名に格納する2文字で表現されるような文字を切り出しつつ
		///  詳細一覧表示用に文字列を生成する
		/// </summary>
		/// <param name="fileName">ファイル名（拡張子なし）</param>
		/// <returns></returns>
		public static string[] GetFileNameUtf16DoubleCountCharsArry(string fileName)
		{
			// Same extraction and grouping as GetFileNameUtf16DoubleCountChars, but returns the
			// lines as an array instead of joining them with newlines, and an empty array when
			// nothing is found.
			if (string.IsNullOrEmpty(fileName)) {
				return Array.Empty<string>();
			}
			HashSet<string> uniqueChars = new HashSet<string>();
			List<string> surrogatePairs = new List<string>();
			for (int i = 0; i < fileName.Length - 1; i++) {
				if (char.IsSurrogatePair(fileName[i], fileName[i + 1])) {
					// 国旗や絵文字など、2文字で表現される1文字など切り出す
					// 「2文字を1単位として表現するケース」はUTF-16の特徴を誤解するとわかりづらいので、
					// とゆるふわに表現しておくことにする
					string pair = fileName.Substring(i, 2);
					if (uniqueChars.Add(pair)) {
						surrogatePairs.Add(pair);
					}
					i++; // 次の文字はすでに処理済みなのでスキップ
				}
			}

			if (surrogatePairs.Count == 0) {
				return Array.Empty<string>();
			}

			// 10個ずつスペース区切りで表示 (MessageBox用に改行する)
			List<string> formattedLines = new List<string>();
			for (int i = 0; i < surrogatePairs.Count; i += 10) {
				var group = surrogatePairs.Skip(i).Take(10);
				formattedLines.Add("  " + string.Join(" ", group)); // 先頭に空白2つ
			}

			// Each element keeps its two-space prefix, so callers joining the lines get the same
			// text as the string version.
			return formattedLines.ToArray();
		}
	}
}
