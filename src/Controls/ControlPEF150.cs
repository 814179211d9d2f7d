using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Protocols;
using PEX2.Classes.Units;
using PEX2.Forms;
using PEX2.Resources;

namespace PEX2.Controls
{
	public partial class ControlPEF150 : ControlUnitAbstract
	{
		private const int MaxChannels = 32;
		private const int NumPedChannels = 2;
		private BottomDefault bottomDefault;
		private TopDefault topDefault;
		private UnitPEF150Channel[] channelsPEF;
		private FormConfigureDali formDali;
		private bool wasChangedBool; //because the grid actuVally IS a component - an officially sanctioned hack to prevent freezing up the GUI
		private bool isOnline = false;		

		private UnitPEF150 unitPef150
		{
			get
			{
				// Null when the loaded unit is another type. loadUnit only accepts UnitPEF150, so
				// the members below use it directly.
				if (typeof(UnitPEF150).IsInstanceOfType(unit)) return (UnitPEF150)unit;
				else return null;
			}
		}

		public ControlPEF150(StatusBarLine statusBar) : base(statusBar)
		{
			InitializeComponent();
			gridPEFChannels.RowHeadersWidth = 20; //gets ignored otherwise
			bottomDefault = new BottomDefault();
			bottomDefault.Dock = DockStyle.Fill;
			panelBottom.Controls.Add(bottomDefault);
			topDefault = new TopDefault();
			topDefault.Dock = DockStyle.Fill;
			panelTop.Controls.Add(topDefault);
			topDefault.updwnDeviceAddress.ValueChanged += new EventHandler(deviceAddress_Validated); //not before TopDefault instance is created
			this.bottomDefault.btnReload.Click += new EventHandler(btnReload_Click);
			this.bottomDefault.btnSave.Click += new EventHandler(btnSave_Click);
			this.ttVerbose.SetToolTip(btnDali, PEX2.Resources.Default.ttBtnDali);
		}

		public override bool wasChanged()
		{
			if (wasChangedBool || topDefault.wasChanged) return true; //doesn't need to be any more sophisticated
			else
			{
				// Button channels can hold changes the grid flag does not see.
				foreach (ControlDimmerChannel pedChannel in this.panelPEDChannels.Controls.OfType<ControlDimmerChannel>())
				{
					if (pedChannel.wasChanged) return true;
				}
				//can't think of anything else than toplevel entities on a PEF150, all apparent ones are coverped
				return false;
			}
		}

		/// <summary>
		/// The buttons' short fades must be numbers (a mistyped one is kept as typed)
		/// </summary>
		protected override bool editsValid()
		{
			try
			{
				// Reading ShortFade raises FormatException for an entry that is not a number; the
				// value itself is discarded.
				foreach (ControlDimmerChannel pedChannel in this.panelPEDChannels.Controls.OfType<ControlDimmerChannel>()) _ = pedChannel.ShortFade;
			}
			catch (FormatException)
			{
				report(Exceptions.ErrorSaving, Default.InvalidValue, statusMessageType.Warning);
				return false;
			}
			return base.editsValid();
		}

		public override void loadUnit(UnitAbstract unit)
		{
			// Null or a unit of another type is reported as a warning, and the current unit stays
			// loaded.
			if (unit==null)
			{
				statusBar.addStatusMessage( Exceptions.GeneralException, string.Format(PEX2.Resources.Exceptions.ProgramError1, "Trying to retype null to " + typeof(UnitPEF150).ToString()), statusMessageType.Warning);				
			}
			else if (!typeof(UnitPEF150).IsInstanceOfType(unit))
			{
				statusBar.addStatusMessage( Exceptions.GeneralException, string.Format(PEX2.Resources.Exceptions.ProgramError1, "Trying to retype " + unit.GetType().ToString() + " to UnitPEF150 at ControlPEF150.loadUnit"), statusMessageType.Warning);				
			}
			else
			{
				this.unit = unit;
				reloadUnit();
			}
		}

