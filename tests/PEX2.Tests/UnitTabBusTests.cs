/*
 * Drives unit tabs against units read over ProtocolPexOverIP while a BusStandIn is in scope,
 * checking that Save writes to the bus, Reload reads back from it, and online controls send
 * commands. ReadBus connects, records every monitor line into the caller's list and reads all
 * units. Each test then picks a unit by Id from connectedUnits, loads it into a tab and acts
 * through the grid or controls. It disconnects before the BusStandIn is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    /// <summary>
    /// Unit tabs of units read from the PEX bus stand-in: Save writes, Reload reads, online mode.
    /// </summary>
    [Collection(BusStandIn.Collection)]
    public class UnitTabBusTests
    {
        /// <summary>
        /// Opens a fresh protocol to the bus, and the MonitorCommand handler appends each monitored
        /// line to sent so tests can assert on the exact commands. Asserting connectPort stops the
        /// test early when no connection is made, before readAllUnits fills connectedUnits.
        /// </summary>
        private static ProtocolAbstract ReadBus(List<string> sent)
        {
            ProtocolAbstract protocol = new ProtocolPexOverIP(new StatusBarLine());
            protocol.MonitorCommand += line => sent.Add(line);
            Assert.True(protocol.connectPort());
            protocol.readAllUnits();
            return protocol;
        }

        [Fact]
        public void SaveWritesConnectedPer610AndReloadReadsItBack()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = ReadBus(new List<string>());
                UnitPER610 per = (UnitPER610)protocol.connectedUnits.First(u => u.Id == BusStandIn.Per610Id);
                ControlPER610 tab = new ControlPER610(new StatusBarLine());
                tab.loadAndSelectUnit(per); //then shown, as FormMain.selectTab does
                UnitTabTests.Show(tab);
                DataGridView grid = UnitTabTests.Field<DataGridView>(tab, "grid");
                grid.Rows[0].Cells["gridColLabel"].Value = "Door";
                // Clicking the function cell enters edit mode, so EditingControl is the combo box,
                // whose text must start as the relay function.
                UnitTabTests.ClickCell(grid, 0, "gridColFunction");
                ComboBox function = (ComboBox)grid.EditingControl;
                Assert.Equal(Default.functionRelay, function.Text);
                function.SelectedIndex = function.FindStringExact(Default.functionDelayedOff);
                // Clicking a cell in another row ends the combo edit and commits DelayedOff into
                // row 0, which the next assert checks through FormattedValue.
                UnitTabTests.ClickCell(grid, 1, "gridColLabel");
                Assert.Equal(Default.functionDelayedOff, grid.Rows[0].Cells["gridColFunction"].FormattedValue);
                UnitTabTests.Click(tab, "bottomDefault", "btnSave");

                // Reading all units again rebuilds connectedUnits from the bus, so these asserts
                // see what Save wrote there rather than the tab's in-memory unit.
                protocol.readAllUnits();
                UnitPER610Channel written = ((UnitPER610)protocol.connectedUnits.First(u => u.Id == BusStandIn.Per610Id)).ChannelsPer610[0];
                Assert.Equal("Door", written.Name);
                Assert.Equal(PERChannelFunction.DelayedOff, written.channelFunction);

                // Spoils both the loaded unit object and the grid, so only a Reload that reads
                // from the bus again can bring back "Door" and DelayedOff in both places.
                per.ChannelsPer610[0].Name = "Stale";
                per.ChannelsPer610[0].channelFunction = PERChannelFunction.Relay;
                grid.Rows[0].Cells["gridColLabel"].Value = "Unsaved";
                UnitTabTests.Click(tab, "bottomDefault", "btnReload");
                Assert.Equal("Door", per.ChannelsPer610[0].Name);
                Assert.Equal("Door", grid.Rows[0].Cells["gridColLabel"].Value);
                Assert.Equal(Default.functionDelayedOff, grid.Rows[0].Cells["gridColFunction"].FormattedValue);
                protocol.disconnectPort();
            }
        }

        [Fact]
        public void OnlineDimmerSliderSendsLevelAndTimerShowsIt()
        {
            Settings settings = Settings.GetSettings();
            int old = settings.protocolTimerRepeat;
            // A 20 ms repeat lets the tab's online timer fire within the 300 ms pump below. The
            // old value is restored in finally because the same Settings is read by other tests.
            settings.protocolTimerRepeat = 20;
            try
            {
                using (new BusStandIn())
                {
                    List<string> sent = new List<string>();
                    ProtocolAbstract protocol = ReadBus(sent);
                    UnitPED ped = (UnitPED)protocol.connectedUnits.First(u => u.Id == BusStandIn.Ped202Id);
                    ControlDimmer tab = UnitTabTests.Show(new ControlDimmer(new StatusBarLine()));
                    tab.loadAndSelectUnit(ped);
                    ControlDimmerChannel channel = UnitTabTests.Field<Panel>(tab, "panelChannels").Controls.OfType<ControlDimmerChannel>()
                        .First(c => c.channel.ChannelNum == 1);
                    Assert.True(channel.cbOnline.Enabled);
                    channel.cbOnline.Checked = true;
                    TrackBar tbarMax = UnitTabTests.Field<TrackBar>(channel, "tbarMax");
                    tbarMax.Value = 40;
                    // Setting TrackBar.Value raises ValueChanged but not Scroll, so the protected
                    // OnScroll is invoked by reflection to act like a user drag.
                    typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tbarMax, new object[] { EventArgs.Empty });

                    // The slider move must send a command naming the unit's Id and record 40 as
                    // the channel's online value. After pumping, the online checkbox text shows it
                    // through the OnlineValue1 format.
                    Assert.Contains(sent, line => line.Contains("Q1DL" + BusStandIn.Ped202Id + "01040"));
                    Assert.Equal(40, ped.ChannelsDimmer[1].OnlineCurrentValue);
                    UnitTabTests.Pump(300);
                    Assert.Equal(string.Format(PEX2.Resources.Default.OnlineValue1, 40), channel.cbOnline.Text);
                    protocol.disconnectPort();
                }
            }
            finally
            {
                settings.protocolTimerRepeat = old;
            }
        }

        [Fact]
        public void OnlinePer610StateClickTogglesTheRelay()
        {
            using (new BusStandIn())
            {
                List<string> sent = new List<string>();
                ProtocolAbstract protocol = ReadBus(sent);
                UnitPER610 per = (UnitPER610)protocol.connectedUnits.First(u => u.Id == BusStandIn.Per610Id);
                ControlPER610 tab = UnitTabTests.Show(new ControlPER610(new StatusBarLine()));
                tab.loadAndSelectUnit(per);
                UnitTabTests.Field<CheckBox>(tab, "cbOnline").Checked = true;
                DataGridView grid = UnitTabTests.Field<DataGridView>(tab, "grid");

                UnitTabTests.ClickCell(grid, 0, "gridColState"); //the current cell, left in edit mode by going online
                // The row 0 click turns its relay on, and because the cell is still being edited,
                // EditedFormattedValue is what shows the new state.
                Assert.True(per.ChannelsPer610[0].currentState);
                Assert.Equal(true, grid.Rows[0].Cells["gridColState"].EditedFormattedValue);
                // Two clicks on row 2 toggle its relay twice, ending off, and the click on its
                // label cell commits the edit so Value holds false.
                UnitTabTests.ClickCell(grid, 2, "gridColState");
                UnitTabTests.ClickCell(grid, 2, "gridColState");
                UnitTabTests.ClickCell(grid, 2, "gridColLabel");
                Assert.False(per.ChannelsPer610[2].currentState);
                Assert.Equal(false, grid.Rows[2].Cells["gridColState"].Value);
                string q1rt = ">> Q1RT" + BusStandIn.Per610Id;
                // Exactly one relay command is sent per state click, in click order: one for row
                // 0, then two for row 2.
                Assert.Equal(new[] { q1rt + "00", q1rt + "02", q1rt + "02" }, sent.Where(line => line.StartsWith(">> Q1RT")));
                protocol.disconnectPort();
            }
        }
    }
}
