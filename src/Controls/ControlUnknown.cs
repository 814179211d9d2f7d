/*
 * Shows a unit read-only in labels: loadUnit stores the unit and calls reloadUnit, which fills in
 * its type, serial number, firmware and, for a UnitUnknown, its description.
 */
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// Tab of a unit of unknown type: shows its type, serial number and firmware, read-only.
    /// </summary>
    public partial class ControlUnknown : ControlUnitAbstract
    {
        public ControlUnknown()
        {
            InitializeComponent();
        }

        public override void loadUnit(UnitAbstract unit)
        {
            this.unit = unit;
            reloadUnit();
        }

        public override void reloadUnit()
        {
            // Before any unit is loaded, the labels keep their current text.
            if (unit == null) return;
            // A label Hall gives the type followed by , "Hall"; an empty label adds nothing.
            lblType.Text = unit.UnitType.ToString() + (string.IsNullOrEmpty(unit.Label) ? string.Empty : ", \"" + unit.Label + "\"");
            lblId.Text = Default.lblSerialNum + " " + unit.Id;
            lblFirmware.Text = Default.lblFirmware + " " + unit.Firmware;
            // Units of any other type get an empty description.
            UnitUnknown unknown = unit as UnitUnknown;
            lblDescription.Text = unknown == null ? string.Empty : unknown.description;
        }
    }
}
