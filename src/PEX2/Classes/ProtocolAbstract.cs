using System;
using System.Collections.Generic;
using PEX2.Classes.Units;

namespace PEX2.Classes
{
    /// <summary>
    /// Base of the PEX bus protocols
    /// </summary>
    public abstract class ProtocolAbstract
    {
        /// <summary>Raised when the port opens or closes</summary>
        public event setConnectionStatusDlg ConnectionStateChanged;

        /// <summary>Raised with every line sent to or received from the bus</summary>
        public event LbMonitorAddDlg MonitorCommand;

        /// <summary>Units found on the bus by the last read</summary>
        public List<UnitAbstract> connectedUnits = new List<UnitAbstract>();

        public abstract bool PortConnected { get; }

        public abstract bool connectPort();

        public abstract bool disconnectPort();

        public void readAllUnits()
        {
            readAllUnits(null);
        }

        public abstract void readAllUnits(ProgressInfoDlg progress);

        public virtual void deselectUnit()
        {
        }

        public abstract void onlineDimmer(UnitDimmerAbstract unit, int channelNum, int value);

        public abstract void onlinePER610(UnitPER610 unit, int channelNum);

        public abstract bool writeUnit(UnitAbstract unit);

        /// <summary>Reads the unit again from the bus into the given object</summary>
        public abstract bool readUnit(UnitAbstract unit);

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
