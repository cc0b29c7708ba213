namespace Emu4RemoteMonitor
{
    /// <summary>
    /// EMU4-RMのネットワークの設定
    /// </summary>
    public enum NetworkTypeEnum
    {
        Unknown = -1,
        /// <summary>
        /// Bnet
        /// </summary>
        Bnet = 0,
        /// <summary>
        /// CC-Link
        /// </summary>
        CCLink = 1,
        /// <summary>
        /// Modbus RTU
        /// </summary>
        ModbusRtu = 2
    }
}
