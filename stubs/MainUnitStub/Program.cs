// MainUnitStub: a stand-in for the telephone system's main unit, which is a device and is not
// rebuilt here. It speaks the program's own plain protocol (see UnitConnect): it listens on
// 127.0.0.1 at Constant.UnitConnectPort, reads the password line, answers "OK" when it matches
// (else "NG" and closes), then sends each line of the records file and keeps the connection
// until the client closes it. Clients are served one after another.
// Usage: mono MainUnitStub.exe <password> <records file>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Jp.Co.Talvolia.Alpha.CallHistories.Common.Constants;

namespace MainUnitStub
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string password = args[0];
            string[] records = File.ReadAllLines(args[1]);
            var listener = new TcpListener(IPAddress.Loopback, Constant.UnitConnectPort);
            listener.Start();
            Console.WriteLine($"main unit stand-in listening on 127.0.0.1:{Constant.UnitConnectPort}");
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    if (reader.ReadLine() != password)
                    {
                        Console.WriteLine("login refused");
                        writer.WriteLine("NG");
                        continue;
                    }
                    writer.WriteLine("OK");
                    Console.WriteLine($"logged in; sending {records.Length} records");
                    foreach (string record in records)
                    {
                        writer.WriteLine(record);
                    }
                    try
                    {
                        while (reader.ReadLine() != null)
                        {
                        }
                    }
                    catch (IOException)
                    {
                    }
                    Console.WriteLine("client closed");
                }
            }
        }
    }
}
