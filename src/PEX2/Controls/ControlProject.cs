using PEX2.Classes;
namespace PEX2.Controls
{
    public class ControlProject : ControlUnitAbstract
    {
        public ControlProject(Project project, openProjectDlg openProject) { }
    }
}
