/*
 * Works with the DALI ballasts of a PEF150 through its unit tab and the DALI form the tab opens.
 * The first test adds, assigns and removes ballasts, then saves the project and reloads it from
 * disk. The second test fills the bus with 64 ballasts and checks that the form refuses another.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    /// <summary>
    /// DALI ballasts of a PEF150, through the tab's DALI button as the user opens them.
    /// </summary>
    [Collection("UnitTabs")]
    public class DaliTests
    {
        /// <summary>
        /// Clicks the tab's DALI button, then reads the form the tab keeps in its private formDali
        /// field.
        /// </summary>
        private static FormConfigureDali OpenDali(ControlPEF150 tab)
        {
            UnitTabTests.Field<Button>(tab, "btnDali").PerformClick();
            return UnitTabTests.Field<FormConfigureDali>(tab, "formDali");
        }

        [Fact]
        public void BallastsAddedAssignedRemovedAndSavedWithTheProject()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string path = Path.Combine(dir, "dali.pex");
                using (StreamWriter w = File.CreateText(path))
                    new XmlSerializer(typeof(Project), Project.serializableUnits()).Serialize(w, new Project());
                StatusBarLine sb = new StatusBarLine();
                Project project = Project.loadProject(true, path, sb, null);
                project.addUnitOfType(o => { }, UnitTypeEnum.PEF150);
                UnitPEF150 unit = (UnitPEF150)project.projectUnits[0];
                // Short address 0 is taken in advance, so addBallast hands out 1 and then 2.
                unit.ballasts.Add(new Ballast(0));

                ControlPEF150 tab = UnitTabTests.Show(new ControlPEF150(sb));
                tab.loadAndSelectUnit(unit);
                FormConfigureDali dali = OpenDali(tab);
                Ballast added = dali.addBallast();
                Ballast gone = dali.addBallast();
                Assert.Equal(1, added.shortAddress);
                Assert.Equal(2, gone.shortAddress);
                dali.setAssigned(added, 3, true);
                dali.setAssigned(added, 5, true);
                // Assigning channel 5 and then unassigning it leaves only channel 3.
                dali.setAssigned(added, 5, false);
                Assert.Equal(new[] { added }, UnitPEF150.getChannelsBallast(unit.ballasts, unit.unitPEF150Channel[3]));
                // Removing the second ballast leaves two: the one at address 0 and the added one
                // at address 1.
                dali.removeBallast(gone);
                dali.Close();

                Assert.True(project.saveProject());
                UnitPEF150 loaded = (UnitPEF150)Project.loadProject(true, path, sb, null).projectUnits[0];
                Assert.Equal(2, loaded.ballasts.Count);
                // After the reload, index 1 is the added ballast, still at short address 1 and
                // assigned only to channel 3.
                Assert.Equal(1, loaded.ballasts[1].shortAddress);
                Assert.Equal(new[] { 3 }, loaded.ballasts[1].assignedToChannelNum);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FullDaliBusIsReportedOnTheStatusBar()
        {
            ToolStripDropDownButton text;
            StatusBarLine sb = UnitTabTests.NewStatusBar(out text);
            UnitPEF150 unit = new UnitPEF150 { Id = "11111", Firmware = "1.10", Active = true };
            // Ballasts 0 to 63 fill every short address, so addBallast returns null, adds nothing
            // and shows the error text on the status bar.
            for (int i = 0; i < 64; i++) unit.ballasts.Add(new Ballast(i));
            ControlPEF150 tab = UnitTabTests.Show(new ControlPEF150(sb));
            tab.loadAndSelectUnit(unit);
            FormConfigureDali dali = OpenDali(tab);
            Assert.Null(dali.addBallast());
            Assert.Equal(64, unit.ballasts.Count);
            Assert.Equal(PEX2.Resources.Exceptions.DaliUnableToFindShortAddress, text.Text);
            dali.Close();
        }
    }
}
