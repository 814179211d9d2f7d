using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// The welcome tab shown after the start.
    /// </summary>
    public partial class ControlWelcome : ControlUnitAbstract
    {
        public ControlWelcome()
        {
            InitializeComponent();
            lblText.Text = Default.welcomeText;
            // Read from the running assembly, so the version shown follows the build.
            lblVersion.Text = Default.Version + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