		public override void reloadUnit()
		{
			System.Console.WriteLine("reloading unit...");
			// Listeners are detached while the grid and address box are refilled, so loading
			// values neither marks cells as changed nor re-addresses channels. The constructor's
			// subscription to the device address is the one removed on the first reload, so
			// exactly one stays attached.
			removeListeners();
			UnitPEF150 upef = unitPef150;
			channelsPEF = upef.unitPEF150Channel;
			topDefault.loadUnit(unit);
			topDefault.setConnected(unitPef150.Connected);
			bottomDefault.setConnected(unitPef150.Connected);
			topDefault.setAddressing(settings.addressType, unit.getDeviceAddress(), maxDeviceAddress(false));
			topDefault.setDaliPower(true, true, upef.DaliPowerSupply);
			disable(!unitPef150.Active);
			unitPef150.OnlineModeActivated = false;
			cbOnline.Checked = false;
			cbOnline.Enabled = unit.isCapableOfOnlineMode();
			nudFirstAddress.Enabled = (settings.addressType == addressType.Garralin);
			// NumericUpDown throws when Value is set outside Minimum..Maximum, so the stored
			// address is clamped first.
			nudFirstAddress.Value = Math.Min(nudFirstAddress.Maximum, Math.Max(nudFirstAddress.Minimum, unit.Channels[0].Address)); //do not scientifically trust sourcecode set min and max to cause exceptions on normal program flow (no, not garralin bank 5 address 9 doesn't really cuts it)
			fillChannels();
			// Cleared only after filling, since filling writes every cell.
			wasChangedBool = false;
			addListeners();
		}

		private void addListeners()
		{
			topDefault.updwnDeviceAddress.ValueChanged += new EventHandler(deviceAddress_Validated);
			gridPEFChannels.CellValueChanged += new DataGridViewCellEventHandler(gridPEFChannels_CellValueChanged);
			nudFirstAddress.ValueChanged += nudFirstAddress_ValueChanged;
		}

		private void removeListeners()
		{
			topDefault.updwnDeviceAddress.ValueChanged -= new EventHandler(deviceAddress_Validated);
			gridPEFChannels.CellValueChanged -= new DataGridViewCellEventHandler(gridPEFChannels_CellValueChanged);
			nudFirstAddress.ValueChanged -= nudFirstAddress_ValueChanged;
		}

		private int maxDeviceAddress(bool searchGrid)
		{
			int result = 0;
			if (searchGrid)
			{
				result = countOccupied();
			}
			else //shouldn't the grid only correspond to what we got in the unit so if it's not required it's not true?
			{
				result = NumPedChannels;
				foreach (UnitPEF150Channel channel in channelsPEF)
				{
					if (channel.enabled) result += 1;
				}
			}
			// Integer division of the 32 addresses by the block size, minus one. The block always
			// includes the two button channels, so the divisor is never zero. Example: 2 button
			// channels plus 6 enabled give 8, so 32 / 8 - 1 = 3; with none enabled, 32 / 2 - 1 =
			// 15.
			return MaxChannels / result - 1;
		}

		private int countOccupied()
		{
			int result = 0;
			foreach (DataGridViewRow row in gridPEFChannels.Rows)
			{
				if (row.Cells["gridColEnabled"].Value!=null && (bool)row.Cells["gridColEnabled"].Value) result++;
			}
			return result + NumPedChannels;
		}

