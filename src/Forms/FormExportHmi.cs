using System;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;

namespace PEX2.Forms
{
    /// <summary>
    /// Create HMI: makes the project's HMI from its units or takes one of its HMIs, and exports it to the panel's address or to disk
    /// </summary>
    public partial class FormExportHmi : Form
    {
        private Project project;

        public FormExportHmi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the project's HMIs
        /// </summary>
        public void loadHmi(Project project)
        {
            this.project = project;
            cbHmi.Items.Clear();
            foreach (Hmi h in project.projectHmiUnits) cbHmi.Items.Add(h);
            if (cbHmi.Items.Count > 0) cbHmi.SelectedIndex = 0;
            // Called directly because setting SelectedIndex raises no event when the list is
            // empty, so the export buttons would keep their old state.
            cbHmi_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private Hmi hmi
        {
            // Null when nothing is selected; the export handlers rely on their buttons being
            // disabled then.
            get { return cbHmi.SelectedItem as Hmi; }
        }

        private void cbHmi_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnExportIp.Enabled = btnExportDisk.Enabled = hmi != null;
        }

        /// <summary>
        /// Makes a new HMI whose port holds the project's units
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            Hmi created = Hmi.CreateNew(project);
            // Reloading selects the first HMI, so the created one is selected again afterwards.
            loadHmi(project);
            cbHmi.SelectedItem = created;
        }

        private void btnExportIp_Click(object sender, EventArgs e)
        {
            // Needs loadHmi to have set the project first.
            hmi.ExportToIp(project);
        }

        private void btnExportDisk_Click(object sender, EventArgs e)
        {
            hmi.ExportToDisk(project);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
