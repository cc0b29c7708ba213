// Stand-in for the ES device, which can't be had here. It serves POST /AppInformation and the command
// service (Config.Http.CommandServicePath) on 127.0.0.1, and keeps for each B/NET, CC-Link and Modbus
// station the control mode and, per terminal, the DY1-DY3 bits, the AY type and the AY value: a write
// changes that state and a read reports it, in the frame layouts that the program's Web classes write.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Emu4RemoteMonitor;
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.Util;
using Emu4RemoteMonitor.Web;

namespace EsDevice
{
    public class EsDeviceServer : IDisposable
    {
        /// <summary>Answer to a command that the stand-in does not know</summary>
        private const string UnknownCommand = "ERROR=-1000";

        /// <summary>端子毎の出力</summary>
        private class Terminal
        {
            public int DY;
            public int AYType;
            public int AY; // 1/1000
        }

        /// <summary>局毎の制御モードと端子</summary>
        private class Station
        {
            public int ControlMode = (int)ControlModeEnum.Run;
            public Dictionary<int, Terminal> Terminals = new Dictionary<int, Terminal>();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Station> _stations = new Dictionary<string, Station>();
        private readonly ESData _es;
        private readonly string _password;
        private readonly int _ayType;

        public EsDeviceServer(int port, string modelName, string projectName, string password, int ayType)
        {
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _es = new ESData("127.0.0.1");
            _es.ModelName = modelName;
            _es.ProjectName = projectName;
            _password = password;
            _ayType = ayType;
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }

