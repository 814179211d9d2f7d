/*
 * Lets the user pick an export file and format, then writes every channel of every unit in a
 * project as semicolon-separated rows. The constructor seeds exportPath from settings or a default
 * beside the executable, and ticking the CSV radio button runs checkedChanged, which puts the
 * right extension on the path and shows it in tbPath. btnChange_Click can replace the path through
 * a save dialog, and btnExport_Click checks the directory, maybe asks about overwriting, writes
 * the file and records the outcome in the public return fields. askForOverwrite is shared among
 * these handlers so the user is asked about an existing file only once.
 */
using PEX2.Classes;
using PEX2.Classes.Units;
using System;
using System.IO;
using System.Windows.Forms;

namespace PEX2.Forms
{
    /// <summary>
    /// Form to export a project.
    /// </summary>
    public partial class FormExport : Form
    {
        /// <summary>
        /// The project to be exported. Its units and channels are only read, never changed.
        /// </summary>
        Project project;
        /// <summary>
        /// The file that gets written. tbPath only displays it; btnExport_Click uses this field.
        /// </summary>
        private string exportPath;
        /// <summary>
        /// Calls Settings.GetSettings() again on every access.
        /// </summary>
        internal Settings settings { get { return Settings.GetSettings(); } }
        /// <summary>
        /// True when the path was not chosen through the save dialog, which already asked about
        /// overwriting.
        /// </summary>
        private bool askForOverwrite = true;

        /// <summary>
        /// String to be handed to the status strip text field.
        /// </summary>
        public string returnMessage;
        /// <summary>
        /// String to be handed to the messagebox text field.
        /// </summary>
        public string returnMessageMore;
        /// <summary>
        /// Handed to the status strip picture field.
        /// </summary>
        public statusMessageType returnState;

        /// <summary>
        /// Form to export a project.
        /// </summary>
        /// <param name="project">Project to export.</param>
        public FormExport(Project project)
        {
            InitializeComponent();
            this.project = project;
            // Both null and empty mean no path is saved, so a default named pexExport next to the
            // running assembly is built instead.
            if (settings.exportPath != null && settings.exportPath != string.Empty)
                exportPath = settings.exportPath;
            else   //Path is not set in settings, build path from exe path and filename
                exportPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "pexExport";
            // This fires checkedChanged, so the default path becomes, for example,
            // ...\pexExport.csv and appears in tbPath.
            rbtnCsv.Checked = true;
        }

        private void checkedChanged(object sender, EventArgs e)
        {
            // Path.ChangeExtension replaces any existing extension, so switching formats turns
            // ...\pexExport.csv into ...\pexExport.xls.
            if (rbtnCsv.Checked)
                exportPath = Path.ChangeExtension(exportPath, "csv");
            else if (rbtnXLS.Checked)
                exportPath = Path.ChangeExtension(exportPath, "xls");
            tbPath.Text = exportPath;
            // The changed extension names a different file, which the user has not yet been asked
            // about.
            askForOverwrite = true; //another file than the one chosen
        }

