/*
 * Builds CC-Link command strings for DY outputs, the AY output type and value, and the control
 * mode, exchanges them through the inherited CCLinkSendReceive, and turns the replies into
 * strings. Each command joins the fixed unit number, a monitor or set command, and a group and
 * channel code taken from CCLinkCommand tables; writes then add a payload. Every method returns
 * false as soon as the exchange fails, and reads then leave their out values empty. Write methods
 * ignore the reply content and report only whether the exchange succeeded.
 */
using Emu4RemoteMonitor.Properties;
using Emu4RemoteMonitor.Resource;
using Emu4RemoteMonitor.Util;

namespace Emu4RemoteMonitor.Web
{
    public class CCLinkCommunication : CommandService
    {
        #region Member Variable
        /// <summary>
        /// Prefixed to every command string; because it is static, it is the same for all
        /// instances.
        /// </summary>
        private static string ControlUnit_UnitNo = "1";
        #endregion

        #region Constructor
        public CCLinkCommunication(string ipAddress, string codePage) : base(ipAddress, codePage)
        {
        }
        #endregion

        #region Read
        /// <summary>
        /// terminalID is 1-based, since the group and channel tables are indexed at terminalID - 1.
        /// A value of 0, or one past the table length, throws IndexOutOfRangeException before
        /// anything is sent.
        /// </summary>
        public bool ReadDY(int unitNo, int stationNo, int terminalID, out string dy1Value, out string dy2Value, out string dy3Value)
        {
            dy1Value = string.Empty;
            dy2Value = string.Empty;
            dy3Value = string.Empty;

            string data = string.Format("{0}{1}{2}{3}", ControlUnit_UnitNo, CCLinkCommand.DataMonitor, CCLinkCommand.DataMonitorGroup.DY[terminalID - 1], CCLinkCommand.DataMonitorChannel.DY[terminalID - 1]);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            // Bits 0, 1 and 2 of the decoded state become dy1, dy2 and dy3. Example: a state of 5
            // (binary 101) gives "1", "0", "1".
            int terminalState = ConvertUtil.HexStringToInt(receiveData, 12, 2);
            dy1Value = ((terminalState & (0x0001)) > 0) ? "1" : "0";
            dy2Value = ((terminalState & (0x0001 << 1)) > 0) ? "1" : "0";
            dy3Value = ((terminalState & (0x0001 << 2)) > 0) ? "1" : "0";
            return true;
        }

        public bool ReadAYType(int unitNo, int stationNo, int terminalID, out string ayType)
        {
            ayType = string.Empty;

            string data = string.Format("{0}{1}{2}{3}", ControlUnit_UnitNo, CCLinkCommand.DataMonitor, CCLinkCommand.DataMonitorGroup.AYType[terminalID - 1], CCLinkCommand.DataMonitorChannel.AYType[terminalID - 1]);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            // The mode number is returned as its decimal text, unscaled.
            int analogOutputMode = ConvertUtil.HexStringToInt(receiveData, 8, 2);
            ayType = analogOutputMode.ToString();
            return true;
        }

        public bool ReadAY(int unitNo, int stationNo, int terminalID, out string ayValue)
        {
            ayValue = string.Empty;

            string data = string.Format("{0}{1}{2}{3}", ControlUnit_UnitNo, CCLinkCommand.DataMonitor, CCLinkCommand.DataMonitorGroup.AY[terminalID - 1], CCLinkCommand.DataMonitorChannel.AY[terminalID - 1]);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            // Decimal division scales the value to 1/1000, so 2500 becomes "2.5" with no binary
            // rounding. The decimal separator follows the current culture.
            int monitorValue = ConvertUtil.ReverseHexStringToInt(receiveData, 8, 4);
            ayValue = ((decimal)monitorValue / 1000).ToString();
            return true;
        }

        public bool ReadControlMode(int unitNo, int stationNo, out string controlMode)
        {
            controlMode = string.Empty;

            string data = string.Format("{0}{1}{2}{3}", ControlUnit_UnitNo, CCLinkCommand.DataMonitor, CCLinkCommand.DataMonitorGroup.ControlMode, CCLinkCommand.DataMonitorChannel.ControlMode);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            int mode = ConvertUtil.HexStringToInt(receiveData, 8, 2);
            controlMode = mode.ToString();
            return true;
        }
        #endregion

        #region Write
        public bool WriteDY(int unitNo, int stationNo, int terminalID, int dyNo, int dyValue)
        {
            // dySet always holds the bit for dyNo, and dyReset holds the same bit only when
            // dyValue is non-zero. Example: dyNo 1 with dyValue 1 gives 2 and 2; with dyValue 0 it
            // gives 0 and 2.
            int dySet = (0x0001 << dyNo);
            int dyReset = 0;
            if (dyValue != 0)
            {
                dyReset = (0x0001 << dyNo);
            }

            // Six zeros come first, then both masks as two decimal digits, reset before set. A
            // mask above 99 widens the string.
            string data = string.Format("{0}{1}{2}{3}000000{4:00}{5:00}", ControlUnit_UnitNo, CCLinkCommand.DataSet, CCLinkCommand.DataSetGroup.DY[terminalID - 1], CCLinkCommand.DataSetChannel.DY[terminalID - 1], dyReset, dySet);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            return true;
        }

        public bool WriteAY(int unitNo, int stationNo, int terminalID, decimal ayValue)
        {
            // Scales to thousandths and truncates toward zero; decimal.ToInt32 throws
            // OverflowException if the result leaves the int range. Example: 2.5 becomes 2500, hex
            // "09C4". X4 is only a minimum width, so values above FFFF, or negative ones, produce
            // more digits.
            int intValue = decimal.ToInt32(ayValue * 1000);
            string setData = intValue.ToString("X4");
            setData = ConvertUtil.ConvertStringEndian(setData);
            string data = string.Format("{0}{1}{2}{3}00{4}0000", ControlUnit_UnitNo, CCLinkCommand.DataSet, CCLinkCommand.DataSetGroup.AY[terminalID - 1], CCLinkCommand.DataSetChannel.AY[terminalID - 1], setData);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            return true;
        }

        public bool WriteControlMode(int unitNo, int stationNo, int controlMode)
        {
            // The mode is written as two decimal digits between "00" and six zeros; for example, 3
            // becomes "03".
            string data = string.Format("{0}{1}{2}{3}00{4:00}000000", ControlUnit_UnitNo, CCLinkCommand.DataSet, CCLinkCommand.DataSetGroup.ControlMode, CCLinkCommand.DataSetChannel.ControlMode, controlMode);
            string receiveData;
            if (!CCLinkSendReceive(unitNo, stationNo, data, out receiveData))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
