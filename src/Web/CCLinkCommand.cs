/*
 * Holds the codes that make up CC-Link send data: a one-character command for a monitor or set
 * request, plus a group and a channel for each item. The per-terminal arrays have 32 entries,
 * looked up with the terminal ID minus one. Control mode uses one fixed group with channel "00".
 */
using System.Linq;

namespace Emu4RemoteMonitor.Web
{
    /// <summary>
    /// CC-Linkの送信データのコード(コマンド、グループ、チャンネル)
    /// 配列は端子ID - 1 で引く。グループは項目毎、チャンネルは端子ID毎に異なる。
    /// </summary>
    public static class CCLinkCommand
    {
        /// <summary>端子IDの最大値</summary>
        private static int MaxTerminalID = 32;

        /// <summary>モニタ要求</summary>
        public static string DataMonitor = "4";

        /// <summary>設定要求</summary>
        public static string DataSet = "5";

        /// <summary>モニタ要求のグループ</summary>
        public static class DataMonitorGroup
        {
            /// <summary>
            /// Each monitor group begins with the monitor command's digit "4", and each set group
            /// below begins with the set command's digit "5".
            /// </summary>
            public static string[] DY = Groups("40");
            public static string[] AYType = Groups("41");
            public static string[] AY = Groups("42");
            public static string ControlMode = "43";
        }

        /// <summary>モニタ要求のチャンネル</summary>
        public static class DataMonitorChannel
        {
            /// <summary>
            /// Two hex digits of the terminal ID: ID 16 gives "10", ID 31 gives "1F". These
            /// channels are the same for every item, so the group alone tells the items apart.
            /// </summary>
            public static string[] DY = Channels();
            public static string[] AYType = Channels();
            public static string[] AY = Channels();
            public static string ControlMode = "00";
        }

        /// <summary>設定要求のグループ</summary>
        public static class DataSetGroup
        {
            public static string[] DY = Groups("50");
            public static string[] AY = Groups("52");
            public static string ControlMode = "53";
        }

        /// <summary>設定要求のチャンネル</summary>
        public static class DataSetChannel
        {
            public static string[] DY = Channels();
            public static string[] AY = Channels();
            public static string ControlMode = "00";
        }

        /// <summary>全端子に同じグループ</summary>
        private static string[] Groups(string group)
        {
            // Repeat fills all 32 entries with the same code, giving a new array for each item.
            return Enumerable.Repeat(group, MaxTerminalID).ToArray();
        }

        /// <summary>端子ID毎のチャンネル(端子IDの16進2桁)</summary>
        private static string[] Channels()
        {
            return Enumerable.Range(1, MaxTerminalID).Select(id => id.ToString("X2")).ToArray();
        }
    }
}
