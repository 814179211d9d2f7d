using System.Windows.Forms;
namespace PEX2
{
    public class FormSplash : Form
    {
        public void setProgress(string text, int percent) { }
        public void close() { Close(); }
    }
}
