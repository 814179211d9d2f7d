/*
 * Edits the ballast list of a PEF150 unit in a dialog. A grid shows each ballast's short address
 * and its one-based channel numbers, and a checked list shows the channels of the selected
 * ballast. Adding, assigning and removing change unit.ballasts or a ballast's assignedToChannelNum
 * directly, then call fillBallasts. fillBallasts rebuilds the grid, reselects a ballast and calls
 * showChannels to sync the checkboxes and buttons. The filling flag makes the SelectionChanged and
 * ItemCheck handlers ignore these programmatic updates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// DALI ballasts of a PEF150: add one at the next free short address, assign it to channels, remove it.
    /// Changes go straight into the unit (its Save writes them to the bus, the project keeps them).
    /// </summary>
    public partial class FormConfigureDali : Form
    {
        private UnitPEF150 unit;
        private StatusBarLine statusBar;
        /// <summary>
        /// True while fillBallasts or showChannels rewrite the controls. Without it, their own
        /// updates would re-enter the refresh or write checkbox states back into the ballast.
        /// </summary>
        private bool filling;

        public FormConfigureDali(UnitPEF150 unit, StatusBarLine statusBar)
        {
            InitializeComponent();
            this.unit = unit;
            this.statusBar = statusBar;
            Text = string.Format(Default.DaliConfigurationTitle1, unit.Label);
            gridColBallast.HeaderText = Default.DataGridAddress;
            gridColChannels.HeaderText = Default.DataGridChannel;
            lblChannels.Text = Default.channel;
            // The items are the channel objects themselves, so showChannels and ItemCheck read
            // ChannelNum from the item at a given index.
            foreach (UnitPEF150Channel channel in unit.unitPEF150Channel)
                clbChannels.Items.Add(channel);
            fillBallasts(null);
        }

        /// <summary>The ballast selected in the list, or null</summary>
        internal Ballast selectedBallast
        {
            get
            {
                // CurrentRow is null when the grid is empty or has no current cell.
                if (gridBallasts.CurrentRow == null) return null;
                return gridBallasts.CurrentRow.Tag as Ballast;
            }
        }

        /// <summary>
        /// Adds a ballast at the next free short address and selects it
        /// </summary>
        internal Ballast addBallast()
        {
            try
            {
                // An OverflowException raised in this block becomes a status-bar warning and a
                // null result. If it comes from the address lookup, nothing is added.
                Ballast ballast = new Ballast(UnitPEF150.getFreeDaliAddress(unit.ballasts));
                ballast.newBallast = true;
                unit.ballasts.Add(ballast);
                // Sorting after Add puts the new ballast in its ordered place; fillBallasts finds
                // it by reference, so its position does not matter.
                unit.ballasts.Sort();
                fillBallasts(ballast);
                return ballast;
            }
            catch (OverflowException ex)
            {
                statusBar.addStatusMessage(ex.Message, statusMessageType.Warning);
                return null;
            }
        }

        /// <summary>
        /// Assigns the ballast to a channel or takes it off
        /// </summary>
        internal void setAssigned(Ballast ballast, int channelNum, bool assigned)
        {
            // The Contains check prevents duplicate channel numbers, and Sort keeps them ascending
            // for the grid text. Unassigning a channel that is not listed leaves the list
            // unchanged.
            if (assigned && !ballast.assignedToChannelNum.Contains(channelNum))
            {
                ballast.assignedToChannelNum.Add(channelNum);
                ballast.assignedToChannelNum.Sort();
            }
            else if (!assigned) ballast.assignedToChannelNum.Remove(channelNum);
            fillBallasts(ballast);
        }

        internal void removeBallast(Ballast ballast)
        {
            unit.ballasts.Remove(ballast);
            // Passing null asks for no particular row to be selected after the rebuild.
            fillBallasts(null);
        }

        private void fillBallasts(Ballast select)
        {
            filling = true;
            gridBallasts.Rows.Clear();
            foreach (Ballast b in unit.ballasts)
            {
                List<string> channels = new List<string>();
                // Channel numbers are stored zero-based and shown one-based: {0, 2} becomes "1,
                // 3", and an empty list gives an empty cell.
                foreach (int chNum in b.assignedToChannelNum) channels.Add((chNum + 1).ToString());
                int i = gridBallasts.Rows.Add(b.shortAddress, string.Join(", ", channels.ToArray()));
                gridBallasts.Rows[i].Tag = b;
                // A broken lamp takes precedence, so a new ballast with a broken lamp shows only
                // the broken tooltip.
                if (b.lampBroken) gridBallasts.Rows[i].Cells[0].ToolTipText = Default.DaliToolTipBroken;
                else if (b.newBallast) gridBallasts.Rows[i].Cells[0].ToolTipText = Default.DaliToolTipNew;
                // The cast to object forces a reference comparison, so only this exact instance is
                // selected. The SelectionChanged this raises is ignored because filling is still
                // true.
                if ((object)b == (object)select) gridBallasts.CurrentCell = gridBallasts.Rows[i].Cells[0];
            }
            filling = false;
            showChannels();
        }

        private void showChannels()
        {
            filling = true;
            Ballast ballast = selectedBallast;
            for (int i = 0; i < clbChannels.Items.Count; i++)
            {
                int chNum = ((UnitPEF150Channel)clbChannels.Items[i]).ChannelNum;
                // With no selection, every channel is unchecked.
                clbChannels.SetItemChecked(i, ballast != null && ballast.assignedToChannelNum.Contains(chNum));
            }
            clbChannels.Enabled = ballast != null;
            btnRemove.Enabled = ballast != null;
            filling = false;
        }

        private void gridBallasts_SelectionChanged(object sender, EventArgs e)
        {
            if (!filling) showChannels();
        }

        private void clbChannels_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Ballast ballast = selectedBallast;
            // Ignores the checks that showChannels sets itself.
            if (filling || ballast == null) return;
            int chNum = ((UnitPEF150Channel)clbChannels.Items[e.Index]).ChannelNum;
            // ItemCheck fires before the item's state changes. Deferring setAssigned lets the new
            // state commit first, so the later SetItemChecked calls in showChannels are not
            // overwritten. The ballast and channel are captured now, before the delegate runs.
            BeginInvoke((MethodInvoker)delegate { setAssigned(ballast, chNum, e.NewValue == CheckState.Checked); });
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            addBallast();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            Ballast ballast = selectedBallast;
            if (ballast == null) return;
            // Only a Yes answer removes the ballast; the prompt shows its short address.
            if (MessageBox.Show(string.Format(Default.DeleteBallastConfirmation1, ballast.shortAddress), Default.Confirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                removeBallast(ballast);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
