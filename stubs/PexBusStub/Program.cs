// A stand-in for the PEX bus units: it plays the devices PEX2 talks to (over TCP, or over serial through socat).
// Usage: mono PexBusStub.exe <units.zar> <port>
// Loads one unit record per line of the .zar (PEX1 format), listens on 127.0.0.1:<port> and answers the
// PEX bus wire format (README, "PEX bus wire format"): BDE1FF, Q1IA, Q1OC, Q1WR, Q1DL, Q1RT; ER01 to anything else.
// It keeps written records, dimmer levels and relay states while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PexBusStub
{
    static class Program
    {
        static readonly Encoding encoding = Encoding.GetEncoding(1250);
        static readonly List<string> ids = new List<string>();
        static readonly Dictionary<string, string> records = new Dictionary<string, string>();
        static readonly Dictionary<string, int> levels = new Dictionary<string, int>();
        static readonly Dictionary<string, bool> relays = new Dictionary<string, bool>();

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: mono PexBusStub.exe <units.zar> <port>");
                return 2;
            }
            foreach (string line in File.ReadAllLines(args[0], encoding))
            {
                if (line.Length < 15) continue;
                ids.Add(line.Substring(0, 5));
                records[line.Substring(0, 5)] = line;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("PexBusStub: {0} units on 127.0.0.1:{1}", ids.Count, args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        static void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                List<byte> request = new List<byte>();
                int b;
                while ((b = stream.ReadByte()) >= 0)
                {
                    if (b == '\n') continue;
                    if (b != '\r') { request.Add((byte)b); continue; }
                    string answer;
                    lock (records) answer = answerTo(encoding.GetString(request.ToArray()));
                    request.Clear();
                    byte[] bytes = encoding.GetBytes(answer);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        static string answerTo(string q)
        {
            StringBuilder sb = new StringBuilder();
            string id = q.Length >= 9 ? q.Substring(4, 5) : "";
            if (q == "BDE1FF")
                foreach (string i in ids) sb.Append(records[i]).Append('\r');
            else if (q == "Q1IA")
                foreach (string i in ids) sb.Append("N1IA" + records[i].Substring(0, 11) + firmware(records[i][11])).Append('\r');
            else if (q.StartsWith("Q1OC") && q.Length == 9)
            {
                if (!records.ContainsKey(id)) return "ER02\r";
                sb.Append("N1OC" + records[id]).Append('\r');
            }
            else if (q.StartsWith("Q1WR") && q.Length >= 19)
            {
                if (!records.ContainsKey(id)) return "ER02\r";
                records[id] = q.Substring(4);
            }
            else if (q.StartsWith("Q1DL") && q.Length == 14)
            {
                int level;
                if (!records.ContainsKey(id)) return "ER02\r";
                if (!int.TryParse(q.Substring(11, 3), out level) || level > 100) return "ER03\r";
                levels[q.Substring(4, 7)] = level;
            }
            else if (q.StartsWith("Q1RT") && q.Length == 11)
            {
                if (!records.ContainsKey(id)) return "ER02\r";
                bool state;
                relays.TryGetValue(q.Substring(4), out state);
                relays[q.Substring(4)] = !state;
                sb.Append("N1RT" + q.Substring(4) + (state ? "0" : "1")).Append('\r');
            }
            else return Array.Exists(new[] { "Q1OC", "Q1WR", "Q1DL", "Q1RT" }, q.StartsWith) ? "ER03\r" : "ER01\r";
            return sb.Append("OK\r").ToString();
        }

        /// <summary>Firmware char of a record as text: '0'..'9' 1.00..1.09, ':' 1.10 ..., '@'+n 2.n</summary>
        static string firmware(char c)
        {
            if (char.IsDigit(c)) return "1.0" + c;
            if (c >= '@') return "2." + (c - '@');
            return "1." + (c - '0');
        }
    }
}
