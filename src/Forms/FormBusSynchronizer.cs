/*
 * Merges the units found on the bus with the units of a project into one list. The constructor
 * pairs bus and project units by equal Id into two parallel lists, so index i of each list, and
 * row i of the grid, describe the same pair. Units without a partner go to two separate lists.
 * With the GUI, each pair gets a row of three mutually exclusive checkboxes that choose which side
 * wins. Without the GUI, or with no pairs, the form closes on load and the settings' default
 * direction applies. getAllUnits turns the choices into the result list and a status message, and
 * Execute first writes project units to the bus where export was chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// Sychronizuje jednotky z projektu a z Busu
    /// </summary>
    public class FormBusSynchronizer : Form
    {
        #region variables

        /// <summary>
        /// Set by every getAllUnits call and returned by getStatusInfo, so it reflects only the
        /// most recent merge and is empty before one.
        /// </summary>
        string successMessage = string.Empty;
        /// <summary>
        /// the units on bus, which have a relation to a project unit
        /// </summary>
        List<UnitAbstract> connectedUnitsSync = new List<UnitAbstract>();
        /// <summary>
        /// the project units, which have a relation to a bus unit
        /// </summary>
        List<UnitAbstract> projectUnitsSync = new List<UnitAbstract>();
        /// <summary>
        /// the project units, which must be added to the project
        /// </summary>
        List<UnitAbstract> projectUnitsUnique = new List<UnitAbstract>();
        /// <summary>
        /// the connected units, which must be added to the project
        /// </summary>
        List<UnitAbstract> connectedUnitsUnique = new List<UnitAbstract>();

        /// <summary>
        /// the final set of units
        /// </summary>
        public List<UnitAbstract> resultSet = new List<UnitAbstract>();

        /// <summary>
        /// If true, the user can change relations between project units and bus units manually. If false, the list is created automatically  
        /// </summary>
        private bool useGuiSynchronization;
        private Panel panel1;
        private Panel panel3;
        private Button btnExecute;
        private Panel panel2;
        /// <summary>
        /// Row i holds the choice for pair i (connectedUnitsSync[i], projectUnitsSync[i]); stays
        /// null when the form is built without the GUI, which getAllUnits checks for.
        /// </summary>
        private DataGridView gridUnits;
        private ToolTip ttVerbose;
        private Button btnAllKeep;
        private Button btnAllExport;
        private Button btnAllOverwrite;
        private Button btnCancel;
        private RichTextBox richTextBox1;
        private DataGridViewCheckBoxColumn gridColKeepProject;
        private DataGridViewCheckBoxColumn gridColOverwriteFromBus;
        private DataGridViewCheckBoxColumn gridColExportToBus;
        private DataGridViewTextBoxColumn gridColType;
        private DataGridViewTextBoxColumn gridColLabel;
        private DataGridViewTextBoxColumn gridColId;
        private DataGridViewTextBoxColumn gridColChannels;
        private Button btnHelp;
        /// <summary>
        /// Reads true only if the GUI was requested and pairing produced at least one pair, so the
        /// grid is never shown empty.
        /// </summary>
        public bool UseGuiSynchronization
        {
            get
            {
                return useGuiSynchronization && connectedUnitsSync.Count > 0;
            }
            set
            {
                useGuiSynchronization = value;
            }
        }
        /// <summary>
        /// Singleton Einstellungen Objekt
        /// </summary>
        private Settings settings
        {
            // Fetched through Settings.GetSettings on every access rather than cached, so the
            // default direction read here is whatever the settings object holds at that moment.
            get
            {
                return Settings.GetSettings();
            }
        }
        #endregion

        #region inicialize

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormBusSynchronizer(List<UnitAbstract> connectedUnits, List<UnitAbstract> projectUnits, bool initializeGraphics)
        {
            // Pairing must run before the flag is read, because the UseGuiSynchronization getter
            // depends on connectedUnitsSync.Count.
            pairUnits(connectedUnits, projectUnits);

            UseGuiSynchronization = initializeGraphics;
            // Requesting the GUI with no pairs takes the else branch, and gridUnits stays null.
            if (UseGuiSynchronization)
            {
                InitializeComponent();
                fillGrid();
                addGridListeners();
                ttVerbose.Active = Settings.GetSettings().enableVerboseTooltips;
            }
            else
            {
                // Without the grid, there is nothing to choose, so the form closes as soon as it
                // is loaded.
                this.Load += new EventHandler(FormBusSynchronizer_Load);
            }
        }


        private void FormBusSynchronizer_Load(object sender, EventArgs e)
        {
            if (!UseGuiSynchronization)
            {
                Close();
                // The result is Ignore rather than a user's OK or Cancel.
                DialogResult = DialogResult.Ignore;
            }
        }
        #endregion

        #region sync unit pairing

        /// <summary>
        /// page the items in the data arrays, which must be manually synchronized ( linking candidates ).
        /// </summary>
        /// <param name="connectedUnits">units on bus</param>
        /// <param name="projectUnits">units in project</param>
        private void pairUnits(List<UnitAbstract> connectedUnits, List<UnitAbstract> projectUnits)
        {
            // Fresh lists every call, so nothing from an earlier pairing survives.
            connectedUnitsSync = new List<UnitAbstract>();
            projectUnitsSync = new List<UnitAbstract>();
            connectedUnitsUnique = new List<UnitAbstract>();
            projectUnitsUnique = new List<UnitAbstract>();

            if (connectedUnits.Count == 0) // no units on bus been found
            {
                // Assigns the caller's own list object, so the Connected = false below changes the
                // caller's units.
                projectUnitsUnique = projectUnits; // add all project units
                foreach (UnitAbstract u in projectUnitsUnique) u.Connected = false; // all project units are now disbelieved
            }
            else if (projectUnits.Count == 0) // no units in project -> nothing to do
            {
                connectedUnitsUnique = connectedUnits; // add all units on bus
            }
            else // some units on bus and some units in project
            {
                // Example: bus ids [A, B, C] and project ids [B, D] give one pair (B, B); A and C
                // become bus-only, D becomes project-only with Connected = false.
                foreach (UnitAbstract bus in connectedUnits)
                {
                    // Only the first project unit with a matching Id is considered; if it is
                    // already paired with an earlier bus unit, this bus unit stays unpaired and
                    // ends up in connectedUnitsUnique.
                    foreach (UnitAbstract project in projectUnits) // bus and project units have the same id -> syncronized
                        if (bus.Id == project.Id)
                        {
                            if (projectUnitsSync.Contains(project)) // if unit is already paired with another one -> break
                                break;
                            // Both lists grow together, keeping the same index for the two units
                            // of a pair.
                            connectedUnitsSync.Add(bus); // add the pair
                            projectUnitsSync.Add(project);
                            if (!AddRest) connectedUnits.Remove(bus); // remove the item from the list -> because it's not unuqie
                            break;
                        }
                }
                foreach (UnitAbstract u in connectedUnits) // create lists of the units which are different and which are not syncronized
                {
                    if (!connectedUnitsSync.Contains(u))
                        connectedUnitsUnique.Add(u);
                }
                foreach (UnitAbstract u in projectUnits) // create lists of the units which are different and which are not syncronized
                {
                    if (!projectUnitsSync.Contains(u))
                    {
                        u.Connected = false; // Unit is disbelived -> will be changed in final connectedUnitsSync list
                        projectUnitsUnique.Add(u);
                    }
                }
            }
        }

        /// <summary>
        /// Also decides in getAllUnits whether bus-only units are appended to the result.
        /// </summary>
        public bool AddRest = true;
        #endregion
        /// <summary>
        /// returns all units
        /// </summary>
        /// <returns></returns>
        public List<UnitAbstract> getAllUnits()
        {
            // Not a cancel, so directions come from the grid when one exists.
            return getAllUnits(false);
        }

        /// <summary>
        /// connect all units the grid, so the information from project and from bus are synchronized
        /// </summary>
        /// <returns>merged list of unit</returns>
        public List<UnitAbstract> getAllUnits(bool cancel)
        {
            // Result order is: one unit per pair, then project-only units, then bus-only units
            // when AddRest is set.
            List<UnitAbstract> unitsResult = new List<UnitAbstract>();
            successMessage = string.Empty;

            bool directionsFromGrid = true;

            for (int i = 0; i < connectedUnitsSync.Count; i++)
            {
                synchronizationDirection direction;
                // Any pair that cannot be read from the grid uses the settings default and marks
                // the whole run as not grid-driven, which later picks the default-direction
                // message.
                if (cancel || gridUnits == null || gridUnits.Rows == null || gridUnits.Rows.Count < i)
                {
                    direction = settings.synchronizationDirectionDefault;
                    directionsFromGrid = false;
                }
                else
                {
                    // Checks in the order bus, project, export; if no box is ticked, the bus data
                    // wins. The click handlers keep one box per row ticked, and fillGrid stores
                    // bools, so the casts hold.
                    if ((bool)gridUnits.Rows[i].Cells["gridColOverwriteFromBus"].Value)
                        direction = synchronizationDirection.OverwriteFromBus;
                    else if ((bool)gridUnits.Rows[i].Cells["gridColKeepProject"].Value)
                        direction = synchronizationDirection.keepProjectData;
                    else if ((bool)gridUnits.Rows[i].Cells["gridColExportToBus"].Value)
                        direction = synchronizationDirection.OverwriteUnitsOnBus;
                    else
                        direction = synchronizationDirection.OverwriteFromBus;
                }

                // Keep and export both put the project unit into the result and differ only in the
                // recorded syncDirection; the actual bus write happens in executeSynchronization.
                switch (direction)
                {
                    case synchronizationDirection.keepProjectData:
                        projectUnitsSync[i].syncDirection = synchronizationDirection.keepProjectData;
                        projectUnitsSync[i].Connected = true;
                        // The project unit takes the bus unit's Protocol so later writes for it go
                        // over the connection the unit was found on.
                        projectUnitsSync[i].Protocol = connectedUnitsSync[i].Protocol;
                        unitsResult.Add(projectUnitsSync[i]);
                        break;
                    case synchronizationDirection.OverwriteUnitsOnBus:
                        projectUnitsSync[i].syncDirection = synchronizationDirection.OverwriteUnitsOnBus;
                        projectUnitsSync[i].Connected = true;
                        projectUnitsSync[i].Protocol = connectedUnitsSync[i].Protocol;
                        unitsResult.Add(projectUnitsSync[i]);
                        break;
                    case synchronizationDirection.OverwriteFromBus:
                        connectedUnitsSync[i].syncDirection = synchronizationDirection.OverwriteFromBus;
                        connectedUnitsSync[i].Connected = true;
                        // Example: the bus unit has label and Id both "X12", and the project unit
                        // has label "Kitchen" with Id "X12", so the bus unit takes "Kitchen".
                        if (connectedUnitsSync[i].Label == connectedUnitsSync[i].Id && projectUnitsSync[i].Label != projectUnitsSync[i].Id) //if default label (id) in the bus -> use label from project
                            connectedUnitsSync[i].Label = projectUnitsSync[i].Label;
                        if (connectedUnitsSync[i].UnitType == projectUnitsSync[i].UnitType && connectedUnitsSync[i].Channels != null) // the record holds no channel ids (HMI scenes link by them), no DALI ballasts and power: the unit keeps the project's
                        {
                            // Copies ids by index, relying on a same-type project unit having a
                            // channel at every index the bus unit has.
                            for (int j = 0; j < connectedUnitsSync[i].Channels.Length; j++)
                                connectedUnitsSync[i].Channels[j].ChannelId = projectUnitsSync[i].Channels[j].ChannelId;
                            if (connectedUnitsSync[i] is UnitPEF150)
                            {
                                ((UnitPEF150)connectedUnitsSync[i]).ballasts = ((UnitPEF150)projectUnitsSync[i]).ballasts;
                                ((UnitPEF150)connectedUnitsSync[i]).DaliPowerSupply = ((UnitPEF150)projectUnitsSync[i]).DaliPowerSupply;
                            }
                        }
                        unitsResult.Add(connectedUnitsSync[i]);
                        break;
                }
            }

            // With no pairs, the message stays empty even when unpaired units exist.
            if (projectUnitsSync.Count == 0) // if no example units was transmited -> because no units was synchronised at all
                successMessage = string.Empty;
            else if (cancel || !directionsFromGrid)
            {
                // Reports the default direction, since at least one pair used it.
                switch (settings.synchronizationDirectionDefault)
                {
                    case synchronizationDirection.OverwriteFromBus:
                        successMessage = Default.SynchronizerAllPairedFromBus;
                        break;
                    case synchronizationDirection.keepProjectData:
                        successMessage = Default.SynchronizerAllPairedKeepProjects; //Spárované jednotky (nalezené v projektu) ponechávají svá data z projektu.
                        break;
                    case synchronizationDirection.OverwriteUnitsOnBus:
                        successMessage = Default.SynchronizerAllOverwritten; //všechny časti projektu které lze na sběrnici nalezt se převedou na sběrnici
                        break;
                }
            }
            else
            {
                // Every pair was read from the grid.
                successMessage = Default.SynchronizerAdvancedSynchronized;
            }

            unitsResult.AddRange(projectUnitsUnique);
            if (AddRest)
                unitsResult.AddRange(connectedUnitsUnique);
            else { } // ignore units which are connected and not in project
            // Calling this again re-applies the same changes to the same unit objects, since the
            // units are modified in place, not copied.
            return unitsResult;
        }

        #region grid handling
        /// <summary>
        /// adds the grid listeners:
        /// openCompareDialog: cell double click -> compare the two units in detail
        /// cell click -> select bus or project unit
        /// </summary>
        private void addGridListeners()
        {
            // Clicks on any cell, including read-only ones, reach gridUnits_CellClick, which
            // filters them.
            this.gridUnits.CellClick += new DataGridViewCellEventHandler(gridUnits_CellClick);
            this.gridUnits.CellContentClick += new DataGridViewCellEventHandler(gridUnits_CellClick); // after the checkbox has toggled itself (on Mono after CellClick)
            this.gridUnits.CellDoubleClick += new DataGridViewCellEventHandler(gridUnits_CellDoubleClick);
            // Enter and Space open the compare dialog for the selected row.
            this.gridUnits.KeyDown += new KeyEventHandler(gridUnits_KeyDown);
        }

        /// <summary>
        /// if space or enter is pressed: open detail dialog to compare the units
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUnits_KeyDown(object sender, KeyEventArgs e)
        {
            // Needs exactly one selected row; the grid uses full-row single selection, so the row
            // index is the pair index.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                if (gridUnits != null && gridUnits.SelectedRows != null && gridUnits.SelectedRows.Count == 1)
                {
                    showFormCompareUnits(gridUnits.SelectedRows[0].Index);
                    // Marks the key as handled so the grid does not also act on it.
                    e.Handled = true;
                }
        }

        /// <summary>
        /// if cell (not checkbox) is double clicked: open detail dialog to compare the units
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUnits_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Discards any checkbox edit started by the clicks of the double click before the
            // dialog opens.
            gridUnits.CancelEdit();
            if (e.RowIndex < 0) return; // a header
            showFormCompareUnits(e.RowIndex);
        }

        private void showFormCompareUnits(int rowIndex)
        {
            FormCompareUnits fcu;
            try
            {
                // The wait cursor covers only building the compare form; it is reset before
                // ShowDialog, and also if the constructor throws.
                Cursor = Cursors.WaitCursor;
                fcu = new FormCompareUnits(this.connectedUnitsSync[rowIndex], this.projectUnitsSync[rowIndex]);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            fcu.ShowDialog();
            fcu.Dispose();
        }

        /// <summary>
        /// select bus or project unit linking checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridUnits_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with index -1, so they are ignored here.
            if (e.RowIndex < 0 || e.RowIndex >= gridUnits.RowCount || e.ColumnIndex < 0 || e.ColumnIndex >= gridUnits.ColumnCount) // not a valid cell index
                return;
            if (gridUnits.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) // readonly cell -> not a checkbox
                return;
            DataGridViewCell cell = gridUnits.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.ValueType != typeof(bool)) // not a checkbox
                return;
            // Commits the pending checkbox edit first, so the values set below are not overwritten
            // by it.
            gridUnits.EndEdit();
            // Works like a radio group: the clicked box is set true and the other two false, so
            // clicking a ticked box leaves it ticked. Because both CellClick and CellContentClick
            // call this, it runs twice per click with the same outcome.
            switch (gridUnits.Columns[e.ColumnIndex].Name)
            {
                case "gridColKeepProject":
                    gridUnits.Rows[e.RowIndex].Cells["gridColExportToBus"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColOverwriteFromBus"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColKeepProject"].Value = true;
                    break;
                case "gridColOverwriteFromBus":
                    gridUnits.Rows[e.RowIndex].Cells["gridColExportToBus"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColKeepProject"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColOverwriteFromBus"].Value = true;
                    break;
                case "gridColExportToBus":
                    gridUnits.Rows[e.RowIndex].Cells["gridColKeepProject"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColOverwriteFromBus"].Value = false;
                    gridUnits.Rows[e.RowIndex].Cells["gridColExportToBus"].Value = true;
                    break;
            }
        }

        #endregion
        /// <summary>
        /// insert items in the data grid
        /// </summary>
        /// expects: correct indexes
        private void fillGrid()
        {
            // Rows are added in pair order.
            gridUnits.Rows.Clear();
            foreach (DataGridViewColumn column in gridUnits.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable; // row i stands for pair i

            for (int i = 0; i < connectedUnitsSync.Count; i++)
            {
                gridUnits.Rows.Add();
                // Ticks the box that matches the settings default; if the default is one of the
                // three directions, exactly one box per row starts ticked.
                gridUnits.Rows[i].Cells["gridColExportToBus"].Value = (settings.synchronizationDirectionDefault == synchronizationDirection.OverwriteUnitsOnBus);
                gridUnits.Rows[i].Cells["gridColOverwriteFromBus"].Value = (settings.synchronizationDirectionDefault == synchronizationDirection.OverwriteFromBus);
                gridUnits.Rows[i].Cells["gridColKeepProject"].Value = (settings.synchronizationDirectionDefault == synchronizationDirection.keepProjectData);
                gridUnits.Rows[i].Cells["gridColType"].Value = connectedUnitsSync[i].UnitType.ToString();
                // The label shown is the project's, while type and Id come from the bus unit.
                gridUnits.Rows[i].Cells["gridColLabel"].Value = projectUnitsSync[i].Label;
                gridUnits.Rows[i].Cells["gridColId"].Value = connectedUnitsSync[i].Id;
                gridUnits.Rows[i].Cells["gridColChannels"].Value = getUnitChannels(i);
            }
        }
        /// <summary>
        /// Returns listed unit channels
        /// </summary>
        /// <param name="i"></param>
        /// <returns>string of unit channels</returns>
        private string getUnitChannels(int i)
        {
            // Builds two lines, project first and then bus, each prefixed with a resource string
            // and each channel followed by ";". Example: two channels x and y give the prefix plus
            // "x;y;".
            string channels = Default.UnitProject;
            string busChannels = Default.UnitBus;

            string[] tmpStr = connectedUnitsSync[i].getChannels();
            for (int j = 0; j < tmpStr.Length; j++)
            {
                busChannels += tmpStr[j] + ";";
            }

            tmpStr = projectUnitsSync[i].getChannels();
            for (int j = 0; j < tmpStr.Length; j++)
            {
                channels += tmpStr[j] + ";";
            }

            return channels + Environment.NewLine + busChannels;
        }
        /// <summary>
        /// set all units to keep project data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllKeep_Click(object sender, EventArgs e)
        {
            // Sets every row to the same choice as a click on that column would.
            foreach (DataGridViewRow r in gridUnits.Rows)
            {
                r.Cells["gridColKeepProject"].Value = true;
                r.Cells["gridColOverwriteFromBus"].Value = false;
                r.Cells["gridColExportToBus"].Value = false;
            }
        }
        /// <summary>
        /// set all units to overwrite project data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllOverwrite_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridUnits.Rows)
            {
                r.Cells["gridColKeepProject"].Value = false;
                r.Cells["gridColOverwriteFromBus"].Value = true;
                r.Cells["gridColExportToBus"].Value = false;
            }
        }
        /// <summary>
        /// set all units to export project to bus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllExport_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gridUnits.Rows)
            {
                r.Cells["gridColKeepProject"].Value = false;
                r.Cells["gridColOverwriteFromBus"].Value = false;
                r.Cells["gridColExportToBus"].Value = true;
            }
        }
        /// <summary>
        /// button save and execute: save all actions and execute them
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // No progress dialog when run from the button.
            executeSynchronization(null);
        }
        /// <summary>
        /// executes synchronization
        /// </summary>
        /// <param name="progressInfo">syncrhonization progress bar, can be null if synchronization is not visible</param>
        private void executeSynchronization(ProgressInfoDlg progressInfo)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                bool dialogConfirmed = false;
                // Only rows ticked for export cause writes; other directions take effect only in
                // the merged list.
                for (int i = 0; i < connectedUnitsSync.Count; i++)
                {
                    if (progressInfo != null)
                        progressInfo.Invoke(string.Empty, i * 100 / connectedUnitsSync.Count);//Informace o stavu.

                    if ((bool)gridUnits.Rows[i].Cells["gridColExportToBus"].Value)
                    {
                        // Asks once, before the first write; cancelling here leaves earlier rows
                        // unwritten too, since only export rows write.
                        if (!dialogConfirmed && MessageBox.Show(Default.ConfirmationOverwriteBusAll, Default.Confirmation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) //Přejete si přepsat jednotky na sběrnici, které nejsou v projektu? Tato akce může negativně ovlivnit fungování stávajících uživatelů sítě.
                            return; // nothing written: the dialog stays open
                        dialogConfirmed = true;
                        // Sends the project unit's data through the paired bus unit's Protocol.
                        connectedUnitsSync[i].Protocol.writeUnit(projectUnitsSync[i]);
                    }
                }
                // Merges using the grid choices after the writes.
                resultSet = getAllUnits(false);
                // Setting DialogResult closes the modal dialog with OK.
                DialogResult = DialogResult.OK;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// do not change anything
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Merges with the settings default for every pair and writes nothing to the bus; the
            // button's DialogResult Cancel closes the form, and Escape triggers the same button.
            resultSet = getAllUnits(true);
        }

        internal string getStatusInfo()
        {
            // Empty until getAllUnits has run.
            return successMessage;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The cursor is reset in finally even if opening the help fails.
                Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1410");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// components holds the tooltip created in InitializeComponent, so disposing it releases
        /// the tooltip too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: an info text panel, a button panel (Help, Cancel, Execute), and a
        /// panel with the three set-all buttons and the grid of three frozen checkbox columns
        /// followed by four read-only text columns. It sets Execute as the Enter button and Cancel
        /// as the Escape button, and attaches the verbose tooltip to each control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBusSynchronizer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAllExport = new System.Windows.Forms.Button();
            this.btnAllOverwrite = new System.Windows.Forms.Button();
            this.btnAllKeep = new System.Windows.Forms.Button();
            this.gridUnits = new System.Windows.Forms.DataGridView();
            this.gridColKeepProject = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridColOverwriteFromBus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridColExportToBus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridColType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColChannels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ttVerbose = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnits)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Name = "panel1";
            this.ttVerbose.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // richTextBox1
            // 
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.ttVerbose.SetToolTip(this.richTextBox1, resources.GetString("richTextBox1.ToolTip"));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnHelp);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnExecute);
            this.panel3.Name = "panel3";
            this.ttVerbose.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");

            this.btnHelp.BackgroundImage = global::PEX2.Properties.Resources.help;

            this.btnHelp.Name = "btnHelp";
            this.ttVerbose.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.ttVerbose.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.DialogResult = System.Windows.Forms.DialogResult.None; // executeSynchronization closes the dialog when done
            this.btnExecute.Name = "btnExecute";
            this.ttVerbose.SetToolTip(this.btnExecute, resources.GetString("btnExecute.ToolTip"));
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnAllExport);
            this.panel2.Controls.Add(this.btnAllOverwrite);
            this.panel2.Controls.Add(this.btnAllKeep);
            this.panel2.Controls.Add(this.gridUnits);
            this.panel2.Name = "panel2";
            this.ttVerbose.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // btnAllExport
            // 
            resources.ApplyResources(this.btnAllExport, "btnAllExport");
            this.btnAllExport.Name = "btnAllExport";
            this.ttVerbose.SetToolTip(this.btnAllExport, resources.GetString("btnAllExport.ToolTip"));
            this.btnAllExport.UseVisualStyleBackColor = true;
            this.btnAllExport.Click += new System.EventHandler(this.btnAllExport_Click);
            // 
            // btnAllOverwrite
            // 
            resources.ApplyResources(this.btnAllOverwrite, "btnAllOverwrite");
            this.btnAllOverwrite.Name = "btnAllOverwrite";
            this.ttVerbose.SetToolTip(this.btnAllOverwrite, resources.GetString("btnAllOverwrite.ToolTip"));
            this.btnAllOverwrite.UseVisualStyleBackColor = true;
            this.btnAllOverwrite.Click += new System.EventHandler(this.btnAllOverwrite_Click);
            // 
            // btnAllKeep
            // 
            resources.ApplyResources(this.btnAllKeep, "btnAllKeep");
            this.btnAllKeep.Name = "btnAllKeep";
            this.ttVerbose.SetToolTip(this.btnAllKeep, resources.GetString("btnAllKeep.ToolTip"));
            this.btnAllKeep.UseVisualStyleBackColor = true;
            this.btnAllKeep.Click += new System.EventHandler(this.btnAllKeep_Click);
            // 
            // gridUnits
            // 
            resources.ApplyResources(this.gridUnits, "gridUnits");
            this.gridUnits.AllowUserToAddRows = false;
            this.gridUnits.AllowUserToDeleteRows = false;
            this.gridUnits.AllowUserToOrderColumns = true;
            this.gridUnits.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUnits.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridUnits.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gridUnits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColKeepProject,
            this.gridColOverwriteFromBus,
            this.gridColExportToBus,
            this.gridColType,
            this.gridColLabel,
            this.gridColId,
            this.gridColChannels});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridUnits.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridUnits.MultiSelect = false;
            this.gridUnits.Name = "gridUnits";
            this.gridUnits.RowHeadersVisible = false;
            this.gridUnits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ttVerbose.SetToolTip(this.gridUnits, resources.GetString("gridUnits.ToolTip"));
            // 
            // gridColKeepProject
            // 
            this.gridColKeepProject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.gridColKeepProject.Frozen = true;
            resources.ApplyResources(this.gridColKeepProject, "gridColKeepProject");
            this.gridColKeepProject.Name = "gridColKeepProject";
            this.gridColKeepProject.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // gridColOverwriteFromBus
            // 
            this.gridColOverwriteFromBus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.gridColOverwriteFromBus.Frozen = true;
            resources.ApplyResources(this.gridColOverwriteFromBus, "gridColOverwriteFromBus");
            this.gridColOverwriteFromBus.Name = "gridColOverwriteFromBus";
            this.gridColOverwriteFromBus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // gridColExportToBus
            // 
            this.gridColExportToBus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.gridColExportToBus.Frozen = true;
            resources.ApplyResources(this.gridColExportToBus, "gridColExportToBus");
            this.gridColExportToBus.Name = "gridColExportToBus";
            this.gridColExportToBus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // gridColType
            // 
            this.gridColType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridColType.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.gridColType, "gridColType");
            this.gridColType.Name = "gridColType";
            this.gridColType.ReadOnly = true;
            // 
            // gridColLabel
            // 
            this.gridColLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.gridColLabel, "gridColLabel");
            this.gridColLabel.Name = "gridColLabel";
            this.gridColLabel.ReadOnly = true;
            // 
            // gridColId
            // 
            this.gridColId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.gridColId, "gridColId");
            this.gridColId.Name = "gridColId";
            this.gridColId.ReadOnly = true;
            // 
            // gridColChannels
            // 
            this.gridColChannels.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.gridColChannels, "gridColChannels");
            this.gridColChannels.Name = "gridColChannels";
            this.gridColChannels.ReadOnly = true;
            // 
            // ttVerbose
            // 
            this.ttVerbose.IsBalloon = true;
            this.ttVerbose.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttVerbose.ToolTipTitle = "Nápověda";
            // 
            // FormBusSynchronizer
            // 
            this.AcceptButton = this.btnExecute;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "FormBusSynchronizer";
            this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUnits)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
