using System;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// The project tab: name, comments, dates and number of units of a project; opens a project.
    /// </summary>
    public partial class ControlProject : ControlUnitAbstract
    {
        private Project project;
        private openProjectDlg openProject;

        /// <summary>
        /// Shows the project; openProject opens a project (FormMain.openProject).
        /// </summary>
        public ControlProject(Project project, openProjectDlg openProject)
        {
            InitializeComponent();
            this.project = project;
            this.openProject = openProject;

            lblName.Text = Default.projectName;
            lblComments.Text = Default.projectComments;
            lblCreatedCaption.Text = Default.created;
            lblModifiedCaption.Text = Default.modified;
            lblUnitsCaption.Text = Default.projectNumberOfUnits;
            btnOpen.Text = Default.openProject;

            tbName.Text = project.projectName;
            tbComments.Text = project.projectComments;
            lblCreated.Text = dateText(project.projectCreated);
            lblModified.Text = dateText(project.projectModified);
            // A project with no unit list shows 0 units rather than failing on the count.
            lblUnits.Text = project.projectUnits == null ? "0" : project.projectUnits.Count.ToString();
            lblPath.Text = project.Path;
            // the name comes from the file name; an archive project is shown only, the button opens it
            tbName.ReadOnly = true;
            // Comments can be edited only for the active project; an archive project shows them
            // read-only.
            tbComments.ReadOnly = !project.projectActive;
            // The handler is attached after the text has been filled in, so loading the project's
            // comments does not mark it as changed.
            tbComments.TextChanged += commentsChanged;
        }

        private static string dateText(DateTime date)
        {
            // DateTime.MinValue means the date is unset and is shown as "-". Any other date uses
            // the culture's short date and time ("g").
            return date == DateTime.MinValue ? "-" : date.ToString("g");
        }

        private void commentsChanged(object sender, EventArgs e)
        {
            project.projectComments = tbComments.Text;
            project.projectChanged = true;
        }

        /// <summary>
        /// Opens this archive project; for the current project asks for the project file to open.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // The active project, and any project without a path, pass an empty string. Only an
            // archive project with a path passes that path.
            openProject(project.projectActive || String.IsNullOrEmpty(project.Path) ? String.Empty : project.Path);
        }
    }
}
