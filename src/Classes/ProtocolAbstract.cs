using System;
using System.Collections.Generic;
using System.IO;
using PEX2.Classes.Comm;
using PEX2.Classes.Protocols;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Classes
{
    /// <summary>
    /// Base of the PEX bus protocols: requests and answers, bus loading, unit records and online commands.
    /// The subclasses open the transport (serial port or TCP). Wire format: README, "PEX bus wire format".
    /// </summary>
    public abstract class ProtocolAbstract
    {
        /// <summary>Raised when the port opens or closes</summary>
        public event setConnectionStatusDlg ConnectionStateChanged;

        /// <summary>Raised with every line sent to (">> ") or received from ("&lt;&lt; ") the bus</summary>
        public event LbMonitorAddDlg MonitorCommand;

        /// <summary>Units found on the bus by the last read</summary>
        public List<UnitAbstract> connectedUnits = new List<UnitAbstract>();

        protected StatusBarLine statusBar;
        private LineTransport transport;
        private readonly object busLock = new object();

        public abstract bool PortConnected { get; }

        /// <summary>The port as the status bar names it</summary>
        protected abstract string portName { get; }

        /// <summary>Opens the port and returns its stream</summary>
        protected abstract Stream openStream();

        /// <summary>Closes the port if it is open</summary>
        protected abstract void closeStream();

        /// <summary>
        /// Opens the port; a failure is reported on the status bar, not thrown
        /// </summary>
        /// <returns>True if the port is open</returns>
        public bool connectPort()
        {
            if (PortConnected) return true;
            try
            {
                transport = new LineTransport(openStream());
            }
            catch (Exception ex)
            {
                // This releases a port that opened partly before the failure.
                closeStream();
                transport = null;
                statusBar.addStatusMessage(Exceptions.portCannotconnect, portName + ": " + ex.Message, statusMessageType.Error);
                return false;
            }
            statusBar.addStatusMessage(String.Format(Default.PortConnected1, portName), statusMessageType.Success);
            onConnectionStateChanged(true);
            return true;
        }

        /// <summary>
        /// Closes the port
        /// </summary>
        /// <returns>False if it was not open</returns>
        public bool disconnectPort()
        {
            if (transport == null)
            {
                statusBar.addStatusMessage(Default.PortAlreadyDisconnected, statusMessageType.Info);
                return false;
            }
            // The lock waits for a running exchange to finish before the stream is closed under
            // it.
            lock (busLock)
            {
                closeStream();
                transport = null;
            }
            statusBar.addStatusMessage(Default.PortDisconnected, statusMessageType.Info);
            onConnectionStateChanged(false);
            return true;
        }

        public void readAllUnits()
        {
            readAllUnits(null);
        }

        /// <summary>
        /// Reads all units on the bus into connectedUnits (new objects, Connected, Active, Protocol set)
        /// in the style of Settings.pexBusLoadingStyle. A malformed unit record is reported and skipped.
        /// </summary>
        /// <exception cref="InvalidOperationException">The port is not open</exception>
        /// <exception cref="TimeoutException">The bus did not answer in time</exception>
        /// <exception cref="PexBusException">The bus answered ER (to both styles when Both)</exception>
        public void readAllUnits(ProgressInfoDlg progress)
        {
            if (!PortConnected) throw new InvalidOperationException(Exceptions.portNotConnected);
            PexBusLoadingStyle style = Settings.GetSettings().pexBusLoadingStyle;
            List<UnitAbstract> units = new List<UnitAbstract>();
            bool newFailed = false;
            // -1 is passed as the progress value while these steps run.
            if (progress != null) progress(Default.ScanningUnits, -1);
            if (style != PexBusLoadingStyle.Old)
            {
                List<string> found = new List<string>();
                try { found = request("Q1IA"); }
                catch (PexBusException ex) when (ex.Code != null && style == PexBusLoadingStyle.Both) { newFailed = true; }
                foreach (string line in found)
                {
                    readInto(units, () =>
                    {
                        // A record is "N1IA", a five-character Id at 4..8, and the firmware from
                        // 15 on. The length of at least 16 keeps both substrings in range and the
                        // firmware at least one character long.
                        if (!line.StartsWith("N1IA") || line.Length < 16) throw new PexBusException(String.Format(Exceptions.MalformedResponse1, "N1IA", line));
                        if (progress != null) progress(String.Format(Default.ReadingUnit1, line.Substring(4, 5)), -1);
                        UnitAbstract unit = readRecord(line.Substring(4, 5));
                        unit.Firmware = line.Substring(15);
                        return unit;
                    });
                }
            }
            if (style != PexBusLoadingStyle.New)
            {
                List<string> records = new List<string>();
                try { records = request("BDE1FF"); }
                catch (PexBusException ex) when (ex.Code != null && style == PexBusLoadingStyle.Both && !newFailed) { }
                foreach (string record in records)
                    if (!units.Exists(u => record.StartsWith(u.Id))) readInto(units, () => PexRecord.parse(record));
            }
            foreach (UnitAbstract unit in units)
            {
                // Every unit read is marked as connected, active and bound to this protocol.
                unit.Connected = true;
                unit.Active = true;
                unit.Protocol = this;
            }
            // The list is replaced only after a full read. An exception above leaves the previous
            // connectedUnits in place.
            connectedUnits = units;
            statusBar.addStatusMessage(Default.statusBarBusReadOk, statusMessageType.Success);
        }

        private void readInto(List<UnitAbstract> units, Func<UnitAbstract> read)
        {
            try
            {
                units.Add(read());
            }
            catch (PexBusException ex)
            {
                statusBar.addStatusMessage(Exceptions.ErrorReadingUnit, ex.Message, statusMessageType.Warning);
            }
        }

        /// <summary>
        /// Reads the record of the unit with that Id (Q1OC) as a new unit
        /// </summary>
        private UnitAbstract readRecord(string id)
        {
            List<string> answer = request("Q1OC" + id);
            if (answer.Count != 1 || !answer[0].StartsWith("N1OC"))
                throw new PexBusException(String.Format(Exceptions.MalformedResponse1, "N1OC", String.Join(" ", answer)));
            // The "N1OC" prefix is stripped, and the rest is the unit record.
            return PexRecord.parse(answer[0].Substring(4));
        }

        /// <summary>
        /// Selects no unit on the bus; the bus format needs nothing for it
        /// </summary>
        public virtual void deselectUnit()
        {
        }

        /// <summary>
        /// Sets a dimmer channel to a level 0..100 (Q1DL); errors go to the status bar
        /// </summary>
        public void onlineDimmer(UnitDimmerAbstract unit, int channelNum, int value)
        {
            try
            {
                // Channel and level are zero-padded. For example, channel 3 at level 75 sends
                // "Q1DL" + Id + "03075".
                request("Q1DL" + unit.Id + channelNum.ToString("D2") + value.ToString("D3"));
                // The value is stored only after the bus answered OK.
                unit.ChannelsDimmer[channelNum].OnlineCurrentValue = value;
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(Exceptions.ErrorWritingUnit, ex.Message, statusMessageType.Error);
            }
        }

        /// <summary>
        /// Toggles a PER610 relay (Q1RT) and stores its new state in the channel's currentState; errors go to the status bar
        /// </summary>
        public void onlinePER610(UnitPER610 unit, int channelNum)
        {
            try
            {
                string expected = "N1RT" + unit.Id + channelNum.ToString("D2");
                List<string> answer = request("Q1RT" + unit.Id + channelNum.ToString("D2"));
                // The answer must be the expected prefix plus exactly one state character. For
                // example, relay 4 expects "N1RT" + Id + "04" followed by "0" or "1".
                if (answer.Count != 1 || answer[0].Length != expected.Length + 1 || !answer[0].StartsWith(expected))
                    throw new PexBusException(String.Format(Exceptions.MalformedResponse1, expected, String.Join(" ", answer)));
                // "1" means on, and any other character means off.
                unit.ChannelsPer610[channelNum].currentState = answer[0].EndsWith("1");
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(Exceptions.ErrorWritingUnit, ex.Message, statusMessageType.Error);
            }
        }

        /// <summary>
        /// Writes the unit's record to the unit with its Id (Q1WR); errors go to the status bar
        /// </summary>
        /// <returns>True if the bus took it</returns>
        public bool writeUnit(UnitAbstract unit)
        {
            try
            {
                // The bus picks the unit by the Id inside the record.
                request("Q1WR" + PexRecord.write(unit));
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(Exceptions.ErrorWritingUnit, ex.Message, statusMessageType.Error);
                return false;
            }
            statusBar.addStatusMessage(Default.UnitWriteOk, statusMessageType.Success);
            return true;
        }

        /// <summary>
        /// Reads the unit again from the bus (Q1OC) into the given object, keeping its label and device address;
        /// errors go to the status bar
        /// </summary>
        /// <returns>True if read</returns>
        public bool readUnit(UnitAbstract unit)
        {
            try
            {
                UnitAbstract read = readRecord(unit.Id);
                // A record of another type is treated as a bad answer rather than copied into this
                // unit.
                if (read.UnitType != unit.UnitType)
                    throw new PexBusException(String.Format(Exceptions.MalformedResponse1, unit.UnitType, read.UnitType));
                // The record carries none of these, so they are taken from the caller's unit
                // before copying back.
                read.Label = unit.Label;
                read.DeviceAddress = unit.DeviceAddress;
                if (unit is UnitPEF150) // the record holds no DALI ballasts and power: the unit keeps its own
                {
                    ((UnitPEF150)read).ballasts = ((UnitPEF150)unit).ballasts;
                    ((UnitPEF150)read).DaliPowerSupply = ((UnitPEF150)unit).DaliPowerSupply;
                }
                // The caller's object is updated in place rather than replaced.
                unit.copyFrom(read);
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(Exceptions.ErrorReadingUnit, ex.Message, statusMessageType.Error);
                return false;
            }
            statusBar.addStatusMessage(Default.UnitReadOk, statusMessageType.Success);
            return true;
        }

        /// <summary>
        /// Sends a line to the bus as it is and returns the answer lines, the final OK or ER line included
        /// </summary>
        /// <exception cref="InvalidOperationException">The port is not open</exception>
        /// <exception cref="TimeoutException">No complete answer within Settings.comPortReadTimeout ms</exception>
        public List<string> sendCommand(string line)
        {
            lock (busLock)
            {
                // This is checked inside the lock because disconnectPort clears transport under
                // the same lock.
                if (!PortConnected || transport == null) throw new InvalidOperationException(Exceptions.portNotConnected);
                List<string> answer = new List<string>();
                // This drops unread input so a late line from an earlier exchange is not taken as
                // part of this answer.
                transport.discard();
                onMonitorCommand(">> " + line);
                transport.writeLine(line);
                // One deadline covers the whole answer, not each line.
                DateTime deadline = DateTime.Now.AddMilliseconds(Settings.GetSettings().comPortReadTimeout);
                string received;
                do
                {
                    received = transport.readLine(deadline);
                    onMonitorCommand("<< " + received);
                    answer.Add(received);
                } while (received != "OK" && !received.StartsWith("ER"));
                return answer;
            }
        }

        /// <summary>
        /// Sends a request and returns its data lines
        /// </summary>
        /// <exception cref="PexBusException">The bus answered ER</exception>
        private List<string> request(string line)
        {
            List<string> answer = sendCommand(line);
            string result = answer[answer.Count - 1];
            // The status line is removed, so callers get only data lines. It may be empty when the
            // bus sends just OK.
            answer.RemoveAt(answer.Count - 1);
            if (result != "OK") throw new PexBusException(String.Format(Exceptions.UniWritetNotSupported1, result), result);
            return answer;
        }

        protected void onConnectionStateChanged(bool connected)
        {
            if (ConnectionStateChanged != null) ConnectionStateChanged(connected);
        }

        protected void onMonitorCommand(string line)
        {
            if (MonitorCommand != null) MonitorCommand(line);
        }
    }
}
