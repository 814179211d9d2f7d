using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PEX2.Classes;
using Xunit;

namespace PEX2.Tests
{
    [Collection(BusStandIn.Collection)]
    public class CommandMonitorTests
    {
        private readonly ListBox listBox = new ListBox { SelectionMode = SelectionMode.MultiExtended, Height = 60 };
        private readonly CommandMonitor monitor;

        public CommandMonitorTests()
        {
            monitor = new CommandMonitor(listBox);
        }

        [Fact]
        public void ShowsBusLinesWhileRunningNotWhilePaused()
        {
            using (new BusStandIn())
            {
                ProtocolAbstract protocol = new ProtocolPexOverIP(new StatusBarLine());
                protocol.MonitorCommand += monitor.addCommand;
                protocol.connectPort();
                protocol.sendCommand("Q1OC" + BusStandIn.Ped202Id);
                // A sent command is shown with ">> " and each answer line with "<< ". The PED202
                // query returns N1OC plus that unit's record, followed by OK.
                Assert.Equal(new[] { ">> Q1OC23456", "<< N1OC" + BusStandIn.Records[1], "<< OK" }, listBox.Items.Cast<string>());
                // With running false, further traffic does not reach the list.
                monitor.running = false;
                protocol.sendCommand("Q1IA");
                Assert.Equal(3, listBox.Items.Count);
            }
        }

        [Fact]
        public void LinesFromAnotherThreadArriveOnTheUiThread()
        {
            // Reading Handle creates the list box's window handle, which Windows Forms needs
            // before it can marshal a call from another thread onto this one.
            IntPtr handle = listBox.Handle;
            Exception error = null;
            bool check = Control.CheckForIllegalCrossThreadCalls;
            // With the check on, any direct touch of the list box from the worker thread would
            // throw, and the lambda would catch that into error.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Thread worker = new Thread(() => { try { monitor.addCommand("<< OK"); } catch (Exception ex) { error = ex; } });
                worker.Start();
                worker.Join();
                // The line arrives through this thread's message queue. The loop pumps messages up
                // to 100 times, about a second in all, until the line is there.
                for (int i = 0; i < 100 && listBox.Items.Count == 0; i++) { Application.DoEvents(); Thread.Sleep(10); }
            }
            finally
            {
                // Restores the process-wide flag even when the test fails.
                Control.CheckForIllegalCrossThreadCalls = check;
            }
            Assert.Null(error);
            Assert.Equal(new[] { "<< OK" }, listBox.Items.Cast<string>());
        }

        [Fact]
        public void ClearEmptiesTheList()
        {
            monitor.addCommand(">> Q1IA");
            monitor.clear();
            Assert.Empty(listBox.Items);
        }

        [Fact]
        public void CopiesSelectedOrAllLinesToTheClipboard()
        {
            IntPtr handle = listBox.Handle;
            foreach (string line in new[] { "a", "b", "c" }) monitor.addCommand(line);
            listBox.SetSelected(0, true);
            listBox.SetSelected(2, true);
            // false copies only the selected lines "a" and "c", joined by the platform newline.
            monitor.CopyToClipboard(false);
            Assert.Equal("a" + Environment.NewLine + "c", Clipboard.GetText());
            monitor.CopyToClipboard(true);
            Assert.Equal(String.Join(Environment.NewLine, "a", "b", "c"), Clipboard.GetText());
        }

        [Fact]
        public void ScrollToLastShowsTheLastLine()
        {
            IntPtr handle = listBox.Handle;
            for (int i = 0; i < 50; i++) listBox.Items.Add(i.ToString());
            listBox.TopIndex = 0;
            monitor.scrollToLast();
            // After 50 lines in a 60-pixel box, showing the last line needs a TopIndex well past
            // 40.
            Assert.True(listBox.TopIndex > 40);
        }
    }
}
