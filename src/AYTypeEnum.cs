using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor
{
    /// <summary>
    /// AY出力範囲切替フラグの状態
    /// </summary>
    public enum AYTypeEnum
    {
        Unknown = -1,
        /// <summary>
        /// 電流出力
        /// </summary>
        Current = 0,
        /// <summary>
        /// 電圧出力
        /// </summary>
        Voltage = 1,
    }
}
