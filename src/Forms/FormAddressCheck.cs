/*
 * Builds a window that shows which bank and address slots a project's units occupy, so that
 * clashes between units can be spotted. The relay grid has ten bank rows and 96 address columns,
 * the dimmer grid has ten bank rows and 32 columns, and a list below has one row per unit address.
 * fillGridRow tags each occupied address cell with a ChannelCircuit, or with a
 * List<ChannelCircuit> when several channels share the cell, and colours the cell to match.
 * Selection is kept in step both ways: picking an address cell selects the matching list row, and
 * picking a list row selects the matching cell. Each handler detaches the other grid's
 * SelectionChanged while it moves the selection, so the two grids do not keep re-triggering each
 * other.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Forms
{
	public class FormAddressCheck : Form
    {
        private const int MaxRelaysAddr = 96;
        /// <summary>
        /// Rows run from 0 to MaxBank inclusive, which gives ten rows. A unit's Bank is used
        /// directly as a row index, so it must lie between 0 and 9.
        /// </summary>
        private const int MaxBank = 9;
        private const int MaxDimmersAddr = 32;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Button btnRefresh;
        private Button btnOK;
        private DataGridView gridListUnits;
        private TabControl tabControl1;
        private TabPage tabRelays;
        private DataGridView gridAddressRelays;
        private TabPage tabDimmers;
        private Panel panel2;
        private DataGridView gridAddressDimmers;
        private Project project;
        private HelpProvider helpProvider1;
        private ToolTip ttVerbose;
        private Button btnHelp;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Called on a double-click in the list, with the unit of the selected row.
        /// </summary>
        private selectTabDlg selectTab;

        // grid address cells styles
        DataGridViewCellStyle styleEmpty = new DataGridViewCellStyle();
        /// <summary>
        /// These style objects are shared by every cell that uses them. Changing one of them
        /// changes every cell that has that state.
        /// </summary>
        DataGridViewCellStyle styleOccupied = new DataGridViewCellStyle();
        DataGridViewCellStyle styleConflict = new DataGridViewCellStyle();
        /// <summary>
        /// This text is written into gridColType and later compared back to pick the relay tab.
        /// Both uses must agree on the same value.
        /// </summary>
        private string DigitalType
        {
            get { return Default.Relay; }
        }
        private string AnalogType
        {
            get { return Default.Dimmer; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent must run before the grids are styled or filled. The address grids
        /// are built before the list, and each fill method detaches its own SelectionChanged
        /// handler while it works.
        /// </summary>
        public FormAddressCheck(Project project, selectTabDlg selectTab)
		{
			
			this.project = project;
            this.Text = Default.addrChckTitle;
            this.selectTab = selectTab;
			//
			// Nutno pro podporu Návrháře Windows Forms
			//
			InitializeComponent();

            // set styles collors
            styleEmpty.BackColor = System.Drawing.Color.White;
            styleOccupied.BackColor = System.Drawing.Color.Khaki;
            styleConflict.BackColor = System.Drawing.Color.HotPink;
            styleConflict.SelectionBackColor = System.Drawing.Color.Red;
            // Only the relay grid gets the white default style. The dimmer grid keeps the cell
            // style it was created with.
            gridAddressRelays.DefaultCellStyle = styleEmpty;

            gridListUnits.SelectionChanged += gridListUnits_SelectionChanged;
            gridAddressRelays.SelectionChanged += gridAddress_SelectionChanged;
            gridAddressRelays.CellClick += gridAddress_CellClick;
            gridAddressDimmers.SelectionChanged += gridAddress_SelectionChanged;
            gridAddressDimmers.CellClick += gridAddress_CellClick;

            fillDimmersGrid();
            fillRelaysGrid();
			fillUnitsGrid();
            ttVerbose.Active = Settings.GetSettings().enableVerboseTooltips;
		}

        /// <summary>
        /// Picks which entry of a conflict list is shown; selection changes reset it and clicks
        /// advance it. Example with two clashing channels: a click that selects a new cell shows
        /// entry 0 and moves the value to 1. The next click shows entry 1 and moves it to 2. The
        /// click after that finds 2 at or past the count, wraps to 0, shows entry 0 again and moves
        /// it to 1.
        /// </summary>
        int conflictChannelCircuitPosition = 0;
        /// <summary>
        /// Reads the tag from CurrentCell instead of from the event's row and column. The position
        /// is advanced only after the current entry has been shown.
        /// </summary>
        private void gridAddress_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView gridAddress = (DataGridView)sender;
            object d = gridAddress.CurrentCell.Tag;

            selectGridListUnitsChannel(d);
            conflictChannelCircuitPosition++;
        }

        private void gridAddress_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView gridAddress = (DataGridView)sender;
            object d = gridAddress.CurrentCell.Tag;

            conflictChannelCircuitPosition = 0;
            selectGridListUnitsChannel(d);
        }

        /// <summary>
        /// Accepts a single circuit, a conflict list, or null for an empty cell, which returns
        /// quietly. Any other tag type throws NotSupportedException.
        /// </summary>
        private void selectGridListUnitsChannel(object tagObject)
        {
            ChannelCircuit channelCircuit;
            if (typeof(ChannelCircuit).IsInstanceOfType(tagObject))
            {
                channelCircuit = (ChannelCircuit)tagObject;
            }
            else if(typeof(List<ChannelCircuit>).IsInstanceOfType(tagObject))
            {
                List<ChannelCircuit> list = (List<ChannelCircuit>)tagObject;

                // Wraps the position back to the first entry once it has passed the end of the
                // list.
                if (list.Count <= conflictChannelCircuitPosition)
                    conflictChannelCircuitPosition = 0;


                channelCircuit = list[conflictChannelCircuitPosition];
            }
            else
            {
                if (tagObject == null)
                {
                    return;
                }
                throw new NotSupportedException();
            }
                

            // Detached so that setting CurrentCell below does not run
            // gridListUnits_SelectionChanged and jump back into the address grids. The finally
            // block reattaches the handler even if a row's tag fails its cast.
            gridListUnits.SelectionChanged -= gridListUnits_SelectionChanged;
            try
            {
                foreach (DataGridViewRow row in gridListUnits.Rows)
                {
                    ChannelCircuit rowChannel = (ChannelCircuit)row.Tag;

                    // The row tags and cell tags are separate instances, made in fillUnitsGrid and
                    // fillGridRow. A match therefore depends on ChannelCircuit.Equals comparing
                    // contents rather than references.
                    if (rowChannel.Equals(channelCircuit))
                    {
                        gridListUnits.CurrentCell = row.Cells[0];
                        break;
                    }
                }
            }
            finally
            {
                gridListUnits.SelectionChanged += gridListUnits_SelectionChanged;
            }
        }

        /// <summary>
        /// Returns early when there is no current row or the type cell is empty.
        /// </summary>
        private void gridListUnits_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView selectedGrid = (DataGridView)sender;

            DataGridViewRow row = selectedGrid.CurrentRow;

			if (row == null)
				return;

            if (row.Cells["gridColType"].Value == null)
                return;
			// Detached so that moving the address-grid selection does not reset
			// conflictChannelCircuitPosition or reselect the list.
			gridAddressRelays.SelectionChanged -= gridAddress_SelectionChanged;
			gridAddressDimmers.SelectionChanged -= gridAddress_SelectionChanged;
			// Bank and address are parsed back from the cell text that fillUnitsGrid wrote as
			// integers.
			selectAddressBox(row.Cells["gridColType"].Value.ToString() == DigitalType
                , int.Parse(row.Cells["gridColBank"].Value.ToString())
                , int.Parse(row.Cells["gridColAddress"].Value.ToString()));

            // Gives focus back to the list after the address grid has been changed.
            selectedGrid.Select();

            gridAddressRelays.SelectionChanged += gridAddress_SelectionChanged;
			gridAddressDimmers.SelectionChanged += gridAddress_SelectionChanged;
        }

        /// <summary>
        /// The tab is switched before the bounds check, so an address outside the grid still shows
        /// the right tab but selects nothing. Addresses are 1-based: address 96 maps to column 95
        /// of the relay grid, while address 40 exceeds the dimmer grid's 32 columns and returns.
        /// </summary>
        private void selectAddressBox(bool digitalType, int bank, int address)
        {
			DataGridView grid;
			if (digitalType)
			{
				tabControl1.SelectedTab = tabRelays;
				grid = gridAddressRelays;
			}
			else
			{
				tabControl1.SelectedTab = tabDimmers;
				grid = gridAddressDimmers;
			}
				

			if (grid.Rows.Count <= bank || bank < 0 || grid.ColumnCount < address || address < 1)
				return;

            grid.CurrentCell = grid.Rows[bank].Cells[address - 1];
        }

        private void fillRelaysGrid()
        {
            DataGridViewColumn Column;
            DataGridViewRow Row;

            // Clearing and rebuilding the grid can raise SelectionChanged, and
            // gridAddress_SelectionChanged reads CurrentCell.Tag without checking for null. The
            // handler therefore stays detached until the grid is complete.
            this.gridAddressRelays.SelectionChanged -= gridAddress_SelectionChanged;

            // Clear old columns
            this.gridAddressRelays.Rows.Clear();
            this.gridAddressRelays.Columns.Clear();

            // Fill in columns 1-96 RELAYS & direct bus
            for (int i = 1; i <= MaxRelaysAddr; i++)
            {
                Column = new DataGridViewTextBoxColumn();
                // Every tenth column shows its tens digit above its units digit, and every other
                // column shows a blank first line. For example, 20 gives "2" over "0", and 23
                // gives an empty line over "3".
                if (i % 10 == 0) Column.HeaderText = (i / 10).ToString() + Environment.NewLine + (i % 10).ToString();
                else Column.HeaderText = Environment.NewLine + (i % 10).ToString();
                Column.HeaderCell.ToolTipText = Default.address + " " + i.ToString();
                Column.Name = "gridColRelays" + i.ToString();
                Column.Width = 18;
                this.gridAddressRelays.Columns.Add(Column);
            }

            // Fill in rows from 0 to 9
            for (int i = 0; i <= MaxBank; i++)
            {
                Row = new DataGridViewRow();
                Row.HeaderCell.Value = i.ToString();
                Row.HeaderCell.ToolTipText = Default.Bank + " " + i.ToString();
                Row.Height = 18;
                this.gridAddressRelays.Rows.Add(Row);
            }

            // Set grid cell value
            foreach (UnitAbstract unit in project.projectUnits)
            {
                // Only digital units are placed here. fillDimmersGrid takes every other unit.
                if (UnitAbstract.isDigitalType(unit.UnitType))
                {
                    Row = this.gridAddressRelays.Rows[unit.Bank];
                    fillGridRow(unit, Row);
               }
            }
            this.gridColAddress.ReadOnly = true;

            this.gridAddressRelays.SelectionChanged += gridAddress_SelectionChanged;
        }

        private void fillDimmersGrid()
        {
            DataGridViewColumn Column;
            DataGridViewRow Row;

			// Detached for the same reason as in fillRelaysGrid, since the grid is cleared and
			// rebuilt.
			this.gridAddressDimmers.SelectionChanged -= gridAddress_SelectionChanged;

			// Clear old columns
			this.gridAddressDimmers.Rows.Clear();
            this.gridAddressDimmers.Columns.Clear();

            // Fill in columns 1 to 32 DIMMERS
            for (int i = 1; i <= MaxDimmersAddr; i++)
            {
                Column = new DataGridViewTextBoxColumn();
                if (i % 10 == 0) Column.HeaderText = (i / 10).ToString() + Environment.NewLine + (i % 10).ToString();
                else Column.HeaderText = Environment.NewLine + (i % 10).ToString();
                Column.HeaderCell.ToolTipText = Default.address + " " + i.ToString();
                Column.Name = "gridColDimmers" + i.ToString();
                Column.Width = 18;
                this.gridAddressDimmers.Columns.Add(Column);
            }

            // Fill in rows from 0 to 9
            for (int i = 0; i <= MaxBank; i++)
            {
                Row = new DataGridViewRow();
                Row.HeaderCell.Value = i.ToString();
                Row.HeaderCell.ToolTipText = Default.Bank + " " + i.ToString();
                Row.Height = 18;
                this.gridAddressDimmers.Rows.Add(Row);
            }

            // Set grid cell value
            foreach (UnitAbstract unit in project.projectUnits)
            {
                // Digital units are skipped here and placed by fillRelaysGrid.
                if (UnitAbstract.isDigitalType(unit.UnitType))
                {

                }
                else
                {
                    Row = this.gridAddressDimmers.Rows[unit.Bank];
                    fillGridRow(unit, Row);
                }
            }
            this.gridColAddress.ReadOnly = true;

			this.gridAddressDimmers.SelectionChanged += gridAddress_SelectionChanged;
		}

        /// <summary>
        /// Walks the unit's addresses in order, so channelCounter is each address's position in
        /// getAddresses(). fillUnitsGrid uses the same counting, which lets cell tags and list rows
        /// describe the same channel.
        /// </summary>
        private void fillGridRow(UnitAbstract unit, DataGridViewRow row)
        {
			int channelCounter = 0;
            foreach (int address in unit.getAddresses())
            {
				int addressRelative = address - 1;
				
				// An address outside the row's columns is reported, and the unit's remaining
				// addresses are skipped.
				if (row.Cells.Count <= addressRelative || addressRelative < 0)
				{
					ExceptionHandler.handleThis(Exceptions.Error, string.Format(Exceptions.ArgumentOutOfRange4, "address", "1", "32", address), statusMessageType.Error);
					break;
				}


				ChannelCircuit channelCircuit = new ChannelCircuit(unit, channelCounter);
                Console.WriteLine(channelCircuit.Name);

                // A cell moves from empty to one circuit to a list. Example: three channels on
                // bank 0 address 5 first mark the cell occupied, then turn it into a list of two,
                // then add a third entry.
                if (row.Cells[addressRelative].Tag != null && typeof(List<ChannelCircuit>).IsInstanceOfType(row.Cells[addressRelative].Tag))
                {
                    row.Cells[addressRelative].Style = styleConflict;

                    List<ChannelCircuit> list = (List<ChannelCircuit>) row.Cells[addressRelative].Tag;
                    list.Add(channelCircuit);

                    string conflicts = "";
                    // The tooltip is rebuilt from the whole list, so every clashing channel
                    // appears, one per line.
                    foreach (ChannelCircuit cha in list)
                    {
                        conflicts += cha.Name + Environment.NewLine;
                    }

                    row.Cells[addressRelative].ToolTipText = string.Format(Default.Conflict1, conflicts);
                }
                else if (row.Cells[addressRelative].Tag != null && typeof(ChannelCircuit).IsInstanceOfType(row.Cells[addressRelative].Tag))
                {
                    row.Cells[addressRelative].Style = styleConflict;

                    List<ChannelCircuit> list = new List<ChannelCircuit>();
                    list.Add((ChannelCircuit)row.Cells[addressRelative].Tag);
                    list.Add(channelCircuit);

                    row.Cells[addressRelative].ToolTipText = string.Format(Default.Conflict1, ((ChannelCircuit)row.Cells[addressRelative].Tag).Name + Environment.NewLine + channelCircuit.Name, unit.getCaption());

                    row.Cells[addressRelative].Tag = list;
                }
                else
                {
                    // at this point the address is occupied, tag only one channel circuit
                    row.Cells[addressRelative].Style = styleOccupied;
                    // This tag is built from the same unit and counter as channelCircuit.
                    row.Cells[addressRelative].Tag = new ChannelCircuit(unit, channelCounter);
                    row.Cells[addressRelative].ToolTipText = string.Format(Default.Occupied1, channelCircuit.Name);

                }
                channelCounter++;
            }
        }
        /// <summary>
        /// Adds one row for each unit address, in project order. index always equals the newest
        /// row's position.
        /// </summary>
        private void fillUnitsGrid()
        {
            Console.WriteLine("Refreshing aqua..");
            gridListUnits.SelectionChanged -= gridListUnits_SelectionChanged;

            gridListUnits.Rows.Clear();
            int index = 0;

            foreach (UnitAbstract unit in project.projectUnits) // each unit
            {
                int channelIndex = 0;

                foreach (int address in unit.getAddresses()) // each one unit address
                {
                    // add row into grid
                    gridListUnits.Rows.Add(); 

                    if (UnitAbstract.isDigitalType(unit.UnitType)) 
                        gridListUnits.Rows[index].Cells["gridColType"].Value = DigitalType;
                    else 
                        gridListUnits.Rows[index].Cells["gridColType"].Value = AnalogType;

                    // Rows are tagged here and only here, which is why selectGridListUnitsChannel
                    // can cast every row tag to ChannelCircuit.
                    gridListUnits.Rows[index].Tag = new ChannelCircuit(unit, channelIndex);
                    Console.WriteLine(((ChannelCircuit)gridListUnits.Rows[index].Tag).Name);

                    gridListUnits.Rows[index].Cells["gridColBank"].Value = unit.Bank;
                    // channelIndex also indexes unit.Channels, so a unit needs at least as many
                    // channels as it returns addresses.
                    gridListUnits.Rows[index].Cells["gridColChannel"].Value = unit.Channels[channelIndex].Name;
                    gridListUnits.Rows[index].Cells["gridColSerial"].Value = unit.Id;
                    gridListUnits.Rows[index].Cells["gridColUnitType"].Value = unit.UnitType.ToString();
                    gridListUnits.Rows[index].Cells["gridColAddress"].Value = address;
                    gridListUnits.Rows[index].Cells["gridColLabel"].Value = unit.Label;

                    index++;
                    channelIndex++;
                }
            }
            gridListUnits.SelectionChanged += gridListUnits_SelectionChanged;
        }

        /// <summary>
        /// Sets the result to OK before closing, and then disposes the form itself.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Rebuilds all three grids in the same order as the constructor. The finally block
        /// restores the cursor even if a fill throws.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                fillDimmersGrid();
                fillRelaysGrid();
                fillUnitsGrid();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void gridListUnits_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
			// The tag is checked for the ChannelCircuit type before it is cast and passed on.
			if (gridListUnits.CurrentRow != null && gridListUnits.CurrentRow.Tag != null && typeof(ChannelCircuit).IsInstanceOfType(gridListUnits.CurrentRow.Tag))
            {
                selectTab(((ChannelCircuit)gridListUnits.CurrentRow.Tag).Unit); 
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the general help file at a fixed topic id.
            Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1420");
        }
        #region designer

        /// <summary>
        /// Creates and lays out the controls from resources. The three grids are made read-only,
        /// and users cannot add or delete their rows. The address grids select single cells and the
        /// list selects whole rows. The double-click and button handlers are wired here, while the
        /// selection handlers are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddressCheck));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRelays = new System.Windows.Forms.TabPage();
            this.gridAddressRelays = new System.Windows.Forms.DataGridView();
            this.tabDimmers = new System.Windows.Forms.TabPage();
            this.gridAddressDimmers = new System.Windows.Forms.DataGridView();
            this.gridListUnits = new System.Windows.Forms.DataGridView();
            this.gridColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColUnitType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.ttVerbose = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAddressRelays)).BeginInit();
            this.tabDimmers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAddressDimmers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListUnits)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator"))));
            this.splitContainer1.Name = "splitContainer1";
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            this.ttVerbose.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip1"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.gridListUnits);
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.ttVerbose.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip1"));
            this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            this.ttVerbose.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip1"));
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabRelays);
            this.tabControl1.Controls.Add(this.tabDimmers);
            this.helpProvider1.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            this.ttVerbose.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip1"));
            // 
            // tabRelays
            // 
            resources.ApplyResources(this.tabRelays, "tabRelays");
            this.tabRelays.Controls.Add(this.gridAddressRelays);
            this.helpProvider1.SetHelpNavigator(this.tabRelays, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabRelays.HelpNavigator"))));
            this.tabRelays.Name = "tabRelays";
            this.helpProvider1.SetShowHelp(this.tabRelays, ((bool)(resources.GetObject("tabRelays.ShowHelp"))));
            this.toolTip1.SetToolTip(this.tabRelays, resources.GetString("tabRelays.ToolTip"));
            this.ttVerbose.SetToolTip(this.tabRelays, resources.GetString("tabRelays.ToolTip1"));
            this.tabRelays.UseVisualStyleBackColor = true;
            // 
            // gridAddressRelays
            // 
            resources.ApplyResources(this.gridAddressRelays, "gridAddressRelays");
            this.gridAddressRelays.AllowUserToAddRows = false;
            this.gridAddressRelays.AllowUserToDeleteRows = false;
            this.gridAddressRelays.AllowUserToResizeColumns = false;
            this.gridAddressRelays.AllowUserToResizeRows = false;
            this.gridAddressRelays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAddressRelays.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridAddressRelays.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAddressRelays.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridAddressRelays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAddressRelays.EnableHeadersVisualStyles = false;
            this.helpProvider1.SetHelpNavigator(this.gridAddressRelays, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("gridAddressRelays.HelpNavigator"))));
            this.gridAddressRelays.Name = "gridAddressRelays";
            this.gridAddressRelays.ReadOnly = true;
            this.gridAddressRelays.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridAddressRelays.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAddressRelays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridAddressRelays.MultiSelect = false;
            this.gridAddressRelays.StandardTab = true;
            this.gridAddressRelays.TabStop = false;
            this.helpProvider1.SetShowHelp(this.gridAddressRelays, ((bool)(resources.GetObject("gridAddressRelays.ShowHelp"))));
            this.toolTip1.SetToolTip(this.gridAddressRelays, resources.GetString("gridAddressRelays.ToolTip"));
            this.ttVerbose.SetToolTip(this.gridAddressRelays, resources.GetString("gridAddressRelays.ToolTip1"));
            // 
            // tabDimmers
            // 
            resources.ApplyResources(this.tabDimmers, "tabDimmers");
            this.tabDimmers.Controls.Add(this.gridAddressDimmers);
            this.helpProvider1.SetHelpNavigator(this.tabDimmers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabDimmers.HelpNavigator"))));
            this.tabDimmers.Name = "tabDimmers";
            this.helpProvider1.SetShowHelp(this.tabDimmers, ((bool)(resources.GetObject("tabDimmers.ShowHelp"))));
            this.toolTip1.SetToolTip(this.tabDimmers, resources.GetString("tabDimmers.ToolTip"));
            this.ttVerbose.SetToolTip(this.tabDimmers, resources.GetString("tabDimmers.ToolTip1"));
            this.tabDimmers.UseVisualStyleBackColor = true;
            // 
            // gridAddressDimmers
            // 
            resources.ApplyResources(this.gridAddressDimmers, "gridAddressDimmers");
            this.gridAddressDimmers.AllowUserToAddRows = false;
            this.gridAddressDimmers.AllowUserToDeleteRows = false;
            this.gridAddressDimmers.AllowUserToResizeColumns = false;
            this.gridAddressDimmers.AllowUserToResizeRows = false;
            this.gridAddressDimmers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAddressDimmers.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridAddressDimmers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAddressDimmers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridAddressDimmers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAddressDimmers.EnableHeadersVisualStyles = false;
            this.helpProvider1.SetHelpNavigator(this.gridAddressDimmers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("gridAddressDimmers.HelpNavigator"))));
            this.gridAddressDimmers.Name = "gridAddressDimmers";
            this.gridAddressDimmers.ReadOnly = true;
            this.gridAddressDimmers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridAddressDimmers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridAddressDimmers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridAddressDimmers.MultiSelect = false;
            this.gridAddressDimmers.StandardTab = true;
            this.gridAddressDimmers.TabStop = false;
            this.helpProvider1.SetShowHelp(this.gridAddressDimmers, ((bool)(resources.GetObject("gridAddressDimmers.ShowHelp"))));
            this.toolTip1.SetToolTip(this.gridAddressDimmers, resources.GetString("gridAddressDimmers.ToolTip"));
            this.ttVerbose.SetToolTip(this.gridAddressDimmers, resources.GetString("gridAddressDimmers.ToolTip1"));
            // 
            // gridListUnits
            // 
            resources.ApplyResources(this.gridListUnits, "gridListUnits");
            this.gridListUnits.AllowUserToAddRows = false;
            this.gridListUnits.AllowUserToDeleteRows = false;
            this.gridListUnits.AllowUserToOrderColumns = true;
            this.gridListUnits.AllowUserToResizeRows = false;
            this.gridListUnits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridListUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColType,
            this.gridColBank,
            this.gridColAddress,
            this.gridColChannel,
            this.gridColUnitType,
            this.gridColSerial,
            this.gridColLabel});
            this.helpProvider1.SetHelpNavigator(this.gridListUnits, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("gridListUnits.HelpNavigator"))));
            this.gridListUnits.MinimumSize = new System.Drawing.Size(450, 60);
            this.gridListUnits.Name = "gridListUnits";
            this.gridListUnits.ReadOnly = true;
            this.gridListUnits.RowHeadersVisible = false;
            this.gridListUnits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridListUnits.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridListUnits_CellDoubleClick);
            this.helpProvider1.SetShowHelp(this.gridListUnits, ((bool)(resources.GetObject("gridListUnits.ShowHelp"))));
            this.toolTip1.SetToolTip(this.gridListUnits, resources.GetString("gridListUnits.ToolTip"));
            this.ttVerbose.SetToolTip(this.gridListUnits, resources.GetString("gridListUnits.ToolTip1"));
            // 
            // gridColType
            // 
            this.gridColType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColType, "gridColType");
            this.gridColType.Name = "gridColType";
            this.gridColType.ReadOnly = true;
            // 
            // gridColBank
            // 
            this.gridColBank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColBank, "gridColBank");
            this.gridColBank.Name = "gridColBank";
            this.gridColBank.ReadOnly = true;
            // 
            // gridColAddress
            // 
            this.gridColAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColAddress, "gridColAddress");
            this.gridColAddress.Name = "gridColAddress";
            this.gridColAddress.ReadOnly = true;
            // 
            // gridColChannel
            // 
            this.gridColChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColChannel, "gridColChannel");
            this.gridColChannel.Name = "gridColChannel";
            this.gridColChannel.ReadOnly = true;
            // 
            // gridColUnitType
            // 
            this.gridColUnitType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColUnitType, "gridColUnitType");
            this.gridColUnitType.Name = "gridColUnitType";
            this.gridColUnitType.ReadOnly = true;
            // 
            // gridColSerial
            // 
            this.gridColSerial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColSerial, "gridColSerial");
            this.gridColSerial.Name = "gridColSerial";
            this.gridColSerial.ReadOnly = true;
            // 
            // gridColLabel
            // 
            this.gridColLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.gridColLabel, "gridColLabel");
            this.gridColLabel.Name = "gridColLabel";
            this.gridColLabel.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.btnOK);
            this.helpProvider1.SetHelpNavigator(this.panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
            this.panel1.Name = "panel1";
            this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            this.ttVerbose.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip1"));
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = global::PEX2.Properties.Resources.help;
            this.helpProvider1.SetHelpNavigator(this.btnHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnHelp.HelpNavigator"))));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.helpProvider1.SetShowHelp(this.btnHelp, ((bool)(resources.GetObject("btnHelp.ShowHelp"))));
            this.toolTip1.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.ttVerbose.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip1"));
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.helpProvider1.SetHelpNavigator(this.btnRefresh, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnRefresh.HelpNavigator"))));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.helpProvider1.SetShowHelp(this.btnRefresh, ((bool)(resources.GetObject("btnRefresh.ShowHelp"))));
            this.toolTip1.SetToolTip(this.btnRefresh, resources.GetString("btnRefresh.ToolTip"));
            this.ttVerbose.SetToolTip(this.btnRefresh, resources.GetString("btnRefresh.ToolTip1"));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpNavigator(this.btnOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOK.HelpNavigator"))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.helpProvider1.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.ttVerbose.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip1"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpNavigator(this.panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            this.ttVerbose.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip1"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ttVerbose
            // 
            this.ttVerbose.AutomaticDelay = 200;
            this.ttVerbose.AutoPopDelay = 10000;
            this.ttVerbose.InitialDelay = 200;
            this.ttVerbose.IsBalloon = true;
            this.ttVerbose.ReshowDelay = 60;
            this.ttVerbose.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttVerbose.ToolTipTitle = "Nápověda";
            // 
            // FormAddressCheck
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "FormAddressCheck";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabRelays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAddressRelays)).EndInit();
            this.tabDimmers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAddressDimmers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridListUnits)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The list grid's columns. fillUnitsGrid and gridListUnits_SelectionChanged look them up
        /// by these names as strings, so renaming one breaks those lookups.
        /// </summary>
        private DataGridViewTextBoxColumn gridColType;
        private DataGridViewTextBoxColumn gridColBank;
        private DataGridViewTextBoxColumn gridColAddress;
        private DataGridViewTextBoxColumn gridColChannel;
        private DataGridViewTextBoxColumn gridColUnitType;
        private DataGridViewTextBoxColumn gridColSerial;
        private DataGridViewTextBoxColumn gridColLabel;
    }
}
