namespace Emu4RemoteMonitor
{
    /// <summary>
    /// EMU4-RMの出力ポイント
    /// </summary>
    public enum OutputPointEnum
    {
        Unknown = -1,
        /// <summary> 
        /// DY1 
        /// </summary>
        DY1 = 0,
        /// <summary>
        /// DY2
        /// </summary>
        DY2 = 1,
        /// <summary>
        /// DY3
        /// </summary>
        DY3 = 2,
        /// <summary>
        /// AY
        /// </summary>
        AY = 3,
    }
}