        //change exportPath button click
        private void btnChange_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // Opens in the folder of the current path. RestoreDirectory puts the process working
            // directory back after the dialog closes.
            sfd.InitialDirectory = Path.GetDirectoryName(exportPath);
            sfd.RestoreDirectory = true;
            sfd.Title = Resources.Default.exportSaveAs;
            if (rbtnCsv.Checked)
                sfd.DefaultExt = "csv";
            else if (rbtnXLS.Checked)
                sfd.DefaultExt = "xls";
            // Adds DefaultExt when the user types a name with no extension.
            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                exportPath = sfd.FileName;	//save exportPath
                tbPath.Text = exportPath;
                // The dialog's OverwritePrompt has already confirmed replacing the file, so export
                // will not ask again.
                askForOverwrite = false;
            }
        }

        //export button click
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Path.GetDirectoryName returns a folder that Directory.Exists can check. A missing
            // folder stops the export before anything is written.
            if (exportPath == null || !Directory.Exists(Path.GetDirectoryName(exportPath)))
            {
                MessageBox.Show(Resources.Exceptions.DirectoryNotFound, Resources.Exceptions.ErrorSaving, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Asks only when the file already exists and the user has not confirmed it through the
            // save dialog. Any answer except Yes cancels the export.
            if (askForOverwrite)
                if (File.Exists(exportPath))
                    if (MessageBox.Show(string.Format(Resources.Default.FileAlreadyExistsOverwriteMore1, exportPath), Resources.Default.FileAlreadyExistsOverwrite,
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
            try
            {
                if (rbtnCsv.Checked)
                    writeCsv();
                else if (rbtnXLS.Checked)
                    writeExcel();
                // The return fields are set before DialogResult, so they hold the outcome once the
                // modal form closes.
                returnMessage = Resources.Default.ExportExportOk;
                returnMessageMore = returnMessage + " > " + exportPath;
                returnState = statusMessageType.Success;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // After logging, the user sees the error. OK leaves the form open to try again,
                // and Cancel closes it with Abort.
                ExceptionHandler.handleThis(ex);
                returnState = statusMessageType.Error;
                returnMessage = Resources.Default.ExportExportFail;
                returnMessageMore = ex.Message;
                if (MessageBox.Show(returnMessageMore, returnMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
                    DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
        }

        private void writeExcel()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes all channels of the project units to the export file.
        /// </summary>
        private void writeCsv()
        {
            // Passing false truncates an existing file. UTF-16 (Encoding.Unicode) writes a byte
            // order mark first.
            StreamWriter streamWriter = new StreamWriter(exportPath,false,System.Text.Encoding.Unicode);
            try
            {
                // One header line, then one row per channel, with a filler line after each unit's
                // channels.
                streamWriter.WriteLine(Resources.Default.ExportExportHeader);
                foreach (UnitAbstract unit in project.projectUnits)
                {
                    foreach (IChannel ch in unit.Channels)
                    {
                        streamWriter.Write(unit.UnitType.ToString() + ";");
                        streamWriter.Write(unit.Id + ";");
                        streamWriter.Write(unit.Bank + ";");
                        streamWriter.Write(unit.DeviceAddress + ";");
                        // Addition runs before concatenation, so a zero-based ChannelNum of 0 is
                        // written as 1.
                        streamWriter.Write(ch.ChannelNum + 1 + ";");
                        streamWriter.Write(ch.Address + ";");
                        streamWriter.Write(ch.Function() + ";");
                        if (ch is DimmerChannel)
                        {
                            DimmerChannel dimmerChannel = (DimmerChannel)ch;
                            // Dimmer rows leave the second type-specific column empty and fill the
                            // next five, so every kind of row has the same column layout.
                            streamWriter.Write(";");
                            streamWriter.Write(dimmerChannel.shortFade + ";");
                            streamWriter.Write(dimmerChannel.longFade + ";");
                            streamWriter.Write(dimmerChannel.minVal + ";");
                            streamWriter.Write(dimmerChannel.interVal + ";");
                            streamWriter.Write(dimmerChannel.maxVal + ";");
                        }
                        else if (ch is UnitPER610Channel)
                        {
                            UnitPER610Channel relayChannel = (UnitPER610Channel)ch;
                            // Relay rows fill the first two type-specific columns and leave the
                            // other four empty.
                            streamWriter.Write(relayChannel.channelPair + ";");
                            streamWriter.Write(relayChannel.timeToString + ";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                        }
                        else
                        {
                            // Other channels get six empty columns, so the name still lands in the
                            // same column.
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                            streamWriter.Write(";");
                        }
                        streamWriter.Write(ch.Name + ";");
                        streamWriter.WriteLine();
                    }
                    streamWriter.WriteLine("; ; ; ; ; ; ; ; ; ; ; ; ; ;");	//end of unit
                }
            }
            finally
            {
                // The finally block closes the file even when a write throws, which releases the
                // handle and flushes what was written.
                streamWriter.Close();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the general help file at a fixed topic id.
            System.Windows.Forms.Help.ShowHelp(this, Settings.generalHelp, System.Windows.Forms.HelpNavigator.TopicId, "1500");
        }
    }
}
