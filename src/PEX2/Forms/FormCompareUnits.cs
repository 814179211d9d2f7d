using System.Windows.Forms;
using PEX2.Classes;
namespace PEX2.Forms
{
    public class FormCompareUnits : Form
    {
        public FormCompareUnits(UnitAbstract connectedUnit, UnitAbstract projectUnit) { }
    }
}
