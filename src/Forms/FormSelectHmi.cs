/*
 * Dialog that lists the given Hmi objects for multi-selection. OK collects the selected items'
 * IpAddress values into listeners and sets DialogResult.OK; Cancel sets DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Classes.Units;

namespace PEX2.Forms
{
    public partial class FormSelectHmi : Form
    {
        private List<Hmi> hmis;
        /// <summary>
        /// Stays null until OK is clicked, so read it only after an OK result.
        /// </summary>
        public List<String> listeners;

        public FormSelectHmi(List<Hmi> hmis)
        {
            InitializeComponent();
            this.hmis = hmis;
            fillLb();
        }

        private void fillLb()
        {
            // The selection is cleared before the items so the list can be refilled.
            lbHmis.SelectedItems.Clear();
            lbHmis.Items.Clear();
            foreach (Hmi h in hmis)
            {
                lbHmis.Items.Add(h);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            listeners = new List<string>();
            foreach (Hmi h in lbHmis.SelectedItems)
            {
                listeners.Add(h.IpAddress);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

    }
}
