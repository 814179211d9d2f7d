using System;
using System.Drawing;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// Base of the unit tabs: holds the unit, saves it to the bus, reloads it, asks on leaving and runs the online timer.
    /// </summary>
    public class ControlUnitAbstract : UserControl, IControlUnitAbstract
    {
        /// <summary>Background of a field whose value differs from the unit</summary>
        public static Color COLOR_CHANGED = Color.LightYellow;
        /// <summary>Background of a field the tab does not know</summary>
        public static Color COLOR_STRANGE = Color.LightBlue;

        protected UnitAbstract unit;
        protected StatusBarLine statusBar;
        protected ToolTip ttVerbose;
        private Timer onlineTimer;

        protected Settings settings
        {
            get { return Settings.GetSettings(); }
        }

        public ControlUnitAbstract()
        {
            ttVerbose = new ToolTip();
            // Read once here; a later change of the setting does not reach a tab already open.
            ttVerbose.Active = settings.enableVerboseTooltips;
            onlineTimer = new Timer();
            // A Windows Forms timer, so OnlineTimerTick runs on the UI thread and may touch
            // controls.
            onlineTimer.Tick += onlineTimer_Tick;
        }

        public ControlUnitAbstract(StatusBarLine statusBar) : this()
        {
            this.statusBar = statusBar;
        }

        /// <summary>
        /// The base reports no changes, so closingUnit lets such a tab go without asking.
        /// </summary>
        public virtual bool wasChanged() { return false; }

        public virtual void loadUnit(UnitAbstract unit) { this.unit = unit; }

        public virtual void saveUnit() { }

        public virtual void reloadUnit() { }

        public virtual void disable(bool disable) { }

        /// <summary>
        /// Called by the online timer while the unit is online; refreshes the values shown
        /// </summary>
        public virtual void OnlineTimerTick() { }

        /// <summary>
        /// Loads the unit into the tab and starts the online timer
        /// </summary>
        public void loadAndSelectUnit(UnitAbstract unit)
        {
            loadUnit(unit);
            // Timer.Interval must be above zero, so a setting of 0 or below becomes 1 ms instead
            // of throwing.
            onlineTimer.Interval = Math.Max(1, settings.protocolTimerRepeat);
            // Started for every unit; ticks only do work while the unit is online and connected.
            onlineTimer.Start();
        }

        /// <summary>
        /// Drops the edits; a connected unit is read again from the bus first
        /// </summary>
        public void reloadForceUnit(UnitAbstract unit)
        {
            // A unit of the project only is not read; its stored values are shown.
            if (unit != null && unit.Connected && unit.Protocol != null)
            {
                try
                {
                    unit.Protocol.readUnit(unit); //the protocol reports the result
                }
                catch (Exception ex)
                {
                    // A failed read is reported and the stored values are still shown, so the
                    // edits are dropped anyway.
                    report(Exceptions.ErrorReadingUnit, ex.Message, statusMessageType.Error);
                }
            }
            reloadUnit();
        }

        /// <summary>
        /// Called before leaving the unit: saves, discards or asks as Settings.saveUnitOnLeave says
        /// </summary>
        /// <returns>false to stay on the unit</returns>
        public bool closingUnit()
        {
            if (!wasChanged()) return true; // the HMI tab has no unit, and asks too
            yesNoAsk answer = settings.saveUnitOnLeave;
            if (answer == yesNoAsk.ask)
            {
                DialogResult result = MessageBox.Show(Default.questionSaveUnitOnExit, Default.Confirmation,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the user on the unit with the edits.
                if (result == DialogResult.Cancel) return false;
                answer = result == DialogResult.Yes ? yesNoAsk.yes : yesNoAsk.no;
            }
            // A save that fails keeps the user on the unit.
            if (answer == yesNoAsk.yes) return saveAndUpload();
            // Answer no drops the edits by showing the unit's values again.
            reloadUnit();
            return true;
        }

        /// <summary>
        /// Saves the edits into the unit, writes a connected unit to the bus and shows the unit again
        /// </summary>
        /// <returns>false when an edit is not valid (nothing is saved then)</returns>
        protected bool saveAndUpload()
        {
            // Checked before saveUnit, so a grid cell with an error text leaves the unit
            // untouched.
            if (!editsValid()) return false;
            try
            {
                saveUnit();
            }
            catch (FormatException ex)
            {
                // Reported as a warning, and the user stays on the unit with the edits.
                report(Exceptions.ErrorSaving, ex.Message, statusMessageType.Warning);
                return false;
            }
            // The write result is not checked; a failure is reported by the protocol or by
            // uploadUnit, and the unit is shown again either way.
            uploadUnit(unit);
            reloadUnit();
            return true;
        }

        /// <summary>
        /// True when no cell of the tab's grids shows an error; else reports the first one
        /// </summary>
        protected virtual bool editsValid()
        {
            string error = gridError(this);
            if (error == null) return true;
            report(Exceptions.ErrorSaving, error, statusMessageType.Warning);
            return false;
        }

        private static string gridError(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                DataGridView grid = c as DataGridView;
                if (grid != null)
                    foreach (DataGridViewRow row in grid.Rows)
                        foreach (DataGridViewCell cell in row.Cells)
                            if (!string.IsNullOrEmpty(cell.ErrorText)) return cell.ErrorText;
                // Searched depth first in control order, grids included, so the first error found
                // is the one reported.
                string inner = gridError(c);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Writes a connected unit to the bus; a unit of the project only has nothing to write
        /// </summary>
        /// <returns>true if the unit was written</returns>
        protected bool uploadUnit(UnitAbstract unit)
        {
            // Not an error: a unit off the bus or without a protocol has nothing to write.
            if (unit == null || !unit.Connected || unit.Protocol == null) return false;
            try
            {
                statusBar?.setProgress(true);
                return unit.Protocol.writeUnit(unit); //the protocol reports the result
            }
            catch (Exception ex)
            {
                report(Exceptions.ErrorWritingUnit, ex.Message, statusMessageType.Error);
            }
            finally
            {
                // Also runs when the write throws, so the progress bar never stays on.
                statusBar?.hideProgress();
            }
            return false;
        }

        /// <summary>
        /// Shows a message on the status bar (only logs it if the tab has none)
        /// </summary>
        protected void report(string message, string more, statusMessageType type)
        {
            if (statusBar != null) statusBar.addStatusMessage(message, more, type);
            else ExceptionHandler.handleThis(message, more, type);
        }

        private void onlineTimer_Tick(object sender, EventArgs e)
        {
            // Offline or disconnected units are skipped, but the timer keeps running, so the unit
            // going online later needs no restart.
            if (unit == null || !unit.OnlineModeActivated || !unit.Connected) return;
            onlineTimer.Stop();
            try
            {
                OnlineTimerTick();
            }
            catch (Exception ex)
            {
                ExceptionHandler.handleThis(ex); //the timer stays stopped
                return;
            }
            // A tab disposed during the refresh does not restart its timer.
            if (!IsDisposed) onlineTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stopped before disposal so no tick reaches a disposed tab.
                onlineTimer.Stop();
                onlineTimer.Dispose();
                ttVerbose.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
