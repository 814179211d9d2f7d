using System.Windows.Forms;
namespace PEX2.Forms
{
    public class FormAbout : Form
    {
    }
}
