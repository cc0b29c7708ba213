/*
 * Reads and writes B-net monitor and set values on top of CommandService.BnetSendReceive. Each
 * method builds a hex command from a BnetCommand code, a fixed "01", and a group and channel taken
 * from BnetCommand tables, then sends it through the module. On success the read methods cut fixed
 * character offsets out of the returned text and convert the hex there into display strings. A
 * failed exchange returns false with empty out values, and the reason is left in the inherited
 * error code properties.
 */
using System;
using Emu4RemoteMonitor.Util;

namespace Emu4RemoteMonitor.Web
{
    /// <summary>
    /// Holds no state beyond the base class's address, code page and last error codes, so each call
    /// overwrites those codes.
    /// </summary>
    public class BnetCommunication : CommandService
    {
        public BnetCommunication(string ipAddress, string codePage)
            : base(ipAddress, codePage)
        {
        }

        /// <summary>
        /// DYモニタ値の読み込みを行います。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="terminalID">モニタコード</param>
        /// <param name="dy1Value">DY1/2モニタ値</param>
        /// <param name="dy2Value">DY3/4モニタ値</param>
        /// <param name="dy3Value">DY5/6モニタ値</param>
        /// <returns>取得に成功したか</returns>
        public bool ReadDY(int unitNo, int mainAddress, int subAddress, int terminalID, out string dy1Value, out string dy2Value, out string dy3Value)
        {
            // Cleared first so callers see empty strings, not stale data, when false is returned.
            dy1Value = string.Empty;
            dy2Value = string.Empty;
            dy3Value = string.Empty;

            // terminalID is 1-based: terminalID 1 picks element 0 of the group and channel tables,
            // and 0 or a value past the table length throws.
            string sendData = string.Format("{0}01{1}{2}", BnetCommand.CntMonitor,
                                                           BnetCommand.CntMonitorGroup.DY[terminalID - 1],
                                                           BnetCommand.CntMonitorChannel.DY[terminalID - 1]);

            string receiveData;

            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            // receiveData is the whole reply text; characters 12 and 13 hold one byte whose low
            // three bits are the three DY states.
            int dyValue = ConvertUtil.HexStringToInt(receiveData, 12, 2);
            // Example: "05" gives 5, so dy1 is "1", dy2 is "0" and dy3 is "1"; higher bits are
            // ignored.
            dy1Value = ((dyValue & 0x01) != 0) ? "1" : "0";
            dy2Value = ((dyValue & 0x02) != 0) ? "1" : "0";
            dy3Value = ((dyValue & 0x04) != 0) ? "1" : "0";

            return true;
        }

        /// <summary>
        /// AYモニタ種別値の読み込みを行います。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="terminalID">モニタコード</param>
        /// <param name="ayType">AYモニタ種別値</param>
        /// <returns>取得に成功したか</returns>
        public bool ReadAYType(int unitNo, int mainAddress, int subAddress, int terminalID, out string ayType)
        {
            ayType = string.Empty;

            string sendData = string.Format("{0}01{1}{2}", BnetCommand.CntMonitor,
                                                           BnetCommand.CntMonitorGroup.AYType[terminalID - 1],
                                                           BnetCommand.CntMonitorChannel.AYType[terminalID - 1]);

            string receiveData;

            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            // The type is the byte at characters 16 and 17, returned in decimal, so "0A" becomes
            // "10".
            int ayTypeValue = ConvertUtil.HexStringToInt(receiveData, 16, 2);
            ayType = ayTypeValue.ToString();

            return true;
        }

        /// <summary>
        /// AYモニタ値の読み込みを行います。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="terminalID">モニタコード</param>
        /// <param name="ayValue">AYモニタ値</param>
        /// <returns>取得に成功したか</returns>
        public bool ReadAY(int unitNo, int mainAddress, int subAddress, int terminalID, out string ayValue)
        {
            ayValue = string.Empty;

            string sendData = string.Format("{0}01{1}{2}", BnetCommand.CntMonitor,
                                                           BnetCommand.CntMonitorGroup.AY[terminalID - 1],
                                                           BnetCommand.CntMonitorChannel.AY[terminalID - 1]);

            string receiveData;

            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            // AYモニタ値(1/1000)
            int dcValue = ConvertUtil.HexStringToInt(receiveData, 14, 4);
            // Example: "01F4" at characters 14 to 17 is 500, shown as "0.5".
            ayValue = (((decimal)dcValue) / 1000).ToString();

            return true;
        }

