/*
 * Holds the shared helpers for FormMain tests and the FormMain tests themselves. SettingsFileScope
 * snapshots settings.xml and the Settings singleton, and it turns off startup features so each
 * test opts in only to what it needs. Priv reaches private fields, handlers and methods through
 * reflection, and it answers modal dialogs with timers queued before the blocking call. Each
 * FormMainTests case writes projects into its own temporary directory and builds a FormMain.
 * Dispose then closes that form, restores settings and deletes the directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    /// <summary>
    /// The tests that change settings.xml or the Settings singleton run one after another (one collection).
    /// </summary>
    [CollectionDefinition("FormMain settings.xml")]
    public class FormMainSettingsCollection { }

    /// <summary>
    /// Keeps settings.xml next to PEX2.exe and the Settings singleton as they were before a test.
    /// </summary>
    internal sealed class SettingsFileScope : IDisposable
    {
        /// <summary>
        /// Holds settings.xml as found before the test, or null when there was none; Dispose writes
        /// it back or deletes the file.
        /// </summary>
        private readonly byte[] original;
        /// <summary>
        /// Holds the file as written from the in-memory singleton; Dispose reloads the singleton
        /// from it.
        /// </summary>
        private readonly byte[] snapshot;
        private readonly string path = Settings.getSettingsPath();

        public SettingsFileScope()
        {
            original = File.Exists(path) ? File.ReadAllBytes(path) : null;
            // Saves first, so the snapshot holds the singleton's current values even if they
            // differ from the file on disk.
            Settings.saveSettings();
            snapshot = File.ReadAllBytes(path);
            Settings s = Settings.GetSettings();
            // Turns off bus reading, synchronization, the archive and the remembered window
            // position. Tests that need one of them switch it back on.
            s.readBusOnStartup = false;
            s.useSynchronization = false;
            s.enableArchive = false;
            s.remememberLastWindowPosition = false;
        }

        public Settings settings { get { return Settings.GetSettings(); } }

        public void Dispose()
        {
            // The snapshot must be on disk before loadSettings reads it; only after that does the
            // original file return.
            File.WriteAllBytes(path, snapshot);
            Settings.loadSettings();
            if (original == null) File.Delete(path);
            else File.WriteAllBytes(path, original);
        }
    }

    /// <summary>
    /// Small reflection helpers for the private members of the forms.
    /// </summary>
    internal static class Priv
    {
        /// <summary>
        /// Only members visible on o's runtime type are found. A private member declared in a base
        /// class is not, and then GetField or GetMethod returns null and the call throws
        /// NullReferenceException.
        /// </summary>
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Flags).GetValue(o);
        }

        public static void set(object o, string field, object value)
        {
            o.GetType().GetField(field, Flags).SetValue(o, value);
        }

        public static object call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Flags).Invoke(o, args);
        }

        public static void click(object o, string handler)
        {
            // Passes o itself as the sender, matching an (object, EventArgs) handler.
            call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>
        /// Runs act on the first open form of type T (that which accepts) once it is shown (e.g. by ShowDialog).
        /// </summary>
        /// <returns>The timer that waits for the form, to stop it if the form never comes</returns>
        public static Timer whenShown<T>(Action<T> act, Func<T, bool> which = null) where T : Form
        {
            // This is the Windows Forms Timer. It ticks on the UI thread's message loop, so it
            // still fires while ShowDialog or a message box runs its modal loop.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(which ?? (f => true));
                if (form == null) return;
                // Stopping before act means a later tick cannot handle the form a second time,
                // even while act waits in a nested message loop.
                timer.Stop();
                act(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Writes the project as a .pex file.
        /// </summary>
        public static string save(Project p, string path)
        {
            // Returns the path so the result can be passed straight to the FormMain constructor.
            using (StreamWriter w = File.CreateText(path)) Project.getXmlSerializer().Serialize(w, p);
            return path;
        }

        /// <summary>
        /// Disposes the main form and unhooks it from the static ExceptionHandler event.
        /// </summary>
        public static void close(FormMain main)
        {
            // CreateDelegate builds a delegate with the same target and method as the form's
            // subscription, so -= removes that subscription. Otherwise the static event would keep
            // a reference to the disposed form.
            ExceptionHandler.StatusEvent -= (ExceptionHandler.ExceptionStatusEvent)Delegate.CreateDelegate(
                typeof(ExceptionHandler.ExceptionStatusEvent), main, "ExceptionHandler_StatusEvent");
            main.Dispose();
        }
    }

    [Collection("FormMain settings.xml")]
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so settings are captured before the test
        /// changes anything.
        /// </summary>
        private readonly SettingsFileScope scope = new SettingsFileScope();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pex2-main-" + Guid.NewGuid().ToString("N"));
        private FormMain main;

        public FormMainTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            if (main != null) Priv.close(main);
            scope.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes a .pex project with dimmers of the given ids.
        /// </summary>
        private string writeProject(string name, params string[] ids)
        {
            Project p = new Project(true, new StatusBarLine());
            foreach (string id in ids)
            {
                p.addUnitOfType(o => { }, UnitTypeEnum.PED202);
                // addUnitOfType appends, so the new unit is the last one in the list.
                p.projectUnits[p.projectUnits.Count - 1].Id = id;
            }
            return Priv.save(p, Path.Combine(dir, name + ".pex"));
        }

        /// <summary>
        /// These properties re-read the private fields on each use, so they follow the form after
        /// it opens another project.
        /// </summary>
        private TreeView tree { get { return Priv.get<TreeView>(main, "treeViewMain"); } }
        private Project project { get { return Priv.get<Project>(main, "project"); } }
        private string statusText { get { return Priv.get<ToolStripDropDownButton>(main, "statusDropDownToolStrip").Text; } }

        private TreeNode unitNode(UnitAbstract unit)
        {
            return FormMain.findNodeByTag(tree.Nodes, unit);
        }

        [Fact]
        public void StartWithProjectPathOpensItAndShowsTheWelcomeTab()
        {
            main = new FormMain(writeProject("house", "10001", "10002"));

            Assert.Equal("house", tree.Nodes[0].Text);
            // Units are grouped under a node per type, with a count such as "PED202 (2)".
            Assert.Equal("PED202 (2)", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(2, project.projectUnits.Count);
            Assert.IsType<ControlWelcome>(Priv.get<Panel>(main, "panelUnit").Controls[0]);
        }

        [Fact]
        public void SplashPaintsTheProgressTextWhileTheMainFormLoads()
        {
            string painted = null;
            // Records the label's text each time it paints, to check that the final progress text
            // is actually drawn.
            Timer wait = Priv.whenShown<FormSplash>(splash =>
            {
                Label label = Priv.get<Label>(splash, "lblProgress");
                label.Paint += (s, e) => painted = label.Text;
            });
            // A 1 ms interval catches the splash during the short time it is open.
            wait.Interval = 1; // the splash is open for some tens of ms only
            main = new FormMain();
            wait.Stop();
            Assert.Equal(PEX2.Resources.Default.loadingProgressDone, painted);
        }

        [Fact]
        public void StartWithoutBusReportsItOnTheStatusBarAndGoesOn()
        {
            scope.settings.readBusOnStartup = true;
            // Uses a path under the temporary directory that does not exist, so opening the port
            // fails.
            scope.settings.comPortPortName = Path.Combine(dir, "noport");
            main = new FormMain();

            // Compares only the first line of the resource; splitting at '\n' and trimming '\r'
            // handles both line-ending styles.
            Assert.StartsWith(PEX2.Resources.Exceptions.BusLoadingFailed.Split('\n')[0].TrimEnd('\r'), statusText);
            Assert.Empty(project.projectUnits);
        }

        [Fact]
        public void StartWithTheBusKeepsTheBallastsAndTheSceneChannelsOfTheUnitsItReads()
        {
            using (new BusStandIn())
            {
                Project p = new Project(true, new StatusBarLine());
                p.addUnitOfType(o => { }, UnitTypeEnum.PEF150);
                p.addUnitOfType(o => { }, UnitTypeEnum.PED202);
                UnitPEF150 pef = (UnitPEF150)p.projectUnits[0];
                pef.Id = BusStandIn.Pef150Id;
                pef.ballasts.Add(new Ballast(7));
                p.projectUnits[1].Id = BusStandIn.Ped202Id;
                Hmi hmi = Hmi.CreateNew(p); // the port holds the PEF150, then the PED202: the bus reads them the other way round
                // A scene refers to the PEF150's second channel, to check that the reference
                // survives the bus read.
                hmi.Screens.Add(new HmiScreen { Scenes = { new HmiScene { Channels = { new SceneChannel { Channel = pef.Channels[1], Value = 80 } } } } });
                hmi.beforeSerialization();
                string path = Priv.save(p, Path.Combine(dir, "p.pex"));
                scope.settings.readBusOnStartup = scope.settings.connectPortOnStartup = true;
                // Bus data overwrites project data, yet the ballasts and scene references must
                // stay.
                scope.settings.synchronizationDirectionDefault = synchronizationDirection.OverwriteFromBus;

                main = new FormMain(path);
                // Saves and reloads from disk, so the assertions check what was persisted.
                Assert.True(project.saveProject());
                Hmi loaded = Project.loadProject(true, path, new StatusBarLine(), null).projectHmiUnits[0];
                // After the reload, the units sit in the HMI's first port.
                UnitPEF150 read = (UnitPEF150)loaded.Ports[0].Units.Single(u => u.Id == BusStandIn.Pef150Id);
                // "Dali 2" is the name the bus record gives to channel 2, which is index 1.
                Assert.Equal("Dali 2", read.Channels[1].Name);
                Assert.Equal(7, Assert.Single(read.ballasts).shortAddress);
                // Same checks that the scene points at the reloaded unit's own channel object.
                Assert.Same(read.Channels[1], loaded.Screens[0].Scenes[0].Channels.Single().Channel);
            }
        }

        /// <summary>
        /// The cases sit on both limits: 1 and 21 characters are rejected, 2 and 20 are accepted.
        /// </summary>
        [Theory]
        [InlineData("A", false)]
        [InlineData("AB", true)]
        [InlineData("Twenty characters 20", true)]
        [InlineData("Twenty-one characters", false)]
        public void RenameUnitKeepsTheLabelBetween2And20Characters(string label, bool accepted)
        {
            main = new FormMain(writeProject("p", "10001"));
            UnitAbstract unit = project.projectUnits[0];

            Assert.Equal(accepted, (bool)Priv.call(main, "changeUnitLabel", unit, label));
            // A rejected label leaves Label as it was, which the assertion shows as "10001".
            Assert.Equal(accepted ? label : "10001", unit.Label);
        }

        /// <summary>
        /// The cases are too few digits, a letter, an id another unit uses, and a valid id.
        /// </summary>
        [Theory]
        [InlineData("1234", false)]
        [InlineData("12a45", false)]
        [InlineData("10002", false)]
        [InlineData("54321", true)]
        public void ChangeSerialNumberTakesFiveDigitsNotInUse(string id, bool accepted)
        {
            main = new FormMain(writeProject("p", "10001", "10002"));
            UnitAbstract unit = project.projectUnits.Find(u => u.Id == "10001");

            // Queues the input box's answer before changeSerialNumber opens it modally.
            Priv.whenShown<FormInputBox>(box => { box.valueStr = id; box.DialogResult = DialogResult.OK; });
            Assert.Equal(accepted, (bool)Priv.call(main, "changeSerialNumber", unit));
            Assert.Equal(accepted ? id : "10001", unit.Id);
            // The project is marked changed only when the new id is taken.
            Assert.Equal(accepted, project.projectChanged);
        }

        [Fact]
        public void CopiedUnitPastesOverAUnitOfItsTypeOrAsNew()
        {
            // The archived project sits in the directory that becomes the archive directory below.
            writeProject("archived", "20001");
            scope.settings.enableArchive = true;
            scope.settings.archiveDirectory = dir;
            main = new FormMain(writeProject("p", "10001", "10002"));
            UnitDimmerAbstract source = (UnitDimmerAbstract)project.projectUnits.Find(u => u.Id == "10001");
            UnitDimmerAbstract target = (UnitDimmerAbstract)project.projectUnits.Find(u => u.Id == "10002");
            source.ChannelsDimmer[0].maxVal = 77;

            // Sets nodeRightClicked by hand, as a right click would before the context menu
            // handler runs.
            Priv.set(main, "nodeRightClicked", unitNode(source));
            Priv.click(main, "copyUnitToolStripMenuItem_Click");
            Priv.set(main, "nodeRightClicked", unitNode(target));
            Priv.click(main, "pasteUnitToolStripMenuItem_Click");
            Assert.Equal(77, target.ChannelsDimmer[0].maxVal);
            // The paste copies the channel settings but keeps the target's own id.
            Assert.Equal("10002", target.Id);

            // a unit of an archive project pastes into the current project as a new unit
            UnitAbstract archived = main.archive.projects.Find(p => p.projectName == "archived").projectUnits[0];
            Priv.set(main, "nodeRightClicked", unitNode(archived));
            Priv.click(main, "copyUnitToolStripMenuItem_Click");
            Priv.click(main, "pasteAsNewToolStripMenuItem_Click");
            UnitAbstract pasted = project.projectUnits.Find(u => u.Id == "20001");
            Assert.NotNull(pasted);
            // A unit pasted as new is a separate object flagged NewUnit, and it is selected in the
            // tree.
            Assert.NotSame(archived, pasted);
            Assert.True(pasted.NewUnit);
            Assert.Same(pasted, tree.SelectedNode.Tag);
        }

        [Fact]
        public void ArchiveProjectIsListedAndOpensFromItsContextMenu()
        {
            writeProject("archived", "20001", "20002");
            // The broken project is listed by the archive at startup, then deleted, so opening it
            // fails.
            string broken = writeProject("broken", "20003");
            scope.settings.enableArchive = true;
            scope.settings.archiveDirectory = dir;
            main = new FormMain();

            // With the archive enabled, the second root node is the archive, tagged with
            // main.archive.
            TreeNode archiveNode = tree.Nodes[1];
            Assert.Same(main.archive, archiveNode.Tag);
            File.Delete(broken);
            Priv.set(main, "nodeRightClicked", archiveNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "broken"));
            Priv.click(main, "openProjectFromTree");
            Assert.NotNull(project); // its file is gone: the open project stays
            TreeNode archivedProject = archiveNode.Nodes.Cast<TreeNode>().Single(n => n.Text == "archived");

            Priv.set(main, "nodeRightClicked", archivedProject);
            Priv.click(main, "openProjectFromTree");
            Assert.Equal("archived", tree.Nodes[0].Text);
            Assert.True(project.projectActive);
            Assert.Equal(2, project.projectUnits.Count);
            Assert.IsType<ControlProject>(Priv.get<Panel>(main, "panelUnit").Controls[0]);
        }

        [Fact]
        public void SelectedTreeNodeOpensItsTabAndTheProjectTabOpensAnArchiveProject()
        {
            writeProject("archived", "20001");
            scope.settings.enableArchive = true;
            scope.settings.archiveDirectory = dir;
            main = new FormMain(writeProject("p", "10001"));
            Panel panelUnit = Priv.get<Panel>(main, "panelUnit");

            TreeNode unit = unitNode(project.projectUnits[0]);
            // Calls the AfterSelect handler directly, as a mouse selection would.
            Priv.call(main, "nodeSelected", tree, new TreeViewEventArgs(unit, TreeViewAction.ByMouse));
            Assert.IsType<ControlDimmer>(panelUnit.Controls[0]);
            Assert.True(Priv.get<ToolStripMenuItem>(main, "deleteUnitToolStripMenuItem").Enabled);

            TreeNode archived = tree.Nodes[1].Nodes.Cast<TreeNode>().Single(n => n.Text == "archived");
            Priv.call(main, "nodeSelected", tree, new TreeViewEventArgs(archived, TreeViewAction.ByMouse));
            ControlProject tab = Assert.IsType<ControlProject>(panelUnit.Controls[0]);
            // The project tab's Open button opens the archive project as the current one.
            Priv.click(tab, "btnOpen_Click");
            Assert.Equal("archived", tree.Nodes[0].Text);
            Assert.Equal("20001", project.projectUnits[0].Id);
        }

        [Fact]
        public void UnitDraggedOntoAnHmiMovesIntoItsPort()
        {
            main = new FormMain(writeProject("p", "10001", "10002"));
            // Showing the form lays out the tree, so node Bounds and PointToScreen give real
            // screen points for the drop.
            main.Show();
            project.addUnitOfType(o => { }, UnitTypeEnum.HmiVipexI);
            // Reloads the tree so the added HMI has a node.
            Priv.call(main, "loadTreeList");
            UnitAbstract unit = project.projectUnits[0];
            Hmi hmi = project.projectHmiUnits[0];
            TreeNode hmiNode = FormMain.findNodeByTag(tree.Nodes, hmi);
            System.Drawing.Point at = tree.PointToScreen(new System.Drawing.Point(hmiNode.Bounds.X + 2, hmiNode.Bounds.Y + 2));

            // Answers OK to whatever modal dialog the drop opens.
            Timer timer = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.OK, f => f.Modal);
            // The drop point lies 2 pixels inside the HMI node's top-left corner.
            Priv.call(main, "treeViewMain_DragDrop", tree, new DragEventArgs(new DataObject(unitNode(unit)), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Link));
            timer.Stop();

            // The unit moves into the HMI's first port and leaves the project's unit list.
            Assert.Equal(new[] { unit }, hmi.Ports[0].Units);
            Assert.DoesNotContain(unit, project.projectUnits);

            TreeNode projectNode = tree.Nodes[0]; // an HMI dropped onto the project changes nothing
            at = tree.PointToScreen(new System.Drawing.Point(projectNode.Bounds.X + 2, projectNode.Bounds.Y + 2));
            Priv.call(main, "treeViewMain_DragDrop", tree, new DragEventArgs(new DataObject(FormMain.findNodeByTag(tree.Nodes, hmi)), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Copy));
            Assert.Equal(new[] { hmi }, project.projectHmiUnits);
        }

        [Fact]
        public void NewProjectIsEmptyUnlessTheOpenUnitStays()
        {
            // With ask, leaving a changed unit brings up a question.
            scope.settings.saveUnitOnLeave = yesNoAsk.ask;
            main = new FormMain(writeProject("p", "10001"));
            main.Show(); // the bus is read again in a thread that reports to the window
            Priv.call(main, "nodeSelected", tree, new TreeViewEventArgs(unitNode(project.projectUnits[0]), TreeViewAction.ByMouse));
            Control tab = Priv.get<Panel>(main, "panelUnit").Controls[0];
            // Changing a channel value makes the open unit changed, so New Project asks first.
            UnitTabTests.Field<Panel>(tab, "panelChannels").Controls.OfType<ControlDimmerChannel>().First().MaxVal = 60;

            // Cancel keeps the open unit and the current project.
            Timer answer = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.Cancel, f => f.Modal);
            Priv.click(main, "menuItemFileNewProject_Click");
            answer.Stop();
            Assert.Equal("p", tree.Nodes[0].Text);
            Assert.Single(project.projectUnits); // the unit stays open, and its project too

            // No drops the changes and lets the new project replace the old one.
            answer = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.No, f => f.Modal);
            Priv.click(main, "menuItemFileNewProject_Click");
            answer.Stop();
            System.Threading.Thread reading = Priv.get<System.Threading.Thread>(main, "busReloading");
            while (reading.IsAlive) UnitTabTests.Pump(20);
            Assert.Equal(PEX2.Resources.Default.projectUntitled, tree.Nodes[0].Text);
            Assert.Empty(project.projectUnits);
        }

        [Fact]
        public void ConnectButtonSwitchesToPexOverIpFromTheSettingsAndFollowsTheConnection()
        {
            using (new BusStandIn())
            {
                // The form starts with a serial protocol; the setting changes to PexOverIP only
                // after that.
                scope.settings.protocol = protocolType.PEX;
                main = new FormMain();
                ToolStripButton button = Priv.get<ToolStripButton>(main, "toolStripButton_PortConnect");
                scope.settings.protocol = protocolType.PexOverIP;

                // The first click replaces the protocol with PEX over IP and connects. The button
                // text switches to Disconnect.
                Priv.call(main, "PortConnect_Click", button, EventArgs.Empty);
                ProtocolAbstract protocol = Priv.get<ProtocolAbstract>(main, "protocol");
                Assert.IsType<ProtocolPexOverIP>(protocol);
                Assert.True(protocol.PortConnected);
                Assert.Equal(PEX2.Resources.Default.DisconnectPort, button.Text);

                // The second click disconnects the same protocol object.
                Priv.call(main, "PortConnect_Click", button, EventArgs.Empty);
                Assert.False(protocol.PortConnected);
                Assert.Equal(PEX2.Resources.Default.ConnectPort, button.Text);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, false)]
        [InlineData(DialogResult.No, true)]
        public void DeleteRemovesADisconnectedUnitAfterConfirmation(DialogResult answer, bool kept)
        {
            main = new FormMain(writeProject("p", "10001", "10002"));
            // The menu item clicked with nothing selected must remove nothing and must not throw.
            Priv.get<ToolStripMenuItem>(main, "deleteUnitToolStripMenuItem").PerformClick(); // nothing selected at the start: nothing to delete
            UnitAbstract unit = project.projectUnits[0];
            Priv.set(main, "nodeRightClicked", unitNode(unit));
            // Yes confirms the deletion and No keeps the unit.
            Timer timer = Priv.whenShown<Form>(box => box.DialogResult = answer, f => f.Modal);
            Priv.click(main, "deleteToolStripMenuItem_Click");
            timer.Stop();

            Assert.Equal(kept, project.projectUnits.Contains(unit));
            // The unit's tree node goes or stays together with the unit.
            Assert.Equal(kept, unitNode(unit) != null);
        }

        [Fact]
        public void ClosingSavesTheWindowPositionAndTheNextStartUsesIt()
        {
            scope.settings.remememberLastWindowPosition = true;
            main = new FormMain();
            main.Bounds = new System.Drawing.Rectangle(30, 40, 900, 650);
            // Calls the FormClosing handler directly so it stores the bounds. loadSettings then
            // makes the next FormMain read them back from the file.
            Priv.call(main, "FormMain_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Priv.close(main);
            Settings.loadSettings();

            main = new FormMain();
            Assert.Equal(new System.Drawing.Rectangle(30, 40, 900, 650), main.Bounds);
        }

        [Fact]
        public void SettingsAreSavedFromTheFormAndShownAgain()
        {
            main = new FormMain();
            Settings s = scope.settings;
            // Starts from the defaults and changes each value the settings form shows, so each one
            // differs from its default.
            Settings.loadDefaultSettings(s);
            s.language = language.German;
            s.comPortBaudRate = baudRate.Bd4800;
            s.comPortStopBits = System.IO.Ports.StopBits.Two;
            s.comPortDataBits = 7;
            s.parity = portParity.Odd;
            s.addressType = addressType.Cue;
            s.protocol = protocolType.PexOverIP;
            s.pexBusLoadingStyle = PexBusLoadingStyle.New;
            s.saveUnitOnLeave = yesNoAsk.no;
            s.synchronizationDirectionDefault = synchronizationDirection.keepProjectData;
            s.protocolTimerRepeat = 2500;
            s.comPortReadTimeout = 700;
            s.archiveDirectory = dir;
            s.connectPortOnStartup = s.enableSounds = s.daliManualAddressAssign = false;
            s.useSynchronization = s.readDaliBusOnStartup = s.enableVerboseTooltips = true;
            string expected = serialized(s);

            // The form is constructed while the singleton holds the chosen values. Resetting the
            // singleton before saving means the saved values can only come from the form's
            // controls.
            using (FormSettings form = new FormSettings(main))
            {
                Settings.loadDefaultSettings(s); // only what the form shows is saved again
                Priv.click(form, "formSettingsSaveSettings_Click");
            }
            Settings.loadSettings();
            // Comparing the whole serialized XML checks every serialized member at once.
            Assert.Equal(expected, serialized(Settings.GetSettings()));
            // Saving also points the main form's archive at the new directory.
            Assert.Equal(dir, main.archive.ArchiveDir);

            using (FormSettings form = new FormSettings(main))
            {
                // Defaults resets the form's controls; Both and Bd19200 are the default values
                // checked afterwards.
                Priv.click(form, "btnDefaults_Click");
                Priv.click(form, "formSettingsSaveSettings_Click");
            }
            Settings.loadSettings();
            Assert.Equal(PexBusLoadingStyle.Both, Settings.GetSettings().pexBusLoadingStyle);
            Assert.Equal(baudRate.Bd19200, Settings.GetSettings().comPortBaudRate);
        }

        /// <summary>
        /// Serializes a Settings object to an XML string, so two objects can be compared member by
        /// member.
        /// </summary>
        private static string serialized(Settings s)
        {
            StringWriter w = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(Settings)).Serialize(w, s);
            return w.ToString();
        }
    }
}
