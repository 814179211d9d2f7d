/*
 * Carries the PEX bus over a serial port: openStream builds a SerialPort from the current Settings
 * and returns its base stream, which the base class wraps for line traffic; closeStream closes and
 * drops the port.
 */
using System.IO;
using System.IO.Ports;

namespace PEX2.Classes
{
    /// <summary>
    /// PEX bus over a serial port (Settings: comPortPortName, ComPortBaudRate, parityCheck and parity, comPortDataBits, comPortStopBits)
    /// </summary>
    public class ProtocolPex : ProtocolAbstract
    {
        private SerialPort serialPort;

        public ProtocolPex(StatusBarLine statusBar)
        {
            this.statusBar = statusBar;
        }

        public override bool PortConnected { get { return serialPort != null && serialPort.IsOpen; } }

        protected override string portName { get { return Settings.GetSettings().comPortPortName; } }

        protected override Stream openStream()
        {
            Settings s = Settings.GetSettings();
            // Parity is None whenever parityCheck is off; otherwise portParity.Odd gives Odd and
            // any other value gives Even.
            Parity parity = !s.parityCheck ? Parity.None : s.parity == portParity.Odd ? Parity.Odd : Parity.Even;
            serialPort = new SerialPort(s.comPortPortName, s.ComPortBaudRate, parity, s.comPortDataBits, s.comPortStopBits);
            serialPort.Open();
            return serialPort.BaseStream;
        }

        protected override void closeStream()
        {
            if (serialPort != null) serialPort.Close();
            serialPort = null;
        }
    }
}