        /// <summary>
        /// 入出力コントロールモード値を読み込みます。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="controlMode">モード値</param>
        /// <returns>取得に成功したか</returns>
        public bool ReadControlMode(int unitNo, int mainAddress, int subAddress, out string controlMode)
        {
            controlMode = string.Empty;

            string sendData = string.Format("{0}01{1}{2}", BnetCommand.CntMonitor,
                                                           BnetCommand.CntMonitorGroup.ControlMode,
                                                           BnetCommand.CntMonitorChannel.ControlMode);

            string receiveData;

            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            // Same byte position as the AY type read; the mode is returned as a decimal string.
            int modeValue = ConvertUtil.HexStringToInt(receiveData, 16, 2);
            controlMode = modeValue.ToString();

            return true;
        }

        /// <summary>
        /// DY値を書き込みします。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="terminalID">モニタコード</param>
        /// <param name="dyNo">書き込みDY番号(0～1)</param>
        /// <param name="dyValue">書き込みDY値 (0～1)</param>
        /// <returns>取得に成功したか</returns>
        public bool WriteDY(int unitNo, int mainAddress, int subAddress, int terminalID, int dyNo, int dyValue)
        {
            // dyNo selects one bit: 0 gives mask 1 and 1 gives mask 2. The mask names the DY to
            // change, and the value carries that same bit only when dyValue is nonzero, so other
            // DYs are not targeted.
            int writeDyTarget = 0x01 << dyNo;
            int writeDyValue = 0x00;

            if (dyValue != 0)
            {
                writeDyValue = 0x01 << dyNo;
            }

            // Both fields print as two decimal digits, which equal their hex form for masks 1 and
            // 2. Example: dyNo 1 and dyValue 1 append "00", "02", "02", "0000" after the channel.
            string sendData = string.Format("{0}01{1}{2}00{3:00}{4:00}0000", BnetCommand.CntSet,
                                                                             BnetCommand.CntSetGroup.DY[terminalID - 1],
                                                                             BnetCommand.CntSetChannel.DY[terminalID - 1],
                                                                             writeDyTarget,
                                                                             writeDyValue);

            string receiveData;
            // For writes the reply contents are not inspected; the result of the exchange is the
            // result.
            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AY値を書き込みします。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="terminalID">モニタコード</param>
        /// <param name="ayValue">書き込みAY値 (0～1V)</param>
        /// <returns>取得に成功したか</returns>
        public bool WriteAY(int unitNo, int mainAddress, int subAddress, int terminalID, decimal ayValue)
        {
            // Volts are scaled to thousandths and truncated toward zero: 0.5 becomes 500, sent as
            // "01F4", and 1.0 becomes 1000, sent as "03E8".
            int scaleAyValue = Decimal.ToInt32(ayValue * 1000);
            
            string sendData = string.Format("{0}01{1}{2}000000{3:X4}", BnetCommand.CntSet,
                                                                       BnetCommand.CntSetGroup.AY[terminalID - 1],
                                                                       BnetCommand.CntSetChannel.AY[terminalID - 1],
                                                                       scaleAyValue);

            string receiveData;
            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入出力コントロールモード値を書き込みします。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="controlMode">コントロールモード値(0～2)</param>
        /// <returns>取得に成功したか</returns>
        public bool WriteControlMode(int unitNo, int mainAddress, int subAddress, int controlMode)
        {
            // The mode goes last as two decimal digits after eight zeros, so mode 2 ends the
            // command with "0000000002".
            string sendData = string.Format("{0}01{1}{2}00000000{3:00}", BnetCommand.CntSet,
                                                                         BnetCommand.CntSetGroup.ControlMode,
                                                                         BnetCommand.CntSetChannel.ControlMode,
                                                                         controlMode);

            string receiveData;
            if (!BnetSendReceive(unitNo, mainAddress, subAddress, sendData, out receiveData))
            {
                return false;
            }

            return true;
        }
    }
}
