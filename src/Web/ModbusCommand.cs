using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor.Web
{
    /// <summary>
    /// アドレス・RegisterCountの定数値
    /// </summary>
    public static class ModbusCommand
    {
        /// <summary>
        /// モドバス・ファンクションコード
        /// </summary>
        public static class FunctionCode
        {
            /// <summary>
            /// 「03 H：Reading Holding Resister」
            /// EMU4-RM-AJが取扱うのは、入力レジスタ（Input Register）を「03」で参照するものとなる。
            /// </summary>
            public static string Read = "03";
            /// <summary>
            /// 「10 H：Writing Multiple Holding Resistors」
            /// 出力レジスタ（Holding Resister）を「10」で書き込みを行う。
            /// </summary>
            public static string Write = "10";
        }

        /// <summary>
        /// モドバス通信アドレス
        /// </summary>
        public static class Address
        {
            /// <summary>
            /// 「020Bhex（整数）」‘ビット指定セット/リセット要求’
            /// 上位アドレスNo.523が「0000hex（0整数）」の場合
            /// 下位アドレスNo.523は「0008hex（8整数）」のみ対応となる。
            /// </summary>
            public static string BitSetReset = "020B";
            /// <summary>
            /// 「020Chex（整数）」‘ビット指定モニタ要求’
            /// 上位アドレス No.524が「0000hex（0整数）」の場合
            /// 下位アドレス No.524は「0008hex（8整数）」のみ対応
            /// </summary>
            public static string BitMonitor = "020C";
            /// <summary>
            /// 「0436hex（整数）」‘AY出力範囲切替要求’
            /// </summary>
            public static string AYType = "0436";
            /// <summary>
            /// 「0437hex（整数）」‘AY出力要求’
            /// AY出力値上位ビット値、AY出力値下位ビット値 の順で使用
            /// </summary>
            public static string AY = "0437";
            /// <summary>
            /// 「0439hex（整数）」‘運転モード切替要求’
            /// </summary>
            public static string ControlMode = "0439";
        }

        /// <summary>
        /// ModbusMessage.RegisterCount に登録する値
        /// </summary>
        public static class RegisterCount
        {
            /// <summary>
            /// 020B
            /// </summary>
            public static int BitSetReset = 1;
            /// <summary>
            /// 020C
            /// </summary>
            public static int BitMonitor = 1;
            /// <summary>
            /// 0436
            /// </summary>
            public static int AYType = 1;
            /// <summary>
            /// 0437
            /// </summary>
            public static int AY = 2;
            /// <summary>
            /// 0439
            /// </summary>
            public static int ControlMode = 1;
        }
    }
}