		internal void fillChannels()
		{
			//fill PEDchannels
			panelPEDChannels.Controls.Clear();
			for (int i=1; i>=0;i--) //PEFbutton1 is the top one, so it's LIFO stack inverted
			{
				ControlPefChannel pedChannel = new ControlPefChannel();
				pedChannel.Dock = DockStyle.Top;
				Pef150button pedButton;
				switch(i)
				{
					case 1: pedButton = Pef150button.button2; break;
					case 0: pedButton = Pef150button.button1; break;
					default: pedButton=Pef150button.none; break;
				}
				pedChannel.loadChannel(unitPef150, pedButton);
				pedChannel.disable(!unitPef150.Active);
				panelPEDChannels.Controls.Add(pedChannel);
				pedChannel.TabIndex = i;
				panelPEDChannels.Controls.Add(pedChannel); //display order
			}

			//fill PEFchannels
			gridPEFChannels.Rows.Clear();
			showOnlineFieldsInGrid();
			for (int i=0;i<channelsPEF.Length;i++)
			{
				UnitPEF150Channel pefChannel = channelsPEF[i];
				gridPEFChannels.Rows.Add();
				// After Rows.Clear the row just added is at index i, which keeps row i matched to
				// channelsPEF[i] for saving and for the online timer.
				DataGridViewRow row = gridPEFChannels.Rows[i]; //single line notation doesn't work for some reason (can't find an indexer)
				row.Cells["gridColEnabled"].Value = pefChannel.enabled;
				if (settings.addressType == addressType.Garralin) row.Cells["gridColAddress"].Value = pefChannel.Address;
				else
				{					
					// In Cue addressing the grid shows the computed address, and a cell that
					// differs from the stored one is highlighted.
					int cueAddr = UnitAbstract.addressCue(unitPef150.getDeviceAddress(), i, maxDeviceAddress(false));
					row.Cells["gridColAddress"].Value = cueAddr;
					if (cueAddr == pefChannel.Address) row.Cells["gridColAddress"].Style.BackColor = SystemColors.Window; //I should update this more often, will I forgot it, control background color could change
					else row.Cells["gridColAddress"].Style.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				}
				// Shown one-based; saveUnit subtracts the 1 again.
				row.Cells["gridColChannel"].Value = pefChannel.ChannelNum + 1;
				row.Cells["gridColLabel"].Value = pefChannel.Name;
			}
		}

		private void showOnlineFieldsInGrid()
		{
			gridColOnline.Visible = unitPef150.OnlineModeActivated;
			gridColValue.Visible = unitPef150.OnlineModeActivated;
		}

		public override void saveUnit()
		{
			unitPef150.Filter = topDefault.Filter;
			unitPef150.LongPress = topDefault.LongPress;
			unitPef150.Bank = topDefault.Bank;
			unitPef150.DeviceAddress = topDefault.DeviceAddress;
			unitPef150.DaliPowerSupply = topDefault.daliPower;

			// All assignments are cleared before the button channels save, because each button's
			// saveChannel marks only its chosen channel. Reset afterwards, it would wipe them.
			foreach (UnitPEF150Channel channel in channelsPEF)
			{
				channel.buttonAssigned = Pef150button.none;
			}

			foreach (ControlDimmerChannel pedChannel in panelPEDChannels.Controls.OfType<ControlDimmerChannel>())
			{
				pedChannel.saveChannel();
			}

			//channelsPEF is currently a reference to unitPEF150.unitPEF150Channel - so chekc and make sure we do not set anything in config now unless we absolutely want to
			for (int i=0;i<channelsPEF.Length;i++)
			{
				// Row i holds channelsPEF[i], as filled by fillChannels. The channel number is
				// shown one-based, so 1 is subtracted back below.
				channelsPEF[i].enabled = (bool)gridPEFChannels.Rows[i].Cells["gridColEnabled"].Value;
				// An address that is empty or not an integer falls back to 1.
				try
				{
					channelsPEF[i].Address = int.Parse(gridPEFChannels.Rows[i].Cells["gridColAddress"].Value.ToString());
				}
				catch
				{
					channelsPEF[i].Address = 1; //legal minimum on garralin
				}
				channelsPEF[i].ChannelNum = -1 + int.Parse(gridPEFChannels.Rows[i].Cells["gridColChannel"].Value.ToString());
				if (gridPEFChannels.Rows[i].Cells["gridColLabel"].Value == null) channelsPEF[i].Name = String.Empty;
				else channelsPEF[i].Name = gridPEFChannels.Rows[i].Cells["gridColLabel"].Value.ToString();
			}
		}

