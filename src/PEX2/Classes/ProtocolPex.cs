using System;
using PEX2.Classes.Units;

namespace PEX2.Classes
{
    public class ProtocolPex : ProtocolAbstract
    {
        protected StatusBarLine statusBar;

        public ProtocolPex(StatusBarLine statusBar)
        {
            this.statusBar = statusBar;
        }

        public override bool PortConnected { get { return false; } }
        public override bool connectPort() { throw new NotImplementedException(); }
        public override bool disconnectPort() { return true; }
        public override void readAllUnits(ProgressInfoDlg progress) { throw new InvalidOperationException(); }
        public override void onlineDimmer(UnitDimmerAbstract unit, int channelNum, int value) { }
        public override void onlinePER610(UnitPER610 unit, int channelNum) { }
        public override bool writeUnit(UnitAbstract unit) { return false; }
        public override bool readUnit(UnitAbstract unit) { return false; }
    }
}
