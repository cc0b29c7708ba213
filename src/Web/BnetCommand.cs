/*
 * Holds the code strings that make up a B/NET send frame: a command for a monitor or set request,
 * plus a group and a channel for each item. The per-terminal arrays have 32 entries, one per
 * terminal ID. Each entry is looked up with the terminal ID minus one, so ID 1 is index 0. The
 * control mode item is a single fixed pair that is not tied to any terminal.
 */
using System.Linq;

namespace Emu4RemoteMonitor.Web
{
    /// <summary>
    /// B/NETの送信フレームのコード(コマンド、グループ、チャンネル)
    /// 配列は端子ID - 1 で引く。グループは項目毎、チャンネルは端子ID毎に異なる。
    /// </summary>
    public static class BnetCommand
    {
        /// <summary>端子IDの最大値</summary>
        private static int MaxTerminalID = 32;

        /// <summary>モニタ要求</summary>
        public static string CntMonitor = "30";

        /// <summary>設定要求</summary>
        public static string CntSet = "31";

        /// <summary>モニタ要求のグループ</summary>
        public static class CntMonitorGroup
        {
            /// <summary>
            /// Every entry is "10", so within an item the group is the same for all terminals and
            /// only the channel tells the terminals apart.
            /// </summary>
            public static string[] DY = Groups("10");
            public static string[] AYType = Groups("11");
            public static string[] AY = Groups("12");
            public static string ControlMode = "13";
        }

        /// <summary>モニタ要求のチャンネル</summary>
        public static class CntMonitorChannel
        {
            /// <summary>
            /// Channels gives each terminal's ID as two uppercase hex digits: ID 1 is "01", ID 10
            /// is "0A" and ID 32 is "20". DY, AYType and AY therefore share channels and differ
            /// only by group.
            /// </summary>
            public static string[] DY = Channels();
            public static string[] AYType = Channels();
            public static string[] AY = Channels();
            public static string ControlMode = "00";
        }

        /// <summary>設定要求のグループ</summary>
        public static class CntSetGroup
        {
            public static string[] DY = Groups("20");
            public static string[] AY = Groups("22");
            public static string ControlMode = "23";
        }

        /// <summary>設定要求のチャンネル</summary>
        public static class CntSetChannel
        {
            public static string[] DY = Channels();
            public static string[] AY = Channels();
            public static string ControlMode = "00";
        }

        /// <summary>全端子に同じグループ</summary>
        private static string[] Groups(string group)
        {
            // A new array is built on each call, so the items never share one instance.
            return Enumerable.Repeat(group, MaxTerminalID).ToArray();
        }

        /// <summary>端子ID毎のチャンネル(端子IDの16進2桁)</summary>
        private static string[] Channels()
        {
            return Enumerable.Range(1, MaxTerminalID).Select(id => id.ToString("X2")).ToArray();
        }
    }
}
