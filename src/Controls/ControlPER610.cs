/*
 * Provides the editor for a PER610 unit's settings: a top settings panel, a channel grid and a
 * bottom panel with reload and save buttons. loadUnit stores the unit. reloadUnit then fills the
 * top panel and calls fillGrid, which builds one row per channel. Every user edit goes through
 * grid_CellValidated, which compares the cell with the channel, colours the cell and sets
 * wasChangedBool. Saving copies the grid back into the channels, uploads the unit and reloads it.
 * Handlers are detached around programmatic grid writes so those writes are not treated as edits,
 * and an online mode adds a state column that OnlineTimerTick refreshes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;
namespace PEX2.Controls
{
    /// <summary>
    /// Control for modifying PER610 settings.
    /// </summary>
    internal class ControlPER610 : ControlUnitAbstract, IControlUnitAbstract
    {
        /// <summary>
        /// Font for fields that will be hidden and greyed-out.
        /// </summary>
        private DataGridViewCellStyle fieldInvisible;
        /// <summary>
        /// Both default panels are created in the constructor and docked into panelBottom and
        /// panelTop; bottomDefault's reload and save buttons are wired there.
        /// </summary>
        private BottomDefault bottomDefault;
        private TopDefault topDefault;

        /// <summary>
        /// The same object as the base unit, typed as UnitPER610; only loadUnit sets it, and the
        /// reload, save and edit paths dereference it, so loadUnit must run first.
        /// </summary>
        private UnitPER610 unitPer610;
        /// <summary>
        /// Set only when a validated cell differs from its channel; reloadUnit and resetColorPER610
        /// clear it; wasChanged combines it with topDefault.wasChanged.
        /// </summary>
        private bool wasChangedBool;

        private System.ComponentModel.IContainer components = null;
        private Panel panelTop;
        private Panel panelBottom;
        private Panel panelMid;
        private DataGridView grid;
        private Panel panelMidCbOnline;
        private CheckBox cbOnline;
        private DataGridViewCheckBoxColumn gridColState;
        private DataGridViewTextBoxColumn gridColChannel;
        private DataGridViewTextBoxColumn gridColAddress;
        private DataGridViewComboBoxColumn gridColFunction;
        private DataGridViewTextBoxColumn gridColTime;
        private DataGridViewTextBoxColumn gridColLabel;
        private DataGridViewTextBoxColumn gridColPairWith;

        /// <summary>
        /// InitializeComponent must run before anything else here, because the panels, grid and
        /// columns are null until it creates them.
        /// </summary>
        public ControlPER610(StatusBarLine statusBar): base(statusBar)
        {
            InitializeComponent();
            bottomDefault = new BottomDefault();
            bottomDefault.Dock = DockStyle.Fill;
            panelBottom.Controls.Add(bottomDefault);

            topDefault = new TopDefault();
            topDefault.Dock = DockStyle.Fill;
            panelTop.Controls.Add(topDefault);

            //add headers
            gridColLabel.HeaderText = Resources.Default.Label;
            // These headers replace the designer text; the pair column keeps its designer header.
            gridColChannel.HeaderText = Resources.Default.channel;
            gridColFunction.HeaderText = Resources.Default.function;
            gridColState.HeaderText = Resources.Default.enabled;
            gridColAddress.HeaderText = Resources.Default.address;
            gridColTime.HeaderText = Resources.Default.time;

            // Handlers are attached once here; later code detaches and reattaches them in matched
            // pairs around programmatic writes.
            AddGridListener();
            // Changing the device address spinner recomputes the derived channel addresses.
            topDefault.updwnDeviceAddress.ValueChanged += deviceAddress_Validated;

            //add events buttons
            bottomDefault.btnReload.Click += btnReload_Click;
            bottomDefault.btnSave.Click += btnSave_Click;

            // Copies the grid's default style and changes only the back colour, so hidden cells
            // keep the grid's font and alignment.
            fieldInvisible = new DataGridViewCellStyle(grid.DefaultCellStyle);
            fieldInvisible.BackColor = SystemColors.Control;

            // These three handlers let the function combo column store numbers while showing
            // names.
            grid.DataError += grid_DataError;
            grid.CellFormatting += grid_CellFormatting;
            grid.EditingControlShowing += grid_EditingControlShowing;
        }

        /// <summary>
        /// Must be balanced with RemoveGridListener: calling it twice without a removal subscribes
        /// each handler twice, and every event then runs twice.
        /// </summary>
        private void AddGridListener() {
            // CellValueChanged fires when a value is committed, and CellContentClick fires when a
            // checkbox is clicked before commit; both go to the same handler, which tells them
            // apart for the state column.
            grid.CellValueChanged += grid_CellValidated;
            grid.CellContentClick += grid_CellValidated; //used to get clicking on checkbox
            cbOnline.CheckedChanged += cbOnline_CheckedChanged;
        }

        private void RemoveGridListener() {
            grid.CellValueChanged -= grid_CellValidated;
            grid.CellContentClick -= grid_CellValidated;
            cbOnline.CheckedChanged -= cbOnline_CheckedChanged;
        }

        /// <summary>
        /// Only function-column errors are handled: the error is cancelled and the cell is emptied,
        /// so a value with no matching item leaves a blank combo. Errors in other columns are left
        /// untouched.
        /// </summary>
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex == grid.Columns.IndexOf(gridColFunction))
            {
                e.Cancel = true;
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            }
        }

        /// <summary>
        /// Only string values are mapped: string.Equals with an object is true only for an equal
        /// string. For example, a value of "2" displays the name of the item whose Value is 2,
        /// while an int value passes through unchanged.
        /// </summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex != grid.Columns.IndexOf(gridColFunction)) return;
            foreach (KeyValuePair<string, int> item in gridColFunction.Items)
                if (item.Value.ToString().Equals(e.Value)) e.Value = item.Key; //Mono's combo cell shows its value as it is
        }

        /// <summary>
        /// Non-combo editors are ignored. For the combo, the item whose text equals the cell's
        /// formatted text is selected; FindStringExact returns -1 when nothing matches, which
        /// leaves no selection.
        /// </summary>
        private void grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo == null) return;
            combo.DisplayMember = "Key"; //Mono gives the editing combo the items only
            combo.SelectedIndex = combo.FindStringExact(grid.CurrentCell.FormattedValue.ToString());
        }

        /// <summary>
        /// Only the exact type UnitPER610 is accepted, because GetType is compared, so derived
        /// types are rejected too. On rejection a warning is posted and the previously loaded unit
        /// stays in place.
        /// </summary>
        public override void loadUnit(UnitAbstract unit)
        {
            if (unit == null)
            {
                statusBar.addStatusMessage(Exceptions.GeneralException, 
                    string.Format(Exceptions.ProgramError1, "Trying to retype null to " + typeof(UnitPER610)), 
                    statusMessageType.Warning);
            }
            else if(unit.GetType() != typeof(UnitPER610))
            {
                statusBar.addStatusMessage(Exceptions.GeneralException, 
                    string.Format(Exceptions.ProgramError1, "Trying to retype " + unit.GetType() + " to " + typeof(UnitPER610)), 
                    statusMessageType.Warning);
            }
            else
            {
                this.unit = unit;
                unitPer610 = (UnitPER610) unit;
                reloadUnit();
            }
        }

        public override void reloadUnit()
        {
            System.Console.WriteLine("Reloading unit");
            // Detached while topDefault.loadUnit sets the spinner, so loading does not rewrite the
            // grid addresses through deviceAddress_Validated; it is reattached at the end.
            topDefault.updwnDeviceAddress.ValueChanged -= deviceAddress_Validated;
            
            topDefault.loadUnit(unit);
            topDefault.setConnected(unitPer610.Connected);
            bottomDefault.setConnected(unitPer610.Connected);

            DataGridViewCellStyle gray = new DataGridViewCellStyle();
            gray.ForeColor = SystemColors.GrayText;

            DataGridViewCellStyle normal = new DataGridViewCellStyle();

            // In Garralin mode each channel address is edited freely; otherwise the address column
            // is read-only and grey, and its values are derived from the device address.
            topDefault.setAddressing(settings.addressType, unitPer610.getDeviceAddress(), UnitAbstract.maxDeviceAddress(unit.UnitType));
            if (settings.addressType == addressType.Garralin)
            { gridColAddress.ReadOnly = false; gridColAddress.DefaultCellStyle = normal; }
            else { gridColAddress.ReadOnly = true; gridColAddress.DefaultCellStyle = gray; }
            if (unit.isCapableOfOnlineMode()) panelMidCbOnline.Visible = true; else panelMidCbOnline.Visible = false;
            // The checkbox is reset with its handler detached, so fillGrid runs once below and not
            // again from CheckedChanged; each reload leaves online mode off.
            cbOnline.CheckedChanged -= cbOnline_CheckedChanged;
            cbOnline.Checked = false;
            cbOnline.CheckedChanged += cbOnline_CheckedChanged;
            unit.OnlineModeActivated = false;
            // fillGrid detaches the grid handlers, so filling does not set wasChangedBool; the
            // flag is cleared afterwards anyway.
            fillGrid();
            wasChangedBool = false;

            // disable also decides whether the online checkbox panel is visible, which can
            // override the visibility set above.
            disable(!unitPer610.Active);

            // The channel column is always read-only, whatever the disable state.
            gridColChannel.ReadOnly = true;
            gridColChannel.DefaultCellStyle = gray;

            topDefault.updwnDeviceAddress.ValueChanged += deviceAddress_Validated;
        }

        /// <summary>
        /// Rebuilds the rows from ChannelsPer610 in array order, so row index i is the channel
        /// array index throughout this class. Handlers stay detached for the whole rebuild.
        /// </summary>
        private void fillGrid()
        {
            RemoveGridListener();
            grid.CancelEdit(); //Mono: a current cell left in edit mode is not moved off, Rows.Clear then leaves it detached
            // Clearing the current cell means no cell is selected while the rows are cleared.
            grid.CurrentCell = null;
            // The state checkbox column is shown only in online mode.
            if (unit.OnlineModeActivated)
            {
                gridColState.Visible = true;
            }
            else
            {
                gridColState.Visible = false;
            }
            grid.Rows.Clear();

            // prepareFunctionsCombo clears the rows again and rebuilds the items. The items must
            // exist before function values are written, or those values match nothing and raise
            // DataError.
            prepareFunctionsCombo();
            // The rows were just cleared, so the count is 0 and Add(n) creates exactly one row per
            // channel.
            if (grid.Rows.Count < unitPer610.ChannelsPer610.Length)
            {
                grid.Rows.Add(unitPer610.ChannelsPer610.Length - grid.Rows.Count);
            }

            int i = 0;

            foreach (var channel in unitPer610.ChannelsPer610)
            {
                // Channel numbers are shown 1-based; ChannelNum is 0-based.
                grid.Rows[i].Cells["gridColChannel"].Value = channel.ChannelNum + 1;
                grid.Rows[i].Cells["gridColTime"].Value = UnitPER610.timeSpanToString(channel.time);
                if (settings.addressType == addressType.Garralin)
                    grid.Rows[i].Cells["gridColAddress"].Value = channel.Address;
                else
                {
                    // The cue address is derived from the device address, the row index and the
                    // channel count. A cell whose derived value differs from the stored address is
                    // coloured as changed, because saving will write the derived value.
                    int calcAddr = UnitAbstract.addressCue(unitPer610.getDeviceAddress(), i, unitPer610.ChannelsPer610.Length);
                    grid.Rows[i].Cells["gridColAddress"].Value = calcAddr;
                    if (calcAddr == channel.Address) grid.Rows[i].Cells["gridColAddress"].Style.BackColor = SystemColors.Window;
                    else grid.Rows[i].Cells["gridColAddress"].Style.BackColor = COLOR_CHANGED;
                }

                // The function is stored as its int and converted to the column's value type.
                int function = (int) channel.channelFunction;
                grid.Rows[i].Cells["gridColFunction"].Value = Convert.ChangeType(function, grid.Rows[i].Cells["gridColFunction"].ValueType); //a string under Mono, whose combo cell commits the name shown
                // The pair and time cells are editable only for functions that use them; otherwise
                // showCell blanks and locks them.
                showCell(conditionPairwithField(function), grid.Rows[i].Cells["gridColPairWith"], channel.channelPair.ToString());
                showCell(conditionTimeField(function), grid.Rows[i].Cells["gridColTime"], channel.timeToString);
                grid.Rows[i].Cells["gridColLabel"].Value = channel.Name;
                i++;
            }

            // Runs after all rows are filled, so each row's pair partner can be found.
            colorPairWith();
            AddGridListener();
        }

        /// <summary>
        /// Eight functions are always offered; RunDC and Pulse are added only when the unit reports
        /// them. Each item is a name-to-int pair, and DisplayMember and ValueMember make the cell
        /// value the int while the name is displayed.
        /// </summary>
        private void prepareFunctionsCombo()
        {
            grid.Rows.Clear();
            gridColFunction.Items.Clear();
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionNoAction, (int)PERChannelFunction.NoAction));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionCoded, (int)PERChannelFunction.Coded));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionRelay, (int)PERChannelFunction.Relay));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionSystemOn, (int)PERChannelFunction.SystemOn));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionRun, (int)PERChannelFunction.Run));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionDirection, (int)PERChannelFunction.Direction));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionDelayedOff, (int)PERChannelFunction.DelayedOff));
            gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionDelayedOn, (int)PERChannelFunction.DelayedOn));
            if (unit.hasFunctionRunDC())
            { gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionRunDC, (int)PERChannelFunction.RunDc)); }
            if (unit.hasFunctionPulse())
                gridColFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionPuls, (int)PERChannelFunction.Pulse));

            gridColFunction.DisplayMember = "Key";
            gridColFunction.ValueMember = "Value";
        }

        /// <summary>
        /// Clears the error text and background of every cell, including the pair colours on the
        /// channel cells, and clears the change flag. Save then calls reloadUnit, which recolours
        /// the pairs.
        /// </summary>
        private void resetColorPER610()
        {
            foreach (DataGridViewRow r in grid.Rows)
            {
                foreach (DataGridViewCell cell in r.Cells)
                {
                    cell.ErrorText = string.Empty;
                    cell.Style.BackColor = SystemColors.Window;
                }
            }
            wasChangedBool = false;
        }

        /// <summary>
        /// Reports unsaved edits when either the top panel or the grid has any.
        /// </summary>
        public override bool wasChanged()
        {
            if (topDefault.wasChanged) return true;
            return wasChangedBool;
        }

        /// <summary>
        /// Colours the spinner when it differs from the stored device address, then rewrites every
        /// row's address with addressCue. With the handlers attached, each write reaches
        /// grid_CellValidated, which validates the derived address and marks the cell.
        /// </summary>
        private void deviceAddress_Validated(object sender, EventArgs e)
        {
            topDefault.updwnDeviceAddress.BackColor = unitPer610.DeviceAddress == Decimal.ToInt32(topDefault.updwnDeviceAddress.Value) ? SystemColors.Window : ControlUnitAbstract.COLOR_CHANGED;

            int val = (int)topDefault.updwnDeviceAddress.Value;
            int i = 0;
            foreach (DataGridViewRow r in grid.Rows)
            {
                r.Cells["gridColAddress"].Value = UnitAbstract.addressCue(val, i++, unitPer610.ChannelsPer610.Length);
            }
        }

        /// <summary>
        /// Copies the top panel first; the device address is taken only in cue mode. The top panel
        /// is then reloaded from the unit and revalidated.
        /// </summary>
        public override void saveUnit()
        {
            unitPer610.Filter = topDefault.Filter;
            unitPer610.LongPress = topDefault.LongPress;
            unitPer610.Bank = topDefault.Bank;

            if (settings.addressType == addressType.Cue) unitPer610.DeviceAddress = topDefault.DeviceAddress;
            topDefault.loadUnit(unit);
            topDefault.revalidate();

            int i = 0;
            // Each channel is read back from the row with the same index. The cells are parsed
            // with int.Parse, so btnSave_Click runs editsValid before calling this.
            foreach (var channel in unitPer610.ChannelsPer610)
            {
                channel.time = unitPer610.stringToTimespan(grid.Rows[i].Cells["gridColTime"].Value.ToString());
                channel.Address = int.Parse(grid.Rows[i].Cells["gridColAddress"].Value.ToString());
                channel.Name = grid.Rows[i].Cells["gridColLabel"].Value == null ? string.Empty : grid.Rows[i].Cells["gridColLabel"].Value.ToString();
                channel.channelFunction = (PERChannelFunction)int.Parse(grid.Rows[i].Cells["gridColFunction"].Value.ToString());
                // An empty pair cell, such as a hidden one, leaves channelPair as it was.
                if(!string.IsNullOrEmpty(grid.Rows[i].Cells["gridColPairWith"].Value.ToString())) channel.channelPair = int.Parse(grid.Rows[i].Cells["gridColPairWith"].Value.ToString());
                i++;
            }

            resetColorPER610();
        }

        /// <summary>
        /// The grid and both panels follow the flag. The online checkbox panel is shown only when
        /// the unit is online-capable, connected and not disabled.
        /// </summary>
        public override void disable(bool disable)
        {
            grid.ReadOnly = disable;
            topDefault.disable(disable);
            bottomDefault.disable(disable);
            //when offline option, onlinemode is always disable, if not online enabled then disabled value always true
            if (unit != null && unit.isCapableOfOnlineMode() && unit.Connected) panelMidCbOnline.Visible = !disable; else panelMidCbOnline.Visible = false;

        }

        /// <summary>
        /// Central handler for every cell edit and checkbox click. The bounds check drops header
        /// clicks, which report index -1.
        /// </summary>
        private void grid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= grid.RowCount || e.ColumnIndex < 0 || e.ColumnIndex >= grid.ColumnCount) return;
            // Read-only cells are ignored, except in the address column, whose read-only cue cells
            // are written by deviceAddress_Validated and still need validating.
            if (grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly
                && grid.Columns[e.ColumnIndex] != grid.Columns["gridColAddress"]
                ) return;

            gridColFunction.DefaultCellStyle.Format = "d";

            // The row index is the channel array index, matching fillGrid.
            UnitPER610Channel channel = unitPer610.ChannelsPer610[e.RowIndex];
            // The cell starts out as changed; each case clears the flag only when the value equals
            // the channel's value, and the cell is coloured after the switch.
            bool changed = true;
            object val = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A null value becomes 0, so the ToString calls below do not throw.
            if (val == null) val = 0;

            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty;
            try
            {

                // Detached so that writes made here, such as normalised time text or pair numbers,
                // do not re-enter this handler. The finally block reattaches them, including on
                // the early returns.
                RemoveGridListener();
                switch (grid.Columns[e.ColumnIndex].Name)
                {
                    case "gridColState":
                        if (unit.OnlineModeActivated && !object.Equals(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue, val)) unit.Protocol.onlinePER610(unitPer610, channel.ChannelNum); //a click changes the edited value only: toggle then, not again when it is committed
                        // After any toggle the cell shows the channel's currentState, so the
                        // displayed state comes from the unit, not from the click. The return
                        // skips the change colouring.
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = unitPer610.ChannelsPer610[e.RowIndex].currentState;
                        return;
                    case "gridColChannel":
                        return;
                    case "gridColAddress":
                        int addr;
                        // A valid address is an integer from 1 to the unit type's maximum. For
                        // example, "0" or "abc" shows the range message with the 1-based channel
                        // number and the parsed address, which is 0 when parsing fails.
                        bool isAddrOk = int.TryParse(val.ToString(), out addr) && addr > 0 && addr <= UnitAbstract.maxAddress(unit.UnitType);
                        if (!isAddrOk) grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = String.Format(Exceptions.AddressOutOfRangeDimmer2, channel.ChannelNum + 1, addr);
                        else if (int.TryParse(val.ToString(), out addr))
                        {
                            if (channel.Address == addr) changed = false;
                        }
                        else
                        {
                            grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Default.errorMustBeANumber;
                            changed = true;
                        }

                        break;
                    case "gridColFunction":
                        if (val == null) return;
                        foreach (KeyValuePair<string, int> item in gridColFunction.Items) if (item.Key.Equals(val)) grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = val = item.Value.ToString(); //the name Mono commits
                        // The function value is numeric from here on. Changing it shows or hides
                        // the time and pair cells, and setPairWith then recomputes the pairings
                        // across all rows.
                        int function = int.Parse(val.ToString());
                        if ((int)channel.channelFunction == function) changed = false;
                        showCell(conditionTimeField(function), grid.Rows[e.RowIndex].Cells["gridColTime"], channel.timeToString);
                        showCell(conditionPairwithField(function), grid.Rows[e.RowIndex].Cells["gridColPairWith"], channel.channelPair.ToString());
                        setPairWith();

                        break;
                    case "gridColTime":
                        //change color and text tooltip
                        TimeSpan time = unitPer610.stringToTimespan(val.ToString());
                        if (time.CompareTo(channel.time) == 0) changed = false;
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = UnitPER610.timeSpanToString(time);
                        break;
                    case "gridColLabel":
                        if (object.Equals(channel.Name, val)) changed = false;
                        break;
                    case "gridColPairWith":
                        int pairWith;
                        // An empty value is accepted only when the cell is read-only, that is,
                        // hidden for the current function.
                        bool isPairWithOk = !string.IsNullOrEmpty(val.ToString()) || grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly;
                        if (!isPairWithOk) grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Default.ValueInvalidOrMissing;
                        else if (int.TryParse(val.ToString(), out pairWith))
                        {
                            if (pairWith == channel.channelPair) changed = false;
                        }
                        else grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Default.errorMustBeANumber;

                        // The pair colours are refreshed after every pair edit, valid or not.
                        colorPairWith();
                        break;
                    default:
                        // A column with no case gets the strange colour and skips the change
                        // colouring.
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = COLOR_STRANGE;
                        return;
                }

            }
            catch (FormatException fex)
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = fex.Message;
            }
            catch (OverflowException ex)
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = ex.Message;
            }
            finally
            {
                AddGridListener();
            }

            // Returning a cell to its original value resets its colour but does not clear
            // wasChangedBool.
            if (changed)
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = COLOR_CHANGED;
                wasChangedBool = true;
            }
            else
            {
                grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = grid.DefaultCellStyle.BackColor;
            }
        }

        /// <summary>
        /// Showing restores the default style, sets the value and allows editing. Hiding clears the
        /// error, greys the cell, locks it and blanks it; the lock is what lets pair validation
        /// accept the empty value.
        /// </summary>
        private void showCell(bool show, DataGridViewCell cell, string value)
        {
            if (show)
            {
                cell.Style.ApplyStyle(grid.DefaultCellStyle);
                cell.Value = value;
                cell.ReadOnly = false;
            }
            else
            {
                cell.ErrorText = string.Empty;
                cell.Style.ApplyStyle(fieldInvisible);
                cell.ReadOnly = true;
                cell.Value = string.Empty;
            }
        }

        /// <summary>
        /// True for Run, Direction, DelayedOff, DelayedOn, RunDc and Pulse; false for NoAction,
        /// Coded, Relay and SystemOn.
        /// </summary>
        private static bool conditionTimeField(int val)
        {
            return val == (int)PERChannelFunction.Run || val == (int)PERChannelFunction.Direction || val == (int)PERChannelFunction.DelayedOff
                || val == (int)PERChannelFunction.DelayedOn || val == (int)PERChannelFunction.RunDc || val == (int)PERChannelFunction.Pulse;
        }
        /// <summary>
        /// A subset of the time functions: only Run, Direction and RunDc take a pair partner.
        /// </summary>
        private static bool conditionPairwithField(int val)
        {
            return val == (int)PERChannelFunction.Run || val == (int)PERChannelFunction.Direction || val == (int)PERChannelFunction.RunDc;
        }

        /// <summary>
        /// Greedy pairing. Every pair cell is cleared, then each pairing row is matched with the
        /// first later row that is compatible (Run with Direction, RunDc with RunDc) and not
        /// already paired, and the 1-based numbers are written both ways. For example, functions
        /// Run, Relay, Direction, RunDc, RunDc give pairs 1↔3 and 4↔5.
        /// </summary>
        private void setPairWith()
        { //clear pairwith fields
            foreach (DataGridViewRow r in grid.Rows)
            {
                r.Cells["gridColPairWith"].Value = string.Empty;
            }

            //add what can be added
            for (int i = 0; i < grid.RowCount; i++)
            {
                if (grid.Rows[i].Cells["gridColFunction"].Value == null) continue;
                int func = int.Parse(grid.Rows[i].Cells["gridColFunction"].Value.ToString());
                if (!conditionPairwithField(func)) continue; //only these functions can pair with other
                //for start searching from i cause you don't want search already searched
                for (int j = i + 1; j < grid.RowCount; j++)
                {
                    if (grid.Rows[j].Cells["gridColFunction"].Value == null) continue;
                    int func2 = int.Parse(grid.Rows[j].Cells["gridColFunction"].Value.ToString());
                    if (!((func == (int)PERChannelFunction.Direction && func2 == (int)PERChannelFunction.Run)
                        || (func == (int)PERChannelFunction.Run && func2 == (int)PERChannelFunction.Direction)
                        || (func == (int)PERChannelFunction.RunDc && func2 == (int)PERChannelFunction.RunDc))) continue;//same pairwith, direction can pair with run
                    int npw;
                    // A row that was already paired as an earlier row's partner fails this check
                    // for every j, so it is never paired twice.
                    if ((grid.Rows[i].Cells["gridColPairWith"].Value != null
                        && int.TryParse(grid.Rows[i].Cells["gridColPairWith"].Value.ToString(), out npw)
                        && npw > 0 && npw <= grid.RowCount)) continue;
                    if ((grid.Rows[j].Cells["gridColPairWith"].Value != null
                        && int.TryParse(grid.Rows[j].Cells["gridColPairWith"].Value.ToString(), out npw)
                        && npw > 0 && npw <= grid.RowCount)) continue; //pairwith already contains value that is active (not zero and less or equal to num of channels)
                    grid.Rows[i].Cells["gridColPairWith"].Value = j + 1;
                    grid.Rows[j].Cells["gridColPairWith"].Value = i + 1;
                    break;
                }
            }
            colorPairWith();
        }

        /// <summary>
        /// Resets the channel cell colours and errors, then marks each pairing row. A row with a
        /// missing or out-of-range partner gets an error naming the function it needs. Mutual pairs
        /// share the next colour from the list.
        /// </summary>
        private void colorPairWith()
        {
            //colors for easier PEX-Dim seting
            Color[] colors = new Color[] { Color.Orange, Color.Aquamarine, Color.Violet, Color.Lavender, Color.Wheat, Color.Empty, };

            int n = 0;
            //reset colors
            foreach (DataGridViewRow r in grid.Rows)
            {
                r.Cells["gridColChannel"].Style.BackColor = grid.DefaultCellStyle.BackColor;
                r.Cells["gridColChannel"].ErrorText = string.Empty;
            }

            for (int i = 0; i < grid.RowCount; i++)
            {
                if (grid.Rows[i].Cells["gridColFunction"].Value == null) continue;
                int func = int.Parse(grid.Rows[i].Cells["gridColFunction"].Value.ToString());
                if (!conditionPairwithField(func)) continue; //only these functions can pair with other
                int pairWith;
                if (grid.Rows[i].Cells["gridColPairWith"].Value == null
                    || !int.TryParse(grid.Rows[i].Cells["gridColPairWith"].Value.ToString(), out pairWith)
                    || pairWith <= 0 || pairWith > grid.RowCount)
                {
                    //no pairwith and but still needed : show that
                    if (func == (int)PERChannelFunction.RunDc) grid.Rows[i].Cells["gridColChannel"].ErrorText = string.Format(Default.ValuePairWithInvalidOrMissing, Default.functionRunDC);
                    else if (func == (int)PERChannelFunction.Run) grid.Rows[i].Cells["gridColChannel"].ErrorText = string.Format(Default.ValuePairWithInvalidOrMissing, Default.functionDirection);
                    else if (func == (int)PERChannelFunction.Direction) grid.Rows[i].Cells["gridColChannel"].ErrorText = string.Format(Default.ValuePairWithInvalidOrMissing, Default.functionRun);
                    continue;
                }

                // The search starts after i, so when the loop later reaches the partner, the
                // partner's earlier pair is not found again and each pair is coloured once. The
                // partner's function is not checked; only the numbers must point at each other.
                for (int j = i + 1; j < grid.RowCount; j++)
                {
                    if (grid.Rows[j].Cells["gridColPairWith"].Value == null) continue;
                    int otherPairWith;
                    if (!int.TryParse(grid.Rows[j].Cells["gridColPairWith"].Value.ToString(), out otherPairWith)
                        || otherPairWith <= 0 || otherPairWith > grid.RowCount) continue;
                    if (pairWith == j + 1 && otherPairWith == i + 1)
                    {//found pair
                        grid.Rows[j].Cells["gridColChannel"].Style.BackColor = colors[n];
                        grid.Rows[i].Cells["gridColChannel"].Style.BackColor = colors[n];
                        // n counts the pairs coloured so far and indexes the colour list.
                        n++;
                        break;
                    }
                }
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            // Hands the unit to the base class's forced reload.
            reloadForceUnit(unitPer610);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless editsValid passes. reloadUnit then rebuilds the grid from
            // the saved unit and clears the change marks.
            if (!editsValid()) return;
            saveUnit();
            uploadUnit(unitPer610);
            reloadUnit();
        }

        private void cbOnline_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding the grid makes the state column follow the new online flag.
            unit.OnlineModeActivated = cbOnline.Checked;
            fillGrid();
        }

        /// <summary>
        /// Copies each channel's currentState into the state column, using ChannelNum as the row
        /// index. The handlers are removed before the early return, and the finally block still
        /// reattaches them and restores the cursor.
        /// </summary>
        public override void OnlineTimerTick()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                RemoveGridListener();
                if (grid == null || grid.RowCount == 0 || unitPer610 == null) return;
                DataGridViewCell temp = grid.CurrentCell;
                // The current cell is cleared during the update so the written values are not held
                // in an open edit, and it is restored afterwards; EndEdit commits each write.
                grid.CurrentCell = null;
                foreach (var channel in unitPer610.ChannelsPer610)
                {
                    if (grid.Rows[channel.ChannelNum] == null) continue;
                    grid.Rows[channel.ChannelNum].Cells["gridColState"].Value = channel.currentState;
                    grid.EndEdit();
                }
                grid.CurrentCell = temp;
            }
            finally
            {
                Cursor = Cursors.Default;
                AddGridListener();
            }
        }

        #region windows generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are disposed when disposing is true; the base class handles
            // the rest.
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// The column Name values set here are the keys used by the Cells lookups and by the switch
        /// in grid_CellValidated, so renaming a column breaks them. MaxInputLength limits address
        /// input to 2 characters, pair input to 1, time to 8 and label to 22.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelMid = new System.Windows.Forms.Panel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.panelMidCbOnline = new System.Windows.Forms.Panel();
            this.cbOnline = new System.Windows.Forms.CheckBox();
            this.gridColState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridColChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColFunction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.gridColTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColPairWith = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelMidCbOnline.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(400, 120);
            this.panelTop.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 220);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 40);
            this.panelBottom.TabIndex = 0;
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.grid);
            this.panelMid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMid.Location = new System.Drawing.Point(0, 140);
            this.panelMid.Name = "panelMid";
            this.panelMid.Size = new System.Drawing.Size(400, 80);
            this.panelMid.TabIndex = 25;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColState,
            this.gridColChannel,
            this.gridColAddress,
            this.gridColFunction,
            this.gridColTime,
            this.gridColLabel,
            this.gridColPairWith});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 30;
            this.grid.Size = new System.Drawing.Size(400, 80);
            this.grid.TabIndex = 2;
            // 
            // panelMidCbOnline
            // 
            this.panelMidCbOnline.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMidCbOnline.Controls.Add(this.cbOnline);
            this.panelMidCbOnline.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMidCbOnline.Location = new System.Drawing.Point(0, 120);
            this.panelMidCbOnline.Name = "panelMidCbOnline";
            this.panelMidCbOnline.Size = new System.Drawing.Size(400, 20);
            this.panelMidCbOnline.TabIndex = 27;
            // 
            // cbOnline
            // 
            this.cbOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOnline.AutoSize = true;
            this.cbOnline.Location = new System.Drawing.Point(341, 3);
            this.cbOnline.Name = "cbOnline";
            this.cbOnline.Size = new System.Drawing.Size(56, 17);
            this.cbOnline.TabIndex = 0;
            this.cbOnline.Text = "Online";
            this.cbOnline.UseVisualStyleBackColor = true;
            // 
            // gridColState
            // 
            this.gridColState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.gridColState.HeaderText = "State";
            this.gridColState.MinimumWidth = 15;
            this.gridColState.Name = "gridColState";
            this.gridColState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridColState.Width = 37;
            // 
            // gridColChannel
            // 
            this.gridColChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.gridColChannel.DividerWidth = 4;
            this.gridColChannel.HeaderText = "Channel";
            this.gridColChannel.MaxInputLength = 2;
            this.gridColChannel.MinimumWidth = 55;
            this.gridColChannel.Name = "gridColChannel";
            this.gridColChannel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridColChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gridColChannel.Width = 55;
            // 
            // gridColAddress
            // 
            this.gridColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.gridColAddress.HeaderText = "Address";
            this.gridColAddress.MaxInputLength = 2;
            this.gridColAddress.MinimumWidth = 55;
            this.gridColAddress.Name = "gridColAddress";
            this.gridColAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridColAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gridColAddress.Width = 55;
            // 
            // gridColFunction
            // 
            this.gridColFunction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridColFunction.FillWeight = 30F;
            this.gridColFunction.HeaderText = global::PEX2.Resources.Default.DataGridFunction;
            this.gridColFunction.MaxDropDownItems = 10;
            this.gridColFunction.MinimumWidth = 80;
            this.gridColFunction.Name = "gridColFunction";
            // 
            // gridColTime
            // 
            this.gridColTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridColTime.FillWeight = 10F;
            this.gridColTime.HeaderText = global::PEX2.Resources.Default.DataGridTime;
            this.gridColTime.MaxInputLength = 8;
            this.gridColTime.MinimumWidth = 50;
            this.gridColTime.Name = "gridColTime";
            this.gridColTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridColLabel
            // 
            this.gridColLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridColLabel.FillWeight = 50F;
            this.gridColLabel.HeaderText = global::PEX2.Resources.Default.DataGridLabel;
            this.gridColLabel.MaxInputLength = 22;
            this.gridColLabel.MinimumWidth = 40;
            this.gridColLabel.Name = "gridColLabel";
            this.gridColLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridColPairWith
            // 
            this.gridColPairWith.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gridColPairWith.HeaderText = global::PEX2.Resources.Default.DataGridPairWith;
            this.gridColPairWith.MaxInputLength = 1;
            this.gridColPairWith.MinimumWidth = 60;
            this.gridColPairWith.Name = "gridColPairWith";
            this.gridColPairWith.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gridColPairWith.Width = 60;
            // 
            // ControlPER610
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelMidCbOnline);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.MinimumSize = new System.Drawing.Size(380, 250);
            this.Name = "ControlPER610";
            this.Size = new System.Drawing.Size(400, 260);
            this.panelMid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelMidCbOnline.ResumeLayout(false);
            this.panelMidCbOnline.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
