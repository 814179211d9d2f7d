using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using PEX2.Resources;

namespace PEX2.Classes.Comm
{
    /// <summary>
    /// PEX bus lines over a stream (serial port or TCP): code page 1250 text, each line ended by CR
    /// </summary>
    public class LineTransport
    {
        private static readonly Encoding encoding = Encoding.GetEncoding(1250);
        private readonly Stream stream;
        private readonly StringBuilder pending = new StringBuilder();
        private readonly byte[] buffer = new byte[1024];

        public LineTransport(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Drops what was received and not read yet (e.g. the rest of an answer that timed out)
        /// </summary>
        public void discard()
        {
            pending.Clear();
        }

        /// <summary>
        /// Sends one line followed by CR
        /// </summary>
        public void writeLine(string line)
        {
            byte[] bytes = encoding.GetBytes(line + "\r");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads one line (without its CR)
        /// </summary>
        /// <param name="deadline">Time by which the line must be complete</param>
        /// <exception cref="TimeoutException">The line was not complete by the deadline</exception>
        public string readLine(DateTime deadline)
        {
            while (true)
            {
                int end = pending.ToString().IndexOf('\r');
                if (end >= 0)
                {
                    string line = pending.ToString(0, end).Replace("\n", "");
                    pending.Remove(0, end + 1);
                    return line;
                }
                int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (left <= 0) throw new TimeoutException(Exceptions.ResponseTimeOut);
                stream.ReadTimeout = left;
                int read;
                try
                {
                    read = stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    throw new TimeoutException(Exceptions.ResponseTimeOut);
                }
                catch (IOException ex) when (ex.InnerException is SocketException &&
                    (((SocketException)ex.InnerException).SocketErrorCode == SocketError.TimedOut ||
                     ((SocketException)ex.InnerException).SocketErrorCode == SocketError.WouldBlock))
                {
                    throw new TimeoutException(Exceptions.ResponseTimeOut);
                }
                if (read == 0) throw new IOException(Exceptions.portNotConnected);
                pending.Append(encoding.GetString(buffer, 0, read));
            }
        }
    }
}
