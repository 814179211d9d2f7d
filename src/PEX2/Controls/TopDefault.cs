using System;
using System.Windows.Forms;
using PEX2.Classes;

namespace PEX2.Controls
{
    public class TopDefault : UserControl
    {
        public NumericUpDown updwnDeviceAddress = new NumericUpDown();
        public NumericUpDown updwnBank = new NumericUpDown();
        public bool wasChanged { get { return false; } }
        public int Filter { get { return 0; } }
        public int LongPress { get { return 0; } }
        public int Bank { get { return 0; } }
        public int DeviceAddress { get { return 0; } }
        public bool daliPower { get { return false; } }
        public int maxDeviceAddress { set { } }
        public void loadUnit(UnitAbstract unit) { }
        public void setConnected(bool connected) { }
        public void setAddressing(addressType type, int deviceAddress, int maxDeviceAddress) { }
        public void setDaliPower(bool visible, bool enabled, bool value) { }
        public void disable(bool disable) { }
        public void revalidate() { }
    }
}
