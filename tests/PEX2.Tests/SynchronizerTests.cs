/*
 * Tests how project.updateConnected pairs bus units with project units by Id through
 * FormBusSynchronizer. Priv.whenShown registers a callback before updateConnected. When the dialog
 * opens during that call, the callback clicks the buttons and closes it, and the project lists are
 * checked afterwards. SynchronizerTests gets a fresh SettingsFileScope for each test and disposes
 * it afterwards. SynchronizerBusTests reads real units from BusStandIn, saves the two settings it
 * changes and restores them in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    [Collection("FormMain settings.xml")]
    public class SynchronizerTests : IDisposable
    {
        /// <summary>
        /// Disposed after each test in Dispose, so settings changed through scope.settings do not
        /// leak into other tests.
        /// </summary>
        private readonly SettingsFileScope scope = new SettingsFileScope();

        public void Dispose()
        {
            scope.Dispose();
        }

        /// <summary>
        /// Builds an active PED202 with the given Id, the given maximum on channel 0, and the given
        /// connected flag.
        /// </summary>
        private static UnitPED dimmer(string id, int maxVal, bool connected)
        {
            UnitPED unit = new UnitPED(UnitTypeEnum.PED202);
            unit.Id = id;
            unit.ChannelsDimmer[0].maxVal = maxVal;
            unit.Connected = connected;
            unit.Active = true;
            return unit;
        }

        [Theory]
        [InlineData("btnAllKeep_Click", true)]
        [InlineData("btnAllOverwrite_Click", false)]
        public void BusReadKeepsProjectDataOrOverwritesItFromTheBus(string button, bool keepProject)
        {
            scope.settings.useSynchronization = true;
            Project project = new Project(true, new StatusBarLine());
            UnitPED projectUnit = dimmer("10001", 60, false);
            projectUnit.Label = "Hall";
            project.projectUnits.Add(projectUnit);
            project.projectUnits.Add(dimmer("10002", 50, false));
            UnitPED busUnit = dimmer("10001", 95, true);
            List<UnitAbstract> bus = new List<UnitAbstract> { busUnit, dimmer("10003", 40, true), dimmer("10001", 30, true) }; // two with the project unit's id: it pairs once

            // Registered before updateConnected because the dialog is shown during that call.
            // Setting DialogResult closes the modal dialog and lets updateConnected continue.
            Priv.whenShown<FormBusSynchronizer>(f =>
            {
                Priv.click(f, button);
                Priv.click(f, "btnExecute_Click");
                f.DialogResult = DialogResult.OK;
            });
            project.updateConnected(bus);

            // The paired unit keeps its place. The unpaired project unit 10002 stays. The bus-only
            // 10003 and the second 10001 are appended in bus order.
            Assert.Equal(new[] { "10001", "10002", "10003", "10001" }, project.projectUnits.ConvertAll(u => u.Id));
            UnitPED paired = (UnitPED)project.projectUnits[0];
            // Keep leaves the project object in the list, while Overwrite puts the bus object
            // there. In both cases the project Label "Hall" ends up on it and it is marked
            // connected.
            Assert.Same(keepProject ? projectUnit : busUnit, paired);
            Assert.Equal(keepProject ? 60 : 95, paired.ChannelsDimmer[0].maxVal);
            Assert.Equal("Hall", paired.Label);
            Assert.True(paired.Connected);
            // A project unit with no bus unit of the same Id is not marked connected.
            Assert.False(project.projectUnits[1].Connected);
        }

        /// <summary>
        /// No bus unit shares an Id with a project unit, so no dialog is expected and no whenShown
        /// is registered. The bus unit is simply appended.
        /// </summary>
        [Fact]
        public void BusReadWithoutPairedUnitsAddsTheBusUnitsWithoutAsking()
        {
            scope.settings.useSynchronization = true;
            Project project = new Project(true, new StatusBarLine());
            project.projectUnits.Add(dimmer("10001", 60, false));

            project.updateConnected(new List<UnitAbstract> { dimmer("10003", 40, true) });

            Assert.Equal(new[] { "10001", "10003" }, project.projectUnits.ConvertAll(u => u.Id));
        }
    }

    [Collection(BusStandIn.Collection)]
    public class SynchronizerBusTests
    {
        [Fact]
        public void DirectionClickedInARowIsCarriedOutForItsUnit()
        {
            Settings settings = Settings.GetSettings();
            bool useSynchronization = settings.useSynchronization;
            synchronizationDirection direction = settings.synchronizationDirectionDefault;
            settings.useSynchronization = true;
            // The default direction is overwrite from bus, so the two row clicks below are what
            // change the outcome for their units.
            settings.synchronizationDirectionDefault = synchronizationDirection.OverwriteFromBus;
            try
            {
                using (new BusStandIn())
                {
                    ProtocolPexOverIP protocol = new ProtocolPexOverIP(new StatusBarLine());
                    protocol.connectPort();
                    protocol.readAllUnits();
                    Project project = new Project(true, new StatusBarLine());
                    // The no-op callback ignores the selection that addUnitOfType reports.
                    project.addUnitOfType(o => { }, UnitTypeEnum.PER610);
                    project.addUnitOfType(o => { }, UnitTypeEnum.PED202);
                    UnitPER610 kept = (UnitPER610)project.projectUnits[0];
                    kept.Id = BusStandIn.Per610Id;
                    kept.ChannelsPer610[0].Name = "Porch";
                    UnitPED projectUnit = (UnitPED)project.projectUnits[1];
                    projectUnit.Id = BusStandIn.Ped202Id;
                    projectUnit.ChannelsDimmer[0].maxVal = 70;

                    Timer confirm = null;
                    object[] checkedBoxes = null;
                    bool closedOnCancel = false;
                    Priv.whenShown<FormBusSynchronizer>(f =>
                    {
                        DataGridView grid = Priv.get<DataGridView>(f, "gridUnits");
                        UnitTabTests.ClickCell(grid, -1, "gridColType"); // a header click sorts nothing: row i stays pair i
                        // Finds the row index of a unit by the text in the Id column.
                        Func<string, int> rowOf = id => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["gridColId"].Value == id).Index;
                        UnitTabTests.ClickCell(grid, rowOf(BusStandIn.Per610Id), "gridColKeepProject");
                        UnitTabTests.ClickCell(grid, rowOf(BusStandIn.Ped202Id), "gridColExportToBus");
                        // For each row this records the names of the checked columns.
                        // EditedFormattedValue counts a click that has not been committed yet.
                        checkedBoxes = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>()
                            .Where(c => c.EditedFormattedValue is bool && (bool)c.EditedFormattedValue).Select(c => c.OwningColumn.Name))).ToArray();
                        Button execute = Priv.get<Button>(f, "btnExecute");
                        bool closing = false;
                        f.FormClosing += (s, e) => closing = true;
                        // The first confirmation is answered Cancel. The predicate matches modal
                        // forms other than the synchronizer itself, and closedOnCancel records
                        // whether the dialog began to close.
                        confirm = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.Cancel, box => box.Modal && box != f);
                        execute.PerformClick();
                        closedOnCancel = closing;
                        // A new handler answers the second confirmation with OK, so the second
                        // Execute carries out the chosen directions.
                        confirm = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.OK, box => box.Modal && box != f);
                        execute.PerformClick();
                    });
                    project.updateConnected(protocol.connectedUnits);
                    // Stops the Timer returned by the last whenShown so it does not act on forms
                    // shown later.
                    confirm.Stop();
                    Assert.Equal(new[] { "gridColKeepProject", "gridColExportToBus" }, checkedBoxes);
                    Assert.False(closedOnCancel); // the export not confirmed: nothing written, the dialog stays
                    // The PER610 row chose Keep, so the project object stays and its name "Porch"
                    // is not written to the bus. The bus still reads "Relay 1".
                    Assert.Same(kept, project.projectUnits[0]);
                    Assert.Contains(projectUnit, project.projectUnits);
                    protocol.readAllUnits();
                    Assert.Equal("Relay 1", ((UnitPER610)protocol.connectedUnits.Single(u => u.Id == BusStandIn.Per610Id)).ChannelsPer610[0].Name);
                    UnitPED onBus = (UnitPED)protocol.connectedUnits.Single(u => u.Id == BusStandIn.Ped202Id);
                    // The PED202 row chose Export, so the project value 70 was written and is read
                    // back from the bus.
                    Assert.Equal(70, onBus.ChannelsDimmer[0].maxVal);
                    protocol.disconnectPort();
                }
            }
            finally
            {
                // Restored even when an assertion fails, because Settings is one shared instance.
                settings.useSynchronization = useSynchronization;
                settings.synchronizationDirectionDefault = direction;
            }
        }
    }
}