		public override void disable(bool disable)
		{
			topDefault.disable(disable);
			bottomDefault.disable(disable);
			// In Cue mode addresses are computed from the device address, so the address column
			// stays read-only.
			this.gridColAddress.ReadOnly = disable || (settings.addressType == addressType.Cue);
			this.gridColEnabled.ReadOnly = disable;
			this.gridColLabel.ReadOnly = disable;
			foreach (ControlDimmerChannel pCdim in this.panelPEDChannels.Controls.OfType<ControlDimmerChannel>())
			{
				pCdim.disable(disable);
			}
		}

		private void deviceAddress_Validated(object o, EventArgs e) //propagate to dec amount of channels, this stops listening when changing to garralin
		{
			int deviceAddress = (int)topDefault.updwnDeviceAddress.Value;
			int occupiedChannels = countOccupied();
			// Each device takes a block as wide as its occupied channels, button channels
			// included. Example: device address 2 with 8 occupied gives a first address of 2 * 8 +
			// 1 = 17. Only enabled rows take the next number; disabled rows keep theirs.
			int nextAddress = deviceAddress * occupiedChannels + 1;
			foreach (DataGridViewRow row in gridPEFChannels.Rows)
			{
				if ((bool)row.Cells["gridColEnabled"].Value)
					row.Cells["gridColAddress"].Value = nextAddress++;
			}
		}

		private void btnReload_Click(object sender, EventArgs e)
		{
			reloadForceUnit(unitPef150);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (!editsValid()) return; //a flagged cell is not saved
			saveUnit();
			uploadUnit(unitPef150);
			// Reloading after the upload clears change flags and highlighting and reattaches the
			// listeners.
			reloadUnit();
		}

		private void btnDali_Click(object sender, EventArgs e)
		{
			if (!closingUnit()) return; //by goto reloading unit might throw exepcions

			// A window that is still open is reused rather than opening a second one.
			if (formDali == null || formDali.IsDisposed)
			{
				unitPef150.Protocol = unit.Protocol;  //unfortunately needed to enable CUE library function call without adding protocol to this tab
				formDali = new FormConfigureDali(unitPef150, statusBar);
				formDali.Show();
			}
			else
			{
				formDali.Show();
				formDali.Activate();
			}
		}

		private void gridPEFChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report index -1, so such events are ignored before any channel is
			// looked up.
			if (e.RowIndex < 0 || e.RowIndex >= gridPEFChannels.RowCount 
				|| e.ColumnIndex < 0 || e.ColumnIndex >= gridPEFChannels.ColumnCount) 
				return;

			UnitPEF150Channel channel = channelsPEF[e.RowIndex];
			object newValue = gridPEFChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			bool wasChanged = true;
			// Errors are cleared on every edit and set again only when an address fails to parse.
			gridPEFChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = String.Empty;

