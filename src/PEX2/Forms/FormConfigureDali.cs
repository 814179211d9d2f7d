using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
namespace PEX2.Forms
{
    public class FormConfigureDali : Form
    {
        public FormConfigureDali(UnitPEF150 unit, StatusBarLine statusBar) { }
    }
}
