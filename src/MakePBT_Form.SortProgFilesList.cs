/*
 * Declares a plain value struct nested in MakePBT_Form that pairs one program file entry with its
 * address range and extra data.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;   //LINQ Query表現

namespace QuataTix

{
    public partial class MakePBT_Form : Form
    {
        /// <summary>
        /// プログラムファイルリスト並び替え用
        /// </summary>
        public struct SORT_PROG_FILES_LIST
        {
            public Define.PROGRAM_FILES ProgramFile;
            /// <summary>
            /// As a struct, an entry read out of a list is a copy, so changing it leaves the stored
            /// entry as it was.
            /// </summary>
            public uint u32StartAddress;
            public uint u32EndAddress;
            public byte byCompletionData;
            public string strExt;   // 付加ファイル情報拡張子(.elf,.s,.mix,.hex)    未登録時 ""
        }
    }
}
