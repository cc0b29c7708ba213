/*
 * Builds Modbus TCP requests as hex strings, exchanges them with the given IP address and port
 * through the inherited ModbusSendReceive, and decodes the replies for DY outputs, the AY output
 * type and value, and the control mode. Each public method takes an address and a register count
 * from ModbusCommand, frames them with the read or write helper, and returns false as soon as the
 * exchange fails. Read replies go through DataFromReceiveData, which treats everything after the
 * first nine bytes as one number.
 */
using Emu4RemoteMonitor.Util;

namespace Emu4RemoteMonitor.Web
{
	public class ModbusCommunication : CommandService
	{
		#region Member Variable
		/// <summary>
		/// Nothing in this class changes these two fields, so every request carries transaction 0
		/// and protocol 0, the protocol identifier Modbus TCP uses.
		/// </summary>
		private static int TransactionID = 0;
		private static int ProtocolID = 0;
		#endregion

		#region Constructor
		public ModbusCommunication(string ipAddress, string codePage) : base(ipAddress, codePage)
		{
		}
		#endregion

		/// <summary>
		/// Frames a read request as a header of transaction ID, protocol ID and length, each four
		/// hex digits, followed by the unit identifier (modbusAddress as two hex digits), the
		/// function code, the start address and the register count. The length counts bytes from
		/// the unit identifier onward, so it is half the hex character count; a 12-character part
		/// gives "0006".
		/// </summary>
		private string ToSendDataForRead(int modbusAddress, string startAddress, int registerCount)
		{
			string aduPDU = string.Format("{0:X2}{1}{2}{3:X4}", modbusAddress, ModbusCommand.FunctionCode.Read, startAddress, registerCount);
			int aduLength = aduPDU.Length / 2;
			return string.Format("{0:X4}{1:X4}{2:X4}{3}", ModbusCommunication.TransactionID, ModbusCommunication.ProtocolID, aduLength, aduPDU);
		}

		private string ToSendDataForWrite(int modbusAddress, string startAddress, int registerCount, string setData)
		{
			// Inserts the data byte count, two bytes per register, ahead of the data; for 2
			// registers it is "04". setData must hold that many bytes as hex for the request to
			// match its own count.
			string aduPDU = string.Format("{0:X2}{1}{2}{3:X4}{4:X2}{5}", modbusAddress, ModbusCommand.FunctionCode.Write, startAddress, registerCount, registerCount * 2, setData);
			int aduLength = aduPDU.Length / 2;
			return string.Format("{0:X4}{1:X4}{2:X4}{3}", ModbusCommunication.TransactionID, ModbusCommunication.ProtocolID, aduLength, aduPDU);
		}

		/// <summary>
		/// A read reply carries seven header bytes, the function code and a byte count before the
		/// data, 18 hex characters in all. Everything after those is read as one number, and a
		/// reply no longer than 18 characters yields 0.
		/// </summary>
		private int DataFromReceiveData(string receiveData)
		{
			int data = 0;
			if (receiveData.Length > (9 * 2))
			{
				data = ConvertUtil.HexStringToInt(receiveData, 9 * 2, receiveData.Length - (9 * 2));
			}
			return data;
		}

		public bool ReadDY(string modbusIPAddress, int portNo, int modbusAddress, out string dy1Value, out string dy2Value, out string dy3Value)
		{
			dy1Value = string.Empty;
			dy2Value = string.Empty;
			dy3Value = string.Empty;

			string data = ToSendDataForRead(modbusAddress, ModbusCommand.Address.BitMonitor, ModbusCommand.RegisterCount.BitMonitor);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}

			// Bits 0, 1 and 2 become dy1, dy2 and dy3; for example, a state of 6 (binary 110)
			// gives "0", "1", "1".
			int terminalState = DataFromReceiveData(receiveData);
			dy1Value = ((terminalState & (0x0001)) > 0) ? "1" : "0";
			dy2Value = ((terminalState & (0x0001 << 1)) > 0) ? "1" : "0";
			dy3Value = ((terminalState & (0x0001 << 2)) > 0) ? "1" : "0";
			return true;
		}

		public bool ReadAYType(string modbusIPAddress, int portNo, int modbusAddress, out string ayType)
		{
			ayType = string.Empty;

			string data = ToSendDataForRead(modbusAddress, ModbusCommand.Address.AYType, ModbusCommand.RegisterCount.AYType);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			int analogOutputMode = DataFromReceiveData(receiveData);
			ayType = analogOutputMode.ToString();
			return true;
		}

		public bool ReadAY(string modbusIPAddress, int portNo, int modbusAddress, out string ayValue)
		{
			ayValue = string.Empty;

			string data = ToSendDataForRead(modbusAddress, ModbusCommand.Address.AY, ModbusCommand.RegisterCount.AY);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			int monitorValue = DataFromReceiveData(receiveData);
			// Decimal division scales the value to 1/1000: a register value of 2500 gives "2.5",
			// formatted with the current culture.
			ayValue = ((decimal)monitorValue / 1000).ToString();
			return true;
		}

		public bool ReadControlMode(string modbusIPAddress, int portNo, int modbusAddress, out string controlMode)
		{
			controlMode = string.Empty;

			string data = ToSendDataForRead(modbusAddress, ModbusCommand.Address.ControlMode, ModbusCommand.RegisterCount.ControlMode);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			int mode = DataFromReceiveData(receiveData);
			controlMode = mode.ToString();
			return true;
		}

		public bool WriteDY(string modbusIPAddress, int portNo, int modbusAddress, int dyNo, int dyValue)
		{
			// dySet holds the dyNo bit, and dyReset repeats it only when dyValue is non-zero.
			int dySet = (0x0001 << dyNo);
			int dyReset = 0;
			if (dyValue != 0)
			{ 
				dyReset = (0x0001 << dyNo);
			}

			// Set mask first, then reset, each as two hex digits. Example: dyNo 2 gives "0404"
			// when dyValue is 1 and "0400" when it is 0.
			string setData = string.Format("{0:X2}{1:X2}", dySet, dyReset);
			string data = ToSendDataForWrite(modbusAddress, ModbusCommand.Address.BitSetReset, ModbusCommand.RegisterCount.BitSetReset, setData);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			return true;
		}

		public bool WriteAY(string modbusIPAddress, int portNo, int modbusAddress, decimal ayValue)
		{
			// Scales to thousandths and truncates; X8 gives eight hex digits, four bytes, the size
			// of two 16-bit registers. Example: 2.5 becomes 2500, sent as "000009C4".
			int intValue = decimal.ToInt32(ayValue * 1000);
			string setData = intValue.ToString("X8");
			string data = ToSendDataForWrite(modbusAddress, ModbusCommand.Address.AY, ModbusCommand.RegisterCount.AY, setData);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			return true;
		}

		public bool WriteControlMode(string modbusIPAddress, int portNo, int modbusAddress, int controlMode)
		{
			// Four hex digits fill one 16-bit register; for example, mode 3 is sent as "0003".
			string setData = controlMode.ToString("X4");
			string data = ToSendDataForWrite(modbusAddress, ModbusCommand.Address.ControlMode, ModbusCommand.RegisterCount.ControlMode, setData);
			string receiveData;
			if (!ModbusSendReceive(modbusIPAddress, portNo, data, out receiveData))
			{
				// Communication error
				return false;
			}
			return true;
		}
	}
}
