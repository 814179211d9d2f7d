using System.Windows.Forms;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// Footer of the unit tabs: Reload and Save buttons (from/to the bus for a connected unit).
    /// </summary>
    public partial class BottomDefault : UserControl
    {
        public BottomDefault()
        {
            InitializeComponent();
            // Starts in project mode, so the buttons have text and tooltips before any unit is
            // loaded.
            setConnected(false);
        }

        /// <summary>
        /// A connected unit is reloaded from and saved to the bus, any other in the project only
        /// </summary>
        public void setConnected(bool connected)
        {
            btnReload.Text = connected ? Default.btnReloadFromBus : Default.btnReload;
            btnSave.Text = connected ? Default.btnSaveToBus : Default.btnSave;
            ttBottom.SetToolTip(btnReload, connected ? Default.ttReloadFromBus : Default.ttReloadFromProject);
            ttBottom.SetToolTip(btnSave, connected ? Default.ttSaveToBus : Default.ttSaveToProject);
        }

        /// <summary>
        /// true disables both buttons and false enables them.
        /// </summary>
        public void disable(bool disable)
        {
            btnReload.Enabled = !disable;
            btnSave.Enabled = !disable;
        }
    }
}
