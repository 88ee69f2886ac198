/*
 * Exercises FileExChang against fixture files in the data folder beside the test binaries and
 * against scratch files in a shared temp folder. The checksum tests compute add, subtract and CRC
 * sums over a range, up to the full 32-bit address space. The fault tests map each bad fixture to
 * an error code and to the resource message returned through a ref string. The area tests split
 * one file's data across MCU areas. The conversion test goes from a program file to HXW and back
 * through MOT and HEX, and the firmware tests patch bytes of a good .fzw to reach each error.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace QuataTix.Tests
{
    /// <summary>
    /// FileExChang: parsers, checksums, conversions and firmware files. The data files are under data/
    /// (gap.hex: 01 02 03 04 at 10000h and AA BB at 10008h; check.mot: "123456789" at 1000h).
    /// </summary>
    public class FileExChangTests
    {
        /// <summary>
        /// Fixtures resolve against the test output folder, so the data files must be copied there
        /// with the build.
        /// </summary>
        static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        /// <summary>
        /// Every test shares one fx-tests folder and reuses fixed file names, so a later run
        /// overwrites earlier output rather than failing on an existing file.
        /// </summary>
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "fx-tests");
            // CreateDirectory does nothing when the folder already exists, so this is safe to call
            // on every use.
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Runs a checksum with an explicit range, since both bSpecify flags are set. It fails the
        /// test on a false result and returns the struct that the call filled through ref.
        /// </summary>
        static Define.CALC_CHECKSUM_FILE_INFO Sum(string file, uint start, uint end, byte fill)
        {
            // strFileType takes the extension with its dot, for example ".mot", which is the form
            // Path.GetExtension returns.
            var ci = new Define.CALC_CHECKSUM_FILE_INFO
            {
                strFullFileName = Data(file), strFileType = Path.GetExtension(file), byCompletionData = fill,
                u32AreaStartAddr = start, u32AreaEndAddr = end, bSpecifyStart = true, bSpecifyEnd = true,
            };
            Assert.True(new FileExChang().GetProgramFileCheckSum(ref ci));
            return ci;
        }

        [Fact]
        public void Checksum_FileRange_FillsGapInside()
        {
            // No range given: the file's own range 10000h-10009h, 10004h-10007h filled with FF.
            var ci = new Define.CALC_CHECKSUM_FILE_INFO { strFullFileName = Data("gap.hex"), strFileType = ".hex", byCompletionData = 0xFF };
            // No bSpecify flags are set here, so the range comes from the file; u32FileStartAddr
            // and u32FileEndAddr report what was found.
            Assert.True(new FileExChang().GetProgramFileCheckSum(ref ci));
            Assert.Equal(0x10000u, ci.u32FileStartAddr);
            Assert.Equal(0x10009u, ci.u32FileEndAddr);
            Assert.Equal(0x56Bu, ci.u32AddCheckSum);        // 1+2+3+4 + 4*FFh + AAh+BBh = 10 + 1020 + 357
            Assert.Equal(0xFFFFFA95u, ci.u32SubCheckSum);   // 0 - 56Bh
            // With the same fill and range, this value also appears as the CRC for gap.hex
            // elsewhere only if the range matches; a different range or fill gives a different
            // CRC.
            Assert.Equal(0x2F7D, ci.u16CrcCheckSum);
        }

        [Fact]
        public void Checksum_Crc16CcittCheckValue()
        {
            // check.mot holds exactly nine bytes at 1000h-1008h, so the range has no gap and the
            // fill byte never enters the sums.
            var ci = Sum("check.mot", 0x1000, 0x1008, 0xFF);
            Assert.Equal(0x1DDu, ci.u32AddCheckSum);        // '1'..'9' = 49+...+57 = 477
            // The subtract sum is the two's complement of the add sum: 2^32 - 1DDh = FFFFFE23h.
            Assert.Equal(0xFFFFFE23u, ci.u32SubCheckSum);
            Assert.Equal(0x29B1, ci.u16CrcCheckSum);        // CRC-16/CCITT (init FFFF) of "123456789"
        }

        [Fact]
        public void Checksum_LargeGaps_WithoutAllocatingTheRange()
        {
            // FFF0h-2000Fh = 65568 bytes, 6 data bytes (sum 367), 65562 * 5Ah = 5900580
            var ci = Sum("gap.hex", 0xFFF0, 0x2000F, 0x5A);
            // 367 + 5900580 = 5900947 = 5A0A93h, which still fits in 32 bits, so there is no wrap
            // here.
            Assert.Equal(0x5A0A93u, ci.u32AddCheckSum);
            // 2^32 - 5A0A93h = FFA5F56Dh, again the negated add sum.
            Assert.Equal(0xFFA5F56Du, ci.u32SubCheckSum);
            Assert.Equal(0xAD06, ci.u16CrcCheckSum);
            // The whole 4 GB space: 367 + (2^32 - 6) * FFh = 367 - 1530 (mod 2^32)
            ci = Sum("gap.hex", 0, 0xFFFFFFFF, 0xFF);
            // (2^32 - 6) * FFh is -1530 modulo 2^32; adding 367 gives -1163, which is FFFFFB75h.
            Assert.Equal(0xFFFFFB75u, ci.u32AddCheckSum);
            // The subtract sum is the negation of that add sum: 1163 = 48Bh.
            Assert.Equal(0x48Bu, ci.u32SubCheckSum);
        }

        /// <summary>
        /// Each row pairs a fixture with the code expected from CheckProgramFile_GetErrMsg and with
        /// the resource name whose text must come back in msg.
        /// </summary>
        [Theory]
        [InlineData("", ComDefine.ERR_CODE.FILE_NAME_NON_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルを選択してください))]
        [InlineData("badext.txt", ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR, nameof(Properties.Resources.ERR_MSG_ファイル形式異常です))]
        [InlineData("missing.hex", ComDefine.ERR_CODE.FILE_NOT_FOUND_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルのオープンに失敗しました))]
        [InlineData("empty.hex", ComDefine.ERR_CODE.FILE_SIZE_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルデータサイズ異常_0バイト))]
        [InlineData("badsum.hex", ComDefine.ERR_CODE.FILE_FORMAT_HEX_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_インテルHEX))]
        [InlineData("noeof.hex", ComDefine.ERR_CODE.FILE_FORMAT_HEX_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_インテルHEX))]
        [InlineData("badaddr.hex", ComDefine.ERR_CODE.FILE_FORMAT_HEX_ADDR_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_インテルHEX拡張アドレス))]
        [InlineData("badsum.mot", ComDefine.ERR_CODE.FILE_FORMAT_MOT_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_モトローラS))]
        [InlineData("badsize.hxw", ComDefine.ERR_CODE.FILE_FORMAT_HXW_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_HXW))]
        [InlineData("badsum.hxw", ComDefine.ERR_CODE.SUM_FORMAT_ERROR, nameof(Properties.Resources.ERR_MSG_ファイルフォーマットエラー_HXW))]
        public void CheckProgramFile_Faults(string file, ComDefine.ERR_CODE code, string resource)
        {
            string msg = null;
            // An empty name is passed through as "" because Data("") would yield the data folder
            // path, not an empty selection.
            string path = (file == "") ? "" : Data(file);
            Assert.Equal(code, new FileExChang().CheckProgramFile_GetErrMsg(path, false, ref msg));
            // The message is looked up by the resource name in nameof form, so the comparison
            // holds whatever culture the resources resolve to.
            Assert.Equal(Properties.Resources.ResourceManager.GetString(resource), msg);
        }

        [Fact]
        public void CheckProgramFile_NameRules()
        {
            var fx = new FileExChang();
            // A comma in the file name is expected to be refused before any file access; a-b.hex
            // does not exist.
            Assert.Equal(ComDefine.ERR_CODE.FILE_NAME_NON_USE_CHA_ERROR, fx.CheckProgramFile(Data("a,b.hex"), false));
            // A 184-character file name, 180 letters plus ".hex".
            Assert.Equal(ComDefine.ERR_CODE.FILE_NAME_MAX_LEN_ERROR, fx.CheckProgramFile(Data(new string('a', 180) + ".hex"), false));
            // A 249-character path, "/" plus 240 letters plus "/gap.hex", meant to trip the path
            // limit and not the name limit.
            Assert.Equal(ComDefine.ERR_CODE.FILE_PATH_MAX_LEN_ERROR, fx.CheckProgramFile("/" + new string('d', 240) + "/gap.hex", false));
        }

        [Fact]
        public void AreaInfo_SplitsDataByMcuArea()
        {
            // areas.hex: 11 22 33 44 at 100h, 55 66 77 at segment 1000h:0010h (= 10010h), then 88 99 at 200h
            var mcu = new Define.MCU_INFOMATION
            {
                RomSize = "64K", RomStartAddress = "0x00000000", RomEndAddress = "0x0000FFFF",
                DFSize = "1K×4", DFStartAddress = "0x00010000", DFEndAddress = "0x00010FFF",
                UserBootStart = "", UserBootEnd = "",
            };
            // The caller allocates all AREA_INFO_NUM slots; slots for areas with no data are left
            // with size 0, as area[3] shows.
            var area = new Define.PROG_FILE_AREA_INFO[Define.AREA_INFO_NUM];
            var fx = new FileExChang();
            Assert.True(fx.ProgramFileAnalyzeGetAreaInfo(mcu, Data("areas.hex"), ref area));
            // Slot 0 spans all the data in the file: 10012h - 100h + 1 = FF13h bytes, gaps
            // included.
            Assert.Equal((0x100u, 0x10012u, 0xFF13u), (area[0].u32StartAddr, area[0].u32EndAddr, area[0].u32Size));
            // Slot 1 is the ROM part, 0h-FFFFh: data at 100h and 200h, 201h - 100h + 1 = 102h.
            Assert.Equal((0x100u, 0x201u, 0x102u), (area[1].u32StartAddr, area[1].u32EndAddr, area[1].u32Size));
            // Slot 2 is the data flash part, 10000h-10FFFh: only the three bytes at 10010h.
            Assert.Equal((0x10010u, 0x10012u, 3u), (area[2].u32StartAddr, area[2].u32EndAddr, area[2].u32Size));
            // Slot 3 is empty because the MCU's user boot range is given as empty strings.
            Assert.Equal(0u, area[3].u32Size);

            var info = new Define.PROG_FILE_ADDR_INFO();
            Assert.True(fx.ProgramFileAnalyzeGetAddr(Data("areas.hex"), ".hex", ref info));
            // dwTotalByte counts data bytes only (4 + 3 + 2 = 9), unlike area[0].u32Size, which
            // counts the span.
            Assert.Equal((0x100u, 0x10012u, 9u), (info.dwStartAddr, info.dwEndAddr, info.dwTotalByte));
        }

        [Fact]
        public void Conversion_HexToHxwToMotAndHex_RoundTrip()
        {
            var fx = new FileExChang();
            var conv = new Define.CONV_PROG_FILE_TO_HXW
            {
                strProgFilePath = Data("gap.hex"), u32StartAddr = 0xFFFE, u32EndAddr = 0x1000F,
                byCompletionData = 0x00, strHxwFilePath = Temp("rt.hxw"),
            };
            string hxw = null;
            // On success the converter reports through hxw the path it wrote, which must equal the
            // requested strHxwFilePath.
            Assert.True(fx.ConvProgFileToHxwFile(ref conv, ref hxw));
            Assert.Equal(conv.strHxwFilePath, hxw);
            byte[] image = File.ReadAllBytes(hxw);
            Assert.Equal("HXW1", Encoding.ASCII.GetString(image, 0, 4));
            // The four uint fields after the "HXW1" tag are start, end, length (1000Fh - FFFEh + 1
            // = 12h) and the byte sum. With fill 00h, the sum is just 1+2+3+4+AAh+BBh = 367.
            Assert.Equal(new uint[] { 0xFFFE, 0x1000F, 0x12, 367 }, Enumerable.Range(1, 4).Select(i => BitConverter.ToUInt32(image, i * 4)));
            // The data starts at offset 512: two fill bytes for FFFEh-FFFFh, 01-04, four fill
            // bytes for 10004h-10007h, AA BB, then six fill bytes to 1000Fh, 18 in all.
            Assert.Equal(new byte[] { 0, 0, 1, 2, 3, 4, 0, 0, 0, 0, 0xAA, 0xBB, 0, 0, 0, 0, 0, 0 }, image.Skip(512));

            // 2024-03-15 10:30:44 packed as LcComHandler.GetFileTimeVal does
            var cf = new ComDefine.CF_FILE_INFO { dwMTime = 0x586F53D6 };
            // MOT output must use S2 records (three-byte addresses) because the data lies above
            // FFFFh. HEX output must carry an Intel HEX type-04 record that sets the upper address
            // to 0001h.
            foreach (var (type, ext, mark) in new[] { (ComDefine.DATA_FILE_TYPE.MOT, ".mot", "S2"), (ComDefine.DATA_FILE_TYPE.HEX, ".hex", ":020000040001F9") })
            {
                string path = Temp("rt" + ext);
                Assert.True(fx.ConvertHxwToProgFile(hxw, type, path, cf));
                Assert.Contains(mark, File.ReadAllText(path));
                // The converted file takes its last-write time from cf.dwMTime, not from the time
                // it was written.
                Assert.Equal(new DateTime(2024, 3, 15, 10, 30, 44), File.GetLastWriteTime(path));
                Assert.Equal(ComDefine.ERR_CODE.NO_ERROR, fx.CheckProgramFile(path, false));
                var back = new Define.CONV_PROG_FILE_TO_HXW
                {
                    strProgFilePath = path, u32StartAddr = 0xFFFE, u32EndAddr = 0x1000F, byCompletionData = 0xEE, strHxwFilePath = Temp("back.hxw"),
                };
                // Reading back with fill EEh still gives the same image only if the MOT or HEX
                // file wrote every byte of the range, zero fill bytes included. This call also
                // repoints hxw to back.hxw.
                Assert.True(fx.ConvProgFileToHxwFile(ref back, ref hxw));
                Assert.Equal(image, File.ReadAllBytes(hxw));
            }
            // After the loop hxw names back.hxw, so this checks that HXW-to-HXW is a plain copy of
            // the same image.
            Assert.True(fx.ConvertHxwToProgFile(hxw, ComDefine.DATA_FILE_TYPE.HXW, Temp("copy.hxw"), cf));
            Assert.Equal(image, File.ReadAllBytes(Temp("copy.hxw")));
        }

        [Fact]
        public void Firmware_ValidFile_GivesVersionInfo()
        {
            var fx = new FileExChang();
            // CheckFirmwareFile returns its own eResult, while FzwFileGetVerInfo returns an
            // ERR_CODE.
            Assert.Equal(FileExChang.eResult.OK, fx.CheckFirmwareFile(Data("fw.fzw"), false));
            var v = new Define.EFP_FW_VER_INFO();
            Assert.Equal(ComDefine.ERR_CODE.NO_ERROR, fx.FzwFileGetVerInfo(Data("fw.fzw"), false, ref v));
            Assert.Equal(new[] { "EFP-LC2", "Type-RX", "4MB", "SN0001", "Ver.1.03.00", "2024/05/01" },
                         new[] { v.strName, v.strType, v.strMemSize, v.strSerialNo, v.strVersion, v.strBuildDate });
        }

        /// <summary>
        /// Each row patches two bytes of the good fw.fzw; rows that need only one byte name the
        /// same offset twice.
        /// </summary>
        [Theory]
        [InlineData(".fzw", 256, 'X', 256, 'X', ComDefine.ERR_CODE.FILE_FORMAT_FZW_ERROR)]   // no "FZW1"
        [InlineData(".fzw", 262, 0xF7, 266, 0xF7, ComDefine.ERR_CODE.FILE_FW_ADDR_ERROR)]   // FFF70000h-FFF7000Fh
        [InlineData(".fzw", 512, 0x00, 512, 0x00, ComDefine.ERR_CODE.FILE_FW_CONFORM_ERROR)] // data no longer matches its sum
        [InlineData(".bin", 0, 'E', 0, 'E', ComDefine.ERR_CODE.FILE_FORMAT_EXT_ERROR)]
        public void Firmware_Faults(string ext, int off1, int val1, int off2, int val2, ComDefine.ERR_CODE code)
        {
            // The good fixture is copied and patched, so each fault differs from a passing file
            // only in the bytes named by the row.
            byte[] b = File.ReadAllBytes(Data("fw.fzw"));
            b[off1] = (byte)val1;
            b[off2] = (byte)val2;
            // The extension of the temp copy is part of the row, so the .bin row is refused by
            // extension while the patched bytes are irrelevant.
            string path = Temp("bad" + ext);
            File.WriteAllBytes(path, b);
            Assert.Equal(code, new FileExChang().CheckFirmwareFile(path, false));
        }
    }
}
