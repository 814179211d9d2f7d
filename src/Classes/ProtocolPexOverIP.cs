/*
 * Carries the PEX bus over TCP: openStream connects a new TcpClient to IPaddress and Port and
 * returns its network stream; closeStream closes and drops the client.
 */
using System.IO;
using System.Net.Sockets;

namespace PEX2.Classes
{
    /// <summary>
    /// PEX bus over TCP, at IPaddress and Port (from Settings pexIpAddress and pexIpPort when made)
    /// </summary>
    public class ProtocolPexOverIP : ProtocolAbstract
    {
        private TcpClient client;

        public ProtocolPexOverIP(StatusBarLine statusBar)
        {
            this.statusBar = statusBar;
            // Address and port are read from Settings only here, so later settings changes do not
            // reach this object unless the properties are set again before connecting.
            IPaddress = Settings.GetSettings().pexIpAddress;
            Port = Settings.GetSettings().pexIpPort;
        }

        public int Port { get; set; }
        public string IPaddress { get; set; }

        public override bool PortConnected { get { return client != null && client.Connected; } }

        protected override string portName { get { return IPaddress + ":" + Port; } }

        protected override Stream openStream()
        {
            client = new TcpClient();
            client.Connect(IPaddress, Port);
            return client.GetStream();
        }

        protected override void closeStream()
        {
            if (client != null) client.Close();
            client = null;
        }
    }
}
