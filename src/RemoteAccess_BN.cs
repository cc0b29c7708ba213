/*
 * Reads from and writes to a B/NET terminal through BnetCommunication, addressing it by
 * Config.UnitNo and the main and sub addresses in RemoteAccessParams. Each method creates a new
 * communication object for the device IP address and code page. When the call reports failure it
 * throws RemoteAccessException with the response and communication error codes; otherwise it
 * stores the parsed reply in the parameters. Write methods add a log entry only after the write
 * succeeded. ES must be set, and Terminal as well for the DY and AY calls.
 */
using Emu4RemoteMonitor.Web;
using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor
{
    public class RemoteAccess_BN
    {
        public RemoteAccess_BN()
        {
        }

        // 制御モードの読み込み
        public void ReadControlMode(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            if (!com.ReadControlMode(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, out string controlMode))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // The raw reply is matched by member name; an unknown or empty string sets ControlMode
            // to Unknown instead of throwing.
            raParams.ControlMode = Config.ControlModeName.EnumOf(controlMode);
        }

        // 制御モードの出力
        public void WriteControlMode(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // The mode is sent as the numeric value of the enum.
            if (!com.WriteControlMode(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, (int)raParams.ControlMode))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            fLog.WriteControlMode_BN(raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.ControlMode);
        }

        // DY値の読み込み
        public void ReadDY(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // One request returns all three digital outputs of the given terminal.
            if (!com.ReadDY(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, out string dyValue1, out string dyValue2, out string dyValue3))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 値をパラメータに設定
            raParams.Terminal.DY1Value = Config.DYName.EnumOf(dyValue1);
            raParams.Terminal.DY2Value = Config.DYName.EnumOf(dyValue2);
            raParams.Terminal.DY3Value = Config.DYName.EnumOf(dyValue3);
        }

        // DY値の出力
        public void WriteDY(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // Writes a single output: Write_OutputPoint selects it and Write_DYValue gives its
            // state, both sent as numeric values.
            if (!com.WriteDY(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, (int)raParams.Terminal.Write_OutputPoint, (int)raParams.Terminal.Write_DYValue))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            // Runs only after a successful write, so the log records just the changes the device
            // accepted.
            fLog.WriteDY_BN(raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, raParams.Terminal.Write_OutputPoint, raParams.Terminal.Write_DYValue);
        }

        // AY出力値の出力形式の読み込み
        public void ReadAYType(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            if (!com.ReadAYType(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, out string ayType))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // An unparsable type leaves AYType as Unknown, which AYRange treats like current.
            raParams.Terminal.AYType = Config.AYTypeName.EnumOf(ayType);
        }

        // AY出力値の読み込み
        public void ReadAY(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            if (!com.ReadAY(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, out string ayValue))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 値をパラメータに設定
            if (decimal.TryParse(ayValue, out decimal val))
            {
                // A numeric reply such as "12.5" is stored; decimal.TryParse uses the current
                // thread culture.
                raParams.Terminal.AYValue = val;
            }
            else
            {
                // A non-numeric or empty reply clears the value to null instead of failing the
                // call.
                raParams.Terminal.AYValue = null;
            }
        }

        // AY出力値の出力
        public void WriteAY(RemoteAccessParams raParams)
        {
            BnetCommunication com = new BnetCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // AYValue must hold a value, since Value on a null Nullable throws
            // InvalidOperationException before anything is sent.
            if (!com.WriteAY(Config.UnitNo, raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, raParams.Terminal.AYValue.Value))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            fLog.WriteAY_BN(raParams.BnetAddress_Main, raParams.BnetAddress_Sub, raParams.Terminal.TerminalID, raParams.Terminal.AYValue.Value);
        }
    }
}
