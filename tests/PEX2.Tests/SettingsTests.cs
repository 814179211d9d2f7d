/*
 * Checks that Settings falls back to its defaults when no settings file exists, and that saved
 * values survive a save and load. The test keeps the current file text and the private static
 * field singleInstanceSettings (reached by reflection). It clears both so GetSettings starts
 * fresh, and restores both in finally so later tests see the state from before.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using PEX2.Classes;
using PEX2.Resources;
using Xunit;

namespace PEX2.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultsWithoutSettingsFileAndSavedSettingsLoadBack()
        {
            string path = Settings.getSettingsPath();
            string kept = File.Exists(path) ? File.ReadAllText(path) : null;
            FieldInfo single = typeof(Settings).GetField("singleInstanceSettings", BindingFlags.NonPublic | BindingFlags.Static);
            object before = single.GetValue(null);
            try
            {
                File.Delete(path);
                // Clearing the singleton makes the next GetSettings load again, and with the file
                // deleted it yields defaults.
                single.SetValue(null, null);
                Settings settings = Settings.GetSettings();
                Assert.Equal(Default.SettingsNotLoaded, settings.statusText);
                Assert.Equal(new object[] { true, true, false, PexBusLoadingStyle.Both, 500, 19200, 1300, yesNoAsk.ask, true },
                    new object[] { settings.readBusOnStartup, settings.connectPortOnStartup, settings.useSynchronization, settings.pexBusLoadingStyle,
                        settings.comPortReadTimeout, settings.ComPortBaudRate, settings.protocolTimerRepeat, settings.saveUnitOnLeave, settings.enableArchive });

                settings.comPortPortName = "COM7";
                settings.comPortBaudRate = baudRate.Bd4800;
                settings.saveUnitOnLeave = yesNoAsk.yes;
                settings.lastWinPosition = new Rectangle(1, 2, 300, 400);
                settings.archiveDirectory = "/tmp/archive";
                Assert.True(Settings.saveSettings());
                // loadSettings replaces the singleton, so GetSettings afterwards returns a
                // different object built from the file.
                Settings.loadSettings();
                Settings loaded = Settings.GetSettings();

                Assert.NotSame(settings, loaded);
                // Values that were not set (loading style Both, synchronization off) keep their
                // defaults through the save. The enum value Bd4800 reads back as 4800 through
                // ComPortBaudRate.
                Assert.Equal(new object[] { "COM7", 4800, yesNoAsk.yes, new Rectangle(1, 2, 300, 400), "/tmp/archive", PexBusLoadingStyle.Both, false },
                    new object[] { loaded.comPortPortName, loaded.ComPortBaudRate, loaded.saveUnitOnLeave, loaded.lastWinPosition,
                        loaded.archiveDirectory, loaded.pexBusLoadingStyle, loaded.useSynchronization });
            }
            finally
            {
                // If there was no file before, the one written by saveSettings is deleted again.
                if (kept == null) File.Delete(path); else File.WriteAllText(path, kept);
                single.SetValue(null, before);
            }
        }
    }
}
