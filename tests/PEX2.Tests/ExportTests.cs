/*
 * Exports a project with a relay and a dimmer to CSV through FormMain and its export dialog, then
 * checks fields by position in the written file. The constructor creates a temporary directory,
 * and Dispose restores settings.xml and deletes that directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    [Collection("FormMain settings.xml")]
    public class ExportTests : IDisposable
    {
        private readonly SettingsFileScope scope = new SettingsFileScope();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pex2-export-" + Guid.NewGuid().ToString("N"));

        public ExportTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            scope.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ExportWritesEveryChannelOfTheProjectUnitsToCsv()
        {
            Project p = new Project(true, new StatusBarLine());
            p.addUnitOfType(o => { }, UnitTypeEnum.PER610);
            p.addUnitOfType(o => { }, UnitTypeEnum.PED202);
            UnitPER610 relay = (UnitPER610)p.projectUnits[0];
            relay.Id = "10001";
            relay.ChannelsPer610[1].Address = 12;
            relay.ChannelsPer610[1].channelPair = 3;
            UnitDimmerAbstract dimmer = (UnitDimmerAbstract)p.projectUnits[1];
            dimmer.Id = "10002";
            dimmer.ChannelsDimmer[0].Address = 5;
            dimmer.ChannelsDimmer[0].maxVal = 90;
            dimmer.ChannelsDimmer[0].Name = "Hall";
            // The export path has no extension; the file read back afterwards is units.csv.
            scope.settings.exportPath = Path.Combine(dir, "units");

            FormMain main = new FormMain(Priv.save(p, Path.Combine(dir, "p.pex")));
            try
            {
                // exportProject shows FormExport modally, so the Export click must be queued
                // before the call. whenShown's timer runs inside the dialog's message loop.
                Priv.whenShown<FormExport>(f => Priv.click(f, "btnExport_Click"));
                Priv.call(main, "exportProject");
                Assert.Equal(PEX2.Resources.Default.ExportExportOk,
                             Priv.get<ToolStripDropDownButton>(main, "statusDropDownToolStrip").Text);
            }
            finally
            {
                Priv.close(main);
            }

            string[] lines = File.ReadAllLines(Path.Combine(dir, "units.csv"));
            Assert.Equal(PEX2.Resources.Default.ExportExportHeader, lines[0]);
            // One header line, six relay channels, an end line, two dimmer channels and another
            // end line: 11 lines.
            Assert.Equal(1 + 6 + 1 + 2 + 1, lines.Length); // header, channels and an end line per unit
            string[] relayChannel = lines[2].Split(';');
            Assert.Equal(new[] { "PER610", "10001", "0" }, relayChannel.Take(3));
            // Field 4 is the 1-based channel number, 2 here, and field 5 is the address.
            Assert.Equal(new[] { "2", "12" }, relayChannel.Skip(4).Take(2));
            Assert.Equal("3", relayChannel[7]);
            string[] dimmerChannel = lines[8].Split(';');
            Assert.Equal(new[] { "PED202", "10002" }, dimmerChannel.Take(2));
            Assert.Equal(new[] { "1", "5" }, dimmerChannel.Skip(4).Take(2));
            Assert.Equal("90", dimmerChannel[12]);
            Assert.Equal("Hall", dimmerChannel[13]);
        }
    }
}
