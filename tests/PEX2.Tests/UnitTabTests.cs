/*
 * Exercises the ControlPER610, ControlPEF150, ControlDimmer and ControlUnknown tabs on units built
 * in memory, without a bus connection. Each test builds a unit, puts a tab on a shown form with
 * Show and loads the unit with loadAndSelectUnit. It then edits through private controls reached
 * by Field, pressing buttons with Click or cells with ClickCell. Assertions compare the unit
 * object, grid cells and the status text captured by NewStatusBar. Tests that change Settings
 * restore the old value in finally, and Pump runs the message loop so timers can fire.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using Xunit;

namespace PEX2.Tests
{
    /// <summary>
    /// Unit tabs as FormMain.selectTab creates them: open, edit, Save, Reload, leave, online timer.
    /// </summary>
    [Collection("UnitTabs")]
    public class UnitTabTests
    {
        /// <summary>
        /// Walks from the runtime type up through each base type because GetField on one type does
        /// not return private fields declared on its bases. It returns the first match cast to T,
        /// and throws MissingFieldException when no type in the chain has the field.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Hands back the dropdown button the StatusBarLine writes into, so tests can assert on the
        /// message shown: ErrorSaving after a refused save, or empty text when nothing went wrong.
        /// </summary>
        internal static StatusBarLine NewStatusBar(out ToolStripDropDownButton text)
        {
            text = new ToolStripDropDownButton();
            return new StatusBarLine(text, new ToolStripProgressBar(), new StatusStrip());
        }

        /// <summary>Puts the tab on a shown form, as in FormMain's unit panel</summary>
        internal static T Show<T>(T tab) where T : Control
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(700, 700);
            form.BindingContext = new BindingContext(); //as FormMain's, made by its monitor ListBox: made by a combo cell's edit, Mono rebinds the grid
            tab.Dock = DockStyle.Fill;
            form.Controls.Add(tab);
            // Showing the form and running DoEvents creates the handles and lays out the tab
            // before the test edits it; cell display rectangles and editing controls depend on
            // that.
            form.Show();
            Application.DoEvents();
            return tab;
        }

        internal static void Click(Control tab, string field, string button)
        {
            // The first name is a child control of the tab, such as bottomDefault, and the button
            // is a field of that child; PerformClick raises Click as a real press does.
            Field<Button>(Field<object>(tab, field), button).PerformClick();
        }

        /// <summary>Clicks a grid cell as the mouse does: WM_LBUTTONDOWN and WM_LBUTTONUP at its centre</summary>
        internal static void ClickCell(DataGridView grid, int row, string column)
        {
            System.Drawing.Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            // The point is packed with y in the high 16 bits and x in the low ones. For example, a
            // cell at X 100, width 50, Y 20 and height 22 gives x 125 and y 31, which packs to (31
            // << 16) | 125.
            IntPtr at = (IntPtr)((r.Y + r.Height / 2) << 16 | (r.X + r.Width / 2));
            // WndProc is protected on Control, so it is found by reflection and called directly
            // with messages built on the grid's handle; wParam 1 marks the left button as held.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (int msg in new[] { 0x201, 0x202 }) wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, msg, (IntPtr)1, at) });
            // Lets messages posted during the click, such as those from starting a cell edit, run
            // before the caller asserts.
            Application.DoEvents();
        }

        private static ControlDimmerChannel[] DimmerChannels(ControlDimmer tab)
        {
            // Ordering by ChannelNum makes index 0 the first channel whatever order the panel
            // holds its controls in.
            return Field<Panel>(tab, "panelChannels").Controls.OfType<ControlDimmerChannel>().OrderBy(c => c.channel.ChannelNum).ToArray();
        }

        private static UnitPED NewPed202()
        {
            UnitPED unit = new UnitPED(UnitTypeEnum.PED202) { Id = "12345", Firmware = "1.10", Active = true };
            // Channel 0's maximum of 100 is the value tests expect to survive when a save is
            // refused or a change is discarded.
            unit.ChannelsDimmer[0].maxVal = 100;
            return unit;
        }

        private static UnitPER610 NewPer610()
        {
            UnitPER610 unit = new UnitPER610 { Id = "54321", Firmware = "1.10", Active = true };
            // Every channel gets DelayedOff, a 5 second time and an address one above its
            // ChannelNum. The bad-input tests rely on channel 1 keeping 5 seconds and address 2.
            foreach (UnitPER610Channel ch in unit.ChannelsPer610)
            {
                ch.channelFunction = PERChannelFunction.DelayedOff;
                ch.time = TimeSpan.FromSeconds(5);
                ch.Address = ch.ChannelNum + 1;
            }
            return unit;
        }

        [Fact]
        public void OpenUnitsShowsTheirFieldsAndChannels()
        {
            ToolStripDropDownButton text;
            StatusBarLine sb = NewStatusBar(out text);

            UnitPER610 per = NewPer610();
            per.ChannelsPer610[2].Name = "Hall";
            per.Bank = 3;
            ControlPER610 tabPer = Show(new ControlPER610(sb));
            tabPer.loadAndSelectUnit(per);
            DataGridView grid = Field<DataGridView>(tabPer, "grid");
            // One row per channel; the label set on channel 2 and the unit's bank must both appear
            // in the loaded tab.
            Assert.Equal(6, grid.RowCount);
            Assert.Equal("Hall", grid.Rows[2].Cells["gridColLabel"].Value);
            Assert.Equal("5,0", grid.Rows[2].Cells["gridColTime"].Value);
            Assert.Equal(3, Field<TopDefault>(tabPer, "topDefault").Bank);

            UnitPEF150 pef = new UnitPEF150 { Id = "11111", Firmware = "1.10", Active = true };
            pef.unitPEF150Channel[4].Name = "Stage";
            ControlPEF150 tabPef = Show(new ControlPEF150(sb));
            tabPef.loadAndSelectUnit(pef);
            DataGridView gridPef = Field<DataGridView>(tabPef, "gridPEFChannels");
            Assert.Equal(15, gridPef.RowCount);
            Assert.Equal("Stage", gridPef.Rows[4].Cells["gridColLabel"].Value);
            Assert.Equal(2, Field<Panel>(tabPef, "panelPEDChannels").Controls.OfType<ControlPefChannel>().Count());
            foreach (UnitPEF150Channel ch in pef.unitPEF150Channel) ch.enabled = false; // no PEF channel in use: its two buttons count
            // After a Reload with every PEF channel disabled, the device address control must
            // allow a maximum of 15.
            Click(tabPef, "bottomDefault", "btnReload");
            Assert.Equal(15, Field<TopDefault>(tabPef, "topDefault").updwnDeviceAddress.Maximum);

            UnitPED ped = NewPed202();
            ped.ChannelsDimmer[1].maxVal = 70;
            ControlDimmer tabDim = Show(new ControlDimmer(sb));
            tabDim.loadAndSelectUnit(ped);
            ControlDimmerChannel[] channels = DimmerChannels(tabDim);
            Assert.Equal(2, channels.Length);
            Assert.Equal(70, channels[1].MaxVal);

            ControlUnknown tabUnknown = Show(new ControlUnknown());
            tabUnknown.loadAndSelectUnit(new UnitUnknown("odd unit") { Id = "99999", Firmware = "3.1" });
            Assert.Contains("99999", Field<Label>(tabUnknown, "lblId").Text);
            Assert.Contains("3.1", Field<Label>(tabUnknown, "lblFirmware").Text);
            Assert.Equal("odd unit", Field<Label>(tabUnknown, "lblDescription").Text);
            // Loading four different tabs must leave the status text empty, so none of them
            // reported an error.
            Assert.Equal(string.Empty, text.Text);
        }

        [Fact]
        public void DimmerMaximumSavedAndShownWhenComingBack()
        {
            ToolStripDropDownButton text;
            StatusBarLine sb = NewStatusBar(out text);
            UnitPED ped = NewPed202();
            ControlDimmer tab = Show(new ControlDimmer(sb));
            tab.loadAndSelectUnit(ped);
            // Changing MaxVal marks the tab changed; Save copies 90 into the unit and clears the
            // changed flag.
            DimmerChannels(tab)[0].MaxVal = 90;
            Assert.True(tab.wasChanged());
            Click(tab, "bottomDefault", "btnSave");
            Assert.Equal(90, ped.ChannelsDimmer[0].maxVal);
            Assert.False(tab.wasChanged());

            // Loading another unit in between, then a fresh dimmer tab, shows the 90 comes from
            // the saved unit object and not from state kept by the first tab.
            ControlPER610 other = Show(new ControlPER610(sb));
            other.loadAndSelectUnit(NewPer610());
            ControlDimmer back = Show(new ControlDimmer(sb));
            back.loadAndSelectUnit(ped);
            Assert.Equal(90, DimmerChannels(back)[0].MaxVal);
        }

        [Fact]
        public void DimmerShortFadeTypedWithAPointIsSaved()
        {
            UnitPED ped = NewPed202();
            ped.ChannelsDimmer[0].channelFunction = DimmerChannelFunction.Dimmer;
            ControlDimmer tab = Show(new ControlDimmer(new StatusBarLine()));
            tab.loadAndSelectUnit(ped);
            TextBox box = Field<TextBox>(DimmerChannels(tab)[0], "tbShortFade");
            box.SelectAll();
            // Assigning SelectedText one character at a time inserts at the caret like typed keys,
            // so any per-key handling of the box sees "2", "." and "5" in turn.
            foreach (char c in "2.5") box.SelectedText = c.ToString(); // keys typed at the caret
            Click(tab, "bottomDefault", "btnSave");
            Assert.Equal(2.5M, ped.ChannelsDimmer[0].shortFade);
        }

        [Theory]
        [InlineData("gridColTime", "x")]
        [InlineData("gridColAddress", "97")]
        public void Per610BadInputIsMarkedAndNotSaved(string column, string value)
        {
            ToolStripDropDownButton text;
            StatusBarLine sb = NewStatusBar(out text);
            UnitPER610 per = NewPer610();
            ControlPER610 tab = Show(new ControlPER610(sb));
            tab.loadAndSelectUnit(per);
            DataGridView grid = Field<DataGridView>(tab, "grid");
            // Setting the value marks the cell with a non-empty ErrorText at once, before any
            // save.
            grid.Rows[1].Cells[column].Value = value;
            Assert.NotEqual(string.Empty, grid.Rows[1].Cells[column].ErrorText);

            // Save refuses the row: channel 1 keeps its 5 second time and address 2, the error
            // mark stays, and the status bar shows ErrorSaving.
            Click(tab, "bottomDefault", "btnSave");
            Assert.Equal(TimeSpan.FromSeconds(5), per.ChannelsPer610[1].time);
            Assert.Equal(2, per.ChannelsPer610[1].Address);
            Assert.NotEqual(string.Empty, grid.Rows[1].Cells[column].ErrorText);
            Assert.Equal(PEX2.Resources.Exceptions.ErrorSaving, text.Text);
        }

        [Fact]
        public void DimmerAddressOutOfRangeIsMarkedAndNotSaved()
        {
            ToolStripDropDownButton text;
            StatusBarLine sb = NewStatusBar(out text);
            UnitPED ped = NewPed202();
            ControlDimmer tab = Show(new ControlDimmer(sb));
            tab.loadAndSelectUnit(ped);
            ControlDimmerChannel channel = DimmerChannels(tab)[0];
            // Address 40 is flagged by the channel's error provider. The valid MaxVal of 80 is not
            // saved either: the unit keeps address 1 and maximum 100, and the status bar shows
            // ErrorSaving.
            channel.Address = 40;
            channel.MaxVal = 80;
            Assert.NotEqual(string.Empty, Field<ErrorProvider>(channel, "errorProvider1").GetError(channel.mtbAddress));
            Click(tab, "bottomDefault", "btnSave");
            Assert.Equal(1, ped.ChannelsDimmer[0].Address);
            Assert.Equal(100, ped.ChannelsDimmer[0].maxVal);
            Assert.Equal(PEX2.Resources.Exceptions.ErrorSaving, text.Text);
        }

        [Fact]
        public void CueAddressingDerivesDimmerChannelAddressesFromDeviceAddress()
        {
            Settings settings = Settings.GetSettings();
            addressType old = settings.addressType;
            settings.addressType = addressType.Cue;
            try
            {
                UnitPED ped = NewPed202();
                ControlDimmer tab = Show(new ControlDimmer(new StatusBarLine()));
                tab.loadAndSelectUnit(ped);
                // With Cue addressing, device address 3 gives the two dimmer channels addresses 7
                // and 8. Save stores both the device address and those channel addresses in the
                // unit.
                Field<TopDefault>(tab, "topDefault").updwnDeviceAddress.Value = 3;
                Assert.Equal(new[] { 7, 8 }, DimmerChannels(tab).Select(c => c.Address));
                Click(tab, "bottomDefault", "btnSave");
                Assert.Equal(3, ped.DeviceAddress);
                Assert.Equal(new[] { 7, 8 }, ped.ChannelsDimmer.Select(c => c.Address));
            }
            finally
            {
                settings.addressType = old;
            }
        }

        [Fact]
        public void ReloadDropsEdits()
        {
            UnitPER610 per = NewPer610();
            per.ChannelsPer610[0].Address = 9;
            ControlPER610 tab = Show(new ControlPER610(new StatusBarLine()));
            tab.loadAndSelectUnit(per);
            DataGridView grid = Field<DataGridView>(tab, "grid");
            grid.Rows[0].Cells["gridColLabel"].Value = "Changed";
            Field<TopDefault>(tab, "topDefault").updwnBank.Value = 7;
            Assert.True(tab.wasChanged());
            // Reload brings the tab back to the unit object and clears the changed flag. The label
            // goes back to empty (its Value may be null, hence the fallback), and the bank goes
            // back to 0 in both tab and unit.
            Click(tab, "bottomDefault", "btnReload");
            Assert.False(tab.wasChanged());
            Assert.Equal(string.Empty, grid.Rows[0].Cells["gridColLabel"].Value ?? string.Empty);
            Assert.Equal(0, Field<TopDefault>(tab, "topDefault").Bank);
            Assert.Equal(0, per.Bank);
            Field<TopDefault>(tab, "topDefault").updwnBank.Value = 2; // the bank leaves the addresses typed
            Assert.Equal("9", grid.Rows[0].Cells["gridColAddress"].Value.ToString());
        }

        [Theory]
        [InlineData(yesNoAsk.yes, 60)]
        [InlineData(yesNoAsk.no, 100)]
        public void ClosingChangedUnitSavesOrDiscardsAsSettingsSay(yesNoAsk saveOnLeave, int expectedMax)
        {
            Settings settings = Settings.GetSettings();
            yesNoAsk old = settings.saveUnitOnLeave;
            settings.saveUnitOnLeave = saveOnLeave;
            try
            {
                UnitPED ped = NewPed202();
                ControlDimmer tab = Show(new ControlDimmer(new StatusBarLine()));
                tab.loadAndSelectUnit(ped);
                DimmerChannels(tab)[0].MaxVal = 60;
                // closingUnit returns true in both cases: with yes it saves 60, and with no it
                // discards the edit and keeps 100. Either way the tab no longer reports changes.
                Assert.True(tab.closingUnit());
                Assert.Equal(expectedMax, ped.ChannelsDimmer[0].maxVal);
                Assert.False(tab.wasChanged());
            }
            finally
            {
                settings.saveUnitOnLeave = old;
            }
        }

        [Fact]
        public void ClosingWithBadInputStaysOnTheUnit()
        {
            Settings settings = Settings.GetSettings();
            yesNoAsk old = settings.saveUnitOnLeave;
            settings.saveUnitOnLeave = yesNoAsk.yes;
            try
            {
                UnitPER610 per = NewPer610();
                ControlPER610 tab = Show(new ControlPER610(new StatusBarLine()));
                tab.loadAndSelectUnit(per);
                Field<DataGridView>(tab, "grid").Rows[0].Cells["gridColTime"].Value = "x";
                // With saving on leave and a bad time, closingUnit returns false so the unit stays
                // selected, and the unit keeps its 5 second time.
                Assert.False(tab.closingUnit());
                Assert.Equal(TimeSpan.FromSeconds(5), per.ChannelsPer610[0].time);
            }
            finally
            {
                settings.saveUnitOnLeave = old;
            }
        }

        [Fact]
        public void OnlineTimerRefreshesRelayStatesOnlyWhileOnline()
        {
            Settings settings = Settings.GetSettings();
            int old = settings.protocolTimerRepeat;
            settings.protocolTimerRepeat = 20;
            try
            {
                UnitPER610 per = NewPer610();
                per.Firmware = "2.0";
                per.Connected = true;
                ControlPER610 tab = Show(new ControlPER610(new StatusBarLine()));
                tab.loadAndSelectUnit(per);
                DataGridView grid = Field<DataGridView>(tab, "grid");
                Field<CheckBox>(tab, "cbOnline").Checked = true;
                // The state is changed on the unit object after going online, so only the timer
                // can bring it into the grid; with a 20 ms repeat, a 300 ms pump gives it time.
                per.ChannelsPer610[3].currentState = true;
                Pump(300);
                Assert.Equal(true, grid.Rows[3].Cells["gridColState"].Value);

                // After going offline, a state change on channel 4 must not reach the grid within
                // 200 ms, so its cell stays null.
                Field<CheckBox>(tab, "cbOnline").Checked = false;
                per.ChannelsPer610[4].currentState = true;
                Pump(200);
                Assert.Null(grid.Rows[4].Cells["gridColState"].Value);
            }
            finally
            {
                settings.protocolTimerRepeat = old;
            }
        }

        /// <summary>
        /// Runs the message loop for ms milliseconds of wall-clock time, sleeping 5 ms between
        /// DoEvents calls, so WinForms timer ticks get handled on this thread.
        /// </summary>
        internal static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
