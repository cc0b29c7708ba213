/*
 * Runs the program's device calls (TopForm.ReadESData, RemoteAccess, CommandService and
 * ControlMonitorForm) over HTTP against EsDeviceServer instances on free loopback ports. The
 * constructor starts one device with model MES3-255C-EN and AY type 0 and points _es at it. Tests
 * can start more devices or a FixedReply listener, and each one is added to _servers so Dispose
 * closes it. A write test checks its effect in two ways: it reads the value back through the same
 * calls, and it counts the lines in this month's control log under the ES's log directory. Dispose
 * deletes that directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Emu4RemoteMonitor.Controls;
using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.UI;
using Emu4RemoteMonitor.Web;
using EsDevice;
using Xunit;

namespace Emu4RemoteMonitor.Tests
{
    // The network jobs, through the program's classes as its forms call them, against the ES device stand-in.
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Each server a test starts goes here, so Dispose stops it even when the test failed
        /// partway.
        /// </summary>
        private readonly List<IDisposable> _servers = new List<IDisposable>();
        /// <summary>
        /// Params gives this ES to RemoteAccess. A test can change its IPAddress, and Dispose uses
        /// the current address to find the log directory to delete.
        /// </summary>
        private readonly ESData _es;

        public DeviceTests()
        {
            // The model is set here to match the model the device was started with, since nothing
            // is read from the device at this point.
            _es = new ESData("127.0.0.1:" + StartDevice("MES3-255C-EN", 0));
            _es.ModelName = "MES3-255C-EN";
        }

        public void Dispose()
        {
            // Closing a FixedReply makes its blocked GetContext throw, which ends its serving
            // thread.
            _servers.ForEach(x => x.Dispose());
            // The existence check lets tests that logged nothing dispose without an error.
            if (Directory.Exists(Config.ControlLogFile.ESDirPath(_es.IPAddress)))
            {
                Directory.Delete(Config.ControlLogFile.ESDirPath(_es.IPAddress), true);
            }
        }

        /// <summary>
        /// Binding port 0 makes the system assign a free port. The port is read and then released,
        /// so the caller can bind it. The connect test also uses such an unheld port to get a
        /// refused connection.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private int StartDevice(string model, int ayType)
        {
            int port = FreePort();
            EsDeviceServer device = new EsDeviceServer(port, model, "Line 1", "1234", ayType);
            device.Start();
            _servers.Add(device);
            return port;
        }

        /// <summary>
        /// Fills in the addressing for every network, so one set of parameters serves every
        /// InlineData case and only NetworkType changes between them.
        /// </summary>
        private RemoteAccessParams Params(NetworkTypeEnum network)
        {
            RemoteAccessParams raParams = new RemoteAccessParams();
            raParams.ES = _es;
            raParams.NetworkType = network;
            raParams.BnetAddress_Main = 3;
            raParams.BnetAddress_Sub = 1;
            raParams.CCLinkStationNo = 2;
            raParams.ModbusIPAddress = "127.0.0.1";
            raParams.ModbusPortNo = 502;
            raParams.ModbusAddress = 1;
            return raParams;
        }

        // Modbus has the one terminal that ControlMonitorForm.SetTerminalList makes
        private static TerminalData Terminal(NetworkTypeEnum network, int terminalID)
        {
            TerminalData terminal = new TerminalData();
            // Under Modbus the requested ID is ignored, so Terminal(ModbusRtu, 3) gives ID 1 and
            // every Modbus case addresses the same terminal.
            terminal.TerminalID = (network == NetworkTypeEnum.ModbusRtu) ? 1 : terminalID;
            return terminal;
        }

        private int LogLines()
        {
            // The file name follows the yyyy-MM pattern of the current month. A missing file
            // counts as 0 lines, so a test that logged nothing sees 0 rather than an exception.
            string path = Path.Combine(Config.ControlLogFile.ESDirPath(_es.IPAddress), string.Format("{0:yyyy-MM}.log", DateTime.Now));
            return File.Exists(path) ? File.ReadAllLines(path).Length : 0;
        }

        [Fact]
        public void ConnectReadsTheModelAndProjectThatDecideTheNetworks()
        {
            // A B model reports only B/NET, while the C model of _es reports CC-Link and Modbus
            // but not B/NET. The version and project are whatever the device returns.
            ESData bnet = TopForm.ReadESData("127.0.0.1:" + StartDevice("MES3-255B", 0));
            Assert.Equal("MES3-255B", bnet.ModelName);
            Assert.Equal("1.00", bnet.Version);
            Assert.Equal("Line 1", bnet.ProjectName);
            Assert.True(bnet.Bnet && !bnet.CCLink && !bnet.Modbus);

            ESData ccLink = TopForm.ReadESData(_es.IPAddress);
            Assert.True(!ccLink.Bnet && ccLink.CCLink && ccLink.Modbus);

            // An unlisted model still connects but comes back with Supported false, whereas a port
            // with no listener throws.
            Assert.False(TopForm.ReadESData("127.0.0.1:" + StartDevice("OTHER-MODEL", 0)).Supported);
            RemoteAccessException ex = Assert.Throws<RemoteAccessException>(() => TopForm.ReadESData("127.0.0.1:" + FreePort()));
            Assert.Equal(RemoteAccessException.ErrorKindEnum.ReadESData, ex.ErrorKind);
        }

        [Theory]
        [InlineData(NetworkTypeEnum.Bnet)]
        [InlineData(NetworkTypeEnum.CCLink)]
        [InlineData(NetworkTypeEnum.ModbusRtu)]
        public void MonitorReadsTheControlModeAndEachTerminal(NetworkTypeEnum network)
        {
            // The expected values are those of a fresh device with AY type 0: mode Run, every DY
            // off, type Current, and value 4, the lower end of the current range.
            RemoteAccess ra = new RemoteAccess();
            RemoteAccessParams raParams = Params(network);
            ra.ReadControlMode(raParams);
            Assert.Equal(ControlModeEnum.Run, raParams.ControlMode);

            for (int terminalID = 1; terminalID <= 3; terminalID++)
            {
                raParams.Terminal = Terminal(network, terminalID);
                // Each terminal is read in the same order: output type, then DY, then AY.
                ra.ReadAYType(raParams);
                ra.ReadDY(raParams);
                ra.ReadAY(raParams);
                Assert.Equal(AYTypeEnum.Current, raParams.Terminal.AYType);
                Assert.Equal(new[] { DYValueEnum.Off, DYValueEnum.Off, DYValueEnum.Off }, new[] { raParams.Terminal.DY1Value, raParams.Terminal.DY2Value, raParams.Terminal.DY3Value });
                Assert.Equal(4m, raParams.Terminal.AYValue);
            }
        }

        [Fact]
        public void MonitorWindowRestartedDuringARoundKeepsOneLoop()
        {
            // The FixedReply forwards each request to the device and counts it, so the test sees
            // exactly how many requests the form sends.
            FixedReply counter = new FixedReply(FreePort());
            counter.ForwardTo = _es.IPAddress;
            _servers.Add(counter);
            ESData es = new ESData("127.0.0.1:" + counter.Port);
            es.ModelName = _es.ModelName;
            SynchronizationContext original = SynchronizationContext.Current;
            // The form runs on the test thread. Posted UI work needs a Windows Forms context and
            // only runs when Application.DoEvents pumps messages. The finally block restores the
            // previous context so other tests are unaffected.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (ControlMonitorForm form = new ControlMonitorForm(es, new RecentData()))
                {
                    form.Show();
                    // An empty terminal list gives an empty grid
                    ((OutputMonitorGrid)form.Controls.Find("grdOutput", true)[0]).SetTerminalOutputList(new List<TerminalData>());

                    // Start, stop and start again before the first control mode read has come back
                    Button monitoring = (Button)form.Controls.Find("btnMonitoring", true)[0];
                    // No messages are pumped between the clicks, so all three clicks happen before
                    // any reply is handled.
                    monitoring.PerformClick();
                    monitoring.PerformClick();
                    monitoring.PerformClick();
                    // The first loop's control mode read, then one round of the second loop on terminal 1, and no more
                    for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(10))
                    {
                        Application.DoEvents();
                        // The test waits up to 20 s. Once 5 requests are seen, the deadline
                        // shrinks to one more second so that any extra request still has time to
                        // arrive. For example, with 15 s left it becomes now+1. On later passes
                        // end is already below now+1, so the deadline is not pushed back again.
                        if (counter.Requests >= 1 + 4 && end > DateTime.Now.AddSeconds(1)) { end = DateTime.Now.AddSeconds(1); }
                    }
                    // A count above 5 would mean a loop from before the restart kept sending
                    // requests.
                    Assert.Equal(1 + 4, counter.Requests);
                    form.Close();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(original);
            }
        }

        [Theory]
        [InlineData(NetworkTypeEnum.Bnet)]
        [InlineData(NetworkTypeEnum.CCLink)]
        [InlineData(NetworkTypeEnum.ModbusRtu)]
        public void RunStopWritesTheModeAndLogsIt(NetworkTypeEnum network)
        {
            RemoteAccess ra = new RemoteAccess();
            RemoteAccessParams raParams = Params(network);
            // Stop is written first, and the local mode is then set to Unknown, so the later read
            // must take its value from the device.
            raParams.ControlMode = ControlModeEnum.Stop;
            ra.WriteControlMode(raParams);
            raParams.ControlMode = ControlModeEnum.Unknown;

            ra.ReadControlMode(raParams);

            Assert.Equal(ControlModeEnum.Stop, raParams.ControlMode);
            // A single line shows that the write was logged once and the read was not logged.
            Assert.Equal(1, LogLines());
        }

        [Fact]
        public void MaintenancePasswordIsCheckedByTheDevice()
        {
            // VerifyMaintenancePassword returns whether the exchange succeeded, while isMatch
            // gives the device's verdict. A wrong password therefore still returns true.
            CommandService com = new CommandService(_es.IPAddress, _es.CommandServiceCodePage);

            Assert.True(com.VerifyMaintenancePassword("1234", out bool isMatch));
            Assert.True(isMatch);
            Assert.True(com.VerifyMaintenancePassword("4321", out isMatch));
            Assert.False(isMatch);
        }

        [Theory]
        [InlineData(NetworkTypeEnum.Bnet)]
        [InlineData(NetworkTypeEnum.CCLink)]
        [InlineData(NetworkTypeEnum.ModbusRtu)]
        public void DYWriteSwitchesOneOutputAndLogsIt(NetworkTypeEnum network)
        {
            RemoteAccess ra = new RemoteAccess();
            RemoteAccessParams raParams = Params(network);
            raParams.Terminal = Terminal(network, 2);
            // DY3 and then DY2 are switched on and DY1 is left alone, which also checks that each
            // write changes only its own output.
            foreach (OutputPointEnum outputPoint in new[] { OutputPointEnum.DY3, OutputPointEnum.DY2 })
            {
                raParams.Terminal.Write_OutputPoint = outputPoint;
                raParams.Terminal.Write_DYValue = DYValueEnum.On;
                ra.WriteDY(raParams);
            }

            // A new terminal object makes the read take its values from the device rather than
            // from the fields just written.
            raParams.Terminal = Terminal(network, 2);
            ra.ReadDY(raParams);

            Assert.Equal(new[] { DYValueEnum.Off, DYValueEnum.On, DYValueEnum.On }, new[] { raParams.Terminal.DY1Value, raParams.Terminal.DY2Value, raParams.Terminal.DY3Value });
            // One log line per write, so two in all.
            Assert.Equal(2, LogLines());
        }

        [Theory]
        [InlineData(NetworkTypeEnum.Bnet)]
        [InlineData(NetworkTypeEnum.CCLink)]
        [InlineData(NetworkTypeEnum.ModbusRtu)]
        public void AYWriteSetsTheValueAndLogsIt(NetworkTypeEnum network)
        {
            RemoteAccess ra = new RemoteAccess();
            RemoteAccessParams raParams = Params(network);
            raParams.Terminal = Terminal(network, 3);
            // Three decimals check that the value survives the write and the read without
            // rounding. The value lies inside the current range of 4 to 20.
            raParams.Terminal.AYValue = 12.345m;
            ra.WriteAY(raParams);

            // A new terminal object, so the value compared comes from the device.
            raParams.Terminal = Terminal(network, 3);
            ra.ReadAY(raParams);

            Assert.Equal(12.345m, raParams.Terminal.AYValue);
            Assert.Equal(1, LogLines());
        }

        [Fact]
        public void ErrorRepliesBecomeRemoteAccessExceptionsWithTheirCodes()
        {
            FixedReply reply = new FixedReply(FreePort());
            _servers.Add(reply);
            // From here on every RemoteAccess call in this test goes to the fixed body, and
            // Dispose removes the log directory of this address.
            _es.IPAddress = "127.0.0.1:" + reply.Port;
            RemoteAccess ra = new RemoteAccess();
            RemoteAccessParams raParams = Params(NetworkTypeEnum.CCLink);
            raParams.Terminal = Terminal(NetworkTypeEnum.CCLink, 1);

            // A header error: the code is the response error code; a failed write logs nothing
            reply.Body = "ERROR=-1205";
            RemoteAccessException ex = Assert.Throws<RemoteAccessException>(() => ra.ReadDY(raParams));
            Assert.Equal(RemoteAccessException.ErrorKindEnum.ReadData, ex.ErrorKind);
            // A failed read gives kind ReadData, a failed write gives WriteData, and the code is
            // passed on as the reply's text.
            Assert.Equal("-1205", ex.ErrorCode);
            raParams.Terminal.AYValue = 5m;
            ex = Assert.Throws<RemoteAccessException>(() => ra.WriteAY(raParams));
            Assert.Equal(RemoteAccessException.ErrorKindEnum.WriteData, ex.ErrorKind);
            Assert.Equal(0, LogLines());

            // A Modbus exception response: its exception code is the communication error code
            reply.Body = "000000000003018302";
            // The same body is reused and only the network changes, so the frame is parsed as a
            // Modbus reply.
            raParams.NetworkType = NetworkTypeEnum.ModbusRtu;
            Assert.Equal("2", Assert.Throws<RemoteAccessException>(() => ra.ReadAY(raParams)).ErrorCode);

            // A B/NET JNI error 4863: the code comes from the frame, and code 31 is tried three times
            reply.Body = "ERROR=-1600\r\nJNI:4863\r\n301F00000000";
            raParams.NetworkType = NetworkTypeEnum.Bnet;
            // Taking a snapshot leaves out the requests already made in this test, so the
            // difference counts only the tries of this B/NET read.
            int requests = reply.Requests;
            Assert.Equal("31", Assert.Throws<RemoteAccessException>(() => ra.ReadControlMode(raParams)).ErrorCode);
            Assert.Equal(3, reply.Requests - requests);
        }

        // Answers every request with a fixed body, or with the answer of the device that it forwards to
        private sealed class FixedReply : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public int Port;
            /// <summary>
            /// The body is read once per request, so a change applies to requests that arrive after
            /// it.
            /// </summary>
            public string Body = string.Empty;
            public string ForwardTo; // the device that answers instead of Body
            /// <summary>
            /// It is increased with Interlocked on the serving thread before the reply is sent, and
            /// the test thread reads it.
            /// </summary>
            public int Requests;

            /// <summary>
            /// It starts listening before the constructor returns, so a client calling right
            /// afterwards is served. The thread is a background thread, so it does not keep the
            /// test process alive.
            /// </summary>
            public FixedReply(int port)
            {
                Port = port;
                _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                _listener.Start();
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start();
            }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Requests are handled one at a time on this thread. A forwarded request
                        // blocks the next one until the device has answered.
                        HttpListenerContext context = _listener.GetContext();
                        Interlocked.Increment(ref Requests);
                        string body = Body;
                        if (ForwardTo != null)
                        {
                            using (StreamReader reader = new StreamReader(context.Request.InputStream))
                            using (WebClient client = new WebClient())
                            {
                                // The request body is sent to the same path on the forwarded
                                // device, and that device's answer becomes the reply. UploadString
                                // sends a POST.
                                body = client.UploadString("http://" + ForwardTo + context.Request.Url.AbsolutePath, reader.ReadToEnd());
                            }
                        }
                        // Neither a status nor a content type is set, so the reply goes out with
                        // the default status 200 and the body as ASCII.
                        byte[] bytes = Encoding.ASCII.GetBytes(body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // closed
                }
            }

            public void Dispose()
            {
                // Closing the listener makes the blocked GetContext throw, which ends Serve.
                _listener.Close();
            }
        }
    }
}
