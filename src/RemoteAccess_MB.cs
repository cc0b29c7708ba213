/*
 * Reads from and writes to a Modbus device through ModbusCommunication. The communication object
 * targets the ES address and code page, while each call passes ModbusIPAddress, ModbusPortNo and
 * ModbusAddress from the parameters. Neither the unit number nor the terminal ID is sent. On a
 * false return the methods throw RemoteAccessException with the response and communication error
 * codes; on success they store the parsed reply. Writes are logged only after they succeed, and
 * the DY and AY log entries still record Terminal.TerminalID.
 */
using Emu4RemoteMonitor.Web;
using Emu4RemoteMonitor.Data;

namespace Emu4RemoteMonitor
{
    public class RemoteAccess_MB
    {
        public RemoteAccess_MB()
        {
        }

        // 制御モードの読み込み
        public void ReadControlMode(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // The Modbus target is given per call, separately from the ES address used to build
            // the communication object.
            if (!com.ReadControlMode(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, out string controlMode))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // A reply that matches no member name, or is empty, yields Unknown.
            raParams.ControlMode = Config.ControlModeName.EnumOf(controlMode);
        }

        // 制御モードの出力
        public void WriteControlMode(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // Sends the numeric value of the control mode enum.
            if (!com.WriteControlMode(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, (int)raParams.ControlMode))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            // The log entry names the Modbus IP address and address number, not the port.
            fLog.WriteControlMode_MB(raParams.ModbusIPAddress, raParams.ModbusAddress, raParams.ControlMode);
        }

        // DY値の読み込み
        public void ReadDY(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // One request returns all three outputs for the Modbus address; no terminal ID is
            // passed.
            if (!com.ReadDY(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, out string dyValue1, out string dyValue2, out string dyValue3))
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
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // The output is chosen by Write_OutputPoint and set to Write_DYValue, both as numbers.
            if (!com.WriteDY(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, (int)raParams.Terminal.Write_OutputPoint, (int)raParams.Terminal.Write_DYValue))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            // TerminalID goes into the log even though the write itself did not use it.
            fLog.WriteDY_MB(raParams.ModbusIPAddress, raParams.ModbusAddress, raParams.Terminal.TerminalID, raParams.Terminal.Write_OutputPoint, raParams.Terminal.Write_DYValue);
        }

        // AY出力値の出力形式の読み込み
        public void ReadAYType(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            if (!com.ReadAYType(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, out string ayType))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // An unparsable type string becomes Unknown.
            raParams.Terminal.AYType = Config.AYTypeName.EnumOf(ayType);
        }

        // AY出力値の読み込み
        public void ReadAY(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            if (!com.ReadAY(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, out string ayValue))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 値をパラメータに設定
            if (decimal.TryParse(ayValue, out decimal val))
            {
                // Parsed with the current thread culture; "2.5" gives 2.5.
                raParams.Terminal.AYValue = val;
            }
            else
            {
                // A non-numeric or empty reply clears AYValue to null.
                raParams.Terminal.AYValue = null;
            }
        }

        // AY出力値の出力
        public void WriteAY(RemoteAccessParams raParams)
        {
            ModbusCommunication com = new ModbusCommunication(raParams.ES.IPAddress, raParams.ES.CommandServiceCodePage);
            // AYValue must have a value; a null value throws InvalidOperationException here.
            if (!com.WriteAY(raParams.ModbusIPAddress, raParams.ModbusPortNo, raParams.ModbusAddress, raParams.Terminal.AYValue.Value))
            {
                throw (new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, com.ResponseErrorCode, com.CommunicationErrorCode));
            }

            // 操作ログ書込み
            ControlLogFile fLog = new ControlLogFile(raParams.ES.IPAddress);
            // Written only after the device accepted the value, so a failed write is never logged.
            fLog.WriteAY_MB(raParams.ModbusIPAddress, raParams.ModbusAddress, raParams.Terminal.TerminalID, raParams.Terminal.AYValue.Value);
        }
    }
}
