using System.Windows.Forms;
using PEX2.Classes;
namespace PEX2.Forms
{
    public class FormExportHmi : Form
    {
        public void loadHmi(Project project) { }
    }
}
