/*
 * A Windows Forms editor for one PEF150 push button, built on ControlDimmerChannel, that also lets
 * the user choose which of the unit's channels the button drives. loadChannel stores the button
 * and unit, loads the button's current channel through the base control, then fills the combo box
 * and selects that channel. saveChannel reads the selection back through ButtonAssignedTo, puts
 * the button on the chosen channel and lets the base save it. unitPef and button are set only in
 * loadChannel, so members that read them depend on it having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Controls
{
    internal class ControlPefChannel : ControlDimmerChannel
    {
        /// <summary>
        /// Tracks whether the locked-assignment tip is showing, so MouseMove shows it once on
        /// entering the combo box and hides it once on leaving.
        /// </summary>
        private bool tooltipAssignButtonsDisabledShown;

        public UnitPEF150Channel ButtonAssignedTo
        {
            get
            {
                int channel;
                // The selected value is the ChannelNum stored by fillcbChangeButtons; it is parsed
                // and bounds-checked before indexing, e.g. value 3 returns unitPEF150Channel[3].
                if (cbChangeButtonsAssignment.SelectedValue != null && Int32.TryParse(cbChangeButtonsAssignment.SelectedValue.ToString(), out channel)
                    && channel >= 0 && channel < unitPef.ChannelsDimmer.Length)
                {
                    return unitPef.unitPEF150Channel[channel];
                }
                // No selection or an out-of-range value makes the getter throw, so saveChannel
                // stops instead of saving to a wrong channel.
                throw new ApplicationException(@"Error occured while saving button-channel assignment in saveChannel. ");
            }

            set
            {
                // Selecting by ChannelNum works because ValueMember is "Value"; null leaves the
                // selection unchanged.
                if (value != null) cbChangeButtonsAssignment.SelectedValue = value.ChannelNum;
            }
        }


        private UnitPEF150 unitPef;
        private Pef150button button;
        private ToolTip toolTipPef;
        private IContainer components;
        private ComboBox cbChangeButtonsAssignment;

        /// <summary>
        /// Class controlling each Dimmer Channel
        /// </summary>
        public ControlPefChannel()
        {
            InitializeComponent();
            // PEF150 has no support for online mode in this version
            cbOnline.Visible = false;
        }

        internal override void cmbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.cmbFunction_SelectedIndexChanged(sender, e);
            // With NoAction the button drives nothing, so choosing a target channel is switched
            // off.
            cbChangeButtonsAssignment.Enabled = (Function != DimmerChannelFunction.NoAction);
        }

        /// <summary>
        /// Uses formated string to show window escription.
        /// </summary>
        public override void setTitle()
        {
            // Shows the button's enum value as a number; nothing changes until a channel is
            // loaded.
            if (channel != null) gbChannel.Text = string.Format(Default.lblCaptionPefButton1, (int)button);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPefChannel));
            this.cbChangeButtonsAssignment = new System.Windows.Forms.ComboBox();
            this.toolTipPef = new System.Windows.Forms.ToolTip(this.components);
            this.gbChannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbChannel
            // 
            this.gbChannel.Controls.Add(this.cbChangeButtonsAssignment);
            resources.ApplyResources(this.gbChannel, "gbChannel");
            this.gbChannel.Controls.SetChildIndex(this.tbLabel, 0);
            this.gbChannel.Controls.SetChildIndex(this.lblLabel, 0);
            this.gbChannel.Controls.SetChildIndex(this.lblChanAdr, 0);
            this.gbChannel.Controls.SetChildIndex(this.mtbAddress, 0);
            this.gbChannel.Controls.SetChildIndex(this.cbChangeButtonsAssignment, 0);
            // 
            // tbLabel
            // 
            resources.ApplyResources(this.tbLabel, "tbLabel");
            // 
            // lblChanAdr
            // 
            resources.ApplyResources(this.lblChanAdr, "lblChanAdr");
            // 
            // mtbAddress
            // 
            resources.ApplyResources(this.mtbAddress, "mtbAddress");
            // 
            // lblLabel
            // 
            resources.ApplyResources(this.lblLabel, "lblLabel");
            // 
            // cbChangeButtonsAssignment
            // 
            resources.ApplyResources(this.cbChangeButtonsAssignment, "cbChangeButtonsAssignment");
            this.cbChangeButtonsAssignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChangeButtonsAssignment.FormattingEnabled = true;
            this.cbChangeButtonsAssignment.Name = "cbChangeButtonsAssignment";
            this.toolTipPef.SetToolTip(this.cbChangeButtonsAssignment, resources.GetString("cbChangeButtonsAssignment.ToolTip"));
            this.toolTipPef.IsBalloon = true;
            this.toolTipPef.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ControlPefChannel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ControlPefChannel";
            this.gbChannel.ResumeLayout(false);
            this.gbChannel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Loads channel values from unit class ChannelDimmer and sets up the controll.
        /// </summary> 
        /// <param name="unit">Unit that should be loaded</param>
        /// <param name="button">Button (PEF)-Channel (Dimmer) that should be displayed</param>
        public void loadChannel(UnitDimmerAbstract unit, Pef150button button)
        {
            this.button = button;
            unitPef = (UnitPEF150)unit;
            var ch = unitPef.buttonAssignedTo(button);

            // The base is loaded even when ch is null; the check below only skips the combo box
            // setup.
            base.loadChannel(unit, ch);

            if (ch == null || !(unit is UnitPEF150))
            {
                ExceptionHandler.handleThis(@"Error in controlPefChannel-channel is of type " + (ch == null ? @"null" : ch.GetType().Name), statusMessageType.SilentError);
                return;
            }
            // The list must be filled before ButtonAssignedTo is set, because its setter selects
            // among these items.
            fillcbChangeButtons();
            ButtonAssignedTo = ch;
        }

        /// <summary>
        /// Saves changes on this Control into channel (live version) -> You must call method dataChangedProcess() to save it to unit.
        /// </summary>
        public override void saveChannel()
        {
            // The chosen channel, not the one first loaded, gets this button and becomes the
            // base's channel, so base.saveChannel writes the edits into the newly assigned
            // channel.
            var newch = ButtonAssignedTo;
            newch.buttonAssigned = button;
            channel = newch;
            base.saveChannel();
        }

        /// <summary>
        /// Disables changes to channel values. Shows yellow background to inform user channel is disabled. Disables cbChangeButtonsAssignment
        /// </summary>
        /// <param name="setDisabled">Disable if true, enable if false.</param>
        public override void disable(bool setDisabled)
        {
            base.disable(setDisabled);
            // If the unit forbids remapping, the combo stays locked whatever setDisabled says.
            if (unitPef.AllowsChangeButtonsChannel()) cbChangeButtonsAssignment.Enabled = Function != DimmerChannelFunction.NoAction && !(setDisabled);
            else cbChangeButtonsAssignment.Enabled = false;

        }

        /// <summary>
        /// Fills cbChangeButtonsAssignment ComboBoc
        /// </summary>
        private void fillcbChangeButtons()
        {
            cbChangeButtonsAssignment.Items.Clear();
            foreach (var ch in unitPef.unitPEF150Channel)
            {
                cbChangeButtonsAssignment.Items.Add(new KeyValuePair<string, int>(@ch.ToString(), ch.ChannelNum));
            }
            // Binding a copy of the items lets DisplayMember show text like "[03]: Label" while
            // SelectedValue returns the channel number.
            cbChangeButtonsAssignment.DataSource = new System.Collections.ArrayList(cbChangeButtonsAssignment.Items);
            cbChangeButtonsAssignment.DisplayMember = @"Key";
            cbChangeButtonsAssignment.ValueMember = @"Value";
        }

        /// <summary>
        /// Overriden base method cathces situation where needed to show tooltip that channel mapping cannot be changed (configuration assumes using all 4 buttons)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal override void ControlDimmerChannel_MouseMove(object sender, MouseEventArgs e)
        {
            base.ControlDimmerChannel_MouseMove(sender, e);
            // The tip applies only while the combo is locked, tooltips are active and the control
            // itself is not disabled.
            if (cbChangeButtonsAssignment.Enabled || !toolTipPef.Active || isDisabled) return;

            Control childAtPoint = gbChannel.GetChildAtPoint(e.Location);
            if (childAtPoint == null) return;
            if (childAtPoint == cbChangeButtonsAssignment && !tooltipAssignButtonsDisabledShown)
            { // popup must be shown just once
                toolTipPef.Show(Default.ttAssignButtonDisabled,
                    cbChangeButtonsAssignment, cbChangeButtonsAssignment.Location);
                tooltipAssignButtonsDisabledShown = true;
            }
            else if (childAtPoint != cbChangeButtonsAssignment && tooltipAssignButtonsDisabledShown)
            { // hidden when the mouse leaves the box
                toolTipPef.Hide(cbChangeButtonsAssignment);
                tooltipAssignButtonsDisabledShown = false;
            }
        }
    }
}
