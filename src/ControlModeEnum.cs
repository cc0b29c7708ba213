using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor
{
    /// <summary>
    /// 制御モードの状態
    /// </summary>
    public enum ControlModeEnum
    {
        Unknown = -1,
        /// <summary>
        /// 停止
        /// </summary>
        Stop = 0,
        /// <summary>
        /// 運転
        /// </summary>
        Run = 1,
    }
}
