using System;
using System.Drawing;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// Header of the unit tabs: caption, bank, device address, filter, long press and DALI power.
    /// Fields whose value differs from the unit are marked with ControlUnitAbstract.COLOR_CHANGED.
    /// </summary>
    public partial class TopDefault : UserControl
    {
        private UnitAbstract unit;
        private int loadedDeviceAddress;
        private bool loadedDaliPower;
        private bool cueAddressing;

        public TopDefault()
        {
            InitializeComponent();
            lblBank.Text = Default.Bank;
            lblDeviceAddress.Text = Default.lblDeviceAddress;
            lblFilter.Text = Default.lblFilter;
            lblLongPress.Text = Default.lblLongPress;
            lblMsFilter.Text = Default.lblMs;
            lblMsLongPress.Text = Default.lblMs;
            cbDaliPower.Text = Default.DaliPower;
            ttTop.SetToolTip(cbDaliPower, Default.DaliPowerToolTip);
            cbDaliPower.Visible = false;
            updwnBank.ValueChanged += field_ValueChanged;
            updwnDeviceAddress.ValueChanged += field_ValueChanged;
            nudFilter.ValueChanged += field_ValueChanged;
            nudLongPress.ValueChanged += field_ValueChanged;
            cbDaliPower.CheckedChanged += field_ValueChanged;
        }

        public int Filter { get { return (int)nudFilter.Value; } }
        public int LongPress { get { return (int)nudLongPress.Value; } }
        public int Bank { get { return (int)updwnBank.Value; } }
        public int DeviceAddress { get { return (int)updwnDeviceAddress.Value; } }
        public bool daliPower { get { return cbDaliPower.Checked; } }

        /// <summary>
        /// Highest device address the unit can take (it changes with the number of channels in use)
        /// </summary>
        public int maxDeviceAddress
        {
            set
            {
                // Kept at 0 or above so the range never drops under the minimum of 0; lowering the
                // maximum also pulls a higher value down to it.
                updwnDeviceAddress.Maximum = Math.Max(0, value);
                // Marks again because the new maximum may have changed the value.
                revalidate();
            }
        }

        /// <summary>
        /// True if a field differs from the unit
        /// </summary>
        public bool wasChanged
        {
            get
            {
                if (unit == null) return false;
                // The device address counts only under cue addressing, and DALI power only while
                // its box is visible.
                return Bank != unit.Bank || Filter != unit.Filter || LongPress != unit.LongPress
                    || (cueAddressing && DeviceAddress != loadedDeviceAddress)
                    || (cbDaliPower.Visible && daliPower != loadedDaliPower);
            }
        }

        /// <summary>
        /// Shows the unit's values
        /// </summary>
        public void loadUnit(UnitAbstract unit)
        {
            this.unit = unit;
            lblCaption.Text = unit.getCaption();
            lblSerial.Text = unit.getSerialNumText() + "   " + Default.lblFirmware + " " + unit.Firmware;
            setValue(updwnBank, unit.Bank);
            setValue(nudFilter, unit.Filter);
            setValue(nudLongPress, unit.LongPress);
            // Compared later with the field instead of the unit, because the unit gives this value
            // through getDeviceAddress.
            loadedDeviceAddress = setValue(updwnDeviceAddress, unit.getDeviceAddress());
            revalidate();
        }

        /// <summary>
        /// Shows whether the unit was read from the bus or comes from the project
        /// </summary>
        public void setConnected(bool connected)
        {
            lblSource.Text = connected ? Default.loadedFromBus : Default.loadedFromProject;
            ttTop.SetToolTip(lblSource, connected ? Default.toolTipLoadedFromBus : Default.toolTipLoadedFromProject);
        }

        /// <summary>
        /// Cue addressing: the channel addresses follow the device address, which is edited here.
        /// Garralin: each channel has its own address, the device address is only shown.
        /// </summary>
        public void setAddressing(addressType type, int deviceAddress, int maxDeviceAddress)
        {
            cueAddressing = (type == addressType.Cue);
            updwnDeviceAddress.Maximum = Math.Max(0, maxDeviceAddress);
            loadedDeviceAddress = setValue(updwnDeviceAddress, deviceAddress);
            // Editable only under cue addressing and only while the header is not disabled, which
            // updwnBank.Enabled reflects.
            updwnDeviceAddress.Enabled = cueAddressing && updwnBank.Enabled;
            revalidate();
        }

        public void setDaliPower(bool visible, bool enabled, bool value)
        {
            cbDaliPower.Visible = visible;
            cbDaliPower.Enabled = enabled;
            cbDaliPower.Checked = value;
            // The box is compared with this loaded state to mark a change.
            loadedDaliPower = value;
            revalidate();
        }

        public void disable(bool disable)
        {
            updwnBank.Enabled = !disable;
            nudFilter.Enabled = !disable;
            nudLongPress.Enabled = !disable;
            updwnDeviceAddress.Enabled = !disable && cueAddressing;
            // Only switched off here; it is switched on again only by setDaliPower.
            if (disable) cbDaliPower.Enabled = false;
        }

        /// <summary>
        /// Marks again the fields that differ from the unit
        /// </summary>
        public void revalidate()
        {
            // Nothing to compare with before a unit is loaded.
            if (unit == null) return;
            mark(updwnBank, Bank != unit.Bank);
            mark(nudFilter, Filter != unit.Filter);
            mark(nudLongPress, LongPress != unit.LongPress);
            mark(updwnDeviceAddress, cueAddressing && DeviceAddress != loadedDeviceAddress);
            // A check box's default background is Control, not Window, so it is reset to that.
            cbDaliPower.BackColor = daliPower != loadedDaliPower ? ControlUnitAbstract.COLOR_CHANGED : SystemColors.Control;
        }

        private static void mark(Control c, bool changed)
        {
            c.BackColor = changed ? ControlUnitAbstract.COLOR_CHANGED : SystemColors.Window;
        }

        private static int setValue(NumericUpDown nud, int value)
        {
            // Assigning NumericUpDown.Value outside its range throws, so the value is clamped
            // first; with a maximum of 96, 120 is shown as 96.
            nud.Value = Math.Min(nud.Maximum, Math.Max(nud.Minimum, value));
            // The shown value is returned, so the stored loaded value matches the field and a
            // clamped address is not marked as changed.
            return (int)nud.Value;
        }

        private void field_ValueChanged(object sender, EventArgs e)
        {
            revalidate();
        }
    }
}
