/*
 * Edits a dimmer unit in one tab. A TopDefault header holds the unit's common fields and device
 * address, a BottomDefault footer holds Reload and Save, and a scrolling panel holds one
 * ControlDimmerChannel per channel. loadUnit checks the unit's type, stores it and calls
 * reloadUnit, which fills the header and footer and rebuilds the channel controls. saveUnit copies
 * the header and every channel back into the unit, and editsValid checks every channel before the
 * base class's own check. In Cue addressing, changing the device address recomputes every
 * channel's address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// Tab of the dimmer units (PEA208, PED108, PED202, PEF200, PET102, PET105): one ControlDimmerChannel per channel.
    /// </summary>
    public partial class ControlDimmer : ControlUnitAbstract
    {
        private BottomDefault bottomDefault;
        private TopDefault topDefault;

        /// <summary>
        /// Null when the stored unit is not a UnitDimmerAbstract, which loadUnit refuses to store.
        /// </summary>
        private UnitDimmerAbstract unitDimmer
        {
            get { return unit as UnitDimmerAbstract; }
        }

        /// <summary>The channel controls (the panel also holds its scroll bars under Mono)</summary>
        private IEnumerable<ControlDimmerChannel> channelControls
        {
            // ToArray takes a snapshot, so fillChannels can remove and dispose controls while
            // looping over it.
            get { return panelChannels.Controls.OfType<ControlDimmerChannel>().ToArray(); }
        }

        /// <summary>
        /// The header and footer are built here rather than in the designer, each docked to fill
        /// its designer panel.
        /// </summary>
        public ControlDimmer(StatusBarLine statusBar) : base(statusBar)
        {
            InitializeComponent();
            bottomDefault = new BottomDefault();
            bottomDefault.Dock = DockStyle.Fill;
            panelBottom.Controls.Add(bottomDefault);
            topDefault = new TopDefault();
            topDefault.Dock = DockStyle.Fill;
            panelTop.Controls.Add(topDefault);
            // Fires on every change of the up-down, so channel addresses follow each step and not
            // only a finished edit.
            topDefault.updwnDeviceAddress.ValueChanged += deviceAddress_Validated;
            bottomDefault.btnReload.Click += btnReload_Click;
            bottomDefault.btnSave.Click += btnSave_Click;
        }

        public override bool wasChanged()
        {
            // Stops at the first changed part, so channels are not checked once the header reports
            // a change.
            if (topDefault.wasChanged) return true;
            foreach (ControlDimmerChannel channel in channelControls)
            {
                if (channel.wasChanged) return true;
            }
            return false;
        }

        public override void loadUnit(UnitAbstract unit)
        {
            // A null or non-dimmer unit only raises a warning, and the unit already shown stays
            // loaded.
            if (!(unit is UnitDimmerAbstract))
            {
                report(Exceptions.GeneralException, string.Format(Exceptions.ProgramError1, "Trying to retype "
                    + (unit == null ? "null" : unit.GetType().ToString()) + " to " + typeof(UnitDimmerAbstract)), statusMessageType.Warning);
                return;
            }
            this.unit = unit;
            reloadUnit();
        }

        public override void reloadUnit()
        {
            // Detached while loading, so that setting the address from the unit does not rewrite
            // the addresses of the channel controls still shown from the previous load.
            topDefault.updwnDeviceAddress.ValueChanged -= deviceAddress_Validated;
            topDefault.loadUnit(unit);
            topDefault.setConnected(unit.Connected);
            bottomDefault.setConnected(unit.Connected);
            topDefault.setAddressing(settings.addressType, unit.getDeviceAddress(), UnitAbstract.maxDeviceAddress(unit.UnitType));
            fillChannels();
            // Runs after fillChannels, so the new channel controls are disabled too for an
            // inactive unit.
            disable(!unit.Active);
            topDefault.updwnDeviceAddress.ValueChanged += deviceAddress_Validated;
        }

        private void fillChannels()
        {
            foreach (ControlDimmerChannel c in channelControls)
            {
                panelChannels.Controls.Remove(c);
                c.Dispose();
            }
            // Channels are added in reverse order, so channel 0 ends up at the top: for four
            // channels, 3, 2, 1 and 0 are added, and the last one docks above the rest. TabIndex =
            // i keeps the tab order by channel number.
            for (int i = unitDimmer.ChannelsDimmer.Length - 1; i >= 0; i--) //docked to the top: the last added is the top one
            {
                ControlDimmerChannel channel = new ControlDimmerChannel();
                channel.Dock = DockStyle.Top;
                channel.loadChannel(unitDimmer, unitDimmer.ChannelsDimmer[i]);
                channel.TabIndex = i;
                panelChannels.Controls.Add(channel);
            }
        }

        public override void saveUnit()
        {
            unit.Filter = topDefault.Filter;
            unit.LongPress = topDefault.LongPress;
            unit.Bank = topDefault.Bank;
            // Only Cue addressing takes the device address from the header; otherwise the unit's
            // address is left as it was.
            if (settings.addressType == addressType.Cue) unit.DeviceAddress = topDefault.DeviceAddress;
            foreach (ControlDimmerChannel channel in channelControls)
            {
                channel.saveChannel();
            }
            // Reloads the header from the unit just saved, so it shows the stored values.
            topDefault.loadUnit(unit);
        }

        /// <summary>
        /// Channel addresses must lie in the unit's range and the values must be numbers
        /// </summary>
        protected override bool editsValid()
        {
            // Stops at the first bad channel. For example, ChannelNum 2 with Address 0 reports
            // channel 3 and address 0. Reading the values can throw FormatException or
            // OverflowException, which count as invalid values.
            foreach (ControlDimmerChannel channel in channelControls)
            {
                string error = null;
                try
                {
                    // Valid addresses run from 1 to maxAddress for the unit type.
                    if (channel.Address <= 0 || channel.Address > UnitAbstract.maxAddress(unit.UnitType))
                        error = string.Format(Exceptions.AddressOutOfRangeDimmer2, channel.channel.ChannelNum + 1, channel.Address);
                    else if (channel.MinVal < 0 || channel.MaxVal < 0 || channel.InterVal < 0 || channel.ShortFade < 0 || channel.LongFade < 0)
                        error = Default.InvalidValue;
                }
                catch (FormatException)
                {
                    error = Default.InvalidValue;
                }
                catch (OverflowException)
                {
                    error = Default.InvalidValue;
                }
                if (error != null)
                {
                    report(Exceptions.ErrorSaving, error, statusMessageType.Warning);
                    return false;
                }
            }
            // The base check runs only after every channel has passed.
            return base.editsValid();
        }

        public override void disable(bool disable)
        {
            topDefault.disable(disable);
            bottomDefault.disable(disable);
            foreach (ControlDimmerChannel channel in channelControls)
            {
                channel.disable(disable);
            }
        }

        public override void OnlineTimerTick()
        {
            foreach (ControlDimmerChannel channel in channelControls)
            {
                channel.OnlineTimerTick();
            }
        }

        private void deviceAddress_Validated(object sender, EventArgs e)
        {
            // Each channel's address is derived from the device address, its channel number and
            // the unit's channel count.
            if (settings.addressType != addressType.Cue) return;
            foreach (ControlDimmerChannel channel in channelControls)
            {
                channel.Address = UnitAbstract.addressCue(topDefault.DeviceAddress, channel.channel.ChannelNum, unitDimmer.ChannelsDimmer.Length);
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            reloadForceUnit(unit);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveAndUpload();
        }
    }
}
