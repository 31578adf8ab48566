/*
 * Stand-in for the RFID reader's SDK (ClouReaderAPI.dll), with only the members WelbeZo calls.
 * A connection is kept under the parameter string it was made with: TCP "ip:port" opens a socket,
 * serial "port:baud" and 485 "address:port:baud" open the port's device file, USB opens the
 * /dev/hidraw* path it is given. Over it the reader speaks lines: this side sends STOP, VERSION,
 * TAGUPDATE, EPCBASEBAND and READ; the reader answers "VERSION <text>" and reports
 * "TAG <EPC> <TID>" and "CODE <text>".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using ClouInterface;
using ClouReaderAPI.Models;

namespace ClouInterface
{
    public interface IAsynchronousMessage
    {
        void OutPutTags(Tag_Model tag);
    }

    public interface IAsynBarCodeMessage
    {
        void OutPutBarCode(string code);
    }
}

namespace ClouReaderAPI.Models
{
    public class Tag_Model
    {
        public string EPC { get; set; }
        public string TID { get; set; }
    }

    public class GPI_Model
    {
    }
}

namespace ClouReaderAPI
{
    public class CLReader
    {
        private const int VersionWaitMilliseconds = 3000;
        private static readonly Dictionary<string, Connection> connections = new Dictionary<string, Connection>();

        private class Connection
        {
            public Stream Input, Output;
            public IAsynchronousMessage Tags;
            public IAsynBarCodeMessage Codes;
            public string Version;
            public bool Closed;
            public int Device = -1;
            public readonly AutoResetEvent VersionReceived = new AutoResetEvent(false);

            public void Send(string line)
            {
                try
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
                    Output.Write(bytes, 0, bytes.Length);
                    Output.Flush();
                }
                catch (Exception)
                {
                }
            }

            // a read on a device file goes on after the file is closed (and would take the next
            // connection's data), so a device is only read once poll says it has data
            private bool DataReady()
            {
                var fd = new PollFd { Fd = Device, Events = 1 };
                while (Device >= 0 && !Closed)
                    if (poll(ref fd, 1, 200) > 0) return true;
                return !Closed;
            }

            public void Listen()
            {
                try
                {
                    var line = new List<byte>();
                    var buffer = new byte[256];
                    int count;
                    while (DataReady() && (count = Input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if (buffer[i] != '\n')
                            {
                                line.Add(buffer[i]);
                                continue;
                            }
                            Handle(Encoding.ASCII.GetString(line.ToArray()).Trim());
                            line.Clear();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            private void Handle(string line)
            {
                string[] words = line.Split(new[] { ' ' }, 2);
                string rest = words.Length > 1 ? words[1] : "";
                if (words[0] == "VERSION")
                {
                    Version = rest;
                    VersionReceived.Set();
                }
                else if (words[0] == "TAG")
                {
                    string[] ids = rest.Split(' ');
                    Tags.OutPutTags(new Tag_Model { EPC = ids[0], TID = ids.Length > 1 ? ids[1] : "" });
                }
                else if (words[0] == "CODE" && Codes != null)
                {
                    Codes.OutPutBarCode(rest);
                }
            }
        }

        private struct PollFd
        {
            public int Fd;
            public short Events, Revents;
        }

        [DllImport("libc")]
        private static extern int poll(ref PollFd fd, uint count, int timeout);

        private static bool Open(string connID, Stream input, Stream output, IAsynchronousMessage tags, IAsynBarCodeMessage codes, int device)
        {
            var conn = new Connection { Input = input, Output = output, Tags = tags, Codes = codes, Device = device };
            lock (connections)
            {
                CloseConn(connID);
                connections[connID] = conn;
            }
            new Thread(conn.Listen) { IsBackground = true }.Start();
            return true;
        }

        private static bool OpenDevice(string connID, string path, IAsynchronousMessage tags, IAsynBarCodeMessage codes)
        {
            try
            {
                var input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                var output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                return Open(connID, input, output, tags, codes, input.SafeFileHandle.DangerousGetHandle().ToInt32());
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static Connection Find(string connID)
        {
            lock (connections)
            {
                Connection conn;
                return connID != null && connections.TryGetValue(connID, out conn) ? conn : null;
            }
        }

        private static void Send(string connID, string line)
        {
            Connection conn = Find(connID);
            if (conn != null) conn.Send(line);
        }

        public static List<string> GetUsbHidDeviceList()
        {
            return Directory.GetFiles("/dev", "hidraw*").OrderBy(p => p).ToList();
        }

        public static bool CreateTcpConn(string connParam, IAsynchronousMessage tags)
        {
            try
            {
                string[] parts = connParam.Split(':');
                var client = new TcpClient(parts[0], int.Parse(parts[1]));
                return Open(connParam, client.GetStream(), client.GetStream(), tags, null, -1);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CreateSerialConn(string connParam, IAsynchronousMessage tags, IAsynBarCodeMessage codes)
        {
            return OpenDevice(connParam, connParam.Split(':')[0], tags, codes);
        }

        public static bool Create485Conn(string connParam, IAsynchronousMessage tags)
        {
            string[] parts = connParam.Split(':');
            return parts.Length > 1 && OpenDevice(connParam, parts[1], tags, null);
        }

        public static bool CreateUsbConn(string devicePath, IntPtr handle, IAsynchronousMessage tags)
        {
            return OpenDevice(devicePath, devicePath, tags, null);
        }

        public static void CloseConn(string connID)
        {
            lock (connections)
            {
                Connection conn = Find(connID);
                if (conn == null) return;
                connections.Remove(connID);
                conn.Closed = true;
                conn.Input.Close();
                conn.Output.Close();
            }
        }

        public static class _Config
        {
            public static void Stop(string connID)
            {
                Send(connID, "STOP");
            }

            public static string GetReaderBaseBandSoftVersion(string connID)
            {
                Connection conn = Find(connID);
                if (conn == null) return "";
                conn.Version = "";
                conn.VersionReceived.Reset();
                conn.Send("VERSION");
                conn.VersionReceived.WaitOne(VersionWaitMilliseconds);
                return conn.Version;
            }
        }

        public static class RFID_OPTION
        {
            public static void StopReader(string connID)
            {
                Send(connID, "STOP");
            }

            public static void SetTagUpdateParam(string connID, string param)
            {
                Send(connID, "TAGUPDATE " + param);
            }

            public static void SetEPCBaseBandParam(string connID, string param)
            {
                Send(connID, "EPCBASEBAND " + param);
            }

            public static void GetEPC(string connID, string param)
            {
                Send(connID, "READ " + param);
            }
        }
    }
}
