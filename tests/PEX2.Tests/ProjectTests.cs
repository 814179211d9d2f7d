/*
 * Checks how Project loads, saves and adds units, and how the unit comparison form marks
 * differences. The same three units, given once as fixed-width ZAR lines and once as .pex XML,
 * must load to equal field values. A saved project must load back with its ballasts, HMI ports and
 * scene channels, and each scene channel must point at the loaded unit's own channel object. Tests
 * that touch disk use their own GUID-named temp directory. Modal dialogs are answered by timers
 * while the blocking call runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Controls;
using PEX2.Forms;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    public class ProjectTests
    {
        static string tempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pex2-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A PER610, a PED202 and a PEF150 as PEX1 lines, and an unknown unit line</summary>
        internal const string Zar =
            "12345PER610:123" + "17601251" + "Hall                  " + "18200000" + "Stairs                \r\n" +
            "23456PED2026015" + "05310509002503" + "Desk                  " + "06100409900510" + "Door                  \r\n" +
            "34567PEF150@00000" + "@35005099010" + "05" + "Lamp A                " + "04300509901005" + "Lamp B                " +
            "A7000000000000" + "Off                   " + "21000000000000" + "Spot                  \r\n" +
            "\r\n99999PEW2001000\r\n";

        /// <summary>The same units as .pex XML</summary>
        internal const string Pex = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Project xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance""><ProjectUnits>
<UnitAbstract xsi:type=""UnitPER610"" UnitType=""PER610"" Id=""12345"" Firmware=""1.10"" Bank=""1"" Filter=""40"" LongPress=""300"">
 <Per610Channels Function=""DelayedOff"" Channel=""0"" Address=""17"" Pair=""1"" Time=""00:00:12.5"" Label=""Hall"" />
 <Per610Channels Function=""Relay"" Channel=""1"" Address=""18"" Time=""00:00:00"" Label=""Stairs"" /></UnitAbstract>
<UnitAbstract xsi:type=""UnitPED"" UnitType=""PED202"" Id=""23456"" Firmware=""1.06"" Filter=""20"" LongPress=""500"">
 <DimmerChannels Function=""Dimmer"" Channel=""0"" Address=""5"" MinValue=""10"" MidValue=""50"" MaxValue=""90"" Shortfade=""2.5"" Longfade=""3"" Label=""Desk"" />
 <DimmerChannels Function=""Toggle"" Channel=""1"" Address=""6"" Label=""Door"" /></UnitAbstract>
<UnitAbstract xsi:type=""UnitPEF150"" UnitType=""PEF150"" Id=""34567"" Firmware=""2.0"">
 <DimmerChannels xsi:type=""UnitPEF150Channel"" Function=""Fluorescent"" Channel=""0"" Address=""3"" Label=""Lamp A"" />
 <DimmerChannels xsi:type=""UnitPEF150Channel"" Function=""Dimmer"" Channel=""1"" Address=""4"" Label=""Lamp B"" />
 <DimmerChannels xsi:type=""UnitPEF150Channel"" Channel=""2"" Address=""17"" Enabled=""false"" Label=""Off"" />
 <DimmerChannels xsi:type=""UnitPEF150Channel"" Channel=""3"" Address=""21"" Label=""Spot"" /></UnitAbstract>
</ProjectUnits></Project>";

        [Theory]
        [InlineData(".ZAR")] // as the file filter takes it
        [InlineData(".pex")]
        public void LoadProjectReadsUnitsOfPexAndZarFiles(string extension)
        {
            string path = Path.Combine(tempDir(), "house" + extension);
            // The content written matches the extension, so each case reads its own format.
            File.WriteAllText(path, extension == ".ZAR" ? Zar : Pex);

            Project project = Project.loadProject(true, path, new StatusBarLine(), null);

            // projectName is the file name without its extension.
            Assert.Equal("house", project.projectName);
            // Shows the loader's errorMessage in the failure output when the unit count is wrong.
            Assert.True(3 == project.projectUnits.Count, project.errorMessage);
            Assert.True(project.projectUnits.All(u => u.Active && !u.Connected));

            UnitPER610 per = Assert.IsType<UnitPER610>(project.projectUnits[0]);
            Assert.Equal(new object[] { "12345", "1.10", 1, 40, 300 }, new object[] { per.Id, per.Firmware, per.Bank, per.Filter, per.LongPress });
            Assert.Equal(new[] { 17, 18 }, per.getAddresses().Take(2));
            Assert.Equal(new[] { PERChannelFunction.DelayedOff, PERChannelFunction.Relay }, per.ChannelsPer610.Take(2).Select(c => c.channelFunction).ToArray());
            Assert.Equal(TimeSpan.FromSeconds(12.5), per.ChannelsPer610[0].time);
            // The textual time is expected with a comma as decimal separator.
            Assert.Equal("12,5", per.ChannelsPer610[0].timeToString);
            Assert.Equal(1, per.ChannelsPer610[0].channelPair);
            Assert.Equal(new[] { "Hall", "Stairs" }, per.getChannels().Take(2));

            UnitPED ped = Assert.IsType<UnitPED>(project.projectUnits[1]);
            Assert.Equal(new object[] { UnitTypeEnum.PED202, "23456", "1.06", 20, 500 }, new object[] { ped.UnitType, ped.Id, ped.Firmware, ped.Filter, ped.LongPress });
            DimmerChannel desk = ped.ChannelsDimmer[0];
            Assert.Equal(new object[] { 5, DimmerChannelFunction.Dimmer, 10, 50, 90, 2.5M, 3, "Desk" },
                new object[] { desk.Address, desk.channelFunction, desk.minVal, desk.interVal, desk.maxVal, desk.shortFade, desk.longFade, desk.Name });
            Assert.Equal(new[] { 5, 6 }, ped.getAddresses());
            Assert.Equal(DimmerChannelFunction.Toggle, ped.ChannelsDimmer[1].channelFunction);

            UnitPEF150 pef = Assert.IsType<UnitPEF150>(project.projectUnits[2]);
            Assert.Equal(new object[] { "34567", "2.0" }, new object[] { pef.Id, pef.Firmware });
            Assert.Equal(DimmerChannelFunction.Fluorescent, pef.unitPEF150Channel[0].channelFunction);
            Assert.Equal(new[] { "Lamp A", "Lamp B", "Off", "Spot" }, pef.getChannels().Take(4));
            Assert.False(pef.unitPEF150Channel[2].enabled);
            // The disabled channel 2 keeps Address 17 but is left out of getAddresses. That is why
            // the sequence jumps from 4 to 21.
            Assert.Equal(new[] { 3, 4, 21 }, pef.getAddresses().Take(3));
            Assert.Equal(17, pef.unitPEF150Channel[2].Address);

            if (extension == ".ZAR")
                Assert.Equal(String.Format(Default.ProjectLineNotRecognized1, "99999PEW200") + Environment.NewLine, project.errorMessage);
            else
                Assert.Null(project.errorMessage);
        }
        [Fact]
        public void SaveProjectWritesPexThatLoadsBackWithBallastsAndHmiScene()
        {
            string dir = tempDir();
            File.WriteAllText(Path.Combine(dir, "old.pex"), Pex);
            Project project = Project.loadProject(true, Path.Combine(dir, "old.pex"), new StatusBarLine(), null);
            UnitPEF150 pef = (UnitPEF150)project.projectUnits[2];
            // Ballast with short address 7, assigned to channels 0 and 3. It must survive the
            // save.
            pef.ballasts.Add(new Ballast(7) { assignedToChannelNum = { 0, 3 } });
            UnitPED ped = (UnitPED)project.projectUnits[1];
            // An HMI type goes to projectHmiUnits, not projectUnits.
            project.addUnitOfType(o => { }, UnitTypeEnum.HmiVipexI);
            Hmi hmi = project.projectHmiUnits[0];
            hmi.Ports[0].Units.Add(ped);
            // Moving the PED into the port leaves the PER and PEF in projectUnits. So after the
            // reload the PEF is at index 1, and the Ids read 12345, 34567.
            project.projectUnits.Remove(ped);
            HmiScene scene = new HmiScene { SceneLabel = "Evening" };
            scene.Channels.Add(new SceneChannel { Channel = ped.ChannelsDimmer[1], Value = 80 });
            hmi.Screens.Add(new HmiScreen { Label = "Ground floor", Scenes = { scene } });

            // The "missing" directory does not exist, so the save on closing has to fail.
            project.Path = Path.Combine(dir, "missing", "new.pex");
            project.projectChanged = true;
            // Answers the close prompt with Yes, which triggers the save.
            Timer answer = Priv.whenShown<Form>(box => box.DialogResult = DialogResult.Yes, f => f.Modal);
            Assert.False(project.close()); // saved on closing, and the save failed: the project stays open
            answer.Stop();
            // A path in an existing directory, so this save succeeds.
            project.Path = Path.Combine(dir, "new.pex");
            Assert.True(project.saveProject());
            Project loaded = Project.loadProject(true, project.Path, new StatusBarLine(), null);

            Assert.Equal(new[] { "12345", "34567" }, loaded.projectUnits.Select(u => u.Id).ToArray());
            Assert.Equal(TimeSpan.FromSeconds(12.5), ((UnitPER610)loaded.projectUnits[0]).ChannelsPer610[0].time);
            Ballast ballast = Assert.Single(((UnitPEF150)loaded.projectUnits[1]).ballasts);
            Assert.Equal(7, ballast.shortAddress);
            Assert.Equal(new[] { 0, 3 }, ballast.assignedToChannelNum);
            Assert.False(((UnitPEF150)loaded.projectUnits[1]).unitPEF150Channel[2].enabled);
            Hmi hmiLoaded = Assert.Single(loaded.projectHmiUnits);
            // The reloaded port address is expected to be COM1.
            Assert.Equal("COM1", hmiLoaded.Ports[0].Address);
            UnitPED pedLoaded = Assert.IsType<UnitPED>(Assert.Single(hmiLoaded.Ports[0].Units));
            Assert.Equal("Desk", pedLoaded.ChannelsDimmer[0].Name);
            HmiScene sceneLoaded = Assert.Single(Assert.Single(hmiLoaded.Screens).Scenes);
            SceneChannel channel = Assert.Single(sceneLoaded.Channels);
            // Same instance, not just equal values: loading binds the scene channel to the loaded
            // PED's channel.
            Assert.Same(pedLoaded.ChannelsDimmer[1], channel.Channel);
            Assert.Equal(80, channel.Value);
        }
        [Theory]
        [InlineData(UnitTypeEnum.PER610, true)]
        [InlineData(UnitTypeEnum.HmiVipexI, true)]
        [InlineData(UnitTypeEnum.PED202, false)]
        public void AddNewUnitAddsTheTypePickedInFormSelectUnitType(UnitTypeEnum type, bool ok)
        {
            var project = new Project(true, new StatusBarLine());
            object selected = null;
            string shown = null;
            // addNewUnit shows FormSelectUnitType modally. The Tick picks the type while that
            // dialog is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                FormSelectUnitType form = Application.OpenForms.OfType<FormSelectUnitType>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.lbUnitTypes.SelectedItem = type;
                // Records the text shown for the type, so it can be checked against the resource
                // caption.
                shown = form.lbUnitTypes.GetItemText(form.lbUnitTypes.SelectedItem);
                // Closing without OK is a cancel.
                if (ok) form.btnOk.PerformClick(); else form.Close();
            };
            timer.Start();

            project.addNewUnit(o => selected = o);
            // The timer is disposed once addNewUnit returns, so it cannot act on any later form.
            timer.Dispose();

            // The caption comes from the resource named "lblCaption" plus the enum name.
            Assert.Equal(Default.ResourceManager.GetString("lblCaption" + type), shown);
            // On cancel the callback never runs and no unit is added. An HMI type is passed to the
            // callback and stored in projectHmiUnits.
            if (!ok)
                Assert.True(selected == null && project.projectUnits.Count == 0);
            else if (type == UnitTypeEnum.HmiVipexI)
                Assert.Same(Assert.Single(project.projectHmiUnits), selected);
            else
                Assert.Equal(type, Assert.IsAssignableFrom<UnitAbstract>(Assert.Single(project.projectUnits)).UnitType);
        }

        [Fact]
        public void FormCompareUnitsMarksTheRowsThatDiffer()
        {
            // Both units share Id and firmware. The project unit has a label, and only the bus
            // unit renames channel index 1.
            var bus = new UnitPED(UnitTypeEnum.PED202) { Id = "23456", Firmware = "2.0" };
            var inProject = new UnitPED(UnitTypeEnum.PED202) { Id = "23456", Firmware = "2.0", Label = "Kitchen" };
            bus.ChannelsDimmer[1].Name = "Door";
            using (var form = new FormCompareUnits(bus, inProject))
            {
                var rows = form.gridCompare.Rows.Cast<DataGridViewRow>().ToList();
                // The grid has nine rows for a PED202.
                Assert.Equal(9, rows.Count);
                // Row 2 is the label row. The bus column shows the Id where that unit has no label
                // set.
                Assert.Equal(new object[] { Default.Label, "23456", "Kitchen" }, rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                // Exactly two rows get COLOR_CHANGED: the label row and the row for channel index
                // 1, whose caption numbers it as 2.
                Assert.Equal(new object[] { Default.Label, String.Format(Default.lblCaptionChannel1, 2) },
                    rows.Where(r => r.DefaultCellStyle.BackColor == ControlUnitAbstract.COLOR_CHANGED).Select(r => r.Cells[0].Value).ToArray());
            }
        }
    }
}
