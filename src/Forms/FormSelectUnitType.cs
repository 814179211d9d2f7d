using System;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// Asks which kind of unit (or an HMI) Add unit should create
    /// </summary>
    public partial class FormSelectUnitType : Form
    {
        /// <summary>
        /// The unit types a project can create, the HMI last
        /// </summary>
        private static readonly UnitTypeEnum[] unitTypes = { UnitTypeEnum.PEA208, UnitTypeEnum.PED108, UnitTypeEnum.PED202,
            UnitTypeEnum.PEF150, UnitTypeEnum.PEF200, UnitTypeEnum.PER610, UnitTypeEnum.PET102, UnitTypeEnum.PET105, UnitTypeEnum.HmiVipexI };

        /// <summary>
        /// The type picked when the dialog was closed with OK
        /// </summary>
        public UnitTypeEnum selectedUnit { get; private set; }

        public FormSelectUnitType()
        {
            InitializeComponent();
            foreach (UnitTypeEnum type in unitTypes) lbUnitTypes.Items.Add(type);
            // The first type is preselected so OK works without a click.
            lbUnitTypes.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows a type with its caption (lblCaption + type name)
        /// </summary>
        private void lbUnitTypes_Format(object sender, ListControlConvertEventArgs e)
        {
            // Resource key is "lblCaption" plus the enum name, e.g. lblCaptionPEA208; falls back
            // to the bare name when no such string exists.
            e.Value = Default.ResourceManager.GetString("lblCaption" + e.ListItem, Default.Culture) ?? e.ListItem.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Double-clicking the list also lands here; with nothing selected the dialog stays
            // open and selectedUnit keeps its value.
            if (lbUnitTypes.SelectedItem == null) return;
            selectedUnit = (UnitTypeEnum)lbUnitTypes.SelectedItem;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
