/*
 * Holds the state of one terminal: three DY outputs, an AY type and value, and which output point
 * a pending write targets. Write_DYValue reads and writes whichever of DY1Value, DY2Value or
 * DY3Value Write_OutputPoint selects, so Write_OutputPoint must be set first.
 */
namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// 端子毎
    /// </summary>
    public class TerminalData
    {
        #region Property

        /// <summary>端子ID</summary>
        public int TerminalID { get; set; }

        /// <summary>出力値・ＤＹ出力・出力端子ＤＹ１</summary>
        public DYValueEnum DY1Value { get; set; }

        /// <summary>出力値・ＤＹ出力・出力端子ＤＹ２</summary>
        public DYValueEnum DY2Value { get; set; }

        /// <summary>出力値・ＤＹ出力・出力端子ＤＹ３</summary>
        public DYValueEnum DY3Value { get; set; }

        /// <summary>入力値・ＡＹタイプ</summary>
        public AYTypeEnum AYType { get; set; }

        /// <summary>入力値・ＡＹ値</summary>
        public decimal? AYValue { get; set; }

        /// <summary>出力端子</summary>
        public OutputPointEnum Write_OutputPoint { get; set; }

        /// <summary>出力値・ＤＹ出力</summary>
        public DYValueEnum Write_DYValue
        {
            get
            {
                // For example, with Write_OutputPoint DY2 the getter returns DY2Value; any other
                // point, such as Unknown, returns Unknown.
                switch (Write_OutputPoint)
                {
                    case OutputPointEnum.DY1: return DY1Value;
                    case OutputPointEnum.DY2: return DY2Value;
                    case OutputPointEnum.DY3: return DY3Value;
                    default: return DYValueEnum.Unknown;
                }
            }
            set
            {
                switch (Write_OutputPoint)
                {
                    case OutputPointEnum.DY1: DY1Value = value; break;
                    case OutputPointEnum.DY2: DY2Value = value; break;
                    case OutputPointEnum.DY3: DY3Value = value; break;
                    // A value set while no DY point is selected is dropped and changes none of the
                    // three outputs.
                    default:break;
                }
            }
        }

        #endregion // Property

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TerminalData()
        {
            TerminalID = 0;
            DY1Value = DYValueEnum.Unknown;
            DY2Value = DYValueEnum.Unknown;
            DY3Value = DYValueEnum.Unknown;
            AYType = AYTypeEnum.Unknown;
            // Null marks an AY value not yet known, kept apart from a real zero.
            AYValue = null;
            Write_OutputPoint = OutputPointEnum.Unknown;
        }

        #endregion // コンストラクタ
    }
}
