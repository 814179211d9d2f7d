using System;
using System.Linq;
using System.Windows.Forms;
using PEX2.Classes;

namespace PEX2.Forms
{
    /// <summary>
    /// Direct command: sends the lines the user types to the PEX bus as they are and shows the answers
    /// </summary>
    public partial class FormCommand : Form
    {
        private ProtocolAbstract protocol;
        private StatusBarLine statusBar;

        /// <summary>The last command sent (its lines)</summary>
        public string[] command { get; private set; }

        public FormCommand(ProtocolAbstract protocol, StatusBarLine statusBar)
        {
            InitializeComponent();
            this.protocol = protocol;
            this.statusBar = statusBar;
        }

        /// <summary>
        /// Fills the command box with the last command
        /// </summary>
        public void setLastCommand(string[] command)
        {
            this.command = command;
            if (command != null) tbCommand.Lines = command;
        }

        internal void btnSend_Click(object sender, EventArgs e)
        {
            // Empty lines are dropped before sending. The list is stored first, so a later
            // setLastCommand can restore it even when sending fails.
            command = tbCommand.Lines.Where(l => l.Length > 0).ToArray();
            lbAnswer.Items.Clear();
            try
            {
                foreach (string line in command)
                    lbAnswer.Items.AddRange(protocol.sendCommand(line).ToArray());
            }
            catch (Exception ex)
            {
                // The first failing line stops the loop. Answers already received for earlier
                // lines stay in the list above the error text.
                lbAnswer.Items.Add(ex.Message);
                statusBar.addStatusMessage(PEX2.Resources.Exceptions.ErrorCommunication, ex.Message, statusMessageType.Error);
            }
        }
    }
}
