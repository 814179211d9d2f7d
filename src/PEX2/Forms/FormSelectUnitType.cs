using System.Windows.Forms;
using PEX2.Classes;
namespace PEX2.Forms
{
    public class FormSelectUnitType : Form
    {
        public UnitTypeEnum selectedUnit { get; private set; }
    }
}
