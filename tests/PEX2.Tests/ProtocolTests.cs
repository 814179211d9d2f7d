/*
 * Tests the PEX bus protocol classes inside a BusStandIn scope. They cover connecting and
 * disconnecting over IP or serial, reading all units into typed unit objects, writing units and
 * reading them back, and online dimmer and relay commands. They also cover error paths: a refused
 * connection, a silent listener, an ER answer and a malformed record. Most tests open a
 * BusStandIn, connect through the connected helper, call readAllUnits, then work on
 * protocol.connectedUnits, whose order PER610, PED202, PEF150 the assertions rely on. Assertions
 * on status.Text check what the protocol reported through the StatusBarLine. Being in the
 * BusStandIn collection keeps xUnit from running these tests in parallel with others in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Protocols;
using PEX2.Classes.Units;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    [Collection(BusStandIn.Collection)]
    public class ProtocolTests
    {
        /// <summary>
        /// Receives the text, tooltip and drop-down items that the protocol writes through
        /// statusBar. xUnit builds a new instance of the class for each test, so no status text
        /// carries over between tests.
        /// </summary>
        private readonly ToolStripDropDownButton status = new ToolStripDropDownButton();
        private readonly StatusBarLine statusBar;

        public ProtocolTests()
        {
            statusBar = new StatusBarLine(status, new ToolStripProgressBar(), new StatusStrip());
        }

        /// <summary>
        /// Builds the serial or IP protocol and asserts that the port opens, so a connection
        /// problem fails here rather than in a later assertion. With no argument the IP protocol is
        /// used.
        /// </summary>
        private ProtocolAbstract connected(bool serial = false)
        {
            ProtocolAbstract protocol = serial ? (ProtocolAbstract)new ProtocolPex(statusBar) : new ProtocolPexOverIP(statusBar);
            Assert.True(protocol.connectPort());
            return protocol;
        }

        [Fact]
        public void ConnectAndDisconnectRaiseConnectionStateChanged()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = new ProtocolPexOverIP(statusBar);
                List<bool> events = new List<bool>();
                // Each raised state is appended, so the expected sequence true then false shows
                // exactly one raise per transition.
                protocol.ConnectionStateChanged += events.Add;
                Assert.True(protocol.connectPort());
                Assert.True(protocol.PortConnected);
                Assert.True(protocol.disconnectPort());
                Assert.False(protocol.PortConnected);
                Assert.Equal(new[] { true, false }, events);
                Assert.Equal(Default.PortDisconnected, status.Text);
            }
        }

        [Fact]
        public void RefusedConnectionIsReportedNotThrown()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped before connecting, so
            // the port number is known but nothing accepts on it and the connection is refused.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            ProtocolPexOverIP protocol = new ProtocolPexOverIP(statusBar) { IPaddress = "127.0.0.1", Port = ((IPEndPoint)probe.LocalEndpoint).Port };
            probe.Stop();
            bool raised = false;
            protocol.ConnectionStateChanged += c => raised = true;
            Assert.False(protocol.connectPort());
            // A failed connect raises no state change and throws no exception. The failure shows
            // only as the status text.
            Assert.False(raised);
            Assert.Equal(Exceptions.portCannotconnect, status.Text);
        }

        /// <summary>
        /// One case uses IP with a progress callback, the other uses serial without one, so both
        /// transports and both readAllUnits overloads are run.
        /// </summary>
        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void ReadAllUnitsMakesConnectedUnitsOfTheirClass(bool serial, bool withProgress)
        {
            using (new BusStandIn(serial))
            {
                ProtocolAbstract protocol = connected(serial);
                List<string> progress = new List<string>();
                if (withProgress) protocol.readAllUnits((text, percent) => progress.Add(text));
                else protocol.readAllUnits();
                List<UnitAbstract> units = protocol.connectedUnits;
                // The unit class is chosen from each record's type, and the order follows the bus
                // records.
                Assert.Equal(new[] { typeof(UnitPER610), typeof(UnitPED), typeof(UnitPEF150) }, units.Select(u => u.GetType()));
                Assert.Equal(new[] { BusStandIn.Per610Id, BusStandIn.Ped202Id, BusStandIn.Pef150Id }, units.Select(u => u.Id));
                Assert.Equal(new[] { "2.0", "2.0", "1.09" }, units.Select(u => u.Firmware));
                Assert.All(units, u => Assert.True(u.Connected && u.Active && u.Protocol == protocol));
                Assert.Equal(UnitTypeEnum.PED202, units[1].UnitType);
                Assert.Equal(new TimeSpan(0, 0, 5), ((UnitPER610)units[0]).ChannelsPer610[5].time);
                Assert.Equal("Group 15", ((UnitPEF150)units[2]).unitPEF150Channel[14].Name);
                // With a callback, the first two progress texts are the scan message and then the
                // reading message for the first unit. Without one nothing is recorded, so Take(2)
                // yields an empty sequence.
                Assert.Equal(withProgress ? new[] { Default.ScanningUnits, String.Format(Default.ReadingUnit1, BusStandIn.Per610Id) } : new string[0], progress.Take(2));
                protocol.readAllUnits();
                // A second read builds new unit objects instead of updating the ones from the
                // first read.
                Assert.NotSame(units[0], protocol.connectedUnits[0]);
                protocol.disconnectPort();
            }
        }

        /// <summary>
        /// With the Old style the PER610 firmware comes from its record (1.16). With the New style
        /// it comes from the N1IA answer (2.0).
        /// </summary>
        [Theory]
        [InlineData(PexBusLoadingStyle.Old, "1.16")]
        [InlineData(PexBusLoadingStyle.New, "2.0")]
        public void LoadingStyleTakesFirmwareFromRecordOrN1IA(PexBusLoadingStyle style, string per610Firmware)
        {
            using (new BusStandIn())
            {
                // The style is set on the shared Settings instance before connecting, so
                // readAllUnits sees it.
                Settings.GetSettings().pexBusLoadingStyle = style;
                ProtocolAbstract protocol = connected();
                protocol.readAllUnits();
                Assert.Equal(3, protocol.connectedUnits.Count);
                Assert.Equal(per610Firmware, protocol.connectedUnits[0].Firmware);
            }
        }

        [Fact]
        public void WrittenUnitIsReadBackFromTheBus()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = connected();
                protocol.readAllUnits();
                UnitPER610 per = (UnitPER610)protocol.connectedUnits[0];
                UnitPED ped = (UnitPED)protocol.connectedUnits[1];
                UnitPEF150 pef = (UnitPEF150)protocol.connectedUnits[2];
                per.ChannelsPer610[0].channelFunction = PERChannelFunction.Pulse;
                per.ChannelsPer610[0].time = new TimeSpan(2, 5, 0);
                per.ChannelsPer610[1].time = new TimeSpan(0, 25, 7);
                per.Bank = 4;
                ped.ChannelsDimmer[0].maxVal = 80;
                ped.ChannelsDimmer[0].shortFade = 1.5M;
                ped.ChannelsDimmer[1].Name = "Hall";
                ped.ChannelsDimmer[1].channelFunction = DimmerChannelFunction.OneButton;
                pef.unitPEF150Channel[3].enabled = false;
                pef.unitPEF150Channel[3].Address = 12;
                // The && stops at the first failed write, so a failure in the PER610 write would
                // skip the other two.
                Assert.True(protocol.writeUnit(per) && protocol.writeUnit(ped) && protocol.writeUnit(pef));
                Assert.Equal(Default.UnitWriteOk, status.Text);

                // readAllUnits replaces the list with new objects, so the three variables must be
                // fetched again before checking.
                protocol.readAllUnits();
                per = (UnitPER610)protocol.connectedUnits[0];
                ped = (UnitPED)protocol.connectedUnits[1];
                pef = (UnitPEF150)protocol.connectedUnits[2];
                Assert.Equal(PERChannelFunction.Pulse, per.ChannelsPer610[0].channelFunction);
                Assert.Equal(new TimeSpan(2, 5, 0), per.ChannelsPer610[0].time);
                Assert.Equal(new TimeSpan(0, 25, 7), per.ChannelsPer610[1].time);
                Assert.Equal(4, per.Bank);
                Assert.Equal(80, ped.ChannelsDimmer[0].maxVal);
                Assert.Equal(1.5M, ped.ChannelsDimmer[0].shortFade);
                Assert.Equal("Hall", ped.ChannelsDimmer[1].Name);
                Assert.Equal(DimmerChannelFunction.OneButton, ped.ChannelsDimmer[1].channelFunction);
                Assert.False(pef.unitPEF150Channel[3].enabled);
                Assert.Equal(12, pef.unitPEF150Channel[3].Address);
            }
        }

        [Fact]
        public void ReadUnitReplacesEditsWithTheBusRecordKeepingTheLabel()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = connected();
                protocol.readAllUnits();
                UnitPED ped = (UnitPED)protocol.connectedUnits[1];
                ped.ChannelsDimmer[0].maxVal = 10;
                ped.Label = "Hall dimmer";
                // readUnit overwrites the edited channel value (10 becomes the bus value 99) but
                // leaves the Label as set in the program.
                Assert.True(protocol.readUnit(ped));
                Assert.Equal(99, ped.ChannelsDimmer[0].maxVal);
                Assert.Equal("Hall dimmer", ped.Label);
                Assert.Equal("2.0", ped.Firmware);
                Assert.Equal(Default.UnitReadOk, status.Text);

                UnitPEF150 pef = (UnitPEF150)protocol.connectedUnits[2];
                pef.ballasts.Add(new Ballast(5));
                pef.DaliPowerSupply = true;
                Assert.True(protocol.readUnit(pef)); // the bus record holds no DALI ballasts: the unit keeps its own
                Assert.Equal(5, Assert.Single(pef.ballasts).shortAddress);
                Assert.True(pef.DaliPowerSupply);
            }
        }

        [Fact]
        public void OnlineDimmerLevelAndRelayToggle()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = connected();
                List<string> lines = new List<string>();
                // Every command line the protocol sends is collected here, so the dimmer command
                // can be checked as text.
                protocol.MonitorCommand += lines.Add;
                protocol.readAllUnits();
                UnitPED ped = (UnitPED)protocol.connectedUnits[1];
                // Sets channel index 1 to 40. The unit's OnlineCurrentValue is updated as well as
                // the command being sent.
                protocol.onlineDimmer(ped, 1, 40);
                Assert.Equal(40, ped.ChannelsDimmer[1].OnlineCurrentValue);
                Assert.Contains(">> Q1DL2345601040", lines);
                UnitPER610 per = (UnitPER610)protocol.connectedUnits[0];
                // Each onlinePER610 call toggles the relay state: the first turns channel 2 on,
                // the second turns it off again.
                protocol.onlinePER610(per, 2);
                Assert.True(per.ChannelsPer610[2].currentState);
                protocol.onlinePER610(per, 2);
                Assert.False(per.ChannelsPer610[2].currentState);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void WrittenRecordIsTheRecordRead(int record)
        {
            Assert.Equal(BusStandIn.Records[record], PexRecord.write(PexRecord.parse(BusStandIn.Records[record])));
        }

        [Fact]
        public void ReadAllUnitsOnClosedPortThrowsInvalidOperation()
        {
            // Without connectPort there is no open port, and readAllUnits throws instead of
            // returning an empty list.
            Assert.Throws<InvalidOperationException>(() => new ProtocolPexOverIP(statusBar).readAllUnits());
        }

        [Fact]
        public void SilentBusIsATimeOut()
        {
            // This listener accepts connections but never answers, so every read waits until the
            // timeout.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            int timeout = Settings.GetSettings().comPortReadTimeout;
            try
            {
                // The timeout is lowered to 200 ms to keep the test short. The finally block puts
                // the old value back and stops the listener.
                Settings.GetSettings().comPortReadTimeout = 200;
                ProtocolPexOverIP protocol = new ProtocolPexOverIP(statusBar) { IPaddress = "127.0.0.1", Port = ((IPEndPoint)silent.LocalEndpoint).Port };
                Assert.True(protocol.connectPort());
                // Assert.Throws returns the exception, so its message can be compared with the
                // resource text.
                Assert.Equal(Exceptions.ResponseTimeOut, Assert.Throws<TimeoutException>(() => protocol.readAllUnits()).Message);
                protocol.disconnectPort();
            }
            finally
            {
                Settings.GetSettings().comPortReadTimeout = timeout;
                silent.Stop();
            }
        }

        [Fact]
        public void ErAnswerToAWriteIsReported()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = connected();
                UnitPED unit = new UnitPED(UnitTypeEnum.PED202) { Id = "99999", Firmware = "1.05" };
                Assert.False(protocol.writeUnit(unit));
                Assert.Equal(Exceptions.ErrorWritingUnit, status.Text);
                // The bus answer text is shown in the tooltip while the status line shows the
                // generic error.
                Assert.Contains("ER02", status.ToolTipText);
            }
        }

        [Fact]
        public void MalformedRecordIsReportedAndSkipped()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = connected();
                Assert.Equal(new[] { "OK" }, protocol.sendCommand("Q1WR" + BusStandIn.Ped202Id + "PED202@1x0"));
                protocol.readAllUnits();
                // The unit with the bad record is left out and the other two are still read.
                Assert.Equal(new[] { BusStandIn.Per610Id, BusStandIn.Pef150Id }, protocol.connectedUnits.Select(u => u.Id));
                // The read error is added as a drop-down item of the status button rather than
                // stopping the scan.
                Assert.Contains(Exceptions.ErrorReadingUnit, status.DropDown.Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }
    }
}
