/*
 * Loads an archive directory that holds a .pex project, a .zar project and a .pex file cut off in
 * the middle. The test then checks which projects load, how often the progress callback runs, and
 * what the status bar reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    public class ArchiveTests
    {
        [Fact]
        public void LoadArchiveLoadsPexAndZarFilesAndReportsABrokenOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pex2-archive-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "house.pex"), ProjectTests.Pex);
            File.WriteAllText(Path.Combine(dir, "garden.zar"), ProjectTests.Zar);
            // This XML is truncated, so this file fails to load.
            File.WriteAllText(Path.Combine(dir, "broken.pex"), "<Project><ProjectUnits>");
            var status = new ToolStripDropDownButton();
            var archive = new Archive(new StatusBarLine(status, new ToolStripProgressBar(), new StatusStrip())) { ArchiveDir = dir };
            var opened = new List<string>();

            archive.loadArchive(new List<UnitAbstract>(), (text, percent) => opened.Add(text));

            Assert.Equal(new[] { "garden", "house" }, archive.projects.Select(p => p.projectName).OrderBy(n => n).ToArray());
            // Archive projects load inactive, with the three units of each ProjectTests fixture.
            Assert.True(archive.projects.All(p => !p.projectActive && p.projectUnits.Count == 3));
            // The callback counts three files, the broken one included.
            Assert.Equal(3, opened.Count);
            // The load error appears as the status button's text, and the failing file's name
            // appears in its tooltip.
            Assert.Equal(Exceptions.ErrorLoadingArchive, status.Text);
            Assert.Contains("broken.pex", status.ToolTipText);
        }
    }
}
