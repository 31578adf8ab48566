/*
 * Stand-in for the RFID reader device, as a console program. It listens on 127.0.0.1 (port 9090
 * unless --port says otherwise), logs to standard error each command it receives and each
 * connection that closes, answers VERSION with its version (--version sets it) and, while it is
 * reading (after READ until STOP, or always with --auto), reports to every connection what it
 * reads from standard input: a line "EPC TID" as "TAG EPC TID", a line "CODE text" as it is.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Reader
{
    static class Program
    {
        static readonly List<StreamWriter> clients = new List<StreamWriter>();
        static string version = "1.0.0";
        static bool auto, reading;

        static int Main(string[] args)
        {
            int port = 9090;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--version" && i + 1 < args.Length) version = args[++i];
                else if (args[i] == "--auto") auto = true;
                else
                {
                    Console.Error.WriteLine("usage: reader.exe [--port N] [--version TEXT] [--auto]");
                    return 2;
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.Error.WriteLine("listening on 127.0.0.1:" + port);
            new Thread(ReadInput) { IsBackground = true }.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
            lock (clients) clients.Add(writer);
            try
            {
                var reader = new StreamReader(client.GetStream());
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.Error.WriteLine(line);
                    string command = line.Trim().Split(' ')[0];
                    lock (clients)
                    {
                        if (command == "VERSION") writer.WriteLine("VERSION " + version);
                        else if (command == "READ") reading = true;
                        else if (command == "STOP") reading = false;
                    }
                }
            }
            catch (IOException)
            {
            }
            lock (clients) clients.Remove(writer);
            client.Close();
            Console.Error.WriteLine("closed");
        }

        static void ReadInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                string report = line.StartsWith("CODE ") ? line : "TAG " + line;
                lock (clients)
                {
                    if (!reading && !auto) continue;
                    foreach (var writer in clients)
                    {
                        try
                        {
                            writer.WriteLine(report);
                        }
                        catch (IOException)
                        {
                        }
                    }
                }
            }
        }
    }
}
