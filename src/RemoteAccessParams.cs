/*
 * Carries the target and the values of one remote operation: the device and terminal, the network
 * type with the address fields that type uses, and the control mode that was read or is to be
 * written.
 */
namespace Emu4RemoteMonitor
{
    public class RemoteAccessParams
    {
        #region 構築
        /// <summary>
        /// Starts with no device or terminal, Unknown type and mode, and zero addresses;
        /// ModbusIPAddress and ModbusPortNo keep their defaults of null and 0.
        /// </summary>
        public RemoteAccessParams()
        {
            ES = null;
            Terminal = null;
            NetworkType = NetworkTypeEnum.Unknown;
            BnetAddress_Main = 0;
            BnetAddress_Sub = 0;
            CCLinkStationNo = 0;
            ModbusAddress = 0;
            ControlMode = ControlModeEnum.Unknown;
        }
        #endregion
        #region プロパティー
        // ES端末情報
        public Data.ESData              ES             { get; set; }
        // 端末情報
        public Data.TerminalData        Terminal       { get; set; }
        // 通信タイプ
        public NetworkTypeEnum          NetworkType    { get; set; }
        // Bnetの接続先の各番
        public int                      BnetAddress_Main { get; set; }
        public int                      BnetAddress_Sub  { get; set; }
        // CC-Linkの接続先の局番
        public int                      CCLinkStationNo { get; set; }
        // ModbusのアドレスNo
        public int                      ModbusAddress { get; set; }
        public string                   ModbusIPAddress { get; set; }
        public int                      ModbusPortNo { get; set; }
        // 制御モード
        public ControlModeEnum          ControlMode { get; set; }
        #endregion
    }
}
