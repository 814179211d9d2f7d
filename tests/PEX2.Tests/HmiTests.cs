/*
 * Drives HMI editing, creation, deletion and export through the WinForms controls and forms,
 * clicking buttons and setting fields the way a user would. xUnit builds a new instance for each
 * test, so each test gets its own temp directory, created in the constructor and deleted with all
 * its contents in Dispose. Dispose also disposes every form that shown put on screen. Modal
 * dialogs are answered by a WinForms Timer that polls the open forms, because the click that opens
 * one does not return until the dialog closes. The export tests start an external process on a
 * free loopback port and check the XML file it writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    public class HmiTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test's files apart from other tests and from earlier runs.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pex2-hmi-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every form opened by shown is kept here so Dispose can dispose it; controls hosted on a
        /// form are disposed with it.
        /// </summary>
        private readonly List<Form> forms = new List<Form>();

        public HmiTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (Form f in forms) f.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Shows the control on a form, so that its buttons can be clicked
        /// </summary>
        private T shown<T>(T control) where T : Control
        {
            // A control that is itself a Form is shown as it is. Any other control gets a new host
            // form.
            Form form = control as Form ?? new Form();
            // Only a hosted control is added, because WinForms refuses a top-level form as a child
            // control.
            if (form != control) form.Controls.Add(control);
            form.Show();
            forms.Add(form);
            return control;
        }

        private static T find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants by Name and takes the first match. With no match the
            // indexing throws, and with a different type the cast throws, so either case fails the
            // test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The empty callbacks ignore the unit each call adds, so the project just ends up holding
        /// one PER610 and one PED202.
        /// </summary>
        private static Project projectWithTwoUnits()
        {
            Project project = new Project(true, new StatusBarLine());
            project.addUnitOfType(u => { }, UnitTypeEnum.PER610);
            project.addUnitOfType(u => { }, UnitTypeEnum.PED202);
            return project;
        }

        private static int freePort()
        {
            // Port 0 lets the OS pick an unused port. The listener is stopped straight after
            // reading the port, which frees it for the caller.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Starts the HMI panel stand-in (stubs/HmiPanelStub) on a free port, writing what it receives to file
        /// </summary>
        private static Process startHmiStub(string file, out int port)
        {
            port = freePort();
            // The path is resolved against the test assembly's output directory.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/HmiPanelStub/bin/Debug/net48/HmiPanelStub.exe");
            // Port and file are passed as arguments, quoted where they are paths, and standard
            // output is redirected so that the first line can be read.
            Process stub = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + file + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process prints its first line, so nothing connects before it is
            // listening.
            Assert.StartsWith("listening", stub.StandardOutput.ReadLine());
            return stub;
        }

        [Fact]
        public void HmiEditedInControlHmiIsSavedWithTheProject()
        {
            string path = Path.Combine(dir, "p.pex");
            // A minimal file lets loadProject return an empty project with Path set, which the
            // saveProject call below then writes to.
            File.WriteAllText(path, "<Project />");
            Project project = Project.loadProject(false, path, new StatusBarLine(), null);
            // other exists only so FormSelectHmi has an address to offer when listeners are added.
            Hmi hmi = Hmi.CreateNew(), other = new Hmi { IpAddress = "127.0.0.1:4445" };
            project.projectHmiUnits.AddRange(new[] { hmi, other });
            ControlHmi c = shown(new ControlHmi());
            c.project = project;
            c.loadUnit(hmi);
            int treeUpdates = 0;
            // Counts the tree refreshes that the edits below raise.
            c.TreeListUpdated += (s, e) => treeUpdates++;

            c.tbLabel.Text = "Hall";
            c.tbIpAddress.Text = "127.0.0.1:4444";
            c.btnAddScreen.PerformClick();
            c.btnAddScreen.PerformClick();
            c.btnAddScreen.PerformClick();
            c.btnAddScene.PerformClick();
            // Index 2 is the third screen. Removing the first screen shifts it to index 1, which
            // is why the assertion and the reloaded BootScreen both expect 1.
            c.cbBootScreen.SelectedIndex = 2;
            c.tvHmi.SelectedNode = c.tvHmi.Nodes[1]; // after the port
            c.btnRemove.PerformClick(); // a screen before the boot screen: the boot screen stays Screen 3
            Assert.Equal(1, c.cbBootScreen.SelectedIndex);
            // btnAddListeners opens FormSelectHmi modally. The Tick runs inside that modal loop
            // every 50 ms until the form exists, then picks an entry and closes it with OK.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                FormSelectHmi frm = Application.OpenForms.OfType<FormSelectHmi>().FirstOrDefault();
                if (frm == null) return;
                timer.Stop();
                // The first listed entry must be the other HMI, since the reloaded Listeners hold
                // only its address.
                find<ListBox>(frm, "lbHmis").SetSelected(0, true);
                find<Button>(frm, "btnOk").PerformClick();
            };
            timer.Start();
            c.btnAddListeners.PerformClick();
            c.btnSave.PerformClick();
            // This is a lower bound, not an exact count: there were three added screens, a scene,
            // a removal, listeners and a save.
            Assert.True(treeUpdates >= 4);
            c.tvHmi.SelectedNode = c.tvHmi.Nodes[1];
            // This change is not saved by a click. closingUnit has to save it, following
            // saveUnitOnLeave.
            c.tbScreenLabel.Text = "Entrance"; // the screen's label alone: leaving the HMI saves it, as the settings say
            Settings settings = Settings.GetSettings();
            // The settings object is shared process-wide, so the previous value is restored in
            // finally even when the assertion fails.
            yesNoAsk leave = settings.saveUnitOnLeave;
            settings.saveUnitOnLeave = yesNoAsk.yes;
            try { Assert.True(c.closingUnit()); } finally { settings.saveUnitOnLeave = leave; }
            Assert.True(project.saveProject());

            // Reloading from disk checks what was written, not the objects still in memory.
            Hmi read = Project.loadProject(false, path, new StatusBarLine(), null).projectHmiUnits[0];
            Assert.Equal(new object[] { "Hall", "127.0.0.1:4444", 1 }, new object[] { read.Label, read.IpAddress, read.BootScreen });
            Assert.Equal(new[] { "127.0.0.1:4445" }, read.Listeners);
            Assert.Equal(new[] { "Entrance", "Screen 3" }, read.Screens.Select(x => x.Label));
            // After the removal, Order is renumbered from 0. The scene sits on the last screen
            // added, so the counts are 0 and 1.
            Assert.Equal(new[] { 0, 1 }, read.Screens.Select(x => x.Order));
            Assert.Equal(new[] { 0, 1 }, read.Screens.Select(x => x.Scenes.Count));
        }

        [Fact]
        public void SceneEditedInControlSceneIsStoredBySave()
        {
            UnitPED unit = new UnitPED(UnitTypeEnum.PED202);
            HmiScene scene = new HmiScene();
            ControlScene c = shown(new ControlScene());
            c.units.Add(unit);
            c.loadUnit(scene);
            // tuesday is monday plus one day and 12 hours, which gives 19:00 the next day.
            DateTime monday = new DateTime(2024, 1, 1, 7, 0, 0), tuesday = monday.AddDays(1).AddHours(12);

            find<RadioButton>(c, "rbTimerRepeatDay").Checked = true;
            foreach (DateTime t in new[] { monday, tuesday })
            {
                find<DateTimePicker>(c, "dateTimePicker1").Value = t;
                find<Button>(c, "btnAddTime").PerformClick();
            }
            find<ListBox>(c, "lbTimeset").SelectedIndex = 0;
            find<Button>(c, "btnRemoveTime").PerformClick();
            // In RepeatDay mode an entry shows the culture's short weekday name and the time.
            // After the first entry is removed, only tuesday's entry is left.
            Assert.Equal(tuesday.ToString("ddd") + " 19:00:00", find<ListBox>(c, "lbTimeset").Items[0]);
            // Channel 1 is added first and channel 0 second, both at 10.
            foreach (int ch in new[] { 1, 0 })
            {
                find<ComboBox>(c, "cbChannel").SelectedIndex = ch;
                find<NumericUpDown>(c, "nudChannelValue").Value = 10;
                find<Button>(c, "btnChannelsAdd").PerformClick();
            }
            // Removing list index 1 drops channel 0, so the remaining entry is channel 1. Editing
            // it sets its value to 80.
            find<ListBox>(c, "lbChannels").SelectedIndex = 1;
            find<Button>(c, "btnChannelsRemove").PerformClick();
            find<ListBox>(c, "lbChannels").SelectedIndex = 0;
            find<NumericUpDown>(c, "nudChannelValue").Value = 80;
            find<Button>(c, "btnChannelsEdit").PerformClick();
            // Edits stay in the control until btnSave copies them into the scene.
            Assert.Empty(scene.OnTime);
            find<Button>(c, "btnSave").PerformClick();

            Assert.Equal(HmiScene.SceneTimes.RepeatDay, scene.SceneTimer);
            Assert.Equal(new[] { tuesday }, scene.OnTime);
            Assert.Same(unit.Channels[1], scene.Channels.Single().Channel);
            Assert.Equal(80, scene.Channels[0].Value);
        }

        [Fact]
        public void CreatedHmiTakesTheProjectsUnitsIntoItsPort()
        {
            Project project = projectWithTwoUnits();
            // A copy is taken before the click, because btnCreate moves the units out of
            // projectUnits into the new HMI's port.
            List<UnitAbstract> units = new List<UnitAbstract>(project.projectUnits);
            FormExportHmi frm = new FormExportHmi();
            frm.loadHmi(project);
            // Export to an IP is off until an HMI exists to export.
            Assert.False(frm.btnExportIp.Enabled);
            shown(frm).btnCreate.PerformClick();

            Hmi hmi = Assert.Single(project.projectHmiUnits);
            Assert.Same(hmi, frm.cbHmi.SelectedItem);
            Assert.Equal(units, hmi.Ports.Single().Units);
            Assert.Empty(project.projectUnits);
            Assert.True(frm.btnExportIp.Enabled);
        }

        [Fact]
        public void RemovedPortGivesItsUnitsBackToTheProject()
        {
            Project project = projectWithTwoUnits();
            Hmi hmi = Hmi.CreateNew(project);
            ControlHmi c = shown(new ControlHmi());
            c.project = project;
            c.loadUnit(hmi);
            // CreateNew(project) gives the HMI one port that holds both project units. Nodes[0] is
            // that port.
            c.tvHmi.SelectedNode = c.tvHmi.Nodes[0];
            c.btnRemove.PerformClick();

            Assert.Empty(hmi.Ports);
            Assert.Equal(2, project.projectUnits.Count);
            Assert.Empty(c.tvHmi.Nodes);
        }

        [Fact]
        public void DeletedHmiGivesTheUnitsOfItsPortsAndSubPortsBackToTheProject()
        {
            Project project = projectWithTwoUnits();
            Hmi hmi = Hmi.CreateNew(project);
            // The second unit is moved into a nested port, so the delete must also give back units
            // held in sub-ports.
            HmiPort sub = new HmiPort();
            sub.Units.Add(hmi.Ports[0].Units[1]);
            hmi.Ports[0].Units.RemoveAt(1);
            hmi.Ports[0].Ports.Add(sub);

            // Answers the modal confirmation with Yes while deleteItem is blocked waiting on it.
            Timer answer = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.Yes, f => f.Modal);
            project.deleteItem(hmi, () => { });
            // Stopped so the timer cannot answer later dialogs.
            answer.Stop();

            Assert.Empty(project.projectHmiUnits);
            Assert.Equal(2, project.projectUnits.Count);
        }

        [Fact]
        public void HmiWithASceneIsExportedToThePanel()
        {
            string file = Path.Combine(dir, "received.xml");
            int port;
            Process stub = startHmiStub(file, out port);
            try
            {
                Project project = projectWithTwoUnits();
                FormExportHmi frm = shown(new FormExportHmi());
                frm.loadHmi(project);
                frm.btnCreate.PerformClick();
                ControlHmi c = shown(new ControlHmi());
                c.project = project;
                c.loadUnit(project.projectHmiUnits[0]);
                // Points the HMI at the port the child process listens on.
                c.tbIpAddress.Text = "127.0.0.1:" + port;
                c.btnAddScreen.PerformClick();
                c.btnAddScene.PerformClick();
                find<TextBox>(c.sceneEditor, "tbSceneLabel").Text = "Evening";
                // The first channel offered comes from the units placed in the HMI's port.
                find<ComboBox>(c.sceneEditor, "cbChannel").SelectedIndex = 0;
                find<NumericUpDown>(c.sceneEditor, "nudChannelValue").Value = 80;
                find<Button>(c.sceneEditor, "btnChannelsAdd").PerformClick();
                // The scene is saved into the HMI and the HMI into the project before export, so
                // the export carries the scene.
                find<Button>(c.sceneEditor, "btnSave").PerformClick();
                c.btnSave.PerformClick();
                frm.btnExportIp.PerformClick();

                // The file may appear after the click returns, so this polls up to 200 times at
                // 100 ms, about 20 seconds in all.
                for (int i = 0; i < 200 && !File.Exists(file); i++) System.Threading.Thread.Sleep(100);
                XElement scene = XDocument.Load(file).Descendants("HmiScene").Single();
                Assert.Equal("Evening", (string)scene.Attribute("SceneLabel"));
                Assert.Equal("80", (string)scene.Descendants("Channel").Single().Attribute("Value"));
            }
            finally
            {
                // Killed in finally so the process never outlives the test, even when an assertion
                // fails.
                stub.Kill();
                stub.WaitForExit();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExportToAnAddressThatFailsIsReported(bool badPort)
        {
            // With badPort the port part is not a number. Otherwise it is a freed port with
            // nothing listening, so the connection is refused.
            string address = "127.0.0.1:" + (badPort ? "x" : freePort().ToString());
            List<statusMessageType> reported = new List<statusMessageType>();
            // Only messages naming the loopback host count, which keeps unrelated status events
            // out of the list.
            ExceptionHandler.ExceptionStatusEvent handler = (m, more, type) => { if (m.Contains("127.0.0.1")) reported.Add(type); };
            ExceptionHandler.StatusEvent += handler;
            try
            {
                new Hmi { IpAddress = address }.ExportToIp(new Project(true, new StatusBarLine()));
            }
            finally
            {
                // StatusEvent is static, so the handler is removed here or it would keep
                // collecting in later tests.
                ExceptionHandler.StatusEvent -= handler;
            }
            // Each failing case must give exactly one report, and that report must be an Error.
            Assert.Equal(statusMessageType.Error, Assert.Single(reported));
        }
    }
}
