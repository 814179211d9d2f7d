/*
 * Checks the address check window against a project built in code. openAddressCheck saves two
 * dimmers and a relay to a temporary .pex file, opens FormMain on that file, runs the Tools menu
 * handler and takes the one FormAddressCheck the main form owns. The tests then read the window's
 * private grids through the Priv reflection helpers. Dispose closes the window first, then the
 * main form, then restores settings.xml and deletes the project file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    /// <summary>
    /// Tests in this collection share settings.xml and the Settings singleton, so xUnit runs them
    /// one after another.
    /// </summary>
    [Collection("FormMain settings.xml")]
    public class AddressCheckTests : IDisposable
    {
        private readonly SettingsFileScope scope = new SettingsFileScope();
        /// <summary>
        /// The Guid gives each test instance its own project file.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "pex2-address-" + Guid.NewGuid().ToString("N") + ".pex");
        private FormMain main;
        private FormAddressCheck form;

        public void Dispose()
        {
            if (form != null) form.Dispose();
            // Priv.close unhooks the form from the static ExceptionHandler event before disposing
            // it.
            if (main != null) Priv.close(main);
            scope.Dispose();
            File.Delete(path);
        }

        /// <summary>
        /// Dimmers 10001 (addresses 5, 6) and 10002 (5, 7) in bank 0, relay 20001 in bank 2 (1..6);
        /// opens the address check from the main form's Tools menu.
        /// </summary>
        private void openAddressCheck()
        {
            Project p = new Project(true, new StatusBarLine());
            p.addUnitOfType(o => { }, UnitTypeEnum.PED202);
            p.addUnitOfType(o => { }, UnitTypeEnum.PED202);
            p.addUnitOfType(o => { }, UnitTypeEnum.PER610);
            int[][] addresses = { new[] { 5, 6 }, new[] { 5, 7 } };
            for (int u = 0; u < 2; u++)
            {
                // Sets the ids "10001" and "10002" from u + 1.
                p.projectUnits[u].Id = "1000" + (u + 1);
                // Unit 0 gets addresses 5 and 6 and unit 1 gets 5 and 7, so address 5 in bank 0 is
                // used twice.
                for (int c = 0; c < 2; c++) ((UnitDimmerAbstract)p.projectUnits[u]).ChannelsDimmer[c].Address = addresses[u][c];
            }
            UnitPER610 relay = (UnitPER610)p.projectUnits[2];
            relay.Id = "20001";
            relay.Bank = 2;
            // The relay's channels get addresses c + 1, so six channels take addresses 1 to 6.
            for (int c = 0; c < relay.ChannelsPer610.Length; c++) relay.ChannelsPer610[c].Address = c + 1;
            main = new FormMain(Priv.save(p, path));
            Priv.click(main, "menuItemToolsAddressCheck_Click");
            // Single throws unless the main form owns exactly one address check window.
            form = main.OwnedForms.OfType<FormAddressCheck>().Single();
        }

        private UnitAbstract unit(string id)
        {
            // FormMain loads its own Project from the file, so unit objects must come from that
            // project and not from the one built in openAddressCheck.
            return Priv.get<Project>(main, "project").unitWithSameId(id);
        }

        [Fact]
        public void AddressGridsMarkUsedAddressesAndConflicts()
        {
            openAddressCheck();
            DataGridView dimmers = Priv.get<DataGridView>(form, "gridAddressDimmers");
            DataGridView relays = Priv.get<DataGridView>(form, "gridAddressRelays");

            // As these assertions read the grid, a row is a bank and a column is the address minus
            // one. Cell 4 of row 0 is address 5 of bank 0, which both dimmers use.
            DataGridViewCell conflict = dimmers.Rows[0].Cells[4];
            Assert.Equal(Color.HotPink, conflict.Style.BackColor);
            Assert.Contains(new ChannelCircuit(unit("10001"), 0).Name, conflict.ToolTipText);
            Assert.Contains(new ChannelCircuit(unit("10002"), 0).Name, conflict.ToolTipText);
            // Address 6 has a single user and is marked Khaki instead of HotPink. Address 8 has no
            // user, so its Tag is null.
            Assert.Equal(Color.Khaki, dimmers.Rows[0].Cells[5].Style.BackColor);
            Assert.Null(dimmers.Rows[0].Cells[7].Tag);
            Assert.All(Enumerable.Range(0, 6), c => Assert.Equal(Color.Khaki, relays.Rows[2].Cells[c].Style.BackColor));
            Assert.Null(relays.Rows[0].Cells[0].Tag);
            // The unit list has one row per channel: two for each dimmer and six for the relay.
            Assert.Equal(2 + 2 + 6, Priv.get<DataGridView>(form, "gridListUnits").Rows.Count);
        }

        [Fact]
        public void ClickedAddressSelectsItsChannelAndDoubleClickSelectsTheUnitInTheMainTree()
        {
            openAddressCheck();
            DataGridView dimmers = Priv.get<DataGridView>(form, "gridAddressDimmers");
            DataGridView list = Priv.get<DataGridView>(form, "gridListUnits");

            // the second channel of 10002, after its first channel's conflict
            dimmers.CurrentCell = dimmers.Rows[0].Cells[6];
            // Setting CurrentCell on address 7 is enough to move the unit list to that channel's
            // row.
            Assert.Equal("10002", list.CurrentRow.Cells["gridColSerial"].Value);
            Assert.Equal(7, list.CurrentRow.Cells["gridColAddress"].Value);

            // Calls the double-click handler directly, with column 0 and the list's current row.
            Priv.call(form, "gridListUnits_CellDoubleClick", list, new DataGridViewCellEventArgs(0, list.CurrentRow.Index));
            TreeView tree = Priv.get<TreeView>(main, "treeViewMain");
            Assert.Same(unit("10002"), tree.SelectedNode.Tag);
        }
    }
}
