using System;
using System.Windows.Forms;

namespace PEX2.Classes
{
    public class CommandMonitor
    {
        private ListBox listBox;
        public bool running { get; set; }
        public CommandMonitor(ListBox listBox) { this.listBox = listBox; running = true; }
        public void addCommand(string log) { }
        public void clear() { }
        public void scrollToLast() { }
        public void CopyToClipboard(bool all) { }
    }
}
