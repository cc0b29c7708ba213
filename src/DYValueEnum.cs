namespace Emu4RemoteMonitor
{
    /// <summary>
    /// デジタル出力の出力状態
    /// </summary>
    public enum DYValueEnum
    {
        Unknown = -1,
        /// <summary>
        /// オフ
        /// </summary>
        Off = 0,
        /// <summary>
        /// オン
        /// </summary>
        On = 1
    }
}