			switch (gridPEFChannels.Columns[e.ColumnIndex].Name)
			{
				case "gridColChannel":
					return; //censor
				case "gridColEnabled":
					if ((bool)newValue)
					{
						gridPEFChannels.Rows[e.RowIndex].Cells["gridColLabel"].ReadOnly = false;
						if (settings.addressType == addressType.Garralin)
							gridPEFChannels.Rows[e.RowIndex].Cells["gridColAddress"].ReadOnly = false;
					}
					else
					{
						gridPEFChannels.Rows[e.RowIndex].Cells["gridColLabel"].ReadOnly = true;
						if (settings.addressType == addressType.Garralin)
							gridPEFChannels.Rows[e.RowIndex].Cells["gridColAddress"].ReadOnly = true;
					}
					// Enabling or disabling a row changes the block size, so the device address
					// limit is recomputed from the grid.
					topDefault.maxDeviceAddress = maxDeviceAddress(true);
					if ((bool)newValue == channel.enabled) wasChanged = false; //writing back the original value in the datagrid reverts line to be unchanged
					break;
				case "gridColAddress":
					int newInt;
					if (newValue != null && Int32.TryParse(newValue.ToString(), out newInt))	//convert from object requires some kind of parser
					{
						// A value above MaxChannels is replaced by 32. That assignment raises this
						// event again for the same cell, which then checks it as 32.
						if (newInt == channel.Address) wasChanged = false;
						else if (newInt > MaxChannels) gridPEFChannels.Rows[e.RowIndex].Cells["gridColAddress"].Value = MaxChannels;
					}
					else
					{
						gridPEFChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = Default.errorMustBeANumber;
					}
					break;
				case "gridColLabel":
					if (Equals(newValue, channel.Name)) wasChanged = false; //writing back the original value in the datagrid reverts line to be unchanged
					break;
				case "gridColOnline":
					channel.OnlineModeActivated = (bool)newValue;
					wasChanged = false; //it is communitcated immediatelly (impossible to configure otherwise), so don't allow save
					break;
				case "gridColValue":
					wasChanged = false; //it's not meant to be saved at all
					break;
			}		

			if (wasChanged)
			{
				gridPEFChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				// Stays set until the next reload, even if the cell is later reverted; only the
				// colour goes back.
				wasChangedBool = true;
			}
			else
			{
				gridPEFChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = gridPEFChannels.DefaultCellStyle.BackColor;
			}
		}

		private void nudFirstAddress_ValueChanged(object sender, EventArgs e)
		{
			int nextAddress = decimal.ToInt32(nudFirstAddress.Value);
			// Addresses run consecutively from the first address over enabled rows only. The loop
			// stops at the smaller of row count and channel count.
			for (int i = 0; i < gridPEFChannels.RowCount && i<unit.Channels.Length; i++ ) //just to be sure!
			{
				if ((bool)gridPEFChannels.Rows[i].Cells["gridColEnabled"].Value)
					gridPEFChannels.Rows[i].Cells["gridColAddress"].Value = nextAddress++;
			}
		}
		
		public override void OnlineTimerTick()
		{
			base.OnlineTimerTick();
			if (!unitPef150.OnlineModeActivated) return;
			int i = 0;
			foreach (DataGridViewRow row in gridPEFChannels.Rows)
			{
				// The online checkbox can be ticked only on enabled rows, and the value column is
				// display only. Row i reads channelsPEF[i].
				row.Cells["gridColOnline"].ReadOnly = !(bool)row.Cells["gridColEnabled"].Value;
				row.Cells["gridColValue"].ReadOnly = true;
				row.Cells["gridColOnline"].Value = channelsPEF[i].OnlineModeActivated;
				row.Cells["gridColValue"].Value = channelsPEF[i].OnlineCurrentValue;
				i++; //row 0 = channelsPEF[0] has to hold true
			}
		}

		protected void onlineSendCurrentValue(int value, UnitPEF150Channel channel)
		{
			// A value is sent only when the unit and this channel are both in online mode and a
			// protocol is set.
			if (unit.OnlineModeActivated && channel.OnlineModeActivated
				&& unit != null && unit.Protocol!=null)
				unit.Protocol.onlineDimmer(unitPef150, channel.ChannelNum, value);
		}

		private void cbOnline_CheckedChanged(object sender, EventArgs e)
		{
			unitPef150.OnlineModeActivated = cbOnline.Checked;
			tbOnlineValue.Enabled = cbOnline.Checked;
			showOnlineFieldsInGrid();
		}

		private void tbOnlineValue_Scroll(object sender, EventArgs e)
		{
			// The slider value goes to every channel; those not in online mode are dropped by
			// onlineSendCurrentValue.
			for (int i = 0; i < channelsPEF.Length; i++)
			{
				onlineSendCurrentValue(tbOnlineValue.Value, channelsPEF[i]);
			}
		}
	}
}
