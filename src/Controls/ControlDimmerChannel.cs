/*
 * A WinForms user control that edits one dimmer channel of a unit and writes the edits back to a
 * DimmerChannel object. loadChannel must run first: it stores the unit and channel and fills every
 * field through the properties. The property setters fire the change handlers, which compare each
 * field with the stored channel, colour differing fields and set wasChanged. Each track bar and
 * its masked box mirror each other. Scrolling a bar also sends the value live when online mode is
 * on. saveChannel reads the fields back through the parsing getters, then revalidate reruns the
 * handlers so the colours match the saved state.
 */
using PEX2.Resources;
using PEX2.Classes.Units;
using PEX2.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PEX2.Controls
{
	public partial class ControlDimmerChannel : UserControl
	{
		/// <summary>
		/// Firmware used for setting minimal value for Short and Long fading
		/// </summary>
		private decimal unitFirmwareVersion
		{
			get
			{
				// With no unit loaded, the fade limits are computed for version 0.1.
				return (unit != null) ? unit.getFirmwareDec() : 0.1m;
			}
		}

		public int Address
		{
			get
			{
				try {
					int result;
					// Empty or non-numeric text yields 0 here rather than an exception.
					if (this.mtbAddress != null && int.TryParse(this.mtbAddress.Text, out result))
						return result;
					return 0;
				}
				catch (Exception e) {
					throw new DivideByZeroException(e.Message + ";" + this.mtbAddress.Text);
				}
			}
			set
			{
				if (this.mtbAddress != null)
					this.mtbAddress.Text = value.ToString();
			}
		}

		public decimal ShortFade
		{
			get
			{
				// Dots become commas so both separators parse under nfi, whose decimal separator
				// is a comma: "1.5" becomes "1,5", which is 1.5m before shortFadeMax. Non-numeric
				// text throws FormatException, which the short-fade handler and saveChannel catch.
				return (nfi != null || this.tbShortFade != null) ? DimmerChannel.shortFadeMax(unitFirmwareVersion, decimal.Parse(this.tbShortFade.Text.Replace('.', ','), nfi)) : 0.1m;
			}
			set
			{
				if (this.tbShortFade != null)
					this.tbShortFade.Text = value.ToString();
			}
		}

		public int LongFade
		{
			get
			{
				// int.Parse throws FormatException on empty or non-numeric text; saveChannel
				// catches it.
				return DimmerChannel.longFadeMax(unitFirmwareVersion, int.Parse(this.tbLongFade.Text));
			}
			set
			{
				this.tbLongFade.Text = value.ToString();
			}
		}

		public DimmerChannelFunction Function
		{
			get
			{
				if (this.cmbFunction == null || this.cmbFunction.SelectedValue == null)
					return DimmerChannelFunction.InvalidFunction;
				// The selected item is one of the KeyValuePair entries built in
				// prepareFunctionsCombo; its Value is the enum number.
				return (DimmerChannelFunction)((KeyValuePair<string, int>)cmbFunction.SelectedItem).Value;
			}
			set
			{
				if (this.cmbFunction == null)
					return;
				// Selecting by value relies on the ValueMember that prepareFunctionsCombo sets, so
				// call that first.
				this.cmbFunction.SelectedValue = (int)value;
			}
		}
		
		public int MinVal
		{
			get
			{
				// Throws FormatException on empty text, which saveChannel reports instead of
				// saving.
				return int.Parse(this.mtbMin.Text);
			}
			set
			{
				// A negative value means no value: the box is cleared and flagged instead of
				// written. For example, -1 leaves the box empty with an error.
				if (textBoxCheckErrorValue(mtbMin, value))
					this.mtbMin.Text = value.ToString();
			}
		}
		
		public int InterVal
		{
			get
			{
				return int.Parse(this.mtbInter.Text);
			}
			set
			{
				if (textBoxCheckErrorValue(mtbInter, value))
					this.mtbInter.Text = value.ToString();
			}
		}
		
		public int MaxVal
		{
			get
			{
				return int.Parse(this.mtbMax.Text);
			}
			set
			{
				if (textBoxCheckErrorValue(mtbMax, value))
					this.mtbMax.Text = value.ToString();
			}
		}
		
		public string Label
		{
			get
			{
				return this.tbLabel.Text;
			}
			set
			{
				this.tbLabel.Text = value;
			}
		}
		
		public int OnlineCurrentValue
		{
			set
			{
				// The live value appears only while the channel is in online mode; otherwise "--"
				// fills the same format.
				if (channel != null && channel.OnlineModeActivated)
					this.cbOnline.Text = string.Format(Resources.Default.OnlineValue1, value);
				else
					this.cbOnline.Text = string.Format(Resources.Default.OnlineValue1, "--");
			}
		}

		/// <summary>
		/// Remembers whether the disabled-online hint is visible, so MouseMove shows or hides it
		/// once rather than on every move.
		/// </summary>
		bool tooltipOnlineIsShown;
		
		//nastaveni indexu (1,2,3,4,atp.)
		public virtual void setTitle()
		{
			// ChannelNum is zero-based and the caption is one-based: ChannelNum 0 shows as channel
			// 1.
			if (channel != null)
				gbChannel.Text = string.Format(Resources.Default.lblCaptionChannel1, channel.ChannelNum + 1);
		}
		
		/// <summary>
		/// While true, the change handlers skip colouring and leave wasChanged alone.
		/// </summary>
		public bool isDisabled;
		/// <summary>
		/// Set by any handler that finds a field differing from the channel; loadChannel and a
		/// successful saveChannel clear it.
		/// </summary>
		public bool wasChanged;
		private UnitDimmerAbstract unit;
		internal DimmerChannel channel;
		internal NumberFormatInfo nfi;

		/*CONSTRUCTOR*/
		public ControlDimmerChannel()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Cloning gives a writable copy, so changing the separator leaves the shared culture
			// untouched.
			this.nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			this.nfi.NumberDecimalSeparator = ",";
				
			//EVENTS - tbar and masked textbox set into one value
			this.tbarMin.Scroll += new System.EventHandler(this.tbarMin_Scroll);
			// Handlers are attached after InitializeComponent, so applying designer resources does
			// not run them; they read channel, which only loadChannel assigns.
			this.mtbMin.TextChanged += new EventHandler(this.mtbMin_TextChanged);
			
			this.tbarInter.Scroll += new System.EventHandler(this.tbarInter_Scroll);
			this.mtbInter.TextChanged += new EventHandler(this.mtbInter_TextChanged);
			
			this.tbarMax.Scroll += new System.EventHandler(this.tbarMax_Scroll);
			this.mtbMax.TextChanged += new EventHandler(this.mtbMax_TextChanged);
			
			this.cmbFunction.SelectedIndexChanged += new EventHandler(this.cmbFunction_SelectedIndexChanged);
			
			//EVENTS - save
			this.tbLabel.TextChanged += new EventHandler(this.tbLabel_TextChanged);
			this.tbShortFade.TextChanged += new EventHandler(this.tbShortFade_TextChanged);
			this.tbLongFade.TextChanged += new System.EventHandler(this.tbLongFade_TextChanged);
			this.mtbAddress.TextChanged += new System.EventHandler(this.mtbAddress_TextChanged);
			
			//EVENTS - focus on texbox
			this.mtbAddress.GotFocus += new System.EventHandler(textBoxFocus);
			// Both focus and click select the whole text, so typing replaces the value.
			this.mtbAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(textBoxFocus);
			
			this.mtbMin.GotFocus += new EventHandler(textBoxFocus);
			this.mtbMin.MouseDown += new MouseEventHandler(textBoxFocus);
			
			this.mtbInter.GotFocus += new EventHandler(textBoxFocus);
			this.mtbInter.MouseDown += new MouseEventHandler(textBoxFocus);
			
			this.mtbMax.GotFocus += new EventHandler(textBoxFocus);
			this.mtbMax.MouseDown += new MouseEventHandler(textBoxFocus);
			
			this.tbLongFade.GotFocus += new EventHandler(textBoxFocus);
			this.tbLongFade.MouseDown += new MouseEventHandler(textBoxFocus);
			
			this.tbShortFade.GotFocus += new EventHandler(textBoxFocus);
			this.tbShortFade.MouseDown += new MouseEventHandler(textBoxFocus);
		}
		
		public virtual void loadChannel(UnitDimmerAbstract unit, DimmerChannel chan)
		{
			// Assign these before the setters below, because each setter fires a handler that
			// compares with channel or reads the unit's firmware.
			this.unit = unit;
			this.channel = chan;
			
			//set values
			Label = chan.Name;
			MinVal = chan.minVal;
			InterVal = chan.interVal;
			MaxVal = chan.maxVal;
			Address = chan.Address;
			ShortFade = chan.shortFade;
			LongFade = chan.longFade;
			
			// The combo needs the unit's capabilities, and Function can only be selected once the
			// list exists. Its SelectedIndexChanged then shows or hides the fade and inter rows.
			prepareFunctionsCombo();
			Function = chan.channelFunction;
			wasChanged = false;
			setTitle();
			
			// Detached so that unchecking here does not run cbOnline_CheckedChanged; both flags
			// are cleared directly instead.
			this.cbOnline.CheckedChanged -= new EventHandler(cbOnline_CheckedChanged);
			this.cbOnline.Checked = false;
			unit.OnlineModeActivated = false;
			channel.OnlineModeActivated = false;
			this.cbOnline.CheckedChanged += new EventHandler(cbOnline_CheckedChanged);
			
			if (Settings.GetSettings().addressType == addressType.Garralin)
				setAddressingGarralin();
			else
				setAddressingCue();
			// Reset again because the addressing methods rewrite the address text, and its handler
			// may mark it changed.
			wasChanged = false;
		}
		
		void cbOnline_CheckedChanged(object sender, EventArgs e)
		{
			// Turning on needs a capable unit; turning off clears only the channel's flag, not the
			// unit's.
			if (this.cbOnline.Checked && unit.isCapableOfOnlineMode())
			{
				unit.OnlineModeActivated = true;
				this.channel.OnlineModeActivated = true;
			}
			else
			{
				this.channel.OnlineModeActivated = false;
			}
		}
		
		public virtual void OnlineTimerTick()
		{
			this.OnlineCurrentValue = this.channel.OnlineCurrentValue;
		}
		
		/// <summary>
		/// Sends the online value.
		/// </summary>
		protected void onlineSendCurrentValue(int value)
		{
			// Sends only when both unit and channel are in online mode. Otherwise the box is
			// unchecked, which through CheckedChanged clears the channel flag.
			if (unit.OnlineModeActivated && this.channel.OnlineModeActivated && unit != null && unit.Protocol != null)
				unit.Protocol.onlineDimmer(unit, this.channel.ChannelNum, value);
			else
			{
				this.cbOnline.Checked = false;
			}
		}
		
		private void prepareFunctionsCombo()
		{
			//clears everything
			this.cmbFunction.DataSource = null;
			// DataSource is cleared first, since a bound ComboBox does not allow its Items to be
			// modified.
			this.cmbFunction.Items.Clear();
			
			this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionNoAction, (int)DimmerChannelFunction.NoAction));
			this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionToggle, (int)DimmerChannelFunction.Toggle));
			this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionSolidState, (int)DimmerChannelFunction.SolidState));
			this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionDimmer, (int)DimmerChannelFunction.Dimmer));
			
			// Four functions are always offered; these three depend on the unit.
			if (unit.hasFunctionThreeButton())
				this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionThreeButton, (int)DimmerChannelFunction.ThreeButton));

			if (unit.hasFunctionFluorescent())
				this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionFluorescent, (int)DimmerChannelFunction.Fluorescent));

			if (unit.hasFunctionOneButton())
				this.cmbFunction.Items.Add(new KeyValuePair<string, int>(Resources.Default.functionOneButton, (int)DimmerChannelFunction.OneButton));
			
			// Binding a copy of the items lets SelectedValue work through ValueMember "Value".
			this.cmbFunction.DataSource = new System.Collections.ArrayList(this.cmbFunction.Items);
			this.cmbFunction.DisplayMember = "Key";
			this.cmbFunction.ValueMember = "Value";
		}
		
		/// <summary>
		/// Saves values into channel object
		/// </summary>
		public virtual void saveChannel()
		{
			// The first getter to throw FormatException stops the remaining assignments. Fields
			// already assigned stay written, and wasChanged keeps its value.
			try {
				channel.Address = this.Address;
				channel.channelFunction = this.Function;
				channel.Name = this.Label;
				channel.longFade = this.LongFade;
				channel.shortFade = this.ShortFade;
				channel.minVal = this.MinVal;
				channel.interVal = this.InterVal;
				channel.maxVal = this.MaxVal;
				wasChanged = false;
			}
			catch (FormatException) {
				ExceptionHandler.handleThis(global::PEX2.Resources.Exceptions.NotSaved, global::PEX2.Resources.Exceptions.FormatColoured, statusMessageType.Error);
			}
			// Runs on both paths so error marks and colours are recomputed against the channel as
			// it now stands.
			revalidate();
		}
		
		public virtual void revalidate()
		{
			// Each handler runs with a null sender; none of them reads the sender.
			System.EventArgs eventArgs = new System.EventArgs();
			
			this.tbLongFade_TextChanged(null, eventArgs);
			this.tbShortFade_TextChanged(null, eventArgs);
			this.tbLabel_TextChanged(null, eventArgs);
			this.mtbAddress_TextChanged(null, eventArgs);

			this.mtbInter_TextChanged(null, eventArgs);
			this.mtbMax_TextChanged(null, eventArgs);
			this.mtbMin_TextChanged(null, eventArgs);
		}
		
		/// <summary>
		/// If channel is switched to online mode, what it means?
		/// 
		/// 1. All controls will be disabled
		/// 2. Textbox address will be disabled
		/// </summary>
		public virtual void disable(bool setDisabled)
		{
			isDisabled = setDisabled;
			// Text boxes become read-only while the combo and bars are disabled, so values stay
			// visible.
			this.mtbMin.ReadOnly = setDisabled;
			this.mtbInter.ReadOnly = setDisabled;
			this.mtbMax.ReadOnly = setDisabled;
			this.cmbFunction.Enabled = !setDisabled;
			this.mtbAddress.ReadOnly = setDisabled;
			this.tbShortFade.ReadOnly = setDisabled;
			this.tbLongFade.ReadOnly = setDisabled;
			this.tbLabel.ReadOnly = setDisabled;

			this.tbarMin.Enabled = !setDisabled;
			this.tbarInter.Enabled = !setDisabled;
			this.tbarMax.Enabled = !setDisabled;

			// The online box is enabled only for a capable, connected unit when the control is not
			// disabled. Enabling it clears its tooltip; while it is disabled, MouseMove shows the
			// hint.
			if (this.unit == null || !this.unit.isCapableOfOnlineMode() || !this.unit.Connected || setDisabled)
			{
				this.cbOnline.Enabled = false;
			}
			else
			{
				this.cbOnline.Enabled = true;
				this.ttVerbose.SetToolTip(cbOnline, string.Empty);
			}
		}
		
		public void setAddressingCue()
		{
			this.mtbAddress.ReadOnly = true;
			// The address is computed from the unit's device address, the channel index and the
			// channel count, and cannot be edited. A result differing from the stored address is
			// coloured as changed.
			int adr = UnitAbstract.addressCue(unit.getDeviceAddress(), channel.ChannelNum, unit.Channels.Length);
			this.mtbAddress.Text = adr.ToString();
			
			if (adr != channel.Address)
				this.mtbAddress.BackColor = ControlUnitAbstract.COLOR_CHANGED;
			else
				this.mtbAddress.BackColor = SystemColors.Window;
		}
		
		public void setAddressingGarralin()
		{
			// Editable in this mode unless the whole control is disabled.
			if (!isDisabled)
				this.mtbAddress.ReadOnly = false;
			this.mtbAddress.Text = channel.Address.ToString();
		}
		
		void tbarMin_Scroll(object sender, EventArgs e)
		{
			// Min cannot pass Max: with Max at 60, dragging Min to 75 snaps it back to 60.
			if (tbarMin.Value > tbarMax.Value)
				tbarMin.Value = tbarMax.Value;
			// Writing the box fires mtbMin_TextChanged, which recolours it and sets the bar again.
			this.mtbMin.Text = tbarMin.Value.ToString();
			
			this.onlineSendCurrentValue(tbarMin.Value);
		}

		void mtbMin_TextChanged(object sender, EventArgs e)
		{
			textBoxValueChanged(mtbMin, tbarMin, channel.minVal);
		}
		
		void tbarInter_Scroll(object sender, EventArgs e)
		{
			// Inter is held between Min and Max: with 20 and 80, dragging to 90 gives 80.
			if (tbarInter.Value < tbarMin.Value)
				tbarInter.Value = tbarMin.Value;
			if (tbarInter.Value > tbarMax.Value)
				tbarInter.Value = tbarMax.Value;
			this.mtbInter.Text = tbarInter.Value.ToString();
			
			this.onlineSendCurrentValue(tbarInter.Value);
		}

		void mtbInter_TextChanged(object sender, EventArgs e)
		{
			textBoxValueChanged(mtbInter, tbarInter, channel.interVal);
		}
		
		void tbarMax_Scroll(object sender, EventArgs e)
		{
			// Max cannot drop below Min.
			if (tbarMax.Value < tbarMin.Value)
				tbarMax.Value = tbarMin.Value;
			this.mtbMax.Text = tbarMax.Value.ToString();
			
			this.onlineSendCurrentValue(tbarMax.Value);
		}
		
		void mtbMax_TextChanged(object sender, EventArgs e)
		{
			textBoxValueChanged(mtbMax, tbarMax, channel.maxVal);
		}
		
		void textBoxFocus(object o, EventArgs e)
		{
			TextBoxBase textBox = (TextBoxBase)o;
			System.Console.WriteLine(textBox.Name);
			textBox.SelectAll();
		}
		
		void textBoxValueChanged(TextBoxBase tBase, TrackBar tBar, int savedValue)
		{
			int actualValue;
			if (int.TryParse(tBase.Text, out actualValue))
			{
				// Matches the bars' maximum of 100: typing 150 becomes "100", and the rewrite runs
				// this handler again with 100.
				if (actualValue >= 100) {
					tBase.Text = "100";
					actualValue = 100;
				}
				
				// The bar follows even when disabled; only colouring and wasChanged are skipped.
				tBar.Value = actualValue;
				if (isDisabled)
					return;
				if (savedValue == actualValue)
					tBase.BackColor = SystemColors.Window;
				else {
					tBase.BackColor = ControlUnitAbstract.COLOR_CHANGED;
					wasChanged = true;
				}
				
				errorProvider1.SetError(tBase, string.Empty);
			}
			else {
				// Unparsable text, such as an empty box, gets an error mark, and the bar and
				// colour stay as they were.
				errorProvider1.SetError(tBase, Resources.Default.InvalidValue);
			}
		}
		
		private bool textBoxCheckErrorValue(TextBoxBase textBox, int value)
		{
			//inter (empty)
			if (value < 0) {
				textBox.Text = string.Empty;
				errorProvider1.SetError(textBox, Resources.Default.InvalidValue);
				return false;
			}
			else {
				errorProvider1.SetError(textBox, string.Empty);
				return true;
			}
		}

		private void showInter(bool show)
		{
			this.lblInter.Visible = show;
			this.mtbInter.Visible = show;
			this.lblPerc2.Visible = show;
			this.tbarInter.Visible = show;
		}
		
		private void showShortFade(bool show)
		{
			this.lblShortFade.Visible = show;
			this.tbShortFade.Visible = show;
			this.lblS.Visible = show;
		}
		
		private void showLongFade(bool show)
		{
			this.lblLongFade.Visible = show;
			this.tbLongFade.Visible = show;
			this.lblS2.Visible = show;
		}
		
		internal virtual void cmbFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			var selFunction = Function;
			System.Console.WriteLine(sender.ToString() + selFunction.ToString());
			 
			// NoAction hides all three rows; Toggle shows only short fade; Dimmer, OneButton and
			// Fluorescent show both fades; SolidState and ThreeButton show inter and short fade.
			// InvalidFunction matches no case, so visibility stays as it was.
			switch (selFunction) {
				case DimmerChannelFunction.NoAction:
					showInter(false);
					showShortFade(false);
					showLongFade(false);
					break;
				case DimmerChannelFunction.Toggle:
					showInter(false);
					showShortFade(true);
					showLongFade(false);
					break;
				case DimmerChannelFunction.Dimmer:
				case DimmerChannelFunction.OneButton:
				case DimmerChannelFunction.Fluorescent:
					showInter(false);
					showShortFade(true);
					showLongFade(true);
					break;
				case DimmerChannelFunction.SolidState:
				case DimmerChannelFunction.ThreeButton:
					showInter(true);
					showShortFade(true);
					showLongFade(false);
					break;
			}
		}
		
		private void tbLabel_TextChanged(object sender, EventArgs e)
		{
			if (isDisabled)
				return;
			
			if (this.tbLabel.Text == channel.Name)
				this.tbLabel.BackColor = SystemColors.Window;
			else {
				this.tbLabel.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				wasChanged = true;
			}
		}
		
		private void tbShortFade_TextChanged(object sender, EventArgs e)
		{
			// A hidden short-fade box is neither validated nor coloured.
			if (isDisabled || !tbShortFade.Visible)
				return;
			decimal shortFade = 0.1m;
			try {
				shortFade = this.ShortFade;
				this.errorProvider1.SetError(tbShortFade, string.Empty);
			}
			catch (FormatException) {
				this.errorProvider1.SetError(tbShortFade, "Invalid value");
				return;
			}
			
			if (shortFade == channel.shortFade)
				tbShortFade.BackColor = SystemColors.Window;
			else {
				tbShortFade.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				wasChanged = true;
				
				// A changed value is rewritten as the shortFadeMax result. A trailing '.' or ','
				// is kept so the user can go on typing decimals: "2," parses as 2 and is rewritten
				// as "2,".
				if (!string.IsNullOrEmpty(tbShortFade.Text) && ".,".Contains(tbShortFade.Text.Substring(tbShortFade.Text.Length-1, 1)))
					tbShortFade.Text = DimmerChannel.shortFadeMax(unitFirmwareVersion, shortFade).ToString() + tbShortFade.Text.Substring(tbShortFade.Text.Length-1, 1);
				else
					tbShortFade.Text = DimmerChannel.shortFadeMax(unitFirmwareVersion, shortFade).ToString();
			}
		}
		
		private void tbLongFade_TextChanged(object sender, EventArgs e)
		{
			// Cleared before the disabled check, so the error also disappears while disabled.
			this.errorProvider1.SetError(tbLongFade, string.Empty);

			if (isDisabled)
				return;
			
			int longFade;
			// Unchanged means the text equals the stored value's string exactly, so "05" against a
			// stored 5 counts as changed and is rewritten.
			if (!int.TryParse(this.tbLongFade.Text, NumberStyles.Integer, nfi, out longFade))
				this.errorProvider1.SetError(tbLongFade, "Invalid value");
			else if (this.tbLongFade.Text == channel.longFade.ToString())
				this.tbLongFade.BackColor = SystemColors.Window;
			else {
				this.tbLongFade.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				wasChanged = true;
				this.tbLongFade.Text = DimmerChannel.longFadeMax(unitFirmwareVersion, longFade).ToString();
			}
		}
		
		private void mtbAddress_TextChanged(object sender, EventArgs e)
		{
			int adr;
			// Valid addresses are 1 to 32; non-numeric text leaves adr at 0, which is shown in the
			// message. The message uses the one-based channel number.
			if (!int.TryParse(this.mtbAddress.Text, out adr) || adr<=0 || adr>32)
				this.errorProvider1.SetError(this.mtbAddress, string.Format(Exceptions.AddressOutOfRangeDimmer2, channel.ChannelNum+1, adr));
			else
				this.errorProvider1.SetError(this.mtbAddress, string.Empty);

			// The colour comparison is textual and runs whether or not the address is valid.
			if (this.mtbAddress.Text == this.channel.Address.ToString())
				this.mtbAddress.BackColor = SystemColors.Window;
			else {
				this.mtbAddress.BackColor = ControlUnitAbstract.COLOR_CHANGED;
				this.wasChanged = true;
			}
		}
		
		internal virtual void ControlDimmerChannel_MouseMove(object sender, MouseEventArgs e)
		{
			// Acts only while the online box is disabled, tooltips are active and the control is
			// enabled.
			if (cbOnline.Enabled || !ttVerbose.Active || isDisabled)
				return;
			Control c = gbChannel.GetChildAtPoint(e.Location); //the disabled box's group box gets its mouse moves
			if (c==null)
				return;
			
			// The hint appears once when the pointer reaches the checkbox and hides over another
			// child. Over empty group-box area the method returns early, so the hint stays.
			if (c == cbOnline)
            {
            	if (!tooltipOnlineIsShown) {
            		ttVerbose.Show(Resources.Default.ttOnlineDisabled, cbOnline, cbOnline.Location);
            		tooltipOnlineIsShown = true;
            	}
            }
            else if (tooltipOnlineIsShown) {
            		ttVerbose.Hide(cbOnline);
            		tooltipOnlineIsShown = false;
            }
        }
		
	}
}
