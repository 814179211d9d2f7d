using System.Reflection;
using System.Windows.Forms;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// Shows the program name and version (Help - About).
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            // Shows the localized word followed by the four-part assembly version.
            lblVersion.Text = Default.Version + " " + Assembly.GetExecutingAssembly().GetName().Version;
            btnOk.Text = Default.Ok;
        }
    }
}
