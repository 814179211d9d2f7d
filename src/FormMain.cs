/*
 * Main window of the application: it loads settings and UI language, builds the status bar,
 * archive, bus protocol and current project while a splash screen reports progress, and then shows
 * everything in a tree. The tree has the current project first, with units grouped into folders by
 * unit type and HMI nodes holding ports, screens and scenes, and, when the archive is enabled,
 * every archived project under an archive node. Selecting a node puts a matching control into
 * panelUnit, while context menus, label editing, drag and drop and the toolbar change the project
 * through the shared project, protocol, archive, nodeRightClicked and unitClipboard fields. The
 * tree's event handlers are detached while the tree is rebuilt and attached again afterwards, so
 * the rebuild does not run selection logic. Bus reloads read units on a worker thread and hand the
 * archive, project and tree refresh back to the UI thread with Invoke.
 */
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace PEX2
{
    /// <summary>
    /// Most handlers read the same project, protocol and archive fields, so replacing one of them,
    /// as openProject or PortConnect_Click do, changes what every later action works on.
    /// </summary>
    public class FormMain : Form
    {
        #region Properties
        /// <summary>
        /// Created anew in createProtocol and fed by that protocol's MonitorCommand event, so it
        /// always belongs to the protocol most recently built; the monitor buttons and copy
        /// handlers use it.
        /// </summary>
        private CommandMonitor monitor;

        /// <summary>
        /// Node the context menu was opened for, taken from the mouse position on right click (null
        /// over empty space) or from the selected node on the Apps key; the context menu handlers
        /// act on it, not on the current selection.
        /// </summary>
        private TreeNode nodeRightClicked;

        /// <summary>
        /// Holds the command from the last direct command dialog so the next dialog can start with
        /// it.
        /// </summary>
        private String[] lastDirectCommand;
        /// <summary>
        /// Holds the unit object taken from a node's tag by the copy item; both paste items read
        /// it, and the menus enable them depending on whether it is set and on its unit type.
        /// </summary>
        private UnitAbstract unitClipboard;

        /// <summary>
        /// Shared cache filled by the first getImageList call, so every tree built later reuses the
        /// same images.
        /// </summary>
        public static ImageList treeViewImageList;

        /// <summary>
        /// Order used for units inside each project node; it starts as label ascending and is
        /// passed to loadTreeListProject on every rebuild.
        /// </summary>
        private SortDirection sortDirection = SortDirection.LabelAsc;

        /// <summary>
        /// Created in InitializeComponentManually; btnMonitorRun_Click replaces the run button's
        /// tooltip through it.
        /// </summary>
        private ToolTip toolTipGeneral;

        /// <summary>
        /// Wraps the status strip items; the constructor builds it before the archive, protocol and
        /// projects because all of them receive it.
        /// </summary>
        private StatusBarLine statusBar;

        /// <summary>
        /// Last worker started by reloadBus; its ThreadState decides whether another reload may
        /// start.
        /// </summary>
        private Thread busReloading;

        /// <summary>
        /// Bus access object built by createProtocol; PortConnect_Click replaces it when the
        /// protocol type in the settings no longer matches its class.
        /// </summary>
        private ProtocolAbstract protocol;

        /// <summary>
        /// Current (active) project shown as the first tree node; openProject and
        /// openNewCurrentProject replace it.
        /// </summary>
        private Project project;

        /// <summary>
        /// Exists only while the constructor runs; openNewCurrentProject hands splash.setProgress
        /// to the protocol and archive as a progress callback at startup, which is why that call
        /// comes before the splash is closed and disposed.
        /// </summary>
        private static FormSplash splash;


        #region Methods

        /// <summary>
        /// Each access goes through Settings.GetSettings(), so the form keeps no settings reference
        /// of its own.
        /// </summary>
        private Settings settings
        {
            get { return Settings.GetSettings(); }
        }

        // instance of archive
        public Archive archive { get; private set; }


        #endregion //Methods
        #endregion //Properties

        #region constructors
        /// <summary>
        /// String.Empty reaches openNewCurrentProject, where String.IsNullOrEmpty sends it to the
        /// branch that creates an empty project.
        /// </summary>
        public FormMain()
            : this(String.Empty)
        {
        }

        /// <summary>
        /// The steps run in a fixed order: language before controls, controls before the status
        /// bar, the status bar before archive and protocol, and the protocol before the project,
        /// because each step uses what the previous ones built.
        /// </summary>
        public FormMain(String projectPath)
        {
            // Shown first so that every later step can report its progress on it.
            splash = new FormSplash();
            splash.Show();
            //show splash screen while loading the rest.

            DateTime now = DateTime.Now;

            // The second argument is the percentage; it rises through 0, 5, 10, 25, 30, 35, 65,
            // 85, 95 and 100 as the steps finish.
            splash.setProgress(Resources.Default.loadingProgressInit, 0);
            splash.setProgress(Resources.Default.loadingProgressSettings, 5);

            //load settings
            Settings.GetSettings();
            // Runs before InitializeComponent because ComponentResourceManager.ApplyResources
            // picks localized texts for the thread's CurrentUICulture.
            applyLanguage();

            splash.setProgress(Resources.Default.loadingProgressBase, 10);
            // Creates the designer controls; InitializeComponentManually needs treeViewMain and
            // the monitor buttons to exist.
            InitializeComponent();
            InitializeComponentManually();
            // Exceptions reported through ExceptionHandler appear on the status bar via
            // ExceptionHandler_StatusEvent.
            ExceptionHandler.StatusEvent += new ExceptionHandler.ExceptionStatusEvent(ExceptionHandler_StatusEvent);

            statusBar = new StatusBarLine(statusDropDownToolStrip, statusStripProgressBar, statusStrip);
            // Restores the status message saved in the settings.
            statusBar.addStatusMessage(settings.statusText, settings.statusTextMore, settings.statusType);

            splash.setProgress(Resources.Default.loadingProgressInitArchive, 25);
            // The archive receives the status bar, so it is built after statusBar.
            archive = new Archive(statusBar);

            splash.setProgress(Resources.Default.loadingProgressInitProtocol, 30);
            // Uses the protocol type saved in the settings; an unsupported type throws and
            // construction stops here.
            createProtocol(settings.protocol);

            splash.setProgress(Resources.Default.loadingProgressBus, 35);
            // At startup this can connect the port, read the bus, load the archive and open the
            // project given on the command line; progress moves from 35 to 95 inside it.
            openNewCurrentProject(true, projectPath);
            splash.setProgress(Resources.Default.loadingProgressUI, 95);
            // Builds the tree from the project and archive just loaded.
            loadTreeList();
            // Prints the elapsed startup time to the console.
            Console.WriteLine(DateTime.Now.Subtract(now));

            splash.setProgress(Resources.Default.loadingProgressDone, 100);


            // Shows the welcome control and clears the tree selection; selectTab first calls
            // protocol.deselectUnit, so the protocol must already exist.
            selectTab("welcome");
            splash.close();
            splash.Dispose();


            // Window bounds and splitter positions are restored only when the setting asks for it.
            if (settings.remememberLastWindowPosition)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Bounds = settings.lastWinPosition;
                // A saved splitter1 is applied only when it lies strictly between Panel1MinSize
                // and the width minus Panel2MinSize; with a width of 800, Panel1MinSize 25 and
                // Panel2MinSize 300 the accepted values are 26 to 499, and anything else keeps the
                // designer default.
                if (settings.splitter1 > splitContTreeUnit.Panel1MinSize &&
                    settings.splitter1 < splitContTreeUnit.Width - splitContTreeUnit.Panel2MinSize)
                    splitContTreeUnit.SplitterDistance = settings.splitter1;
                // The same range check as for splitter1, except that a value equal to
                // Panel1MinSize is also accepted.
                if (settings.splitter2 >= splitContUnitMonitor.Panel1MinSize &&
                    settings.splitter2 < splitContUnitMonitor.Width - splitContUnitMonitor.Panel2MinSize)
                    splitContUnitMonitor.SplitterDistance = settings.splitter2;

            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }



            // Applies the saved monitor visibility; showMonitor also writes the value back to the
            // settings.
            showMonitor(settings.showMonitor);
        }
        #endregion //constructors




        #region user form related

        /// <summary>
        /// When some exception happens, update statusbar
        /// </summary>
        /// <param name="message"></param>
        /// <param name="more"></param>
        /// <param name="msgType"></param>
        void ExceptionHandler_StatusEvent(string message, string more, statusMessageType msgType)
        {
            // Uses the NoLog variant of addStatusMessage to show the message and its details.
            statusBar.addStatusMessageNoLog(message, more, msgType);
        }

        /// <summary>
        /// Builds the protocol for the given type, subscribes the connection icon to its state
        /// changes, and creates a new CommandMonitor on lbMonitor that receives the protocol's
        /// monitored commands.
        /// </summary>
        private void createProtocol(protocolType type)
        {
            // Only PEX and PexOverIP are handled; any other value throws NotImplementedException.
            if (type == protocolType.PEX)
                protocol = new ProtocolPex(statusBar);
            else if (type == protocolType.PexOverIP)
                protocol = new ProtocolPexOverIP(statusBar);
            else
            { throw new NotImplementedException("Unknown protocol type"); }
            // From here on, every connection state change of this protocol updates the toolbar
            // button.
            protocol.ConnectionStateChanged += setConnectionIcon;

            monitor = new CommandMonitor(this.lbMonitor);
            protocol.MonitorCommand += monitor.addCommand;
        }

        /// <summary>
        /// With appLoading true it runs the startup sequence (optional bus read, archive load,
        /// project load); with appLoading false it replaces the current project with a default one
        /// and reloads the bus in the background.
        /// </summary>
        private void openNewCurrentProject(bool appLoading, String projectPath)
        {
            // The bus is read at startup only when the setting allows it; the port is connected
            // first only when connectPortOnStartup is set.
            if (appLoading && settings.readBusOnStartup)
            {
                try
                {
                    if (settings.connectPortOnStartup) protocol.connectPort();
                    // Passing splash.setProgress lets the protocol report progress on the splash
                    // screen while reading.
                    protocol.readAllUnits(splash.setProgress);
                    statusBar.hideProgress();
                }
                catch (Exception e)
                {
                    // A failed bus read does not stop startup: the user gets a warning, the
                    // exception is logged as a silent warning, and the archive and project steps
                    // below still run.
                    statusBar.addStatusMessage(PEX2.Resources.Exceptions.BusLoadingFailed,
                                               e.Message,
                                               statusMessageType.Warning);
                    ExceptionHandler.handleThis(e, statusMessageType.SilentWarning);
                }
            }

            if (appLoading)
            {
                splash.setProgress(Resources.Default.loadingProgressLoadArchive, 65);
                // The archive is loaded only when both the archive and its loading at startup are
                // enabled; connectedUnits lets it know which units were found on the bus.
                if (settings.loadArchiveOnStartup && settings.enableArchive)
                    archive.loadArchive(protocol.connectedUnits, splash.setProgress);

                splash.setProgress(Resources.Default.loadingProgressCurProject, 85);
                // No path means a new empty project, as with the parameterless constructor.
                if (String.IsNullOrEmpty(projectPath))//is null or empty
                {
                    //create empty project
                    project = new Project(true, statusBar);
                }
                else
                {
                    // loadProject returns null when loading fails, and the next line then falls
                    // back to an empty project, so project is never null after startup.
                    project = Project.loadProject(true, projectPath, statusBar, null);
                    if (project == null) project = new Project(true, statusBar);
                }
                // Marks the project's units against the units the protocol found on the bus.
                project.updateConnected(this.protocol.connectedUnits);
            }
            else
            {
                //Run with default project
                Project old = project;
                // openProject(null) asks the open unit controls and the project whether they may
                // close; if any refuses, project still refers to the old object.
                openProject(null);
                if (project == old) return; //the old project stays open
                // The new project's unit list is emptied before reloadBus fills the tree again
                // from a fresh bus read.
                project.projectUnits.Clear();
                reloadBus();
            }
        }

        /// <summary>
        /// Makes current language of application from config setting.
        /// </summary>
        private void applyLanguage()
        {
            // Sets the UI culture of the calling thread from the language setting.
            switch (settings.language)
            {
                case language.English:
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                            new System.Globalization.CultureInfo("en-US");
                        break;
                    }
                case language.Czech:
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                            new System.Globalization.CultureInfo("cs-CZ");
                        break;
                    }
                case language.German:
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                            new System.Globalization.CultureInfo("de-DE");
                        break;
                    }
                case language.French:
                    {
                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                            new CultureInfo("fr-FR");
                        break;

                    }
                // Any language value without a case shows a message and falls back to en-US.
                default:
                    {
                        System.Windows.Forms.MessageBox.Show("Selected language not implemented. Rolling back to english.");

                        System.Threading.Thread.CurrentThread.CurrentUICulture =
                             new System.Globalization.CultureInfo("en-US");
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens saved project.
        /// </summary>
        /// <param name="path">Project file path</param>
        public void openProject(String path)
        {
            // Each control in panelUnit is asked through closingUnit whether it may close; the
            // first refusal cancels opening.
            foreach (ControlUnitAbstract uc in panelUnit.Controls)
            {
                if (!uc.closingUnit()) return;
            }

            // project.close() returning false stops here, and the current project stays open.
            if (!project.close()) { return; }
            //return when operating systems dialog cancel loading project

            try
            {
                // The finally block restores the cursor on every exit, including the early returns
                // when loading yields null.
                this.Cursor = Cursors.WaitCursor;

                // Three cases: null creates a default project, String.Empty calls the loadProject
                // overload without a path, and any other string loads that file.
                if (path == null)
                {
                    //load default - overrides saved one.
                    project = new Project(true, statusBar);

                }
                else
                {
                    if (path == String.Empty)
                    {
                        Project ret = Project.loadProject(true, statusBar, null);
                        // A null result leaves the project field as it was and skips the tree
                        // rebuild.
                        if (ret == null) return;
                        project = ret;
                    }
                    else
                    {
                        // project string exists
                        Project ret = Project.loadProject(true, path, statusBar, null);
                        if (ret == null) return;
                        project = ret;
                    }
                }

                // Marks the units of the newly opened project that the protocol found connected.
                project.updateConnected(protocol.connectedUnits);

                // The panel is emptied before the tree is rebuilt, so when the selection below
                // raises BeforeSelect, nodeBeforeSelect finds no control to ask.
                panelUnit.Controls.Clear();
                loadTreeList();

                // A programmatic selection raises AfterSelect with TreeViewAction.Unknown, which
                // nodeSelected ignores, so the tab is shown with the explicit selectTab call that
                // follows.
                treeViewMain.SelectedNode = treeViewMain.TopNode;
                selectTab(treeViewMain.TopNode.Tag);

            }
            catch (Exception e)
            {
                // The short message and the detailed one both carry the path; the detailed one
                // also gets the exception message and stack trace.
                statusBar.addStatusMessage(String.Format(PEX2.Resources.Exceptions.ProjectLoadingFailed1, path),
                                           String.Format(PEX2.Resources.Exceptions.ProjectLoadingFailedMore2, path,
                                                         e.Message + Environment.NewLine + e.StackTrace),
                                           statusMessageType.Error);
                ExceptionHandler.handleThis(e);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Reads bus again in a background thread, reloads archive and reloads project tree list.
        /// </summary>
        public void reloadBus()
        {
            // Only one reload runs at a time: a thread that has neither finished (Stopped) nor
            // been started (Unstarted) makes this call return without doing anything.
            if (busReloading != null && busReloading.ThreadState != System.Threading.ThreadState.Stopped &&
                busReloading.ThreadState != System.Threading.ThreadState.Unstarted)
            {
                // Console trace of the thread state that blocked the new reload.
                Console.WriteLine("1" + busReloading.ThreadState);
                return;
            }

            // Shows the progress bar before the worker starts; the worker's finally block hides
            // it.
            statusBar.setProgress(true);
            // The worker reads the bus itself and does all form and control work through
            // this.Invoke, because form controls must be touched on the UI thread.
            busReloading = new Thread(() =>
            {
                try
                {
                    // Changes the cursor to AppStarting, which marks background work while the UI
                    // stays usable.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.Cursor = Cursors.AppStarting;
                    });
                    try
                    {
                        // Reads on the worker thread without a progress callback, so the UI does
                        // not freeze while the bus is scanned.
                        protocol.readAllUnits();
                    }
                    catch (InvalidOperationException ioe)
                    {
                        // A port that cannot be connected is reported but does not end the worker;
                        // the archive and tree refresh below still run with whatever
                        // connectedUnits holds.
                        statusBar.addStatusMessage(PEX2.Resources.Exceptions.ErrorProtocol,
                                                   PEX2.Resources.Exceptions.portCannotconnect,
                                                   statusMessageType.Error);
                        ExceptionHandler.handleThis(ioe);
                    }

                    // Invoke blocks the worker until the archive, project and tree refresh have
                    // run on the UI thread.
                    this.Invoke((MethodInvoker)delegate
                    {
                        try
                        {
                            archive.loadArchive(protocol.connectedUnits);
                            statusBar.hideProgress();
                            project.updateConnected(protocol.connectedUnits);
                            selectTabAndReloadTree(project);
                        }
                        catch (Exception ex)
                        {
                            ExceptionHandler.handleThis(ex, statusMessageType.SilentError);
                            // Control.Invoke rethrows on the calling thread, so this rethrow
                            // reaches the outer catch on the worker, which adds a status message.
                            throw;
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Reports any failure of the whole worker as a protocol error.
                    statusBar.addStatusMessage(PEX2.Resources.Exceptions.ErrorProtocol, ex.Message, statusMessageType.Error);
                    ExceptionHandler.handleThis(ex, statusMessageType.SilentError);
                }
                finally
                {
                    // Runs on every exit of the worker, so the cursor and progress bar are always
                    // reset.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.Cursor = Cursors.Default;
                        statusBar.hideProgress();
                    });
                }
            });
            // Console traces of the thread state before and after Start.
            Console.WriteLine("2" + busReloading.ThreadState);

            busReloading.Start();
            Console.WriteLine("3" + busReloading.ThreadState);
        }

        /// <summary>
        /// Shows dialog for sending a direct command.
        /// </summary>
        public void sendCommand()
        {
            // Any exception from the command dialog or the protocol is shown as a communication
            // error with the full exception text.
            try
            {
                using (FormCommand frm = new FormCommand(protocol, statusBar))
                {
                    // The dialog starts with the previous command, and its command is kept for the
                    // next time whatever the dialog result.
                    frm.setLastCommand(lastDirectCommand);
                    frm.ShowDialog();
                    lastDirectCommand = frm.command;
                }
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(PEX2.Resources.Exceptions.ErrorCommunication,
                                           ex.ToString(),
                                           statusMessageType.Error);
                ExceptionHandler.handleThis(ex);
            }
        }

        /// <summary>
        /// Selects tab by tag object either from main form tree view or from FormAddressCheck control.
        /// </summary>
        /// <param name="value">Object in the tree list for tab to select. Can be null, for no select.</param>
        public void selectTab(object value)
        {
            // The protocol's unit is deselected for every call, including a null value.
            protocol.deselectUnit();
            this.Cursor = Cursors.WaitCursor;

            // Null changes nothing in the panel; it only resets the cursor.
            if (value == null) { this.Cursor = Cursors.Default; return; } //no tab is selected

            // The finally block resets the cursor for every branch, including the early returns
            // for HMI and unknown values.
            try
            {
                ControlUnitAbstract control;

                // The string "welcome" selects the welcome control and clears the tree selection.
                if (typeof(string) == value.GetType() && (string)value == "welcome")
                {   //welcome tab
                    control = new ControlWelcome();
                    // Clearing the selection avoids highlighting a node while the welcome control
                    // is shown.
                    treeViewMain.SelectedNode = null;
                }
                else if (typeof(Project) == value.GetType())
                {
                    //project tab
                    control = new ControlProject((Project)value, openProject);
                }
                else if (typeof(UnitAbstract).IsInstanceOfType(value))
                {
                    //device tab
                    UnitAbstract unit = (UnitAbstract)value;
                    // The unit gets the current protocol before its control loads it, so a
                    // protocol replaced in PortConnect_Click is picked up when the tab is opened
                    // again.
                    unit.Protocol = protocol;

                    // Chooses the control by unit type: PER610 and PEF150 have their own controls,
                    // the six types listed together share ControlDimmer, and any other type gets
                    // ControlUnknown.
                    switch (unit.UnitType)
                    {
                        case UnitTypeEnum.PER610:
                            control = new ControlPER610(statusBar);
                            break;
                        case UnitTypeEnum.PEA208:
                        case UnitTypeEnum.PED108:
                        case UnitTypeEnum.PED202:
                        case UnitTypeEnum.PEF200:
                        case UnitTypeEnum.PET102:
                        case UnitTypeEnum.PET105:
                            control = new ControlDimmer(statusBar);
                            break;
                        case UnitTypeEnum.PEF150:
                            control = new ControlPEF150(statusBar);
                            break;
                        default:
                            control = new ControlUnknown();
                            break;
                    }
                    // Loads the unit into the new control before it replaces the old one in the
                    // panel.
                    control.loadAndSelectUnit(unit);
                }
                else if (typeof(Hmi).IsInstanceOfType(value))
                {
                    // HMI values are built separately and return early, because the control also
                    // needs the current project and the TreeListUpdated subscription.
                    ControlHmi controlHmi = new ControlHmi();
                    controlHmi.loadUnit((Hmi)value);
                    controlHmi.Dock = DockStyle.Fill;
                    controlHmi.project = this.project;

                    // Old controls are disposed before the collection is cleared; Clear alone
                    // would only detach them.
                    foreach (Control c in this.panelUnit.Controls)
                    {
                        c.Dispose();
                    }
                    panelUnit.Controls.Clear();
                    panelUnit.Controls.Add(controlHmi);

                    // When the HMI control changes the tree data, the whole tree is rebuilt
                    // through controlHmi_TreeListUpdated.
                    controlHmi.TreeListUpdated += new EventHandler(controlHmi_TreeListUpdated);
                    return;
                }
                else
                {
                    //unknown tab
                    statusBar.addStatusMessage(PEX2.Resources.Exceptions.ErrorLoading,
                                               string.Format(PEX2.Resources.Exceptions.ErrorLoadingTab1,
                                                             value.ToString() + " ("
                                                             + value.GetType() + ")"),
                                               statusMessageType.Error);
                    return;
                }

                // The shared end of the Welcome, Project and unit branches: fill the panel and
                // replace its content.
                control.Dock = DockStyle.Fill;
                foreach (Control c in this.panelUnit.Controls)
                {
                    c.Dispose();
                }
                panelUnit.Controls.Clear();
                panelUnit.Controls.Add(control);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void controlHmi_TreeListUpdated(object sender, System.EventArgs e)
        {
            // Rebuilds the whole tree when an HMI control reports a change.
            loadTreeList();
        }

        /// <summary>
        /// Selects tab in main window by value of object and makes appropriate node in tree selected.
        /// </summary>
        /// <param name="value">Reference to Unit object or a common object.</param>
        public void selectTabAndNode(object value)
        {
            // The tab changes only when a node with that exact object as tag is found and the
            // current control allows closing; selectTab is called here because the programmatic
            // selection does not open a tab through nodeSelected.
            if (selectTreeNode(value, treeViewMain.TopNode))
            {
                selectTab(value);
            }
        }

        /// <summary>
        /// Selects node in tree of tag object equality to obj in tnc tree node collection recursivelly.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="topNode"></param>
        /// <returns></returns>
        private bool selectTreeNode(object obj, TreeNode topNode)
        {
            // Depth-first search from topNode through its children only; siblings of the starting
            // node are not visited.
            if (topNode == null) return false;

            // Tags are compared by reference, so only the same object matches, not an equal copy.
            if (topNode.Tag != null && topNode.Tag == obj)
            {
                // A control in the panel that refuses closingUnit makes the whole search return
                // false, so neither node nor tab change.
                if (panelUnit.Controls.Count > 0 && panelUnit.Controls[0] != null && typeof(ControlUnitAbstract).IsInstanceOfType(panelUnit.Controls[0]))
                    if (!((ControlUnitAbstract)panelUnit.Controls[0]).closingUnit()) return false;

                // Setting SelectedNode raises BeforeSelect and AfterSelect with
                // TreeViewAction.Unknown.
                treeViewMain.SelectedNode = topNode;
                return true;
            }
            else
            {
                // The first match in document order ends the search.
                foreach (TreeNode tn in topNode.Nodes)
                    if (selectTreeNode(obj, tn))
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Reloads tree list and selects tab and node of the value.
        /// </summary>
        /// <param name="value"></param>
        public void selectTabAndReloadTree(object value)
        {
            // Used as the refresh callback for project.pasteUnit, project.addNewUnit and the bus
            // reload: rebuild, then show the given object.
            loadTreeList();
            selectTabAndNode(value);
        }

        /// <summary>
        /// Loads tree list in the main forms. Loads informations from project and archive.
        /// Constructs a list of units types as a subfolders of the project 
        /// and units as a children of the folders in the main tree. Explicitly
        /// loads the current project from the project class.
        /// </summary>
        public void loadTreeList()
        {
            // treeViewMain is null only before InitializeComponent has run.
            if (treeViewMain == null) { return; }

            DateTime start = DateTime.Now;

            // Handlers are detached so that clearing and refilling the nodes does not run
            // selection or drag logic; they are attached again after EndUpdate.
            RemoveTreeViewListeners();
            // BeginUpdate stops redrawing until EndUpdate, so the tree is drawn once after all
            // nodes are added.
            treeViewMain.BeginUpdate();

            treeViewMain.HotTracking = false;
            treeViewMain.ShowNodeToolTips = true;

            // All nodes are recreated, so the selection and any drag colors on old nodes are gone
            // after this.
            treeViewMain.Nodes.Clear();

            TreeNode nodeCurrentProject = loadTreeListProject(project, sortDirection);
            // Puts HMI nodes first and type folders after them, each group sorted by text.
            sortUnitTypeFolders(nodeCurrentProject);
            treeViewMain.Nodes.Add(nodeCurrentProject);


            // The archive node is built only when the archive is enabled.
            if (settings.enableArchive)
            {
                // The node text is the resource format filled with the number of archived
                // projects.
                TreeNode archiveNode = new TreeNode(String.Format(Resources.Default.treeNodeArchive1, archive.projects.Count));
                archiveNode.ToolTipText = Resources.Default.treeViewArchive + Environment.NewLine + archive.ArchiveDir;

                archiveNode.ImageKey = treeViewIcons.Archive.ToString();
                archiveNode.SelectedImageKey = archiveNode.ImageKey;
                // The context menu recognizes this node by the Archive tag and shows cmArchive for
                // it.
                archiveNode.Tag = archive;

                // Sorts archive.projects itself by name, so the archive's own list order changes
                // too.
                sortProjects(archive.projects);

                TreeNode subNode;
                // This loop variable hides the project field; inside the loop it is each archived
                // project.
                foreach (Project project in archive.projects)
                {
                    subNode = loadTreeListProject(project, sortDirection);
                    sortUnitTypeFolders(subNode);
                    archiveNode.Nodes.Add(subNode);
                }
                // The archive node starts expanded so the archived projects are visible.
                archiveNode.Expand();
                treeViewMain.Nodes.Add(archiveNode);
            }
            treeViewMain.EndUpdate();
            AddTreeViewListeners();
            // Console trace of how long the rebuild took in milliseconds.
            Console.WriteLine("Reloading treelist timex:" + DateTime.Now.Subtract(start).TotalMilliseconds);

        }

        /// <summary>
        /// Picks tooltip and icon from NewUnit, Active and Connected; NewUnit is checked first, so
        /// a new unit ignores Active, and for example NewUnit false, Active true, Connected false
        /// gives ActiveDisconnected.
        /// </summary>
        public static void nodeSetToolTipAndImage(TreeNode unitNode, UnitAbstract unit)
        {
            if (unit.NewUnit && unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipNewFromBus;
                unitNode.ImageKey = treeViewIcons.NewConnected.ToString();
            }
            else if (unit.NewUnit && !unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipNew;
                unitNode.ImageKey = treeViewIcons.New.ToString();
            }
            else if (unit.Active && unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipActiveConnected;
                unitNode.ImageKey = treeViewIcons.ActiveConnected.ToString();
            }
            else if (unit.Active && !unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipActiveDisconnected;
                unitNode.ImageKey = treeViewIcons.ActiveDisconnected.ToString();
            }
            else if (!unit.Active && unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipInactiveConnected;
                unitNode.ImageKey = treeViewIcons.InactiveConnected.ToString();
            }
            else if (!unit.Active && !unit.Connected)
            {
                unitNode.ToolTipText = Resources.Default.nodeToolTipInactiveDisconnected;
                unitNode.ImageKey = treeViewIcons.InactiveDisconnected.ToString();
            }
            // The selected image equals the normal image so the icon does not change when the node
            // is selected.
            unitNode.SelectedImageKey = unitNode.ImageKey;
        }

        /// <summary>
        /// Builds one project node with its type folders and HMI nodes; as a public static method
        /// it needs no form instance.
        /// </summary>
        public static TreeNode loadTreeListProject(Project treeProject, SortDirection sortDirection)
        {

            // A null project yields a node with the loading-failed text, no tag and no children.
            TreeNode nodeCurrentProject = treeProject == null ?
                        new TreeNode(String.Format(PEX2.Resources.Exceptions.ProjectLoadingFailed1, String.Empty))
                        : new TreeNode(treeProject.projectName);

            if (treeProject == null) return nodeCurrentProject;

            // The active (current) project is expanded and gets a tooltip; any other project
            // starts collapsed.
            if (treeProject.projectActive)
            {
                nodeCurrentProject.ImageKey = treeViewIcons.ProjectActive.ToString();
                nodeCurrentProject.Expand();
                nodeCurrentProject.ToolTipText = Resources.Default.treeViewCurProject;
            }
            else
            {
                nodeCurrentProject.ImageKey = treeViewIcons.Project.ToString();
                nodeCurrentProject.Collapse();
            }
            nodeCurrentProject.SelectedImageKey = nodeCurrentProject.ImageKey;

            // The tag is what selection, context menus and drag and drop use to recognize the
            // project.
            nodeCurrentProject.Tag = treeProject;

            /*make a list of unit types from the current project 
             * for generating subfolders (tag string!!!s)
             */
            sortUnits(treeProject.projectUnits, sortDirection);

            foreach (UnitAbstract unit in treeProject.projectUnits)
            {
                // archiveProject is true for inactive projects, so a connected unit in an archived
                // project turns the project icon to ProjectConnected.
                LoadTreeListUnitFolders(unit, nodeCurrentProject, !treeProject.projectActive);
            }

            // Only type folders exist at this point, because HMI nodes are added below, so only
            // folders get a count, for example "PED108 (3)"; the folder's Name stays the bare
            // type, so key lookups still match.
            foreach (TreeNode nodeFolderType in nodeCurrentProject.Nodes)
                nodeFolderType.Text += " (" + nodeFolderType.Nodes.Count.ToString() + ")";

            // The HMI list is optional; a null list adds no HMI nodes.
            if (treeProject.projectHmiUnits != null)
            {
                foreach (Hmi hmi in treeProject.projectHmiUnits)
                    nodeCurrentProject.Nodes.Add(loadTreeListHmi(hmi));
            }

            return nodeCurrentProject;
        }




        /// <summary>
        /// Builds an HMI node whose children are its port nodes followed by its screen nodes.
        /// </summary>
        public static TreeNode loadTreeListHmi(Hmi hmi)
        {
            TreeNode nodeCurrentHmi = new TreeNode("HMI: " + hmi.Label);
            nodeCurrentHmi.Tag = hmi;
            nodeCurrentHmi.ImageKey = treeViewIcons.Hmi.ToString();
            nodeCurrentHmi.SelectedImageKey = nodeCurrentHmi.ImageKey;

            foreach (HmiPort hmiPort in hmi.Ports)
                nodeCurrentHmi.Nodes.Add(loadTreeListHmiPort(hmiPort));

            foreach (HmiScreen scr in hmi.Screens)
                nodeCurrentHmi.Nodes.Add(loadTreeListHmiScreen(scr));

            return nodeCurrentHmi;
        }
        /// <summary>
        /// Builds a port node recursively; sub-ports come first, then the port's units in type
        /// folders.
        /// </summary>
        public static TreeNode loadTreeListHmiPort(HmiPort hmiPort)
        {
            TreeNode nodeCurrentPort = new TreeNode(hmiPort.ToString());
            nodeCurrentPort.ImageKey = treeViewIcons.Port.ToString();
            nodeCurrentPort.SelectedImageKey = nodeCurrentPort.ImageKey;

            nodeCurrentPort.Tag = hmiPort;
            nodeCurrentPort.Expand();

            foreach (HmiPort subHmiPort in hmiPort.Ports)
            {
                nodeCurrentPort.Nodes.Add(loadTreeListHmiPort(subHmiPort));
            }

            foreach (UnitAbstract unit in hmiPort.Units)
            {
                // false keeps the port node's icon unchanged even when a unit is connected.
                LoadTreeListUnitFolders(unit, nodeCurrentPort, false);
            }
            // Every child, sub-ports included, gets its own child count appended; a sub-port with
            // two children becomes "name (2)".
            foreach (TreeNode subNodeFolderType in nodeCurrentPort.Nodes)
                subNodeFolderType.Text += " (" + subNodeFolderType.Nodes.Count.ToString() + ")";

            return nodeCurrentPort;
        }
        /// <summary>
        /// Builds a screen node with one leaf node per scene.
        /// </summary>
        public static TreeNode loadTreeListHmiScreen(HmiScreen scr)
        {
            TreeNode nodeCurrentScreen = new TreeNode(scr.ToString());
            nodeCurrentScreen.ImageKey = treeViewIcons.Screen.ToString();
            nodeCurrentScreen.SelectedImageKey = nodeCurrentScreen.ImageKey;

            nodeCurrentScreen.Expand();
            nodeCurrentScreen.Tag = scr;

            foreach (HmiScene scn in scr.Scenes)
            {
                nodeCurrentScreen.Nodes.Add(loadTreeListHmiScene(scn));

            }
            return nodeCurrentScreen;
        }
        /// <summary>
        /// Scene nodes are leaves tagged with the scene object.
        /// </summary>
        public static TreeNode loadTreeListHmiScene(HmiScene scn)
        {
            TreeNode nodeCurrentScene = new TreeNode(scn.ToString());
            nodeCurrentScene.ImageKey = treeViewIcons.Scene.ToString();
            nodeCurrentScene.SelectedImageKey = nodeCurrentScene.ImageKey;
            nodeCurrentScene.Tag = scn;

            return nodeCurrentScene;
        }

        /// <summary>
        /// A subordinate method to loadTreeList().
        /// Adds the unit into the folder of its unit type, creating the folder when needed.
        /// </summary>
        /// <param name="unit">Unit with appropriate property</param>
        /// <param name="treeNodeProject">Appropriate node in main form's tree</param>
        /// <param name="archiveProject">True if loading unit from archive, false if loads from
        /// current project</param>
        public static void LoadTreeListUnitFolders(UnitAbstract unit, TreeNode treeNodeProject, bool archiveProject)
        {
            // A folder is found by its Name, which is the unit type text, and created on first
            // use, so units of one type from any order share one folder.
            TreeNode unitFolder;
            //adds folder of the name of type of unit if doesn't already exist
            string unitType = unit.UnitType.ToString();
            if (treeNodeProject.Nodes.ContainsKey(unitType))
            {
                unitFolder = treeNodeProject.Nodes[unitType];
            }
            else
            {
                unitFolder = new TreeNode(unitType);
                unitFolder.Name = unitType;
                // The string tag marks folders: nodeBeforeSelect toggles them instead of
                // selecting, and DragOver refuses drops on them.
                unitFolder.Tag = "type";
                unitFolder.ImageKey = treeViewIcons.Folder.ToString();
                unitFolder.SelectedImageKey = unitFolder.ImageKey;
                treeNodeProject.Nodes.Add(unitFolder);
            }

            // A connected unit turns its folder icon to FolderConnected; in an archived project it
            // also turns the project node icon to ProjectConnected.
            if (unit.Connected)
            {
                unitFolder.ImageKey = treeViewIcons.FolderConnected.ToString();
                unitFolder.SelectedImageKey = unitFolder.ImageKey;
                if (archiveProject)
                {
                    treeNodeProject.ImageKey = treeViewIcons.ProjectConnected.ToString();
                    treeNodeProject.SelectedImageKey = treeNodeProject.ImageKey;
                }
            }
            TreeNode nodeUnit = new TreeNode(unit.Label);
            nodeUnit.Tag = unit;
            // The node's Name is the unit Id, so the node can be found by key from the Id.
            nodeUnit.Name = unit.Id;
            nodeSetToolTipAndImage(nodeUnit, unit);
            unitFolder.Nodes.Add(nodeUnit);
        }

        /// <summary>
        /// Sorts subnodes of the project node by text, HMI nodes go first.
        /// </summary>
        /// <param name="nodeCurrentProject">Last subfolders of the project.</param>
        public static void sortUnitTypeFolders(TreeNode nodeCurrentProject)
        {
            // Splits the children into HMI nodes and all others, sorts each group by text with
            // String.CompareTo and puts the HMI group first.
            List<TreeNode> subNodes = new List<TreeNode>(nodeCurrentProject.Nodes.Count);
            List<TreeNode> subNodesHmi = new List<TreeNode>();
            foreach (TreeNode node in nodeCurrentProject.Nodes)
            {
                // A node with null Text stops the method before the node collection is changed.
                if (node.Text == null) return;
                if (typeof(Hmi).IsInstanceOfType(node.Tag))
                    subNodesHmi.Add(node);
                else subNodes.Add(node);
            }

            // String.CompareTo compares with the current culture, so the order can differ between
            // UI languages.
            subNodesHmi.Sort(delegate(TreeNode t1, TreeNode t2)
            {
                return t1.Text.CompareTo(t2.Text);
            });

            subNodes.Sort(delegate(TreeNode t1, TreeNode t2)
            { return t1.Text.CompareTo(t2.Text); });

            // Clear and re-add is how the new order is written into the TreeNodeCollection.
            nodeCurrentProject.Nodes.Clear();
            foreach (TreeNode t in subNodesHmi)
                nodeCurrentProject.Nodes.Add(t);
            foreach (TreeNode t in subNodes)
                nodeCurrentProject.Nodes.Add(t);

        }

        /// <summary>
        /// Static method to sort unit list by specified sorting order.
        /// Sorts either label or id in asc or desc.
        /// </summary>
        /// <param name="list">List to sort, should be project unit list</param>
        /// <param name="sortDirection">Value for sort</param>
        public static void sortUnits(List<UnitAbstract> list, SortDirection sortDirection)
        {
            // If any unit has no Id, the list is left unsorted in every sort direction.
            if (!list.TrueForAll(u => u.Id != null)) return;
            switch (sortDirection)
            {
                // Ids are five-digit strings (changeSerialNumber stores them with D5), so string
                // order equals numeric order: "00042" comes before "00100".
                case SortDirection.idAsc:
                    {
                        list.Sort(delegate(UnitAbstract u1, UnitAbstract u2)
                        {
                            if (u1.Id == null) return -1;
                            if (u2.Id == null) return 1;
                            return u1.Id.CompareTo(u2.Id);
                        });
                        break;
                    }
                // The same comparison with the operands swapped gives descending order.
                case SortDirection.idDesc:
                    {
                        list.Sort(delegate(UnitAbstract u1, UnitAbstract u2)
                        {
                            if (u2.Id == null) return -1;
                            return u2.Id.CompareTo(u1.Id);
                        });
                        break;
                    }
                // Label ascending is the form's default order; a null label on the left operand
                // sorts it first.
                case SortDirection.LabelAsc:
                    {
                        list.Sort(delegate(UnitAbstract u1, UnitAbstract u2)
                        {
                            if (u1.Label == null) return -1;
                            return u1.Label.CompareTo(u2.Label);
                        });
                        break;
                    }
                case SortDirection.LabelDesc:
                    {
                        list.Sort(delegate(UnitAbstract u1, UnitAbstract u2)
                        {
                            if (u2.Label == null) return -1;
                            return u2.Label.CompareTo(u1.Label);
                        });
                        break;
                    }
            }
        }

        /// <summary>
        /// Sorts the list in place by project name.
        /// </summary>
        private static void sortProjects(List<Project> list)
        {
            list.Sort(delegate(Project p1, Project p2)
            {
                return p1.projectName.CompareTo(p2.projectName);
            });
        }

        #region TreeView Listeners setup
        /// <summary>
        /// Attaches the nine tree handlers; each call must be matched by one
        /// RemoveTreeViewListeners call, or the handlers would run twice per event.
        /// </summary>
        private void AddTreeViewListeners()
        {

            this.treeViewMain.AfterLabelEdit += new NodeLabelEditEventHandler(treeViewMain_AfterLabelEdit);
            this.treeViewMain.MouseUp += new MouseEventHandler(treeViewMain_MouseUp);
            this.treeViewMain.AfterSelect += new TreeViewEventHandler(nodeSelected);
            this.treeViewMain.BeforeLabelEdit += new NodeLabelEditEventHandler(treeViewMain_BeforeLabelEdit);
            this.treeViewMain.BeforeSelect += new TreeViewCancelEventHandler(nodeBeforeSelect);

            this.treeViewMain.ItemDrag += new ItemDragEventHandler(treeViewMain_ItemDrag);
            this.treeViewMain.DragOver += new DragEventHandler(treeViewMain_DragOver);
            this.treeViewMain.DragDrop += new DragEventHandler(treeViewMain_DragDrop);
            this.treeViewMain.KeyUp += new KeyEventHandler(treeViewMain_KeyUp);

        }

        /// <summary>
        /// Removing with new delegate instances works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        private void RemoveTreeViewListeners()
        {

            this.treeViewMain.AfterLabelEdit -= new NodeLabelEditEventHandler(treeViewMain_AfterLabelEdit);
            this.treeViewMain.MouseUp -= new MouseEventHandler(treeViewMain_MouseUp);
            this.treeViewMain.AfterSelect -= new TreeViewEventHandler(nodeSelected);
            this.treeViewMain.BeforeLabelEdit -= new NodeLabelEditEventHandler(treeViewMain_BeforeLabelEdit);
            this.treeViewMain.BeforeSelect -= new TreeViewCancelEventHandler(nodeBeforeSelect);

            this.treeViewMain.ItemDrag -= new ItemDragEventHandler(treeViewMain_ItemDrag);
            this.treeViewMain.DragOver -= new DragEventHandler(treeViewMain_DragOver);
            this.treeViewMain.DragDrop -= new DragEventHandler(treeViewMain_DragDrop);
            this.treeViewMain.KeyUp -= new KeyEventHandler(treeViewMain_KeyUp);
        }

        #endregion



        /// <summary>
        /// Searches tree node collection recursively for node with tag of obj.
        /// </summary>
        /// <param name="tnc"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static TreeNode findNodeByTag(TreeNodeCollection tnc, object tag)
        {
            // Depth-first search by tag reference; returns null when nothing matches.
            foreach (TreeNode node in tnc)
            {
                if (node.Tag != null && node.Tag == tag)
                    return node;
                TreeNode temp = findNodeByTag(node.Nodes, tag);
                if (temp != null)
                {
                    // Each node whose subtree holds the match is expanded as the recursion
                    // returns, so the found node becomes visible.
                    node.Expand();
                    return temp;
                }
            }
            return null;
        }

        #region treeListMenu Listeners

        /// <summary>
        /// Decides whether node can be selected (and tab can be changed)
        /// if so allows, if not blocks, each unit tab/control decides
        /// wheter can be changed by calling closingUnit().
        /// </summary>
        /// <param name="sender">TreeNode selected now</param>
        /// <param name="e"></param>
        private void nodeBeforeSelect(Object sender, TreeViewCancelEventArgs e)
        {
            // Handlers are detached while this runs, so the Collapse and Expand calls below do not
            // raise nested handling; finally attaches them again.
            RemoveTreeViewListeners();
            try
            {
                // Expand, collapse and keyboard selections pass without asking the open control.
                if (e.Action == TreeViewAction.Collapse || e.Action == TreeViewAction.Expand ||
                    e.Action == TreeViewAction.ByKeyboard)
                {
                    return; //don't process
                }

                // Clicking a type folder only toggles it and cancels the selection, so folders
                // never become the selected node by mouse.
                if (e.Node != null && e.Node.Tag != null && e.Node.Tag is String) //exception of folder type
                {
                    if (e.Node.IsExpanded) e.Node.Collapse();
                    else e.Node.Expand();
                    e.Cancel = true;
                    return;
                }

                // The open control decides through closingUnit whether the user may leave it; a
                // refusal cancels the selection and the tree stays on the old node.
                if (panelUnit != null && panelUnit.Controls != null &&
                    panelUnit.Controls.Count > 0 &&
                    panelUnit.Controls[0] != null &&
                    typeof(ControlUnitAbstract).IsInstanceOfType(panelUnit.Controls[0])) //there should be always at least one control
                    if (!((ControlUnitAbstract)panelUnit.Controls[0]).closingUnit())
                    {
                        e.Cancel = true;
                        // Console trace printed when the selection is cancelled.
                        Console.WriteLine("Sem zabrzdil ja, before selekt");
                    }

            }
            finally
            {
                AddTreeViewListeners();
            }
        }

        /// <summary>
        /// React on the action for choosen Node (when Node selected).
        /// </summary>
        /// <param name="o"></param>
        /// <param name="trvE"></param>
        private void nodeSelected(Object o, TreeViewEventArgs trvE)
        {

            // The delete item starts disabled and is enabled below only for an HMI or for an
            // active unit that is not connected.
            deleteUnitToolStripMenuItem.Enabled = false;

            if (trvE.Node == null || trvE.Node.Tag == null) { return; }

            if (typeof(UnitAbstract).IsInstanceOfType(trvE.Node.Tag) ||
                typeof(Project).IsInstanceOfType(trvE.Node.Tag) ||
                typeof(Hmi).IsInstanceOfType(trvE.Node.Tag))
            {
                // TreeViewAction.Unknown marks a selection made by code, such as selectTreeNode or
                // openProject; those callers open the tab themselves.
                if (trvE.Action != TreeViewAction.Unknown)
                {
                    selectTab(trvE.Node.Tag);

                    if ((typeof(UnitAbstract).IsInstanceOfType(trvE.Node.Tag) && !((UnitAbstract)trvE.Node.Tag).Connected && ((UnitAbstract)trvE.Node.Tag).Active) ||
                        typeof(Hmi).IsInstanceOfType(trvE.Node.Tag))
                        deleteUnitToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void treeViewMain_KeyUp(object sender, KeyEventArgs e)
        {
            // The Apps (context menu) key opens the same menu as a right click, placed at the
            // bottom right corner of the selected node.
            if (e.KeyData == Keys.Apps)
            {
                if (treeViewMain.SelectedNode == null) return;
                nodeRightClicked = treeViewMain.SelectedNode;
                Point p;
                p = new Point(treeViewMain.SelectedNode.Bounds.Right, treeViewMain.SelectedNode.Bounds.Bottom);
                showTreeViewContextMenu(p);
                e.Handled = true;
                // Console trace for the Apps key.
                Console.WriteLine("Tomooo?");
            }
            else if (e.KeyData == Keys.Delete)
            {
                // The Delete key removes the selected unit or HMI through
                // DeleteSelectedItemInTree.
                if (treeViewMain != null && treeViewMain.SelectedNode != null)
                    DeleteSelectedItemInTree(treeViewMain.SelectedNode.Tag);
            }
        }

        /// <summary>
        /// Shows the context menu for the node under the mouse on right click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_MouseUp(Object sender, MouseEventArgs e)
        {
            // The node under the cursor may be null, in which case showTreeViewContextMenu returns
            // without a menu.
            if (e.Button == MouseButtons.Right)
            {
                nodeRightClicked = treeViewMain.GetNodeAt(e.Location);
                showTreeViewContextMenu(e.Location);
            }
        }



        /// <summary>
        /// Sets items in right click context menu in the treeView
        /// according to the selected node in the treeview.
        /// </summary>
        /// <param name="point"></param>
        private void showTreeViewContextMenu(Point point)
        {
            // The menu is chosen by the exact runtime type of the node tag: Archive, Project or a
            // UnitAbstract.
            if (nodeRightClicked == null) return;

            if (nodeRightClicked.Tag == null)
            {
                // Console trace for a node without tag.
                Console.WriteLine("CM: Zmrd nic");
            }
            else if (nodeRightClicked.Tag.GetType() == typeof(Archive))
            {
                Console.WriteLine("CML: Jejky archive");
                cmArchive.Show(treeViewMain, point);
            }
            else if (nodeRightClicked.Tag.GetType() == typeof(Project))
            {
                Console.WriteLine("CM: Jejky projekt");
                // Archived projects get the open/info menu, and the active project gets the
                // paste-as-new menu.
                if (!((Project)nodeRightClicked.Tag).projectActive)
                {
                    cmArchiveProject.Show(treeViewMain, point);
                }
                else
                {
                    cmCurrentProject.Show(treeViewMain, point);
                    if (unitClipboard != null)
                    {
                        pasteAsNewToolStripMenuItem.Enabled = true;
                        // The paste item names the Id of the unit on the clipboard.
                        pasteAsNewToolStripMenuItem.Text = Resources.Default.treeViewPaste + " " + unitClipboard.Id;
                    }
                    else
                    {
                        pasteAsNewToolStripMenuItem.Text = Resources.Default.treeViewPaste;
                        pasteAsNewToolStripMenuItem.Enabled = false;
                    }
                }

            }
            else
            {
                // Type folders get no menu.
                if (nodeRightClicked.Tag == typeof(String) && nodeRightClicked.Tag.ToString() == "type")
                {
                    return;
                }
                else if (typeof(UnitAbstract).IsInstanceOfType(nodeRightClicked.Tag))
                {
                    // Overwrite paste is enabled only when the clipboard holds a unit, the target
                    // is active and both have the same UnitType.
                    if (unitClipboard != null && ((UnitAbstract)nodeRightClicked.Tag).Active &&
                        unitClipboard.UnitType == ((UnitAbstract)nodeRightClicked.Tag).UnitType)
                    {
                        pasteUnitToolStripMenuItem.Enabled = true;
                        pasteUnitToolStripMenuItem.Text = Resources.Default.treeViewPaste + " " + unitClipboard.Label;
                    }
                    else if (unitClipboard != null)
                    {
                        pasteUnitToolStripMenuItem.Text = Resources.Default.treeViewPaste + " " + unitClipboard.Label;
                        pasteUnitToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        pasteUnitToolStripMenuItem.Text = Resources.Default.treeViewPaste;
                        pasteUnitToolStripMenuItem.Enabled = false;
                    }
                    // Active units can be renamed; serial number change and delete are
                    // additionally limited to units that are not connected.
                    if (((UnitAbstract)nodeRightClicked.Tag).Active)
                    {
                        changeLabeltoolStripMenuItem.Enabled = true;
                        if (!((UnitAbstract)nodeRightClicked.Tag).Connected)
                        {
                            changeSerialToolStripMenuItem.Enabled = true;
                            deleteToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            changeSerialToolStripMenuItem.Enabled = false;
                            deleteToolStripMenuItem.Enabled = false;
                        }
                    }
                    else
                    {
                        changeLabeltoolStripMenuItem.Enabled = false;
                        changeSerialToolStripMenuItem.Enabled = false;
                        deleteToolStripMenuItem.Enabled = false;
                    }
                    cmUnit.Show(treeViewMain, point);
                }
                else
                {
                    // Console trace for other tags, such as HMI, port, screen or scene nodes.
                    Console.WriteLine("EEEEH coze? zeby node?");
                }
            }
        }

        /// <summary>
        /// Changes archive directory. Opens folder browser dialog to specify it.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void changeArchiveDir(Object o, EventArgs e)
        {
            // The folder dialog starts at the current archive directory.
            String archiveDir = Archive.selectArchiveDir(archive.ArchiveDir);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // An empty or cancelled selection leaves the archive unchanged; the finally block
                // still resets the cursor.
                if (String.IsNullOrEmpty(archiveDir)) return;
                archive.ArchiveDir = archiveDir;
                // Reloads the archive from the new directory with the connected units; without a
                // protocol it passes null and logs a silent warning.
                if (protocol != null)
                    archive.loadArchive(protocol.connectedUnits);
                else
                {
                    archive.loadArchive(null);
                    ExceptionHandler.handleThis("protocol is null in formMain.changeArchiveDir",
                                                 statusMessageType.SilentWarning);
                }
                // Rebuilds the tree so the archive node shows the projects of the new directory.
                loadTreeList();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens project from project tree.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void openProjectFromTree(Object o, EventArgs e)
        {
            // Only an archived (inactive) project can be opened from the tree; it is opened from
            // its Path.
            if (nodeRightClicked != null && nodeRightClicked.Tag != null &&
                nodeRightClicked.Tag.GetType() == typeof(Project) &&
                (!((Project)nodeRightClicked.Tag).projectActive))
            {
                openProject(((Project)nodeRightClicked.Tag).Path);
                // Clears the stored node because the tree has been rebuilt and that node no longer
                // belongs to it.
                nodeRightClicked = null;
            }
        }

        /// <summary>
        /// Selects tab when project tag item is selected.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void projectInfoToolStripMenuItem_Click(Object o, EventArgs e)
        {
            // Shows the project tab first and then highlights the node; the programmatic selection
            // does not open the tab a second time.
            if (nodeRightClicked != null && nodeRightClicked.Tag != null &&
                nodeRightClicked.Tag.GetType() == typeof(Project))
            {
                selectTab(nodeRightClicked.Tag);
                treeViewMain.SelectedNode = nodeRightClicked;
            }
        }

        /// <summary>
        /// Opens selected unit from tree in the main screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the unit's tab, then highlights its node.
            selectTab(nodeRightClicked.Tag);
            treeViewMain.SelectedNode = nodeRightClicked;
        }

        /// <summary>
        /// Copies selected unit into clipboard.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void copyUnitToolStripMenuItem_Click(Object o, EventArgs e)
        {
            // Only unit nodes can be copied; the clipboard keeps the unit object from the tag.
            if (nodeRightClicked != null &&
                typeof(UnitAbstract).IsInstanceOfType(nodeRightClicked.Tag))
                unitClipboard = (UnitAbstract)nodeRightClicked.Tag;
        }

        /// <summary>
        /// Pastes selected unit from clipboard overwriting unit of the same type
        /// on the bus.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void pasteUnitToolStripMenuItem_Click(Object o, EventArgs e)
        {
            // Overwriting requires the target tag to have exactly the clipboard unit's runtime
            // type.
            if (nodeRightClicked != null && unitClipboard != null &&
                nodeRightClicked.Tag.GetType() == unitClipboard.GetType())
            {
                ((UnitAbstract)nodeRightClicked.Tag).copyFrom(unitClipboard);
                // Reselects the target so its tab shows the copied values.
                selectTabAndNode(nodeRightClicked.Tag);
                // The status message names the overwritten target Id and the source Id.
                statusBar.addStatusMessage(String.Format(Resources.Default.UnitPastedOverwrite2,
                                                         ((UnitAbstract)nodeRightClicked.Tag).Id,
                                                         unitClipboard.Id),
                                           statusMessageType.Success);
            }
        }

        /// <summary>
        /// Pastes selected unit from clipboard adding new unit of the type to the bus.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void pasteAsNewToolStripMenuItem_Click(Object o, EventArgs e)
        {
            try
            {
                // pasteUnit returns true when a new unit was added and false when an existing one
                // was overwritten, and the status message is chosen to match; it refreshes the
                // tree through selectTabAndReloadTree.
                if (project.pasteUnit(selectTabAndReloadTree, unitClipboard))
                    statusBar.addStatusMessage(String.Format(Resources.Default.UnitPastedNew1, unitClipboard.Id),
                                           statusMessageType.Success);
                else
                    statusBar.addStatusMessage(String.Format(Resources.Default.UnitPastedOverwrite2,
                                                         unitClipboard.Id, unitClipboard.Label),
                                           statusMessageType.Success);
            }
            catch (Exception ex)
            {
                // Failures show the message and stack trace on the status bar and go to the
                // exception handler.
                statusBar.addStatusMessage(PEX2.Resources.Exceptions.Error, ex.Message + Environment.NewLine + ex.StackTrace, statusMessageType.Error);
                ExceptionHandler.handleThis(ex);
            }
        }



        /// <summary>
        /// Action on the end of the unit's label edit. (after the units label edit - set the value)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A valid label is stored on the unit and the node text is set from the unit; an
            // invalid one cancels the edit so the node keeps its old text.
            if (changeUnitLabel(e.Node.Tag, e.Label))
            {
                this.treeViewMain.SelectedNode = e.Node;
                e.Node.Text = ((UnitAbstract)e.Node.Tag).Label;
                e.CancelEdit = false;
            }
            else e.CancelEdit = true;
        }

        /// <summary>
        /// Sets the unit label with check (2 to 20 chars).
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="newLabel"></param>
        /// <returns></returns>
        private bool changeUnitLabel(Object unit, String newLabel)
        {
            // Only units can be renamed; any other tag gives an error message and false.
            if (typeof(UnitAbstract).IsInstanceOfType(unit))
            {
                // The label must have 2 to 20 characters: "A" and a 21-character text are
                // rejected, "Hall lights" is accepted; e.Label is null when the user ends the edit
                // without a change, which is also rejected.
                if (newLabel != null && newLabel.Length > 1 && newLabel.Length < 21)
                {
                    // The old label is kept for the status message that shows the old and new
                    // names.
                    String tmpLabel = ((UnitAbstract)unit).Label;
                    ((UnitAbstract)unit).Label = newLabel;
                    statusBar.addStatusMessage(String.Format(Resources.Default.LabelChanged2,
                                                             tmpLabel,
                                                             ((UnitAbstract)unit).Label),
                                               statusMessageType.Success);
                    return true;
                }
                else
                {
                    statusBar.addStatusMessage(String.Format(Resources.Default.LabelNotChanged1, ((UnitAbstract)unit).Label),
                                               statusMessageType.Warning);
                    return false;
                }
            }
            else
            {
                statusBar.addStatusMessage(String.Format(Resources.Default.LabelNotChanged1, String.Empty),
                                           statusMessageType.Error);
                return false;
            }
        }

        /// <summary>
        /// Changes serial number of unit with dialog check whether this serial number
        /// is already used by another device and cannot be changed this way.
        /// When changed, loads the unit tab and marks the project as changed.
        /// </summary>
        /// <param name="unit">Unit to change</param>
        /// <returns>True when changed, false if aborted</returns>
        private bool changeSerialNumber(Object unit)
        {
            // Returns false at once for anything that is not a unit.
            if (!typeof(UnitAbstract).IsInstanceOfType(unit)) return false;

            FormInputBox frm = new FormInputBox(Resources.Default.ChangeSerialNumber,
                                Resources.Default.EnterNewSerialNumber);
            frm.valueStr = ((UnitAbstract)unit).Id;
            // The input box takes at most five characters, the length every Id must have.
            frm.setMaxInputLength(5);
            frm.ShowDialog();
            // A dialog closed without OK is disposed and changes nothing.
            if (frm.DialogResult != DialogResult.OK) { frm.Dispose(); return false; }

            String idString = frm.valueStr;
            frm.Dispose();
            if (idString == null) return false;
            int idInt;

            // The value must have exactly five characters and parse as an integer: "00042" is
            // accepted, "4200" is rejected for its length.
            if (idString.Length != 5 || !Int32.TryParse(idString, out idInt))
            {
                statusBar.addStatusMessage(PEX2.Resources.Default.IdNotChanged,
                                           PEX2.Resources.Default.IdMustBe5Chars,
                                           statusMessageType.Warning);
                return false;
            }

            // Entering the current Id reports success without changing anything.
            if (idString == ((UnitAbstract)unit).Id)
            {
                statusBar.addStatusMessage(PEX2.Resources.Default.IdChanged, statusMessageType.Success);
                return true;
            }

            // An Id already used by another unit in the project is refused.
            if (project.unitWithSameId(idString) != null)
            {
                statusBar.addStatusMessage(PEX2.Resources.Default.IdNotChanged,
                                           PEX2.Resources.Default.IdInUse,
                                           statusMessageType.Warning);

                return false;
            }
            ((UnitAbstract)unit).Id = idInt.ToString("D5");

            // Reloads the unit's tab with the new Id and marks the project as changed, so saving
            // is offered.
            selectTab(unit);
            project.projectChanged = true;
            statusBar.addStatusMessage(PEX2.Resources.Default.IdChanged, statusMessageType.Success);

            return true;
        }

        /// <summary>
        ///  Allows label edit only if the node's tag meets the change label condition.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // UnitAbstract.changeLabelCondition decides whether a node's tag may be renamed; every
            // other node keeps its text.
            if (UnitAbstract.changeLabelCondition(e.Node.Tag))
                e.CancelEdit = false;
            else
                e.CancelEdit = true;
        }

        /// <summary>
        /// Handles DD in treeView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_DragDrop(object sender, DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, so they are converted to the tree's client
            // coordinates before finding the node.
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode nod = treeViewMain.GetNodeAt(pt);

            if (nod == null) return;
            if (nod.Tag == null) return;

            // Dropping on an active unit or the active project pastes the dragged unit through
            // project.pasteUnit, which refreshes the tree.
            if (
                (typeof(UnitAbstract).IsInstanceOfType(nod.Tag) && ((UnitAbstract)nod.Tag).Active) ||
                (typeof(Project).IsInstanceOfType(nod.Tag) && ((Project)nod.Tag).projectActive)
               )
            {
                TreeNode tn = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (tn != null && tn.Tag is UnitAbstract) project.pasteUnit(selectTabAndReloadTree, (UnitAbstract)tn.Tag);
            }

            else if (nod.Tag as Hmi != null)
            {
                TreeNode tn = e.Data.GetData(typeof(TreeNode)) as TreeNode;

                if (tn == null) return;
                if (tn.Tag == null) return;
                UnitAbstract movedUnit = tn.Tag as UnitAbstract;

                if (movedUnit != null)
                {
                    Hmi hmi = nod.Tag as Hmi;
                    // The move works only for an HMI with exactly one port; with zero or several
                    // ports an error is reported and nothing moves.
                    if (hmi.Ports.Count == 1)
                    {
                        if (
                            MessageBox.Show("R U SHURE 2 MOV DA SHIT?",
                                             "O RLY?",
                                             MessageBoxButtons.OKCancel,
                                             MessageBoxIcon.Question) != DialogResult.OK) return;

                        project.projectUnits.Remove(movedUnit);
                        hmi.Ports[0].Units.Add(movedUnit);
                        // The tree is rebuilt so the unit shows under the port instead of the
                        // project.
                        loadTreeList();
                    }
                    else
                        ExceptionHandler.handleThis("Move failed, unknown port",
                                                    "I do know whichport is it",
                                                    statusMessageType.Error);
                }
            }
        }

        /// <summary>
        /// Handles Drag over the TREE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_DragOver(object sender, DragEventArgs e)
        {
            // Converts the screen position to tree coordinates to find the node under the cursor.
            Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));



            TreeNode nod = treeViewMain.GetNodeAt(pt);
            // Console trace of the drag data type.
            Console.WriteLine(e.Data.GetType().ToString());


            Color selectableColor = Color.Lavender;
            Color selectableColorActive = Color.DarkKhaki;
            Color selectableColorHMI = Color.GreenYellow;

            // Without a node or tag under the cursor nothing may be dropped.
            if (nod == null || nod.Tag == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Active units accept Link and are colored; inactive units refuse.
            if (typeof(UnitAbstract).IsInstanceOfType(nod.Tag))
            {
                if (((UnitAbstract)nod.Tag).Active)
                {
                    e.Effect = DragDropEffects.Link;
                    // The BackColor stays on the node until the next rebuild creates new nodes.
                    nod.BackColor = selectableColorActive;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    nod.BackColor = selectableColor;
                }
            }
            else
            {
                // Hovering over a type folder expands it but does not accept a drop.
                if (typeof(String).IsInstanceOfType(nod.Tag)) // When TreeNode is DEVICE TYPE ONLY!
                {
                    nod.BackColor = selectableColor;
                    e.Effect = DragDropEffects.None;
                    if (!nod.IsExpanded) nod.Expand();
                }
                else if (nod.Tag is Project && ((Project)nod.Tag).projectActive) // if its actual project to store Hmi
                {
                    nod.BackColor = selectableColorActive;
                    e.Effect = DragDropEffects.Copy;

                }
                else if (nod.Tag as Hmi != null)
                {
                    nod.BackColor = selectableColorHMI;
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
                // Console trace of the hovered node and position.
                Console.WriteLine("Drogy {0}  at pos x {1}, y {2}", nod.ToString(), e.X, e.Y);
            }
        }

        /// <summary>
        /// Handles Drag item in treeView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewMain_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only unit and HMI nodes can be dragged; folders, ports, screens and scenes cannot.
            if (e.Item != null && typeof(TreeNode).IsInstanceOfType(e.Item) &&
                ((typeof(UnitAbstract).IsInstanceOfType(((TreeNode)e.Item).Tag)) ||
                (e.Item as TreeNode).Tag as Hmi != null))
            {
                //Dragging an item, when its not a folder or port
                DoDragDrop(e.Item, DragDropEffects.All | DragDropEffects.Link);
                // Console trace printed once the drag has ended.
                Console.WriteLine("Dragy");
            }
        }

        #endregion


        /// <summary>
        /// Reloads bus by new thread, so the UI gets unfreezed.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemToolsReload_Click(Object o, EventArgs e)
        {
            // Starts the background bus reload; a reload already running makes this call do
            // nothing.
            reloadBus();
        }

        /// <summary>
        /// Saves project as dialog, if project was not yet saved.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemFileSaveProject_Click(Object o, EventArgs e)
        {
            // The tree is rebuilt so the project node shows the saved name and state.
            project.saveProject();
            loadTreeList();
        }

        /// <summary>
        /// On menuItemFileSaveProjectAs click => saves project to file specified in saveAs dialog.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemFileSaveProjectAs_Click(Object o, EventArgs e)
        {
            // The tree is rebuilt so the project node shows the new name.
            project.saveProjectAs();
            loadTreeList();
        }

        /// <summary>
        /// Calls openProject() method.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemFileOpenProject_Click(Object o, EventArgs e)
        {
            // String.Empty makes openProject call the loadProject overload that takes no path.
            openProject(String.Empty);
        }

        /// <summary>
        /// Closes the application.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemFileExit_Click(Object o, EventArgs e)
        {
            // Closes, disposes and ends the application through closePEX.
            closePEX();
        }

        /// <summary>
        /// Opens the about form.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemHelpAbout_Click(Object o, EventArgs e)
        {
            // The about dialog is modal and disposed when closed.
            using (FormAbout frm = new FormAbout())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows settings dialog (form).
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemToolsSettings_Click(Object o, EventArgs e)
        {
            showSettingsDialog();
        }

        /// <summary>
        /// Shows settings dialog and reports saved settings.
        /// </summary>
        private void showSettingsDialog()
        {
            // FormSettings gets the main form; a status message appears only when the dialog ends
            // with OK.
            using (FormSettings frm = new FormSettings(this))
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                    statusBar.addStatusMessage(Resources.Default.SettingsSaved, statusMessageType.Success);
            }
        }


        /// <summary>
        /// Shows dialog for sending hex command to the bus bypassing protocol.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemToolsEnterCommand_Click(Object o, EventArgs e)
        {
            sendCommand();
        }

        private void menuItemShowMonitor_Click(Object o, EventArgs e)
        {
            // Toggles the monitor from the menu item's checked state.
            if (menuItemShowMonitor.Checked)
                showMonitor(false);
            else
                showMonitor(true);
        }

        /// <summary>
        /// Keeps four things in step: panel visibility, the collapsed lower split panel, the menu
        /// check mark and the saved setting.
        /// </summary>
        private void showMonitor(Boolean show)
        {
            panelMonitor.Visible = show;
            splitContUnitMonitor.Panel2Collapsed = !show;
            menuItemShowMonitor.Checked = show;
            settings.showMonitor = show;
        }

        /// <summary>
        /// Shows dialog for checking addresses on the bus.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemToolsAddressCheck_Click(Object o, EventArgs e)
        {
            // The address check form is modeless and owned by this form; selectTabAndNode lets it
            // show a unit in the main window.
            FormAddressCheck form = new FormAddressCheck(project, selectTabAndNode);
            form.Show(this);
        }



        /// <summary>
        /// Shows dialog for exporting current project.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemExportProjectUnits_Click(Object o, EventArgs e)
        {
            exportProject();
        }

        /// <summary>
        /// Exports project in open dialog calls dialog FormExport
        /// </summary>
        private void exportProject()
        {
            // The export dialog's result message is shown for OK and Abort; any other result shows
            // nothing.
            using (FormExport frm = new FormExport(project))
            {
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK || res == DialogResult.Abort)
                    statusBar.addStatusMessage(frm.returnMessage, frm.returnMessageMore, frm.returnState);
            }
        }

        /// <summary>
        /// Creates new project (asks to save and save if true).
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void menuItemFileNewProject_Click(Object o, EventArgs e)
        {
            // A project that refuses to close stops the new-project action; openNewCurrentProject
            // then opens a default project and reloads the bus.
            if (!project.close()) return; //needed to ask before overwrite
            openNewCurrentProject(false, String.Empty);
        }

        /// <summary>
        /// Changes serial number of the unit of the right clicked node
        /// and reloads the tree when changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeSerialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same condition as label editing guards the serial number change; the tree is
            // rebuilt only when the number changed.
            if (!UnitAbstract.changeLabelCondition(nodeRightClicked.Tag)) return;
            if (changeSerialNumber((UnitAbstract)nodeRightClicked.Tag)) loadTreeList();
        }

        /// <summary>
        /// Sets a change of the label the the selected node in the TreeView.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeLabeltoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only active units enter label edit mode; BeginEdit still raises BeforeLabelEdit with
            // its own check.
            if (!typeof(UnitAbstract).IsInstanceOfType(nodeRightClicked.Tag) ||
                !((UnitAbstract)nodeRightClicked.Tag).Active) return;
            nodeRightClicked.BeginEdit();
        }

        /// <summary>
        /// Adds a new unit to the project. Opens a Dialog to select 
        /// the new unit type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void addUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // addNewUnit gets selectTabAndReloadTree to show the new unit; its exceptions are
                // reported instead of thrown.
                project.addNewUnit(selectTabAndReloadTree);
            }
            catch (Exception ex)
            {
                statusBar.addStatusMessage(PEX2.Resources.Exceptions.Error, ex.Message + Environment.NewLine + ex.StackTrace, statusMessageType.Error);
                ExceptionHandler.handleThis(ex);
            }
        }

        /// <summary>
        /// Removes selected Unit from the project. (respond to the tree selection)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works on the selected node, unlike the context menu delete, which uses the
            // right-clicked node.
            if (treeViewMain.SelectedNode == null) return;
            DeleteSelectedItemInTree(treeViewMain.SelectedNode.Tag);
        }

        /// <summary>
        /// Removes the unit or HMI from the project.
        /// </summary>
        /// <param name="item"></param>
        private void DeleteSelectedItemInTree(Object item)
        {
            try
            {
                // Null and tags other than units and HMIs are ignored; deleteItem receives
                // loadTreeList as the refresh callback.
                if (item == null) return;
                if (typeof(UnitAbstract).IsInstanceOfType(item)) //for treeView Unit striping
                    project.deleteItem((UnitAbstract)item, loadTreeList);
                //for treeView HMI striping
                else if (typeof(Hmi).IsInstanceOfType(item))
                    project.deleteItem((Hmi)item, loadTreeList);

            }
            catch (Exception ex)
            {

                // Failures show the message and stack trace on the status bar and go to the
                // exception handler.
                statusBar.addStatusMessage(PEX2.Resources.Exceptions.Error, ex.Message + Environment.NewLine + ex.StackTrace, statusMessageType.Error);
                ExceptionHandler.handleThis(ex);
            }
        }

        /// <summary>
        /// read Bus from Pager Devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_ReloadBus_Click(object sender, EventArgs e)
        {
            // Starts the background bus reload.
            reloadBus();
        }

        /// <summary>
        /// Opens FM dialog for settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Settings_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog.
            showSettingsDialog();
        }

        /// <summary>
        /// Removes the unit of the right clicked node.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the item of the right-clicked node.
            DeleteSelectedItemInTree(nodeRightClicked.Tag);
        }

        /// <summary>
        /// Shows the state of the port connection on the connect button - text and image.
        /// </summary>
        /// <param name="connectionStatus">
        ///         true -> connected image + text disconnect port
        ///         false -> not connected image + text connect port
        /// </param>
        public void setConnectionIcon(Boolean connectionStatus)
        {
            // The button shows the opposite action: a connected port offers disconnect, a
            // disconnected one offers connect; it is subscribed to ConnectionStateChanged and
            // called with false during setup.
            if (connectionStatus)
            {
                toolStripButton_PortConnect.Image = Resources.icons.portConnected;
                toolStripButton_PortConnect.Text = Resources.Default.DisconnectPort;
            }
            else
            {
                toolStripButton_PortConnect.Image = Resources.icons.portNotConnected;
                toolStripButton_PortConnect.Text = Resources.Default.ConnectPort;
            }
        }

        /// <summary>
        /// Connects or disconnects the port. Recreates the protocol when the protocol type
        /// in the settings has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortConnect_Click(object sender, EventArgs e)
        {
            // When the protocol type in the settings differs from the class of the current
            // protocol, the old one is disconnected and a new one is built, which also creates a
            // new monitor.
            if (protocol.GetType() == typeof(ProtocolPex) && settings.protocol == protocolType.PexOverIP)
            {
                protocol.disconnectPort();
                createProtocol(protocolType.PexOverIP);
                ProtocolPexOverIP protocolOverIp = (ProtocolPexOverIP)protocol;
                // The IP protocol takes its port and address from the settings right after being
                // created.
                protocolOverIp.Port = settings.pexIpPort;
                protocolOverIp.IPaddress = settings.pexIpAddress;
            }
            else if (protocol.GetType() == typeof(ProtocolPexOverIP) && settings.protocol == protocolType.PEX)
            {
                protocol.disconnectPort();
                createProtocol(protocolType.PEX);
            }

            // Toggles the connection of the protocol now in use, which may be the one just
            // created.
            if (protocol.PortConnected)
            {
                protocol.disconnectPort();
            }
            else
                protocol.connectPort();
        }

        private void testToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }


        private void protocol_StatusBarMessage(String message, String moreInfo, statusMessageType type)
        {
            // Passes a protocol message with its details and type to the status bar.
            statusBar.addStatusMessage(message, moreInfo, type);
        }

        #region CommandMonitor

        /// <summary>
        /// Runs or stops command monitor and sets image and tooltip (fit for running) for the button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitorRun_Click(object sender, EventArgs e)
        {
            // The icon shows the next action: pause while the monitor runs and play while it is
            // stopped, and the tooltip changes with it.
            if (monitor.running)
            {
                monitor.running = false;
                btnMonitorRun.Image = PEX2.Resources.icons.play;
                toolTipGeneral.SetToolTip(btnMonitorRun, PEX2.Resources.Default.monitorRunToolTipRun);
            }
            else
            {
                monitor.running = true;
                btnMonitorRun.Image = PEX2.Resources.icons.pause;
                toolTipGeneral.SetToolTip(btnMonitorRun, PEX2.Resources.Default.monitorRunToolTipStop);
            }
        }



        /// <summary>
        /// Sends command according to the command button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitorSendCmd_Click(object sender, EventArgs e)
        {
            sendCommand();
        }

        /// <summary>
        /// Clears monitor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitorClear_Click(object sender, EventArgs e)
        {
            // Clears all entries in the monitor.
            monitor.clear();
        }

        private void lbMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies like the Copy menu item (false); Copy all passes true.
            if (e.Control && e.KeyCode == Keys.C && monitor != null) monitor.CopyToClipboard(false);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitor.CopyToClipboard(false);
        }


        private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitor.CopyToClipboard(true);
        }

        #endregion //command monitor
        #endregion user form related (methods)

        #region Splash/Init
        /// <summary>
        /// Inits main form treeView, monitor buttons and connection icon.
        /// </summary>
        private void InitializeComponentManually()
        {
            // Runs after InitializeComponent and before the first tree build; the image list must
            // be assigned before nodes use image keys.
            treeViewMain.ImageList = getImageList();
            AddTreeViewListeners();
            btnMonitorRun.Text = String.Empty;
            toolTipGeneral = new ToolTip();
            // Replaces the designer's play icon with the pause icon and the stop tooltip, the look
            // btnMonitorRun_Click gives a running monitor.
            btnMonitorRun.Image = PEX2.Resources.icons.pause;
            toolTipGeneral.SetToolTip(btnMonitorRun, PEX2.Resources.Default.monitorRunToolTipStop);
            toolTipGeneral.SetToolTip(btnMonitorSendCmd, PEX2.Resources.Default.monitorSendCommand);
            btnMonitorClear.Image = PEX2.Resources.icons.stop;
            toolTipGeneral.SetToolTip(btnMonitorClear, PEX2.Resources.Default.monitorClear);

            // The port starts out shown as disconnected until the protocol reports a state change.
            setConnectionIcon(false);



            // Verbose balloon tooltips are switched on or off by a setting.
            ttVerbose.Active = settings.enableVerboseTooltips;
            // The locate menu item is hidden.
            menuItemToolsLocate.Visible = false;

        }


        /// <summary>
        /// Initializes the tree view icons from the resources embedded file.
        /// </summary>
        /// <returns>Icons for treeview</returns>
        public static ImageList getImageList()
        {
            // The image list is built once and cached in the static field for every later tree.
            if (treeViewImageList != null) return treeViewImageList;

            ImageList imageList = new ImageList();
            // 32-bit depth keeps icon transparency.
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            // Each image is keyed by the treeViewIcons member name, so ImageKey values set from
            // enum names find their image; Active and Inactive have no image here.
            imageList.Images.Add(treeViewIcons.Normal.ToString(), Resources.icons.unit);

            imageList.Images.Add(treeViewIcons.ActiveConnected.ToString(), Resources.icons.unitActiveConnected);
            imageList.Images.Add(treeViewIcons.ActiveDisconnected.ToString(), Resources.icons.unitActiveDisconnected);

            imageList.Images.Add(treeViewIcons.New.ToString(), Resources.icons.unitNew);
            imageList.Images.Add(treeViewIcons.NewConnected.ToString(), Resources.icons.unitNewConnected);

            imageList.Images.Add(treeViewIcons.InactiveDisconnected.ToString(), Resources.icons.unitDisconnected);
            imageList.Images.Add(treeViewIcons.InactiveConnected.ToString(), Resources.icons.unitInactiveConnected);

            imageList.Images.Add(treeViewIcons.Project.ToString(), Resources.icons.project);
            imageList.Images.Add(treeViewIcons.ProjectActive.ToString(), Resources.icons.projectActive);
            imageList.Images.Add(treeViewIcons.ProjectConnected.ToString(), Resources.icons.projectConnected);

            imageList.Images.Add(treeViewIcons.Folder.ToString(), Resources.icons.folder);
            imageList.Images.Add(treeViewIcons.FolderConnected.ToString(), Resources.icons.folderConnected);

            imageList.Images.Add(treeViewIcons.Archive.ToString(), Resources.icons.archive);

            imageList.Images.Add(treeViewIcons.Port.ToString(), Resources.icons.port);
            imageList.Images.Add(treeViewIcons.Screen.ToString(), Resources.icons.screen);
            imageList.Images.Add(treeViewIcons.Scene.ToString(), Resources.icons.scene);
            imageList.Images.Add(treeViewIcons.Hmi.ToString(), Resources.icons.hmi);

            treeViewImageList = imageList;
            return imageList;
        }

        /// <summary>
        /// Saves the archive directory and window geometry before writing the settings; any
        /// exception is logged as a warning, and the form still closes.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (settings.saveArchivePathOnExit)
                    settings.archiveDirectory = archive.ArchiveDir;

                if (settings.remememberLastWindowPosition)
                {
                    // Bounds and splitter positions saved here are checked against the minimum
                    // sizes in the constructor on the next start.
                    settings.lastWinPosition = this.Bounds;
                    settings.splitter1 = splitContTreeUnit.SplitterDistance;
                    settings.splitter2 = splitContUnitMonitor.SplitterDistance;
                }
                Settings.saveSettings();
            }
            catch (Exception ex)
            {
                ExceptionHandler.handleThis(ex, statusMessageType.Warning);
            }
        }

        /// <summary>
        /// Activates the form and scrolls the monitor to the last entry.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Activating the form after the splash closes brings it to the front; the monitor is
            // scrolled to its last entry once protocol and monitor exist.
            base.OnLoad(e);
            this.Activate();
            if (protocol != null && monitor != null) monitor.scrollToLast();
        }

        #endregion //splash

        #region Help & exit

        /// <summary>
        /// Closes the form and dispose of any of is properties.
        /// </summary>
        public void closePEX()
        {
            // Closes and disposes the form, then ends the message loop with Application.Exit.
            this.Close();
            this.Dispose(true);
            Application.Exit();
        }

        #region show_help_contents

        /// <summary>
        /// Shows help contents page from HELP button in toolbar 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Help_Click(object sender, EventArgs e)
        {
            // Opens the help for the current tab.
            showHelpContents();
        }

        /// <summary>
        /// Opens the help contents from the help menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemHelpHelp_Click(object sender, EventArgs e)
        {
            // Opens the help for the current tab.
            showHelpContents();
        }

        /// <summary>
        /// Shows help topic according to the currently shown unit tab.
        /// </summary>
        private void showHelpContents()
        {

            // Without a unit control in the panel the help index opens; otherwise the topic is
            // chosen by control type, with ControlPER610, ControlDimmer and ControlPEF150 each
            // having their own and all other unit controls sharing a general topic.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (panelUnit == null || panelUnit.Controls == null ||
                    panelUnit.Controls.Count == 0 ||
                    panelUnit.Controls[0] == null ||
                    !typeof(ControlUnitAbstract).IsInstanceOfType(panelUnit.Controls[0]))
                    Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.Index);
                else if (typeof(ControlPER610).IsInstanceOfType(panelUnit.Controls[0]))
                    Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1310");
                else if (typeof(ControlDimmer).IsInstanceOfType(panelUnit.Controls[0]))
                    Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1320");
                else if (typeof(ControlPEF150).IsInstanceOfType(panelUnit.Controls[0]))
                    Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1330");
                else
                    Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1100");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion //show_help_contents
        #endregion


        private void importProjektuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Imports into the current project, then rebuilds the tree so the imported units
            // appear.
            project.importProject(statusBar);
            loadTreeList();
        }

        /// <summary>
        /// Hmi is added by app user => select from dropdown menu.
        /// </summary>
        private void createHMIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the HMI dialog for the current project.
            createHmi();
        }

        /// <summary>
        /// Hmi is added by app user => select from toolbar button.
        /// </summary>
        private void tsbCreateHmi_Click(object sender, EventArgs e)
        {
            // Opens the HMI dialog for the current project.
            createHmi();
        }

        /// <summary>
        /// Opens the hmi export dialog for the current project and reloads the tree.
        /// </summary>
        private void createHmi()
        {
            // The HMI dialog works on the current project; the tree is rebuilt after it closes
            // whatever the dialog result.
            FormExportHmi frm = new FormExportHmi();
            frm.loadHmi(project);
            frm.ShowDialog();
            frm.Dispose();
            loadTreeList();
        }

        #region dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menus and the verbose tooltip created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows Form Designer generated code

        /// <summary>
        /// Container that owns the context menus and the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates every control, applies localized texts and layout from resources for the current
        /// UI culture, and wires the menu, button and form event handlers; the tree's handlers are
        /// attached separately by AddTreeViewListeners.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContTreeUnit = new System.Windows.Forms.SplitContainer();
            this.treeViewMain = new System.Windows.Forms.TreeView();
            this.splitContUnitMonitor = new System.Windows.Forms.SplitContainer();
            this.panelUnit = new System.Windows.Forms.Panel();
            this.panelMonitor = new System.Windows.Forms.Panel();
            this.lbMonitor = new System.Windows.Forms.ListBox();
            this.cmMonitor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMonitorControls = new System.Windows.Forms.Panel();
            this.lblMonitorHelp = new System.Windows.Forms.Label();
            this.btnMonitorClear = new System.Windows.Forms.Button();
            this.btnMonitorRun = new System.Windows.Forms.Button();
            this.btnMonitorSendCmd = new System.Windows.Forms.Button();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.importProjektuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFileSaveProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileChangeArchiveDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToolsLocate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToolsReload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToolsAddressCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToolsEnterCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemToolsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportProjectUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.createHMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_PortConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ReloadBus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Settings = new System.Windows.Forms.ToolStripButton();
            this.tsbCreateHmi = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Help = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusDropDownToolStrip = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.cmArchiveProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmArchive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeArchDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmUnit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLabeltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeSerialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmCurrentProject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteAsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ttVerbose = new System.Windows.Forms.ToolTip(this.components);
            this.splitContTreeUnit.Panel1.SuspendLayout();
            this.splitContTreeUnit.Panel2.SuspendLayout();
            this.splitContTreeUnit.SuspendLayout();
            this.splitContUnitMonitor.Panel1.SuspendLayout();
            this.splitContUnitMonitor.Panel2.SuspendLayout();
            this.splitContUnitMonitor.SuspendLayout();
            this.panelMonitor.SuspendLayout();
            this.cmMonitor.SuspendLayout();
            this.panelMonitorControls.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelBackground.SuspendLayout();
            this.cmArchiveProject.SuspendLayout();
            this.cmArchive.SuspendLayout();
            this.cmUnit.SuspendLayout();
            this.cmCurrentProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContTreeUnit
            // 
            this.splitContTreeUnit.AccessibleDescription = null;
            this.splitContTreeUnit.AccessibleName = null;
            resources.ApplyResources(this.splitContTreeUnit, "splitContTreeUnit");
            this.splitContTreeUnit.BackgroundImage = null;
            this.splitContTreeUnit.Font = null;
            this.splitContTreeUnit.Name = "splitContTreeUnit";
            // 
            // splitContTreeUnit.Panel1
            // 
            this.splitContTreeUnit.Panel1.AccessibleDescription = null;
            this.splitContTreeUnit.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContTreeUnit.Panel1, "splitContTreeUnit.Panel1");
            this.splitContTreeUnit.Panel1.BackgroundImage = null;
            this.splitContTreeUnit.Panel1.Controls.Add(this.treeViewMain);
            this.splitContTreeUnit.Panel1.Font = null;
            this.ttVerbose.SetToolTip(this.splitContTreeUnit.Panel1, resources.GetString("splitContTreeUnit.Panel1.ToolTip"));
            // 
            // splitContTreeUnit.Panel2
            // 
            this.splitContTreeUnit.Panel2.AccessibleDescription = null;
            this.splitContTreeUnit.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContTreeUnit.Panel2, "splitContTreeUnit.Panel2");
            this.splitContTreeUnit.Panel2.BackgroundImage = null;
            this.splitContTreeUnit.Panel2.Controls.Add(this.splitContUnitMonitor);
            this.splitContTreeUnit.Panel2.Font = null;
            this.ttVerbose.SetToolTip(this.splitContTreeUnit.Panel2, resources.GetString("splitContTreeUnit.Panel2.ToolTip"));
            this.splitContTreeUnit.TabStop = false;
            this.ttVerbose.SetToolTip(this.splitContTreeUnit, resources.GetString("splitContTreeUnit.ToolTip"));
            // 
            // treeViewMain
            // 
            this.treeViewMain.AccessibleDescription = null;
            this.treeViewMain.AccessibleName = null;
            this.treeViewMain.AllowDrop = true;
            resources.ApplyResources(this.treeViewMain, "treeViewMain");
            this.treeViewMain.BackgroundImage = null;
            this.treeViewMain.Font = null;
            this.treeViewMain.HideSelection = false;
            this.treeViewMain.LabelEdit = true;
            this.treeViewMain.Name = "treeViewMain";
            this.ttVerbose.SetToolTip(this.treeViewMain, resources.GetString("treeViewMain.ToolTip"));
            // 
            // splitContUnitMonitor
            // 
            this.splitContUnitMonitor.AccessibleDescription = null;
            this.splitContUnitMonitor.AccessibleName = null;
            resources.ApplyResources(this.splitContUnitMonitor, "splitContUnitMonitor");
            this.splitContUnitMonitor.BackgroundImage = null;
            this.splitContUnitMonitor.Font = null;
            this.splitContUnitMonitor.Name = "splitContUnitMonitor";
            // 
            // splitContUnitMonitor.Panel1
            // 
            this.splitContUnitMonitor.Panel1.AccessibleDescription = null;
            this.splitContUnitMonitor.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContUnitMonitor.Panel1, "splitContUnitMonitor.Panel1");
            this.splitContUnitMonitor.Panel1.BackgroundImage = null;
            this.splitContUnitMonitor.Panel1.Controls.Add(this.panelUnit);
            this.splitContUnitMonitor.Panel1.Font = null;
            this.ttVerbose.SetToolTip(this.splitContUnitMonitor.Panel1, resources.GetString("splitContUnitMonitor.Panel1.ToolTip"));
            // 
            // splitContUnitMonitor.Panel2
            // 
            this.splitContUnitMonitor.Panel2.AccessibleDescription = null;
            this.splitContUnitMonitor.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContUnitMonitor.Panel2, "splitContUnitMonitor.Panel2");
            this.splitContUnitMonitor.Panel2.BackgroundImage = null;
            this.splitContUnitMonitor.Panel2.Controls.Add(this.panelMonitor);
            this.splitContUnitMonitor.Panel2.Font = null;
            this.ttVerbose.SetToolTip(this.splitContUnitMonitor.Panel2, resources.GetString("splitContUnitMonitor.Panel2.ToolTip"));
            this.splitContUnitMonitor.TabStop = false;
            this.ttVerbose.SetToolTip(this.splitContUnitMonitor, resources.GetString("splitContUnitMonitor.ToolTip"));
            // 
            // panelUnit
            // 
            this.panelUnit.AccessibleDescription = null;
            this.panelUnit.AccessibleName = null;
            resources.ApplyResources(this.panelUnit, "panelUnit");
            this.panelUnit.BackgroundImage = null;
            this.panelUnit.Font = null;
            this.panelUnit.MinimumSize = new System.Drawing.Size(380, 280);
            this.panelUnit.Name = "panelUnit";
            this.ttVerbose.SetToolTip(this.panelUnit, resources.GetString("panelUnit.ToolTip"));
            // 
            // panelMonitor
            // 
            this.panelMonitor.AccessibleDescription = null;
            this.panelMonitor.AccessibleName = null;
            resources.ApplyResources(this.panelMonitor, "panelMonitor");
            this.panelMonitor.BackgroundImage = null;
            this.panelMonitor.Controls.Add(this.lbMonitor);
            this.panelMonitor.Controls.Add(this.panelMonitorControls);
            this.panelMonitor.Font = null;
            this.panelMonitor.MinimumSize = new System.Drawing.Size(150, 200);
            this.panelMonitor.Name = "panelMonitor";
            this.ttVerbose.SetToolTip(this.panelMonitor, resources.GetString("panelMonitor.ToolTip"));
            // 
            // lbMonitor
            // 
            this.lbMonitor.AccessibleDescription = null;
            this.lbMonitor.AccessibleName = null;
            resources.ApplyResources(this.lbMonitor, "lbMonitor");
            this.lbMonitor.BackgroundImage = null;
            this.lbMonitor.ContextMenuStrip = this.cmMonitor;
            this.lbMonitor.Font = null;
            this.lbMonitor.FormattingEnabled = true;
            this.lbMonitor.Items.AddRange(new object[] {
            resources.GetString("lbMonitor.Items")});
            this.lbMonitor.MinimumSize = new System.Drawing.Size(4, 100);
            this.lbMonitor.Name = "lbMonitor";
            this.lbMonitor.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ttVerbose.SetToolTip(this.lbMonitor, resources.GetString("lbMonitor.ToolTip"));
            this.lbMonitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbMonitor_KeyDown);
            // 
            // cmMonitor
            // 
            this.cmMonitor.AccessibleDescription = null;
            this.cmMonitor.AccessibleName = null;
            resources.ApplyResources(this.cmMonitor, "cmMonitor");
            this.cmMonitor.BackgroundImage = null;
            this.cmMonitor.Font = null;
            this.cmMonitor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem});
            this.cmMonitor.Name = "cmMonitor";
            this.cmMonitor.ShowImageMargin = false;
            this.ttVerbose.SetToolTip(this.cmMonitor, resources.GetString("cmMonitor.ToolTip"));
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.AccessibleDescription = null;
            this.copyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.BackgroundImage = null;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.AccessibleDescription = null;
            this.copyAllToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyAllToolStripMenuItem, "copyAllToolStripMenuItem");
            this.copyAllToolStripMenuItem.BackgroundImage = null;
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
            // 
            // panelMonitorControls
            // 
            this.panelMonitorControls.AccessibleDescription = null;
            this.panelMonitorControls.AccessibleName = null;
            resources.ApplyResources(this.panelMonitorControls, "panelMonitorControls");
            this.panelMonitorControls.BackgroundImage = null;
            this.panelMonitorControls.Controls.Add(this.lblMonitorHelp);
            this.panelMonitorControls.Controls.Add(this.btnMonitorClear);
            this.panelMonitorControls.Controls.Add(this.btnMonitorRun);
            this.panelMonitorControls.Controls.Add(this.btnMonitorSendCmd);
            this.panelMonitorControls.Font = null;
            this.panelMonitorControls.Name = "panelMonitorControls";
            this.ttVerbose.SetToolTip(this.panelMonitorControls, resources.GetString("panelMonitorControls.ToolTip"));
            // 
            // lblMonitorHelp
            // 
            this.lblMonitorHelp.AccessibleDescription = null;
            this.lblMonitorHelp.AccessibleName = null;
            resources.ApplyResources(this.lblMonitorHelp, "lblMonitorHelp");
            this.lblMonitorHelp.Font = null;
            this.lblMonitorHelp.Name = "lblMonitorHelp";
            this.ttVerbose.SetToolTip(this.lblMonitorHelp, resources.GetString("lblMonitorHelp.ToolTip"));
            // 
            // btnMonitorClear
            // 
            this.btnMonitorClear.AccessibleDescription = null;
            this.btnMonitorClear.AccessibleName = null;
            resources.ApplyResources(this.btnMonitorClear, "btnMonitorClear");
            this.btnMonitorClear.BackgroundImage = null;
            this.btnMonitorClear.Font = null;
            this.btnMonitorClear.Image = PEX2.Resources.icons.stop;
            this.btnMonitorClear.Name = "btnMonitorClear";
            this.ttVerbose.SetToolTip(this.btnMonitorClear, resources.GetString("btnMonitorClear.ToolTip"));
            this.btnMonitorClear.UseVisualStyleBackColor = true;
            this.btnMonitorClear.Click += new System.EventHandler(this.btnMonitorClear_Click);
            // 
            // btnMonitorRun
            // 
            this.btnMonitorRun.AccessibleDescription = null;
            this.btnMonitorRun.AccessibleName = null;
            resources.ApplyResources(this.btnMonitorRun, "btnMonitorRun");
            this.btnMonitorRun.BackgroundImage = null;
            this.btnMonitorRun.Font = null;
            this.btnMonitorRun.Image = PEX2.Resources.icons.play;
            this.btnMonitorRun.Name = "btnMonitorRun";
            this.ttVerbose.SetToolTip(this.btnMonitorRun, resources.GetString("btnMonitorRun.ToolTip"));
            this.btnMonitorRun.UseVisualStyleBackColor = true;
            this.btnMonitorRun.Click += new System.EventHandler(this.btnMonitorRun_Click);
            // 
            // btnMonitorSendCmd
            // 
            this.btnMonitorSendCmd.AccessibleDescription = null;
            this.btnMonitorSendCmd.AccessibleName = null;
            resources.ApplyResources(this.btnMonitorSendCmd, "btnMonitorSendCmd");
            this.btnMonitorSendCmd.BackgroundImage = null;
            this.btnMonitorSendCmd.Font = null;
            this.btnMonitorSendCmd.Name = "btnMonitorSendCmd";
            this.ttVerbose.SetToolTip(this.btnMonitorSendCmd, resources.GetString("btnMonitorSendCmd.ToolTip"));
            this.btnMonitorSendCmd.UseVisualStyleBackColor = true;
            this.btnMonitorSendCmd.Click += new System.EventHandler(this.btnMonitorSendCmd_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.AccessibleDescription = null;
            this.menuStrip.AccessibleName = null;
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.BackgroundImage = null;
            this.menuStrip.Font = null;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTools,
            this.objectToolStripMenuItem,
            this.menuHelp});
            this.menuStrip.Name = "menuStrip";
            this.ttVerbose.SetToolTip(this.menuStrip, resources.GetString("menuStrip.ToolTip"));
            // 
            // menuFile
            // 
            this.menuFile.AccessibleDescription = null;
            this.menuFile.AccessibleName = null;
            resources.ApplyResources(this.menuFile, "menuFile");
            this.menuFile.BackgroundImage = null;
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewProject,
            this.menuItemFileOpenProject,
            this.importProjektuToolStripMenuItem,
            this.menuItemFileSaveProject,
            this.menuItemFileSaveProjectAs,
            this.toolStripSeparator1,
            this.toolStripMenuItemFileChangeArchiveDir,
            this.toolStripSeparator3,
            this.menuItemFileExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.ShortcutKeyDisplayString = null;
            // 
            // menuItemNewProject
            // 
            this.menuItemNewProject.AccessibleDescription = null;
            this.menuItemNewProject.AccessibleName = null;
            resources.ApplyResources(this.menuItemNewProject, "menuItemNewProject");
            this.menuItemNewProject.BackgroundImage = null;
            this.menuItemNewProject.Name = "menuItemNewProject";
            this.menuItemNewProject.ShortcutKeyDisplayString = null;
            this.menuItemNewProject.Click += new System.EventHandler(this.menuItemFileNewProject_Click);
            // 
            // menuItemFileOpenProject
            // 
            this.menuItemFileOpenProject.AccessibleDescription = null;
            this.menuItemFileOpenProject.AccessibleName = null;
            resources.ApplyResources(this.menuItemFileOpenProject, "menuItemFileOpenProject");
            this.menuItemFileOpenProject.BackgroundImage = null;
            this.menuItemFileOpenProject.Name = "menuItemFileOpenProject";
            this.menuItemFileOpenProject.ShortcutKeyDisplayString = null;
            this.menuItemFileOpenProject.Click += new System.EventHandler(this.menuItemFileOpenProject_Click);
            // 
            // importProjektuToolStripMenuItem
            // 
            this.importProjektuToolStripMenuItem.AccessibleDescription = null;
            this.importProjektuToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.importProjektuToolStripMenuItem, "importProjektuToolStripMenuItem");
            this.importProjektuToolStripMenuItem.BackgroundImage = null;
            this.importProjektuToolStripMenuItem.Name = "importProjektuToolStripMenuItem";
            this.importProjektuToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.importProjektuToolStripMenuItem.Click += new System.EventHandler(this.importProjektuToolStripMenuItem_Click);
            // 
            // menuItemFileSaveProject
            // 
            this.menuItemFileSaveProject.AccessibleDescription = null;
            this.menuItemFileSaveProject.AccessibleName = null;
            resources.ApplyResources(this.menuItemFileSaveProject, "menuItemFileSaveProject");
            this.menuItemFileSaveProject.BackgroundImage = null;
            this.menuItemFileSaveProject.Name = "menuItemFileSaveProject";
            this.menuItemFileSaveProject.ShortcutKeyDisplayString = null;
            this.menuItemFileSaveProject.Click += new System.EventHandler(this.menuItemFileSaveProject_Click);
            // 
            // menuItemFileSaveProjectAs
            // 
            this.menuItemFileSaveProjectAs.AccessibleDescription = null;
            this.menuItemFileSaveProjectAs.AccessibleName = null;
            resources.ApplyResources(this.menuItemFileSaveProjectAs, "menuItemFileSaveProjectAs");
            this.menuItemFileSaveProjectAs.BackgroundImage = null;
            this.menuItemFileSaveProjectAs.Name = "menuItemFileSaveProjectAs";
            this.menuItemFileSaveProjectAs.ShortcutKeyDisplayString = null;
            this.menuItemFileSaveProjectAs.Click += new System.EventHandler(this.menuItemFileSaveProjectAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripMenuItemFileChangeArchiveDir
            // 
            this.toolStripMenuItemFileChangeArchiveDir.AccessibleDescription = null;
            this.toolStripMenuItemFileChangeArchiveDir.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItemFileChangeArchiveDir, "toolStripMenuItemFileChangeArchiveDir");
            this.toolStripMenuItemFileChangeArchiveDir.BackgroundImage = null;
            this.toolStripMenuItemFileChangeArchiveDir.Name = "toolStripMenuItemFileChangeArchiveDir";
            this.toolStripMenuItemFileChangeArchiveDir.ShortcutKeyDisplayString = null;
            this.toolStripMenuItemFileChangeArchiveDir.Click += new System.EventHandler(this.changeArchiveDir);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // menuItemFileExit
            // 
            this.menuItemFileExit.AccessibleDescription = null;
            this.menuItemFileExit.AccessibleName = null;
            resources.ApplyResources(this.menuItemFileExit, "menuItemFileExit");
            this.menuItemFileExit.BackgroundImage = null;
            this.menuItemFileExit.Name = "menuItemFileExit";
            this.menuItemFileExit.ShortcutKeyDisplayString = null;
            this.menuItemFileExit.Click += new System.EventHandler(this.menuItemFileExit_Click);
            // 
            // menuTools
            // 
            this.menuTools.AccessibleDescription = null;
            this.menuTools.AccessibleName = null;
            resources.ApplyResources(this.menuTools, "menuTools");
            this.menuTools.BackgroundImage = null;
            this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemToolsLocate,
            this.menuItemToolsReload,
            this.menuItemToolsAddressCheck,
            this.menuItemToolsEnterCommand,
            this.menuItemToolsSettings,
            this.connectToPortToolStripMenuItem,
            this.testToolStripMenuItem,
            this.menuItemShowMonitor,
            this.menuItemExportProjectUnits,
            this.createHMIToolStripMenuItem});
            this.menuTools.Name = "menuTools";
            this.menuTools.ShortcutKeyDisplayString = null;
            // 
            // menuItemToolsLocate
            // 
            this.menuItemToolsLocate.AccessibleDescription = null;
            this.menuItemToolsLocate.AccessibleName = null;
            resources.ApplyResources(this.menuItemToolsLocate, "menuItemToolsLocate");
            this.menuItemToolsLocate.BackgroundImage = null;
            this.menuItemToolsLocate.Name = "menuItemToolsLocate";
            this.menuItemToolsLocate.ShortcutKeyDisplayString = null;
            // 
            // menuItemToolsReload
            // 
            this.menuItemToolsReload.AccessibleDescription = null;
            this.menuItemToolsReload.AccessibleName = null;
            resources.ApplyResources(this.menuItemToolsReload, "menuItemToolsReload");
            this.menuItemToolsReload.BackgroundImage = null;
            this.menuItemToolsReload.Name = "menuItemToolsReload";
            this.menuItemToolsReload.ShortcutKeyDisplayString = null;
            this.menuItemToolsReload.Click += new System.EventHandler(this.menuItemToolsReload_Click);
            // 
            // menuItemToolsAddressCheck
            // 
            this.menuItemToolsAddressCheck.AccessibleDescription = null;
            this.menuItemToolsAddressCheck.AccessibleName = null;
            resources.ApplyResources(this.menuItemToolsAddressCheck, "menuItemToolsAddressCheck");
            this.menuItemToolsAddressCheck.BackgroundImage = null;
            this.menuItemToolsAddressCheck.Name = "menuItemToolsAddressCheck";
            this.menuItemToolsAddressCheck.ShortcutKeyDisplayString = null;
            this.menuItemToolsAddressCheck.Click += new System.EventHandler(this.menuItemToolsAddressCheck_Click);
            // 
            // menuItemToolsEnterCommand
            // 
            this.menuItemToolsEnterCommand.AccessibleDescription = null;
            this.menuItemToolsEnterCommand.AccessibleName = null;
            resources.ApplyResources(this.menuItemToolsEnterCommand, "menuItemToolsEnterCommand");
            this.menuItemToolsEnterCommand.BackgroundImage = null;
            this.menuItemToolsEnterCommand.Name = "menuItemToolsEnterCommand";
            this.menuItemToolsEnterCommand.ShortcutKeyDisplayString = null;
            this.menuItemToolsEnterCommand.Click += new System.EventHandler(this.menuItemToolsEnterCommand_Click);
            // 
            // menuItemToolsSettings
            // 
            this.menuItemToolsSettings.AccessibleDescription = null;
            this.menuItemToolsSettings.AccessibleName = null;
            resources.ApplyResources(this.menuItemToolsSettings, "menuItemToolsSettings");
            this.menuItemToolsSettings.BackgroundImage = null;
            this.menuItemToolsSettings.Name = "menuItemToolsSettings";
            this.menuItemToolsSettings.ShortcutKeyDisplayString = null;
            this.menuItemToolsSettings.Click += new System.EventHandler(this.menuItemToolsSettings_Click);
            // 
            // connectToPortToolStripMenuItem
            // 
            this.connectToPortToolStripMenuItem.AccessibleDescription = null;
            this.connectToPortToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.connectToPortToolStripMenuItem, "connectToPortToolStripMenuItem");
            this.connectToPortToolStripMenuItem.BackgroundImage = null;
            this.connectToPortToolStripMenuItem.Name = "connectToPortToolStripMenuItem";
            this.connectToPortToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.connectToPortToolStripMenuItem.Click += new System.EventHandler(this.PortConnect_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.AccessibleDescription = null;
            this.testToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            this.testToolStripMenuItem.BackgroundImage = null;
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click_1);
            // 
            // menuItemShowMonitor
            // 
            this.menuItemShowMonitor.AccessibleDescription = null;
            this.menuItemShowMonitor.AccessibleName = null;
            resources.ApplyResources(this.menuItemShowMonitor, "menuItemShowMonitor");
            this.menuItemShowMonitor.BackgroundImage = null;
            this.menuItemShowMonitor.Checked = true;
            this.menuItemShowMonitor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItemShowMonitor.Name = "menuItemShowMonitor";
            this.menuItemShowMonitor.ShortcutKeyDisplayString = null;
            this.menuItemShowMonitor.Click += new System.EventHandler(this.menuItemShowMonitor_Click);
            // 
            // menuItemExportProjectUnits
            // 
            this.menuItemExportProjectUnits.AccessibleDescription = null;
            this.menuItemExportProjectUnits.AccessibleName = null;
            resources.ApplyResources(this.menuItemExportProjectUnits, "menuItemExportProjectUnits");
            this.menuItemExportProjectUnits.BackgroundImage = null;
            this.menuItemExportProjectUnits.Name = "menuItemExportProjectUnits";
            this.menuItemExportProjectUnits.ShortcutKeyDisplayString = null;
            this.menuItemExportProjectUnits.Click += new System.EventHandler(this.menuItemExportProjectUnits_Click);
            // 
            // createHMIToolStripMenuItem
            // 
            this.createHMIToolStripMenuItem.AccessibleDescription = null;
            this.createHMIToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.createHMIToolStripMenuItem, "createHMIToolStripMenuItem");
            this.createHMIToolStripMenuItem.BackgroundImage = null;
            this.createHMIToolStripMenuItem.Name = "createHMIToolStripMenuItem";
            this.createHMIToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.createHMIToolStripMenuItem.Click += new System.EventHandler(this.createHMIToolStripMenuItem_Click);
            // 
            // objectToolStripMenuItem
            // 
            this.objectToolStripMenuItem.AccessibleDescription = null;
            this.objectToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.objectToolStripMenuItem, "objectToolStripMenuItem");
            this.objectToolStripMenuItem.BackgroundImage = null;
            this.objectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addUnitToolStripMenuItem,
            this.deleteUnitToolStripMenuItem});
            this.objectToolStripMenuItem.Name = "objectToolStripMenuItem";
            this.objectToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // addUnitToolStripMenuItem
            // 
            this.addUnitToolStripMenuItem.AccessibleDescription = null;
            this.addUnitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.addUnitToolStripMenuItem, "addUnitToolStripMenuItem");
            this.addUnitToolStripMenuItem.BackgroundImage = null;
            this.addUnitToolStripMenuItem.Name = "addUnitToolStripMenuItem";
            this.addUnitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.addUnitToolStripMenuItem.Click += new System.EventHandler(this.addUnitToolStripMenuItem_Click);
            // 
            // deleteUnitToolStripMenuItem
            // 
            this.deleteUnitToolStripMenuItem.AccessibleDescription = null;
            this.deleteUnitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteUnitToolStripMenuItem, "deleteUnitToolStripMenuItem");
            this.deleteUnitToolStripMenuItem.BackgroundImage = null;
            this.deleteUnitToolStripMenuItem.Name = "deleteUnitToolStripMenuItem";
            this.deleteUnitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteUnitToolStripMenuItem.Click += new System.EventHandler(this.deleteUnitToolStripMenuItem_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.AccessibleDescription = null;
            this.menuHelp.AccessibleName = null;
            resources.ApplyResources(this.menuHelp, "menuHelp");
            this.menuHelp.BackgroundImage = null;
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHelpHelp,
            this.menuItemHelpAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.ShortcutKeyDisplayString = null;
            // 
            // menuItemHelpHelp
            // 
            this.menuItemHelpHelp.AccessibleDescription = null;
            this.menuItemHelpHelp.AccessibleName = null;
            resources.ApplyResources(this.menuItemHelpHelp, "menuItemHelpHelp");
            this.menuItemHelpHelp.BackgroundImage = null;
            this.menuItemHelpHelp.Name = "menuItemHelpHelp";
            this.menuItemHelpHelp.ShortcutKeyDisplayString = null;
            this.menuItemHelpHelp.Click += new System.EventHandler(this.menuItemHelpHelp_Click);
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.AccessibleDescription = null;
            this.menuItemHelpAbout.AccessibleName = null;
            resources.ApplyResources(this.menuItemHelpAbout, "menuItemHelpAbout");
            this.menuItemHelpAbout.BackgroundImage = null;
            this.menuItemHelpAbout.Name = "menuItemHelpAbout";
            this.menuItemHelpAbout.ShortcutKeyDisplayString = null;
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleDescription = null;
            this.toolStrip.AccessibleName = null;
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackgroundImage = null;
            this.toolStrip.Font = null;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_PortConnect,
            this.toolStripButton_ReloadBus,
            this.toolStripButton_Settings,
            this.tsbCreateHmi,
            this.toolStripButton_Help});
            this.toolStrip.Name = "toolStrip";
            this.ttVerbose.SetToolTip(this.toolStrip, resources.GetString("toolStrip.ToolTip"));
            // 
            // toolStripButton_PortConnect
            // 
            this.toolStripButton_PortConnect.AccessibleDescription = null;
            this.toolStripButton_PortConnect.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_PortConnect, "toolStripButton_PortConnect");
            this.toolStripButton_PortConnect.BackgroundImage = null;
            this.toolStripButton_PortConnect.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripButton_PortConnect.Name = "toolStripButton_PortConnect";
            this.toolStripButton_PortConnect.Click += new System.EventHandler(this.PortConnect_Click);
            // 
            // toolStripButton_ReloadBus
            // 
            this.toolStripButton_ReloadBus.AccessibleDescription = null;
            this.toolStripButton_ReloadBus.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_ReloadBus, "toolStripButton_ReloadBus");
            this.toolStripButton_ReloadBus.BackgroundImage = null;
            this.toolStripButton_ReloadBus.Image = PEX2.Properties.Resources.reloadBus;
            this.toolStripButton_ReloadBus.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripButton_ReloadBus.Name = "toolStripButton_ReloadBus";
            this.toolStripButton_ReloadBus.Click += new System.EventHandler(this.toolStripButton_ReloadBus_Click);
            // 
            // toolStripButton_Settings
            // 
            this.toolStripButton_Settings.AccessibleDescription = null;
            this.toolStripButton_Settings.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Settings, "toolStripButton_Settings");
            this.toolStripButton_Settings.BackgroundImage = null;
            this.toolStripButton_Settings.Image = PEX2.Properties.Resources.settings;
            this.toolStripButton_Settings.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripButton_Settings.Name = "toolStripButton_Settings";
            this.toolStripButton_Settings.Click += new System.EventHandler(this.toolStripButton_Settings_Click);
            // 
            // tsbCreateHmi
            // 
            this.tsbCreateHmi.AccessibleDescription = null;
            this.tsbCreateHmi.AccessibleName = null;
            resources.ApplyResources(this.tsbCreateHmi, "tsbCreateHmi");
            this.tsbCreateHmi.BackgroundImage = null;
            this.tsbCreateHmi.Image = PEX2.Properties.Resources.computer;
            this.tsbCreateHmi.Name = "tsbCreateHmi";
            this.tsbCreateHmi.Click += new System.EventHandler(this.tsbCreateHmi_Click);
            // 
            // toolStripButton_Help
            // 
            this.toolStripButton_Help.AccessibleDescription = null;
            this.toolStripButton_Help.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton_Help, "toolStripButton_Help");
            this.toolStripButton_Help.BackgroundImage = null;
            this.toolStripButton_Help.Image = PEX2.Properties.Resources.help;
            this.toolStripButton_Help.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.toolStripButton_Help.Name = "toolStripButton_Help";
            this.toolStripButton_Help.Click += new System.EventHandler(this.toolStripButton_Help_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.AccessibleDescription = null;
            this.statusStrip.AccessibleName = null;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.BackgroundImage = null;
            this.statusStrip.Font = null;
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusDropDownToolStrip,
            this.statusStripProgressBar});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.ttVerbose.SetToolTip(this.statusStrip, resources.GetString("statusStrip.ToolTip"));
            // 
            // statusDropDownToolStrip
            // 
            this.statusDropDownToolStrip.AccessibleDescription = null;
            this.statusDropDownToolStrip.AccessibleName = null;
            resources.ApplyResources(this.statusDropDownToolStrip, "statusDropDownToolStrip");
            this.statusDropDownToolStrip.BackgroundImage = null;
            this.statusDropDownToolStrip.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.statusDropDownToolStrip.Name = "statusDropDownToolStrip";
            // 
            // statusStripProgressBar
            // 
            this.statusStripProgressBar.AccessibleDescription = null;
            this.statusStripProgressBar.AccessibleName = null;
            this.statusStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.statusStripProgressBar, "statusStripProgressBar");
            this.statusStripProgressBar.Margin = new System.Windows.Forms.Padding(4, 1, 10, 1);
            this.statusStripProgressBar.Name = "statusStripProgressBar";
            this.statusStripProgressBar.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statusStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // panelBackground
            // 
            this.panelBackground.AccessibleDescription = null;
            this.panelBackground.AccessibleName = null;
            resources.ApplyResources(this.panelBackground, "panelBackground");
            this.panelBackground.BackgroundImage = null;
            this.panelBackground.Controls.Add(this.splitContTreeUnit);
            this.panelBackground.Font = null;
            this.panelBackground.Name = "panelBackground";
            this.ttVerbose.SetToolTip(this.panelBackground, resources.GetString("panelBackground.ToolTip"));
            // 
            // cmArchiveProject
            // 
            this.cmArchiveProject.AccessibleDescription = null;
            this.cmArchiveProject.AccessibleName = null;
            resources.ApplyResources(this.cmArchiveProject, "cmArchiveProject");
            this.cmArchiveProject.BackgroundImage = null;
            this.cmArchiveProject.Font = null;
            this.cmArchiveProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProjectToolStripMenuItem,
            this.projectInfoToolStripMenuItem});
            this.cmArchiveProject.Name = "cmArchiveProject";
            this.cmArchiveProject.ShowImageMargin = false;
            this.ttVerbose.SetToolTip(this.cmArchiveProject, resources.GetString("cmArchiveProject.ToolTip"));
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.AccessibleDescription = null;
            this.openProjectToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
            this.openProjectToolStripMenuItem.BackgroundImage = null;
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectFromTree);
            // 
            // projectInfoToolStripMenuItem
            // 
            this.projectInfoToolStripMenuItem.AccessibleDescription = null;
            this.projectInfoToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.projectInfoToolStripMenuItem, "projectInfoToolStripMenuItem");
            this.projectInfoToolStripMenuItem.BackgroundImage = null;
            this.projectInfoToolStripMenuItem.Name = "projectInfoToolStripMenuItem";
            this.projectInfoToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.projectInfoToolStripMenuItem.Click += new System.EventHandler(this.projectInfoToolStripMenuItem_Click);
            // 
            // cmArchive
            // 
            this.cmArchive.AccessibleDescription = null;
            this.cmArchive.AccessibleName = null;
            resources.ApplyResources(this.cmArchive, "cmArchive");
            this.cmArchive.BackgroundImage = null;
            this.cmArchive.Font = null;
            this.cmArchive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeArchDirToolStripMenuItem});
            this.cmArchive.Name = "cmArchive";
            this.cmArchive.ShowImageMargin = false;
            this.ttVerbose.SetToolTip(this.cmArchive, resources.GetString("cmArchive.ToolTip"));
            // 
            // changeArchDirToolStripMenuItem
            // 
            this.changeArchDirToolStripMenuItem.AccessibleDescription = null;
            this.changeArchDirToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.changeArchDirToolStripMenuItem, "changeArchDirToolStripMenuItem");
            this.changeArchDirToolStripMenuItem.BackgroundImage = null;
            this.changeArchDirToolStripMenuItem.Name = "changeArchDirToolStripMenuItem";
            this.changeArchDirToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.changeArchDirToolStripMenuItem.Click += new System.EventHandler(this.changeArchiveDir);
            // 
            // cmUnit
            // 
            this.cmUnit.AccessibleDescription = null;
            this.cmUnit.AccessibleName = null;
            resources.ApplyResources(this.cmUnit, "cmUnit");
            this.cmUnit.BackgroundImage = null;
            this.cmUnit.Font = null;
            this.cmUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openUnitToolStripMenuItem,
            this.changeLabeltoolStripMenuItem,
            this.changeSerialToolStripMenuItem,
            this.toolStripSeparator2,
            this.copyUnitToolStripMenuItem,
            this.pasteUnitToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.cmUnit.Name = "cmUnit";
            this.cmUnit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.cmUnit.ShowImageMargin = false;
            this.ttVerbose.SetToolTip(this.cmUnit, resources.GetString("cmUnit.ToolTip"));
            // 
            // openUnitToolStripMenuItem
            // 
            this.openUnitToolStripMenuItem.AccessibleDescription = null;
            this.openUnitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openUnitToolStripMenuItem, "openUnitToolStripMenuItem");
            this.openUnitToolStripMenuItem.BackgroundImage = null;
            this.openUnitToolStripMenuItem.Name = "openUnitToolStripMenuItem";
            this.openUnitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openUnitToolStripMenuItem.Click += new System.EventHandler(this.openUnitToolStripMenuItem_Click);
            // 
            // changeLabeltoolStripMenuItem
            // 
            this.changeLabeltoolStripMenuItem.AccessibleDescription = null;
            this.changeLabeltoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.changeLabeltoolStripMenuItem, "changeLabeltoolStripMenuItem");
            this.changeLabeltoolStripMenuItem.BackgroundImage = null;
            this.changeLabeltoolStripMenuItem.Name = "changeLabeltoolStripMenuItem";
            this.changeLabeltoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.changeLabeltoolStripMenuItem.Click += new System.EventHandler(this.changeLabeltoolStripMenuItem_Click);
            // 
            // changeSerialToolStripMenuItem
            // 
            this.changeSerialToolStripMenuItem.AccessibleDescription = null;
            this.changeSerialToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.changeSerialToolStripMenuItem, "changeSerialToolStripMenuItem");
            this.changeSerialToolStripMenuItem.BackgroundImage = null;
            this.changeSerialToolStripMenuItem.Name = "changeSerialToolStripMenuItem";
            this.changeSerialToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.changeSerialToolStripMenuItem.Click += new System.EventHandler(this.changeSerialToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // copyUnitToolStripMenuItem
            // 
            this.copyUnitToolStripMenuItem.AccessibleDescription = null;
            this.copyUnitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyUnitToolStripMenuItem, "copyUnitToolStripMenuItem");
            this.copyUnitToolStripMenuItem.BackgroundImage = null;
            this.copyUnitToolStripMenuItem.Name = "copyUnitToolStripMenuItem";
            this.copyUnitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyUnitToolStripMenuItem.Click += new System.EventHandler(this.copyUnitToolStripMenuItem_Click);
            // 
            // pasteUnitToolStripMenuItem
            // 
            this.pasteUnitToolStripMenuItem.AccessibleDescription = null;
            this.pasteUnitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pasteUnitToolStripMenuItem, "pasteUnitToolStripMenuItem");
            this.pasteUnitToolStripMenuItem.BackgroundImage = null;
            this.pasteUnitToolStripMenuItem.Name = "pasteUnitToolStripMenuItem";
            this.pasteUnitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pasteUnitToolStripMenuItem.Click += new System.EventHandler(this.pasteUnitToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.AccessibleDescription = null;
            this.deleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.BackgroundImage = null;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // cmCurrentProject
            // 
            this.cmCurrentProject.AccessibleDescription = null;
            this.cmCurrentProject.AccessibleName = null;
            resources.ApplyResources(this.cmCurrentProject, "cmCurrentProject");
            this.cmCurrentProject.BackgroundImage = null;
            this.cmCurrentProject.Font = null;
            this.cmCurrentProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteAsNewToolStripMenuItem});
            this.cmCurrentProject.Name = "cmCurrentProject";
            this.cmCurrentProject.ShowImageMargin = false;
            this.ttVerbose.SetToolTip(this.cmCurrentProject, resources.GetString("cmCurrentProject.ToolTip"));
            // 
            // pasteAsNewToolStripMenuItem
            // 
            this.pasteAsNewToolStripMenuItem.AccessibleDescription = null;
            this.pasteAsNewToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.pasteAsNewToolStripMenuItem, "pasteAsNewToolStripMenuItem");
            this.pasteAsNewToolStripMenuItem.BackgroundImage = null;
            this.pasteAsNewToolStripMenuItem.Name = "pasteAsNewToolStripMenuItem";
            this.pasteAsNewToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.pasteAsNewToolStripMenuItem.Click += new System.EventHandler(this.pasteAsNewToolStripMenuItem_Click);
            // 
            // ttVerbose
            // 
            this.ttVerbose.AutoPopDelay = 10000;
            this.ttVerbose.InitialDelay = 500;
            this.ttVerbose.IsBalloon = true;
            this.ttVerbose.ReshowDelay = 100;
            this.ttVerbose.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttVerbose.ToolTipTitle = "Nápověda";
            // 
            // FormMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelBackground);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Font = null;
            this.HelpButton = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.splitContTreeUnit.Panel1.ResumeLayout(false);
            this.splitContTreeUnit.Panel2.ResumeLayout(false);
            this.splitContTreeUnit.ResumeLayout(false);
            this.splitContUnitMonitor.Panel1.ResumeLayout(false);
            this.splitContUnitMonitor.Panel2.ResumeLayout(false);
            this.splitContUnitMonitor.ResumeLayout(false);
            this.panelMonitor.ResumeLayout(false);
            this.cmMonitor.ResumeLayout(false);
            this.panelMonitorControls.ResumeLayout(false);
            this.panelMonitorControls.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelBackground.ResumeLayout(false);
            this.cmArchiveProject.ResumeLayout(false);
            this.cmArchive.ResumeLayout(false);
            this.cmUnit.ResumeLayout(false);
            this.cmCurrentProject.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuTools;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileOpenProject;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileSaveProject;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileSaveProjectAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolsLocate;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolsReload;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolsAddressCheck;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolsEnterCommand;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpAbout;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.SplitContainer splitContTreeUnit;
        /// <summary>
        /// Main tree; its handlers are attached and detached in pairs through AddTreeViewListeners
        /// and RemoveTreeViewListeners.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewMain;
        private System.Windows.Forms.ToolStripButton toolStripButton_ReloadBus;
        private System.Windows.Forms.ToolStripProgressBar statusStripProgressBar;
        private System.Windows.Forms.ToolStripMenuItem menuItemToolsSettings;
        private System.Windows.Forms.ToolStripMenuItem connectToPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmArchiveProject;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectInfoToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmArchive;
        private System.Windows.Forms.ToolStripMenuItem changeArchDirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowMonitor;
        private System.Windows.Forms.ContextMenuStrip cmUnit;
        private System.Windows.Forms.ToolStripMenuItem openUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copyUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeSerialToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton statusDropDownToolStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItemExportProjectUnits;
        /// <summary>
        /// Lower panel of splitContUnitMonitor; showMonitor hides it and collapses that panel
        /// together.
        /// </summary>
        private System.Windows.Forms.Panel panelMonitor;
        /// <summary>
        /// List the CommandMonitor writes commands into.
        /// </summary>
        private System.Windows.Forms.ListBox lbMonitor;
        private System.Windows.Forms.Panel panelMonitorControls;
        private System.Windows.Forms.Button btnMonitorClear;
        private System.Windows.Forms.Button btnMonitorRun;
        private System.Windows.Forms.Button btnMonitorSendCmd;
        /// <summary>
        /// Holds the control of the current tab; selectTab replaces it, and several methods inspect
        /// Controls[0] to ask closingUnit or to choose a help topic.
        /// </summary>
        private System.Windows.Forms.Panel panelUnit;
        private System.Windows.Forms.SplitContainer splitContUnitMonitor;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProject;
        private System.Windows.Forms.ContextMenuStrip cmMonitor;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_Settings;
        private System.Windows.Forms.ToolStripButton toolStripButton_Help;
        /// <summary>
        /// Connect button whose image and text setConnectionIcon keeps in step with the port state.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton_PortConnect;
        private System.Windows.Forms.ContextMenuStrip cmCurrentProject;
        private System.Windows.Forms.ToolStripMenuItem pasteAsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeLabeltoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileChangeArchiveDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblMonitorHelp;
        /// <summary>
        /// Balloon tooltips set by the designer for many controls; InitializeComponentManually
        /// switches them on or off.
        /// </summary>
        private System.Windows.Forms.ToolTip ttVerbose;
        private System.Windows.Forms.ToolStripMenuItem importProjektuToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbCreateHmi;
        private System.Windows.Forms.ToolStripMenuItem createHMIToolStripMenuItem;

        #endregion
        #endregion

        /// <summary>
        /// Image keys of the tree view icons.
        /// </summary>
        public enum treeViewIcons
        {
            /// <summary>
            /// The member names, not the numbers, are used: ToString() gives the image keys for
            /// getImageList and the node ImageKey values.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// No image is registered under this key.
            /// </summary>
            Active = 1,
            ActiveConnected = 2,
            ActiveDisconnected = 3,
            InactiveConnected = 4,
            InactiveDisconnected = 5,
            /// <summary>
            /// No image is registered under this key.
            /// </summary>
            Inactive = 6,
            New = 7,
            NewConnected = 8,
            Project = 9,
            ProjectConnected = 10,
            ProjectActive = 11,
            Folder = 12,
            FolderConnected = 13,
            Archive = 14,
            Screen = 15,
            Scene = 16,
            Port = 17,
            Hmi = 18,
        }

    }
}
