using System.Windows.Forms;
namespace PEX2.Forms
{
    public class FormInputBox : Form
    {
        public FormInputBox(string title, string prompt) { }
        public string valueStr { get; set; }
        public void setMaxInputLength(int length) { }
    }
}
