using System;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Controls;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// Shows a unit found on the bus beside the project unit with the same Id, the rows that differ marked
    /// </summary>
    public partial class FormCompareUnits : Form
    {
        /// <param name="connectedUnit">The unit read from the bus</param>
        /// <param name="projectUnit">The unit of the project</param>
        public FormCompareUnits(UnitAbstract connectedUnit, UnitAbstract projectUnit)
        {
            InitializeComponent();
            addRow(Default.unitType, connectedUnit.UnitType, projectUnit.UnitType);
            addRow(Default.lblSerialNum, connectedUnit.Id, projectUnit.Id);
            addRow(Default.Label, connectedUnit.Label, projectUnit.Label);
            addRow(Default.lblFirmware, connectedUnit.Firmware, projectUnit.Firmware);
            addRow(Default.Bank, connectedUnit.Bank, projectUnit.Bank);
            addRow(Default.lblFilter, connectedUnit.Filter, projectUnit.Filter);
            addRow(Default.lblLongPress, connectedUnit.LongPress, projectUnit.LongPress);
            string[] busChannels = connectedUnit.getChannels();
            string[] projectChannels = projectUnit.getChannels();
            // Rows run to the longer channel list and the shorter side shows null there. With 4
            // channels on the bus and 8 in the project, rows 5 to 8 compare a value with null and
            // are marked.
            for (int i = 0; i < Math.Max(busChannels.Length, projectChannels.Length); i++)
                addRow(String.Format(Default.lblCaptionChannel1, i + 1),
                    i < busChannels.Length ? busChannels[i] : null, i < projectChannels.Length ? projectChannels[i] : null);
            Shown += (sender, e) => gridCompare.ClearSelection(); // the marked rows stay visible
        }

        /// <summary>
        /// Adds one compared property, marked when the two values differ
        /// </summary>
        private void addRow(string name, object busValue, object projectValue)
        {
            int row = gridCompare.Rows.Add(name, busValue, projectValue);
            // Object.Equals treats two nulls as equal and otherwise calls the value's own Equals,
            // so strings and boxed numbers of the same type compare by value.
            if (!Object.Equals(busValue, projectValue))
                gridCompare.Rows[row].DefaultCellStyle.BackColor = ControlUnitAbstract.COLOR_CHANGED;
        }
    }
}
