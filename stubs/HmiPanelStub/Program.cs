// A stand-in for the HMI panel: it takes the configuration that PEX2 sends to an HMI (Hmi.ExportToIp).
// Usage: mono HmiPanelStub.exe <port> <output file>
// Listens on 127.0.0.1:<port>. Each connection brings one HmiConfigMessage, the XML document that
// Hmi.ExportToIp serializes onto the socket; the message ends with its root's end tag </HmiMessage>,
// or when the peer closes the connection, as PEX2 does after it. The message is written, as received,
// to <output file> (replacing an older one), and a line "received <bytes> bytes" is printed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace HmiPanelStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono HmiPanelStub.exe <port> <output file>");
                return 2;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    byte[] message = receive(client.GetStream());
                    File.WriteAllBytes(args[1] + ".part", message);
                    if (File.Exists(args[1])) File.Delete(args[1]);
                    File.Move(args[1] + ".part", args[1]);
                    Console.WriteLine("received " + message.Length + " bytes");
                }
            }
        }

        /// <summary>
        /// Reads until the end tag of the message's root or until the peer closes
        /// </summary>
        private static byte[] receive(NetworkStream stream)
        {
            MemoryStream message = new MemoryStream();
            byte[] buffer = new byte[4096];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                message.Write(buffer, 0, read);
                if (Encoding.UTF8.GetString(message.ToArray()).TrimEnd().EndsWith("</HmiMessage>")) break;
            }
            return message.ToArray();
        }
    }
}
