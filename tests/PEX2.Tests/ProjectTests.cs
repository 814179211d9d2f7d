using System;
using System.IO;
using PEX2.Classes;
using PEX2.Classes.Units;
using Xunit;

namespace PEX2.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void NewUnitOfTypePEF200HasTwoChannels()
        {
            var project = new Project(true, new StatusBarLine());
            project.addUnitOfType(o => { }, UnitTypeEnum.PEF200);
            Assert.IsType<UnitPEF200>(project.projectUnits[0]);
            Assert.Equal(2, project.projectUnits[0].Channels.Length);
        }
    }
}
