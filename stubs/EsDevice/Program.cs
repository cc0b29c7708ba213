// Stand-in for the ES device, which can't be had here: a console program that serves the device's
// HTTP command service on 127.0.0.1 (see EsDeviceServer). It is no part of the program.
using System;
using System.Threading;

namespace EsDevice
{
    public static class Program
    {
        // Options: --model NAME --project NAME --password TEXT --port N --ay-type 0|1
        public static void Main(string[] args)
        {
            string model = "MES3-255C-EN", project = "Test project", password = "1234";
            int port = 80, ayType = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--model": model = args[i + 1]; break;
                    case "--project": project = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--ay-type": ayType = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("Unknown option: " + args[i]); return;
                }
            }

            EsDeviceServer server = new EsDeviceServer(port, model, project, password, ayType);
            server.Start();
            Console.WriteLine("ES device stand-in: model {0} on http://127.0.0.1:{1}/", model, port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
