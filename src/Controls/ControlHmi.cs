/*
 * Edits an HMI panel: its label, IP address, boot screen and listeners, plus a tree of its ports
 * and its screens with their scenes. Selecting a screen shows its label and colours, and selecting
 * a scene hands it to the scene editor together with the units on all ports. Adding or removing
 * screens, scenes and ports changes the Hmi at once and renumbers the orders. The label, address,
 * boot screen and the selected screen's fields are stored only by saveUnit. After each such
 * change, updated rebuilds the tree, keeping the selection, and raises TreeListUpdated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Forms;
using PEX2.Resources;

namespace PEX2.Controls
{
    /// <summary>
    /// HMI tab: the panel's label, address, boot screen and listeners, its ports, and its screens with their scenes
    /// </summary>
    public partial class ControlHmi : ControlUnitAbstract
    {
        /// <summary>
        /// Null until loadUnit; wasChanged returns false while it is null.
        /// </summary>
        private Hmi hmi;

        /// <summary>
        /// The project holding the HMI: its other HMIs are the listeners to choose from, and the units of a removed port go back to it
        /// </summary>
        public Project project { get; set; }

        /// <summary>
        /// Raised after a change the main tree shows
        /// </summary>
        public event EventHandler TreeListUpdated;

        public ControlHmi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the HMI
        /// </summary>
        public void loadUnit(Hmi hmi)
        {
            this.hmi = hmi;
            reloadUnit();
        }

        /// <summary>
        /// Shows the HMI's fields again, dropping what was not saved
        /// </summary>
        public override void reloadUnit()
        {
            // loadTree refills the boot list before the boot index is set, and an index outside
            // the list clears the choice: BootScreen 3 with two screens gives -1.
            tbLabel.Text = hmi.Label;
            tbIpAddress.Text = hmi.IpAddress;
            loadTree();
            cbBootScreen.SelectedIndex = hmi.BootScreen < cbBootScreen.Items.Count ? hmi.BootScreen : -1;
            reloadListeners();
        }

        /// <summary>
        /// Stores the label, address and boot screen, and the selected screen's label and colours
        /// </summary>
        public override void saveUnit()
        {
            hmi.Label = tbLabel.Text;
            hmi.IpAddress = tbIpAddress.Text;
            // With no boot screen chosen, 0 is stored.
            hmi.BootScreen = Math.Max(0, cbBootScreen.SelectedIndex);
            // Only the screen selected at save time is stored; selecting another node first
            // reloads the fields from that node.
            HmiScreen screen = selected as HmiScreen;
            if (screen != null)
            {
                screen.Label = tbScreenLabel.Text;
                if (screen.Style == null) screen.Style = new HmiStyle();
                screen.Style.ForegroundColor = cpForeground.selectedColor;
                screen.Style.BackgroundColor = cpBackground.selectedColor;
                screen.Style.TextColor = cpText.selectedColor;
            }
            ExceptionHandler.handleThis(Default.HmiSaved, statusMessageType.Success);
            // Rebuilds the tree so new labels show there and in the boot list.
            updated();
        }

        public override bool wasChanged()
        {
            HmiScreen screen = selected as HmiScreen;
            // A screen without a style is compared against a default HmiStyle. Colours are
            // compared by ARGB because Color equality also compares names: Color.Red and
            // Color.FromArgb(255, 0, 0) differ under == but match here.
            HmiStyle style = screen == null ? null : screen.Style ?? new HmiStyle();
            return hmi != null && (tbLabel.Text != hmi.Label || tbIpAddress.Text != hmi.IpAddress ||
                Math.Max(0, cbBootScreen.SelectedIndex) != hmi.BootScreen ||
                screen != null && (tbScreenLabel.Text != screen.Label || cpForeground.selectedColor.ToArgb() != style.ForegroundColor.ToArgb() ||
                    cpBackground.selectedColor.ToArgb() != style.BackgroundColor.ToArgb() || cpText.selectedColor.ToArgb() != style.TextColor.ToArgb()));
        }

        private object selected
        {
            // The tag of the selected node: an HmiPort, HmiScreen or HmiScene, or null.
            get { return tvHmi.SelectedNode == null ? null : tvHmi.SelectedNode.Tag; }
        }

        /// <summary>
        /// Lists the ports and the screens with their scenes, and the screens to boot with, keeping the selection
        /// </summary>
        private void loadTree()
        {
            // Selection and boot index are read before clearing, since clearing the nodes and
            // items drops both.
            object keep = selected;
            int boot = cbBootScreen.SelectedIndex;
            tvHmi.Nodes.Clear();
            cbBootScreen.Items.Clear();
            // Ports are listed as top-level nodes without children.
            foreach (HmiPort port in hmi.Ports) tvHmi.Nodes.Add(new TreeNode(port.ToString()) { Tag = port });
            foreach (HmiScreen screen in hmi.Screens)
            {
                TreeNode node = tvHmi.Nodes.Add(screen.ToString());
                node.Tag = screen;
                foreach (HmiScene scene in screen.Scenes) node.Nodes.Add(new TreeNode(scene.ToString()) { Tag = scene });
                // The boot list follows the order of hmi.Screens, so its index is the screen's
                // position.
                cbBootScreen.Items.Add(screen.Label);
            }
            cbBootScreen.SelectedIndex = boot < cbBootScreen.Items.Count ? boot : -1;
            tvHmi.ExpandAll();
            selectNode(tvHmi.Nodes, keep);
        }

        private void selectNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                // Nodes match by reference, and a null tag selects nothing.
                if (tag != null && node.Tag == tag) tvHmi.SelectedNode = node;
                selectNode(node.Nodes, tag);
            }
        }

        /// <summary>
        /// Shows the list again and tells the main tree
        /// </summary>
        private void updated()
        {
            loadTree();
            if (TreeListUpdated != null) TreeListUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Units on the HMI's ports and their sub-ports
        /// </summary>
        private static List<UnitAbstract> unitsOf(List<HmiPort> ports)
        {
            // Collects units depth-first through every level of sub-ports.
            List<UnitAbstract> units = new List<UnitAbstract>();
            foreach (HmiPort p in ports)
            {
                units.AddRange(p.Units);
                units.AddRange(unitsOf(p.Ports));
            }
            return units;
        }

        private void tvHmi_AfterSelect(object sender, TreeViewEventArgs e)
        {
            HmiScreen screen = selected as HmiScreen;
            HmiScene scene = selected as HmiScene;
            gbScreen.Visible = screen != null;
            sceneEditor.Visible = scene != null;
            if (screen != null)
            {
                tbScreenLabel.Text = screen.Label;
                HmiStyle style = screen.Style ?? new HmiStyle();
                cpForeground.selectedColor = style.ForegroundColor;
                cpBackground.selectedColor = style.BackgroundColor;
                cpText.selectedColor = style.TextColor;
            }
            if (scene != null)
            {
                // The unit list is rebuilt on each scene selection, so it follows the current
                // ports.
                sceneEditor.units = unitsOf(hmi.Ports);
                sceneEditor.loadUnit(scene);
            }
        }

        private void sceneEditor_SceneUpdated(object sender, EventArgs e)
        {
            updated();
        }

        private void btnAddScreen_Click(object sender, EventArgs e)
        {
            HmiScreen screen = new HmiScreen();
            // Order is the count before adding, so the third screen gets Order 2 and the label
            // "Screen 3".
            screen.Order = hmi.Screens.Count;
            screen.Label = "Screen " + (screen.Order + 1);
            screen.Style = new HmiStyle();
            hmi.Screens.Add(screen);
            updated();
            selectNode(tvHmi.Nodes, screen);
        }

        private void btnAddScene_Click(object sender, EventArgs e)
        {
            // Works with a screen or one of its scenes selected. With a port or nothing selected,
            // nothing is added.
            HmiScreen screen = selected as HmiScreen ?? (tvHmi.SelectedNode != null && tvHmi.SelectedNode.Parent != null ? tvHmi.SelectedNode.Parent.Tag as HmiScreen : null);
            if (screen == null) return;
            HmiScene scene = new HmiScene();
            scene.SceneOrder = screen.Scenes.Count;
            scene.SceneLabel = "Scene " + (scene.SceneOrder + 1);
            screen.Scenes.Add(scene);
            updated();
            selectNode(tvHmi.Nodes, scene);
        }

        /// <summary>
        /// Removes the selected screen, scene or port; the units of a removed port go back to the project
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            TreeNode node = tvHmi.SelectedNode;
            if (node == null) return;
            // Removing a port gives its units back to the project.
            if (node.Tag is HmiPort) hmi.deletePortRecur((HmiPort)node.Tag, project);
            else if (node.Tag is HmiScreen)
            {
                int index = hmi.Screens.IndexOf((HmiScreen)node.Tag);
                hmi.Screens.Remove((HmiScreen)node.Tag);
                // Orders are renumbered to match positions after the removal.
                for (int i = 0; i < hmi.Screens.Count; i++) hmi.Screens[i].Order = i;
                // the boot screen stays the same screen; when it is removed, none is chosen
                if (index < cbBootScreen.SelectedIndex) cbBootScreen.SelectedIndex--;
                else if (index == cbBootScreen.SelectedIndex) cbBootScreen.SelectedIndex = -1;
                // With BootScreen 2, removing screen 1 gives 1, and removing screen 2 gives 0.
                if (index < hmi.BootScreen) hmi.BootScreen--;
                else if (index == hmi.BootScreen) hmi.BootScreen = 0;
            }
            else if (node.Tag is HmiScene)
            {
                // A scene's parent node is its screen.
                HmiScreen screen = (HmiScreen)node.Parent.Tag;
                screen.Scenes.Remove((HmiScene)node.Tag);
                for (int i = 0; i < screen.Scenes.Count; i++) screen.Scenes[i].SceneOrder = i;
            }
            // Cleared so that loadTree does not look for the removed item.
            tvHmi.SelectedNode = null;
            updated();
        }

        private void btnAddListeners_Click(object sender, EventArgs e)
        {
            // Every other HMI in the project can be chosen, compared by reference.
            List<Hmi> others = project.projectHmiUnits.FindAll(h => h != hmi);
            using (FormSelectHmi frm = new FormSelectHmi(others))
            {
                if (frm.ShowDialog() != DialogResult.OK) return;
                // Addresses already in the list are skipped.
                foreach (string address in frm.listeners)
                    if (!hmi.Listeners.Contains(address)) hmi.Listeners.Add(address);
            }
            reloadListeners();
        }

        private void btnRemoveListener_Click(object sender, EventArgs e)
        {
            // The list box follows the order of Listeners, so its index removes the same entry.
            if (lbListeners.SelectedIndex >= 0) hmi.Listeners.RemoveAt(lbListeners.SelectedIndex);
            reloadListeners();
        }

        private void reloadListeners()
        {
            lbListeners.Items.Clear();
            foreach (string listener in hmi.Listeners) lbListeners.Items.Add(listener);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            saveUnit();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            reloadUnit();
        }
    }
}
