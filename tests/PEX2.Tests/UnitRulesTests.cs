/*
 * Tests unit rules and project unit handling. These include address ranges per unit type,
 * firmware-gated capabilities, and PER610 time parsing and formatting. They also cover loading a
 * PEX1 line, copyFrom between units, and Project.updateConnected in archive and active modes.
 * unitWithSameId, pasteUnit and addUnitOfType are covered as well. Most tests build units through
 * newUnit, which goes through Project.addUnitOfType and then sets the Id, so the units start as
 * the add command makes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Classes.Units;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    public class UnitRulesTests
    {
        /// <summary>A unit as Add unit makes it: Id 00000, firmware 2.0, new and active</summary>
        static UnitAbstract newUnit(UnitTypeEnum type, string id = "00000")
        {
            // A Project built with false is used here only as a factory. The later archive-mode
            // test shows that false means archive mode.
            var project = new Project(false, new StatusBarLine());
            project.addUnitOfType(o => { }, type);
            project.projectUnits[0].Id = id;
            return project.projectUnits[0];
        }

        [Theory]
        [InlineData(UnitTypeEnum.PED108, 32, 31)]
        [InlineData(UnitTypeEnum.PED202, 32, 15)]
        [InlineData(UnitTypeEnum.PEA208, 32, 15)]
        [InlineData(UnitTypeEnum.PER610, 96, 15)]
        public void CheckUnitAcceptsChannelAddressesFromOneToTheTypesMaximum(UnitTypeEnum type, int maxAddress, int maxDeviceAddress)
        {
            UnitAbstract unit = newUnit(type);
            // Every channel starts at the valid address 1, so only the channel under test can make
            // checkUnit fail.
            foreach (IChannel ch in unit.Channels) ch.Address = 1;
            Assert.Equal(maxAddress, UnitAbstract.maxAddress(type));
            Assert.Equal(maxDeviceAddress, UnitAbstract.maxDeviceAddress(type));

            unit.Channels[0].Address = maxAddress;
            Assert.True(unit.checkUnit());
            Assert.False(unit.isInErrorState);

            // Both one past the maximum and 0 are rejected. For PED202 that means 33 and 0.
            foreach (int bad in new[] { maxAddress + 1, 0 })
            {
                unit.Channels[0].Address = bad;
                Assert.False(unit.checkUnit());
                Assert.True(unit.isInErrorState);
                // The message gives the channel number counted from 1 (index 0 is shown as 1),
                // then the bad value, and ends with a newline.
                Assert.Equal(String.Format(Exceptions.AddressOutOfRangeDimmer2, 1, bad) + Environment.NewLine, unit.errorMessage);
            }
        }

        /// <summary>
        /// Each pair of rows shows a firmware threshold. For example, RunDC on PER610 is off at
        /// 1.08 and on at 1.09, and OneButton on PED202 turns on at 1.06. Some functions are never
        /// available on a type, such as RunDC on PED202 even at 2.0.
        /// </summary>
        [Theory]
        [InlineData(UnitTypeEnum.PER610, "1.08", "RunDC", false)]
        [InlineData(UnitTypeEnum.PER610, "1.09", "RunDC", true)]
        [InlineData(UnitTypeEnum.PED202, "2.0", "RunDC", false)]
        [InlineData(UnitTypeEnum.PER610, "1.09", "Pulse", false)]
        [InlineData(UnitTypeEnum.PER610, "1.10", "Pulse", true)]
        [InlineData(UnitTypeEnum.PED108, "1.05", "ThreeButton", false)]
        [InlineData(UnitTypeEnum.PED108, "1.06", "ThreeButton", true)]
        [InlineData(UnitTypeEnum.PET102, "1.03", "ThreeButton", true)]
        [InlineData(UnitTypeEnum.PED202, "2.0", "ThreeButton", false)]
        [InlineData(UnitTypeEnum.PED202, "1.05", "OneButton", false)]
        [InlineData(UnitTypeEnum.PED202, "1.06", "OneButton", true)]
        [InlineData(UnitTypeEnum.PED108, "1.07", "OneButton", false)]
        [InlineData(UnitTypeEnum.PET105, "1.03", "OneButton", true)]
        [InlineData(UnitTypeEnum.PED202, "1.02", "Fluorescent", false)]
        [InlineData(UnitTypeEnum.PED202, "1.03", "Fluorescent", true)]
        [InlineData(UnitTypeEnum.PED202, "1.99", "Online", false)]
        [InlineData(UnitTypeEnum.PED202, "2.0", "Online", true)]
        [InlineData(UnitTypeEnum.PED202, "x", "Online", false)]
        [InlineData(UnitTypeEnum.PER610, "1.10", "Time1000", false)]
        [InlineData(UnitTypeEnum.PER610, "1.11", "Time1000", true)]
        [InlineData(UnitTypeEnum.PER610, "2.0", "Time50000", false)]
        [InlineData(UnitTypeEnum.PEF150, "1.08", "ButtonsChannel", false)]
        [InlineData(UnitTypeEnum.PEF150, "1.09", "ButtonsChannel", true)]
        public void FirmwareCapabilities(UnitTypeEnum type, string firmware, string capability, bool expected)
        {
            UnitAbstract unit = newUnit(type);
            unit.Firmware = firmware;
            switch (capability)
            {
                case "RunDC": Assert.Equal(expected, unit.hasFunctionRunDC()); break;
                case "Pulse": Assert.Equal(expected, unit.hasFunctionPulse()); break;
                case "ThreeButton": Assert.Equal(expected, unit.hasFunctionThreeButton()); break;
                case "OneButton": Assert.Equal(expected, unit.hasFunctionOneButton()); break;
                case "Fluorescent": Assert.Equal(expected, unit.hasFunctionFluorescent()); break;
                case "Time1000": Assert.Equal(expected, unit.isCapableOfTime(1000)); break;
                case "Time50000": Assert.Equal(expected, unit.isCapableOfTime(50000)); break;
                case "ButtonsChannel": Assert.Equal(expected, ((UnitPEF150)unit).AllowsChangeButtonsChannel()); break;
                case "Online":
                    // Online mode is checked by setting it and reading it back. The unit keeps
                    // false when its firmware is below 2.0 or is not a number such as "x".
                    unit.OnlineModeActivated = true;
                    Assert.Equal(expected, unit.OnlineModeActivated);
                    break;
            }
        }

        /// <summary>
        /// A decimal comma or dot is accepted and surrounding spaces are trimmed. Formatting drops
        /// leading zeros: 1:05,5 is 65.5 s and formats as 1:5,5. An empty text is 0. 13:00:00 is
        /// capped at 46740 s (12:59:00). Firmware 1.10 caps 20:00 (1200 s) at 999.9 s, which is
        /// 16:39,9.
        /// </summary>
        [Theory]
        [InlineData("2.0", "12,5", 12.5, "12,5")]
        [InlineData("2.0", " 12.5 ", 12.5, "12,5")]
        [InlineData("2.0", "0,3", 0.3, "0,3")]
        [InlineData("2.0", "7", 7, "7,0")]
        [InlineData("2.0", "1:05,5", 65.5, "1:5,5")]
        [InlineData("2.0", "2:00:00", 7200, "2:0:0,0")]
        [InlineData("2.0", "", 0, "0,0")]
        [InlineData("2.0", "13:00:00", 46740, "12:59:0,0")]
        [InlineData("1.10", "20:00", 999.9, "16:39,9")]
        [InlineData("2.0", "x", -1, null)]
        [InlineData("2.0", "1,x", -1, null)]
        public void Per610TimeIsParsedAndFormattedInTenthsOfASecond(string firmware, string text, double seconds, string formatted)
        {
            var unit = (UnitPER610)newUnit(UnitTypeEnum.PER610);
            unit.Firmware = firmware;
            if (formatted == null)
            {
                // Text that is not a number throws FormatException with the resource message.
                Assert.Equal(Default.errorMustBeANumber, Assert.Throws<FormatException>(() => unit.stringToTimespan(text)).Message);
                return;
            }
            TimeSpan time = unit.stringToTimespan(text);
            Assert.Equal(TimeSpan.FromSeconds(seconds), time);
            Assert.Equal(formatted, UnitPER610.timeSpanToString(time));
            // Formatted text parses back to the same TimeSpan.
            Assert.Equal(time, unit.stringToTimespan(formatted));
        }

        [Theory]
        [InlineData("0125", '0', 12.5)]
        [InlineData("0530", '1', 330)]
        [InlineData("0210", '2', 7800)]
        public void Pex1LineOfAPer610WithFirmware111HasSecondsMinutesOrHours(string time, char format, double seconds)
        {
            // A unique temporary .zar file, deleted right after loading.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pex2-" + Guid.NewGuid().ToString("N") + ".zar");
            // The assertions show how the four time digits are read, depending on the format
            // character. 0125 with '0' is tenths of a second (12.5 s). 0530 with '1' is 5 min 30 s
            // (330 s). 0210 with '2' is 2 h 10 min (7800 s). The loaded unit gets firmware 1.11
            // and address 17.
            System.IO.File.WriteAllText(path, "55555PER610;000" + "176" + time + "0" + format + "Hall".PadRight(22));
            var per = (UnitPER610)Project.loadProject(false, path, null, null).projectUnits[0];
            System.IO.File.Delete(path);
            Assert.Equal(new object[] { "1.11", 17, TimeSpan.FromSeconds(seconds), "Hall" },
                new object[] { per.Firmware, per.ChannelsPer610[0].Address, per.ChannelsPer610[0].time, per.ChannelsPer610[0].Name });
        }

        [Fact]
        public void CopyFromTakesOverTheSourceUnitOfTheSameType()
        {
            var ped = (UnitPED)newUnit(UnitTypeEnum.PED202, "11111");
            ped.Label = "Kitchen";
            ped.Firmware = "1.06";
            ped.ChannelsDimmer[1].maxVal = 90;
            ped.ChannelsDimmer[1].channelFunction = DimmerChannelFunction.Fluorescent;
            var pedCopy = (UnitPED)newUnit(UnitTypeEnum.PED202, "22222");
            // The target keeps its own Id and takes the Label, firmware and channel data of the
            // source.
            pedCopy.copyFrom(ped);
            Assert.Equal(new object[] { "22222", "Kitchen", "1.06", 90, DimmerChannelFunction.Fluorescent },
                new object[] { pedCopy.Id, pedCopy.Label, pedCopy.Firmware, pedCopy.ChannelsDimmer[1].maxVal, pedCopy.ChannelsDimmer[1].channelFunction });
            // Copying between different unit types throws instead of copying part of the data.
            Assert.Throws<InvalidOperationException>(() => newUnit(UnitTypeEnum.PED108).copyFrom(ped));

            var per = (UnitPER610)newUnit(UnitTypeEnum.PER610, "33333");
            per.ChannelsPer610[2].time = TimeSpan.FromSeconds(12.5);
            per.ChannelsPer610[2].channelPair = 4;
            var perCopy = (UnitPER610)newUnit(UnitTypeEnum.PER610);
            perCopy.copyFrom(per);
            Assert.Equal(new object[] { TimeSpan.FromSeconds(12.5), 4, "00000" },
                new object[] { perCopy.ChannelsPer610[2].time, perCopy.ChannelsPer610[2].channelPair, perCopy.Label });

            var pef = (UnitPEF150)newUnit(UnitTypeEnum.PEF150);
            pef.ballasts.Add(new Ballast(5) { assignedToChannelNum = { 2 } });
            pef.unitPEF150Channel[3].enabled = false;
            var pefCopy = (UnitPEF150)newUnit(UnitTypeEnum.PEF150);
            pefCopy.ballasts.Add(new Ballast(1));
            // Existing ballasts of the target are replaced, not appended. The copies are new
            // Ballast objects that keep their channel assignments.
            pefCopy.copyFrom(pef);
            Assert.Equal(new[] { 5 }, pefCopy.ballasts.Select(b => b.shortAddress).ToArray());
            Assert.NotSame(pef.ballasts[0], pefCopy.ballasts[0]);
            Assert.Equal(new[] { 2 }, pefCopy.ballasts[0].assignedToChannelNum);
            Assert.False(pefCopy.unitPEF150Channel[3].enabled);
            // Copying a unit onto itself must not clear or duplicate its ballasts.
            pef.copyFrom(pef);
            Assert.Equal(5, Assert.Single(pef.ballasts).shortAddress);
        }

        [Theory]
        [InlineData(UnitTypeEnum.PED202, "1.02", "Fluorescent")]
        [InlineData(UnitTypeEnum.PED108, "1.05", "ThreeButton")]
        [InlineData(UnitTypeEnum.PER610, "1.08", "RunDc")]
        [InlineData(UnitTypeEnum.PER610, "1.09", "Pulse")]
        [InlineData(UnitTypeEnum.PER610, "1.10", "Time")]
        public void CopyFromAConnectedUnitRefusesWhatItsFirmwareCannotDo(UnitTypeEnum type, string firmware, string feature)
        {
            // The source has firmware 1.11 and uses a feature that the connected target's older
            // firmware lacks, according to the capability rows above.
            UnitAbstract source = newUnit(type), target = newUnit(type);
            source.Firmware = "1.11";
            target.Firmware = firmware;
            target.Connected = true;
            if (source is UnitPER610 per)
            {
                // 1000 s needs firmware above 1.10 on a PER610.
                if (feature == "Time") per.ChannelsPer610[0].time = TimeSpan.FromSeconds(1000);
                else per.ChannelsPer610[0].channelFunction = (PERChannelFunction)Enum.Parse(typeof(PERChannelFunction), feature);
            }
            else ((UnitDimmerAbstract)source).ChannelsDimmer[0].channelFunction = (DimmerChannelFunction)Enum.Parse(typeof(DimmerChannelFunction), feature);

            // On a connected unit copyFrom refuses the whole copy, rather than silently dropping
            // the feature.
            Assert.Throws<NotSupportedException>(() => target.copyFrom(source));

            target.Firmware = "2.0";
            target.copyFrom(source);
            // Unlike the unconnected copy above, a connected target keeps its own firmware 2.0
            // instead of taking 1.11 from the source.
            Assert.Equal("2.0", target.Firmware);
        }

        [Fact]
        public void UpdateConnectedInArchiveModeMarksTheProjectUnitsOnTheBus()
        {
            var project = new Project(false, new StatusBarLine());
            project.projectUnits.AddRange(new[] { newUnit(UnitTypeEnum.PED202, "11111"), newUnit(UnitTypeEnum.PER610, "22222") });
            project.projectUnits[1].Connected = true;
            UnitAbstract onBus = newUnit(UnitTypeEnum.PED202, "11111"), gone = newUnit(UnitTypeEnum.PER610, "22222");
            onBus.Connected = true;

            // In archive mode only the Connected flags are taken over by Id. The project objects
            // stay. The bus copy of 22222 is not connected, so the project unit's flag is cleared.
            project.updateConnected(new List<UnitAbstract> { onBus, gone });

            Assert.Equal(new[] { true, false }, project.projectUnits.Select(u => u.Connected).ToArray());
            Assert.Equal(new[] { "11111", "22222" }, project.projectUnits.Select(u => u.Id).ToArray());
        }

        [Fact]
        public void UpdateConnectedInActiveModeTakesPairedUnitsFromTheBusAndAddsNewOnes()
        {
            Settings settings = Settings.GetSettings();
            bool useSynchronization = settings.useSynchronization;
            // With synchronization off no dialog is shown, and pairing always takes the bus unit.
            settings.useSynchronization = false;
            try
            {
                var status = new ToolStripDropDownButton();
                var project = new Project(true, new StatusBarLine(status, new ToolStripProgressBar(), new StatusStrip()));
                UnitAbstract kitchen = newUnit(UnitTypeEnum.PED202, "11111"), hall = newUnit(UnitTypeEnum.PER610, "22222");
                kitchen.Label = "Kitchen";
                project.projectUnits.AddRange(new[] { kitchen, hall });
                UnitAbstract busKitchen = newUnit(UnitTypeEnum.PED202, "11111"), busNew = newUnit(UnitTypeEnum.PEF150, "33333");
                UnitAbstract inHmi = newUnit(UnitTypeEnum.PED108, "44444"), busInHmi = newUnit(UnitTypeEnum.PED108, "44444");
                project.addUnitOfType(o => { }, UnitTypeEnum.HmiVipexI);
                project.projectHmiUnits[0].Ports[0].Units.Add(inHmi);
                busKitchen.Connected = busNew.Connected = busInHmi.Connected = true;

                project.updateConnected(new List<UnitAbstract> { busKitchen, busNew, busInHmi });

                // The paired project unit is replaced in place by the bus object. The unpaired
                // project unit stays. The new bus unit is appended.
                Assert.Equal(new[] { busKitchen, hall, busNew }, project.projectUnits);
                // A unit inside an HMI port is paired there and replaced in the port, and is not
                // added to projectUnits.
                Assert.Equal(new[] { busInHmi }, project.projectHmiUnits[0].Ports[0].Units);
                // The project Label is carried over to the bus object that replaces the project
                // unit.
                Assert.Equal("Kitchen", busKitchen.Label);
                Assert.False(hall.Connected);
                Assert.Equal(Default.SynchronizerAllPairedFromBus, status.Text);
            }
            finally
            {
                settings.useSynchronization = useSynchronization;
            }
        }

        [Theory]
        [InlineData("22222", true)]
        [InlineData("33333", false)]
        [InlineData("2222", false)]
        [InlineData(22222, false)]
        public void UnitWithSameIdFindsOnlyAFiveCharacterIdString(object id, bool found)
        {
            var project = new Project(false, new StatusBarLine());
            project.projectUnits.AddRange(new[] { newUnit(UnitTypeEnum.PED202, "11111"), newUnit(UnitTypeEnum.PER610, "22222") });
            // Only a five-character string equal to an Id matches. A shorter string or an int
            // gives null.
            Assert.Same(found ? project.projectUnits[1] : null, project.unitWithSameId(id));
        }

        [Fact]
        public void PasteUnitOverwritesTheUnitWithTheSameIdOrAddsANewOne()
        {
            var project = new Project(true, new StatusBarLine());
            var selected = new List<object>();
            project.addUnitOfType(selected.Add, UnitTypeEnum.PED202);
            UnitAbstract existing = project.projectUnits[0];
            existing.Id = "11111";
            UnitAbstract copied = newUnit(UnitTypeEnum.PED202, "11111");
            copied.Label = "Copied";
            UnitAbstract other = newUnit(UnitTypeEnum.PER610, "44444");
            other.Firmware = "1.10";
            ((UnitPER610)other).ChannelsPer610[0].Address = 17;

            // Same Id: the copy goes into the existing unit and false is returned. Other Id: a new
            // unit is added and true is returned.
            Assert.False(project.pasteUnit(selected.Add, copied));
            Assert.True(project.pasteUnit(selected.Add, other));

            Assert.Equal("Copied", existing.Label);
            UnitPER610 pasted = Assert.IsType<UnitPER610>(project.projectUnits[1]);
            // The pasted unit is a new object built from the copied unit. It is marked new, active
            // and not connected.
            Assert.NotSame(other, pasted);
            Assert.Equal(new object[] { "44444", "1.10", 17, true, true, false },
                new object[] { pasted.Id, pasted.Firmware, pasted.ChannelsPer610[0].Address, pasted.NewUnit, pasted.Active, pasted.Connected });
            // existing is reported twice, once by addUnitOfType and once by the paste over it, and
            // then the pasted unit.
            Assert.Equal(new object[] { existing, existing, pasted }, selected);
            Assert.True(project.projectChanged);
        }

        [Theory]
        [InlineData(UnitTypeEnum.PEA208, typeof(UnitPEA), 2)]
        [InlineData(UnitTypeEnum.PED108, typeof(UnitPED), 1)]
        [InlineData(UnitTypeEnum.PED202, typeof(UnitPED), 2)]
        [InlineData(UnitTypeEnum.PEF150, typeof(UnitPEF150), 15)]
        [InlineData(UnitTypeEnum.PEF200, typeof(UnitPEF200), 2)]
        [InlineData(UnitTypeEnum.PER610, typeof(UnitPER610), 6)]
        [InlineData(UnitTypeEnum.PET102, typeof(UnitPET), 1)]
        [InlineData(UnitTypeEnum.PET105, typeof(UnitPET), 1)]
        public void AddUnitOfTypeAddsANewUnitOfThatType(UnitTypeEnum type, Type unitClass, int channels)
        {
            var project = new Project(true, new StatusBarLine());
            object selected = null;
            project.addUnitOfType(o => selected = o, type);
            UnitAbstract unit = Assert.Single(project.projectUnits);
            Assert.IsType(unitClass, unit);
            Assert.Same(unit, selected);
            // Every added unit gets Id 00000 and firmware 2.0, is new, active and not connected,
            // and marks the project as changed.
            Assert.Equal(new object[] { type, channels, "00000", "2.0", true, true, false, true },
                new object[] { unit.UnitType, unit.Channels.Length, unit.Id, unit.Firmware, unit.NewUnit, unit.Active, unit.Connected, project.projectChanged });
        }
    }
}
