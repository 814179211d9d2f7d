using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace PEX2.Classes
{
    /// <summary>
    /// The command monitor: shows the lines sent to and received from the PEX bus in a list box
    /// </summary>
    public class CommandMonitor
    {
        private ListBox listBox;

        /// <summary>False pauses the monitor: lines are not shown</summary>
        public bool running { get; set; }

        public CommandMonitor(ListBox listBox)
        {
            this.listBox = listBox;
            running = true;
        }

        /// <summary>
        /// Shows the line unless paused; may be called from any thread
        /// </summary>
        public void addCommand(string log)
        {
            // The pause flag is checked again once the call reaches the UI thread, so a line
            // queued just before pausing is dropped.
            if (!running) return;
            if (listBox.InvokeRequired)
            {
                // BeginInvoke only posts the call and does not wait, so a bus thread is never
                // blocked by the UI. Lines posted from one thread keep their order.
                listBox.BeginInvoke((MethodInvoker)delegate { addCommand(log); });
                return;
            }
            listBox.Items.Add(log);
            scrollToLast();
        }

        public void clear()
        {
            listBox.Items.Clear();
        }

        public void scrollToLast()
        {
            if (listBox.Items.Count > 0) listBox.TopIndex = listBox.Items.Count - 1;
        }

        /// <summary>
        /// Copies the selected lines, or all, to the clipboard, one per line
        /// </summary>
        public void CopyToClipboard(bool all)
        {
            IEnumerable lines = all ? (IEnumerable)listBox.Items : listBox.SelectedItems;
            string text = String.Join(Environment.NewLine, lines.Cast<object>());
            // Clipboard.SetText rejects an empty string, so nothing is copied when no lines are
            // selected.
            if (text.Length > 0) Clipboard.SetText(text);
        }
    }
}
