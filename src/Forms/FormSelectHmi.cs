using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Classes.Units;

namespace PEX2.Forms
{
    public partial class FormSelectHmi : Form
    {
        private List<Hmi> hmis;
        public List<String> listeners;

        public FormSelectHmi(List<Hmi> hmis)
        {
            InitializeComponent();
            this.hmis = hmis;
            fillLb();
        }

        private void fillLb()
        {
            listBox1.SelectedItems.Clear();
            listBox1.Items.Clear();
            foreach (Hmi h in hmis)
            {
                listBox1.Items.Add(h);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            listeners = new List<string>();
            foreach (Hmi h in listBox1.SelectedItems)
            {
                listeners.Add(h.IpAddress);
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

    }
}