                try
                {
                    string answer;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.ASCII))
                    {
                        answer = Answer(context.Request.Url.AbsolutePath, reader.ReadToEnd());
                    }
                    byte[] bytes = Encoding.GetEncoding(_es.CommandServiceCodePage).GetBytes(answer);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // a request that has already been answered, or whose client has gone
                }
            }
        }

        private string Answer(string path, string body)
        {
            if (path == "/AppInformation")
            {
                return "MODEL=" + _es.ModelName + "\r\nVERSION=1.00";
            }

            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                string[] item = pair.Split(new char[] { '=' }, 2);
                form[item[0]] = (item.Length > 1) ? Uri.UnescapeDataString(item[1]) : string.Empty;
            }
            string status;
            if (path != "/" + Config.Http.CommandServicePath || !form.TryGetValue("STATUS", out status))
            {
                return UnknownCommand;
            }

            try
            {
                return Answer(status, form);
            }
            catch (Exception)
            {
                return UnknownCommand; // malformed request
            }
        }

        private string Answer(string status, Dictionary<string, string> form)
        {
            switch (status)
            {
                case "1":
                    return "PROJECT=" + _es.ProjectName;
                case "11":
                    // -1501 (a data kind that exists) tells a matching password, -1101 a wrong one
                    return (form["PASSWORD"] == _password) ? "ERROR=-1501" : "ERROR=-1101";
                case "7":
                    return Bnet(StationOf("B" + form["MADD"] + "-" + form["SADD"]), form["TXDATA"]);
                case "16":
                    return CCLink(StationOf("C" + form["STNO"]), form["TXDATA"]);
                case "31":
                    return Modbus(form["IP"] + ":" + form["PNO"], form["TXDATA"]);
                default:
                    return UnknownCommand;
            }
        }

        // B/NET: command 0-1, group 4-5, channel 6-7; the answer is the frame with the value in place
        private string Bnet(Station station, string tx)
        {
            string command = tx.Substring(0, 2), group = tx.Substring(4, 2), channel = tx.Substring(6, 2);
            int id;
            if (command == BnetCommand.CntMonitor)
            {
                if (group == BnetCommand.CntMonitorGroup.ControlMode && channel == BnetCommand.CntMonitorChannel.ControlMode)
                {
                    return Place(tx, 16, station.ControlMode.ToString("X2"));
                }
                if ((id = TerminalIDOf(BnetCommand.CntMonitorGroup.DY, BnetCommand.CntMonitorChannel.DY, group, channel)) > 0)
                {
                    return Place(tx, 12, TerminalOf(station, id).DY.ToString("X2"));
                }
                if ((id = TerminalIDOf(BnetCommand.CntMonitorGroup.AYType, BnetCommand.CntMonitorChannel.AYType, group, channel)) > 0)
                {
                    return Place(tx, 16, TerminalOf(station, id).AYType.ToString("X2"));
                }
                if ((id = TerminalIDOf(BnetCommand.CntMonitorGroup.AY, BnetCommand.CntMonitorChannel.AY, group, channel)) > 0)
                {
                    return Place(tx, 14, TerminalOf(station, id).AY.ToString("X4"));
                }
            }
            else if (command == BnetCommand.CntSet)
            {
                if (group == BnetCommand.CntSetGroup.ControlMode && channel == BnetCommand.CntSetChannel.ControlMode)
                {
                    station.ControlMode = ConvertUtil.HexStringToInt(tx, 16, 2);
                    return tx;
                }
                if ((id = TerminalIDOf(BnetCommand.CntSetGroup.DY, BnetCommand.CntSetChannel.DY, group, channel)) > 0)
                {
                    Terminal terminal = TerminalOf(station, id);
                    terminal.DY = SetBits(terminal.DY, ConvertUtil.HexStringToInt(tx, 10, 2), ConvertUtil.HexStringToInt(tx, 12, 2));
                    return Place(tx, 12, terminal.DY.ToString("X2"));
                }
                if ((id = TerminalIDOf(BnetCommand.CntSetGroup.AY, BnetCommand.CntSetChannel.AY, group, channel)) > 0)
                {
                    TerminalOf(station, id).AY = ConvertUtil.HexStringToInt(tx, 14, 4);
                    return tx;
                }
            }
            return UnknownCommand;
        }

        // CC-Link: "1", command 1, group 2-3, channel 4-5; the answer is the data with the value in place
        private string CCLink(Station station, string tx)
        {
            string command = tx.Substring(1, 1), group = tx.Substring(2, 2), channel = tx.Substring(4, 2);
            int id;
            if (command == CCLinkCommand.DataMonitor)
            {
                if (group == CCLinkCommand.DataMonitorGroup.ControlMode && channel == CCLinkCommand.DataMonitorChannel.ControlMode)
                {
                    return Place(tx, 8, station.ControlMode.ToString("X2"));
                }
                if ((id = TerminalIDOf(CCLinkCommand.DataMonitorGroup.DY, CCLinkCommand.DataMonitorChannel.DY, group, channel)) > 0)
                {
                    return Place(tx, 12, TerminalOf(station, id).DY.ToString("X2"));
                }
                if ((id = TerminalIDOf(CCLinkCommand.DataMonitorGroup.AYType, CCLinkCommand.DataMonitorChannel.AYType, group, channel)) > 0)
                {
                    return Place(tx, 8, TerminalOf(station, id).AYType.ToString("X2"));
                }
                if ((id = TerminalIDOf(CCLinkCommand.DataMonitorGroup.AY, CCLinkCommand.DataMonitorChannel.AY, group, channel)) > 0)
                {
                    return Place(tx, 8, ConvertUtil.ConvertStringEndian(TerminalOf(station, id).AY.ToString("X4")));
                }
            }
            else if (command == CCLinkCommand.DataSet)
            {
                if (group == CCLinkCommand.DataSetGroup.ControlMode && channel == CCLinkCommand.DataSetChannel.ControlMode)
                {
                    station.ControlMode = ConvertUtil.HexStringToInt(tx, 8, 2);
                    return tx;
                }
                if ((id = TerminalIDOf(CCLinkCommand.DataSetGroup.DY, CCLinkCommand.DataSetChannel.DY, group, channel)) > 0)
                {
                    Terminal terminal = TerminalOf(station, id);
                    terminal.DY = SetBits(terminal.DY, ConvertUtil.HexStringToInt(tx, 14, 2), ConvertUtil.HexStringToInt(tx, 12, 2));
                    return Place(tx, 12, terminal.DY.ToString("X2"));
                }
                if ((id = TerminalIDOf(CCLinkCommand.DataSetGroup.AY, CCLinkCommand.DataSetChannel.AY, group, channel)) > 0)
                {
                    TerminalOf(station, id).AY = ConvertUtil.ReverseHexStringToInt(tx, 8, 4);
                    return tx;
                }
            }
            return UnknownCommand;
        }

        // Modbus TCP: transaction and protocol 0-7, length 8-11, slave 12-13, function 14-15,
        // address 16-19, register count 20-23, and for a write the byte count 24-25 and the data
        private string Modbus(string ipAndPort, string tx)
        {
            string header = tx.Substring(0, 8), slave = tx.Substring(12, 2), function = tx.Substring(14, 2), address = tx.Substring(16, 4);
            Station station = StationOf("M" + ipAndPort + "-" + slave);
            Terminal terminal = TerminalOf(station, 1);
            if (function == ModbusCommand.FunctionCode.Read)
            {
                string data = null;
                if (address == ModbusCommand.Address.BitMonitor) { data = terminal.DY.ToString("X4"); }
                else if (address == ModbusCommand.Address.AYType) { data = terminal.AYType.ToString("X4"); }
                else if (address == ModbusCommand.Address.AY) { data = terminal.AY.ToString("X8"); }
                else if (address == ModbusCommand.Address.ControlMode) { data = station.ControlMode.ToString("X4"); }
                if (data != null && data.Length == ConvertUtil.HexStringToInt(tx, 20, 4) * 4)
                {
                    return ModbusFrame(header, slave + function + (data.Length / 2).ToString("X2") + data);
                }
            }
            else if (function == ModbusCommand.FunctionCode.Write)
            {
                string data = tx.Substring(26);
                bool held = true;
                if (address == ModbusCommand.Address.BitSetReset) { terminal.DY = SetBits(terminal.DY, ConvertUtil.HexStringToInt(data, 0, 2), ConvertUtil.HexStringToInt(data, 2, 2)); }
                else if (address == ModbusCommand.Address.AY) { terminal.AY = ConvertUtil.HexStringToInt(data, 0, 8); }
                else if (address == ModbusCommand.Address.ControlMode) { station.ControlMode = ConvertUtil.HexStringToInt(data, 0, 4); }
                else { held = false; }
                if (held)
                {
                    return ModbusFrame(header, slave + function + tx.Substring(16, 8));
                }
            }
            // An address that the stand-in doesn't hold: exception response, code 02
            return ModbusFrame(header, slave + (ConvertUtil.HexStringToInt(function) | 0x80).ToString("X2") + "02");
        }

        private static string ModbusFrame(string header, string slaveAndPdu)
        {
            return header + (slaveAndPdu.Length / 2).ToString("X4") + slaveAndPdu;
        }

        private Station StationOf(string key)
        {
            Station station;
            if (!_stations.TryGetValue(key, out station))
            {
                station = new Station();
                _stations[key] = station;
            }
            return station;
        }

        // A new terminal: outputs off, AY at the low end of its range
        private Terminal TerminalOf(Station station, int terminalID)
        {
            Terminal terminal;
            if (!station.Terminals.TryGetValue(terminalID, out terminal))
            {
                terminal = new Terminal();
                terminal.AYType = _ayType;
                terminal.AY = (int)(Config.AYRange.MinValueOf((AYTypeEnum)_ayType) * 1000);
                station.Terminals[terminalID] = terminal;
            }
            return terminal;
        }

        // The terminal ID whose codes are this group and channel, or 0
        private static int TerminalIDOf(string[] groups, string[] channels, string group, string channel)
        {
            for (int i = 0; i < groups.Length; i++)
            {
                if (groups[i] == group && channels[i] == channel)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        private static int SetBits(int state, int mask, int value)
        {
            return (state & ~mask) | (value & mask);
        }

        private static string Place(string frame, int index, string value)
        {
            return frame.Substring(0, index) + value + frame.Substring(index + value.Length);
        }
    }
}
