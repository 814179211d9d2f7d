using System.Windows.Forms;
using PEX2.Classes;
namespace PEX2.Forms
{
    public class FormCommand : Form
    {
        public FormCommand(ProtocolAbstract protocol, StatusBarLine statusBar) { }
        public string[] command { get; private set; }
        public void setLastCommand(string[] command) { this.command = command; }
    }
}
