/*
 * One remembered connection row: the device IP and project name plus the Bnet, CC-Link, terminal
 * range and Modbus settings last used for it.
 */
namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// RecentReadWriteFormで使うデータ
    /// 読み出しと書込みで共通
    /// </summary>
    public class RecentData
    {
        #region Property

        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; }

        /// <summary>プロジェクト名</summary>
        public string ProjectName { get; set; }

        /// <summary>Bnetアドレス・メイン</summary>
        public int BnetAddress_Main { get; set; }

        /// <summary>Bnetアドレス・サブ</summary>
        public int BnetAddress_Sub { get; set; }

        /// <summary>CCリンク局番</summary>
        public int CCLinkStationNo { get; set; }

        /// <summary>端子ID From</summary>
        public int TerminalID_Fm { get; set; }

        /// <summary>端子ID To</summary>
        public int TerminalID_To { get; set; }

        /// <summary>Modbus IP</summary>
        public string ModbusIPAddress { get; set; }

        /// <summary>Modbusアドレス</summary>
        public int ModbusAddress { get; set; }

        #endregion // Property

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecentData()
        {
            // RecentFile.ReadLine keeps these defaults for any column that is missing or does not
            // parse. Addresses, station number and terminal IDs start at 1 and the Bnet sub
            // address at 0. The strings start empty rather than null, which ToLineData relies on
            // when it escapes ProjectName.
            IPAddress = string.Empty;
            ProjectName = string.Empty;
            BnetAddress_Main = 1;
            BnetAddress_Sub = 0;
            CCLinkStationNo = 1;
            TerminalID_Fm = 1;
            TerminalID_To = 1;
            ModbusIPAddress = string.Empty;
            ModbusAddress = 1;
        }
        #endregion // Constructor
    }
}
