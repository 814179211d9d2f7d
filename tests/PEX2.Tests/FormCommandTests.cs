using System;
using System.Collections.Generic;
using System.Linq;
using PEX2.Classes;
using PEX2.Forms;
using Xunit;

namespace PEX2.Tests
{
    [Collection(BusStandIn.Collection)]
    public class FormCommandTests
    {
        [Fact]
        public void SendsTheTypedLineAsItIsAndShowsTheAnswer()
        {
            using (new BusStandIn())
            {
                StatusBarLine statusBar = new StatusBarLine();
                ProtocolAbstract protocol = new ProtocolPexOverIP(statusBar);
                List<string> sent = new List<string>();
                protocol.MonitorCommand += sent.Add;
                protocol.connectPort();
                using (FormCommand form = new FormCommand(protocol, statusBar))
                {
                    // setLastCommand puts the given command into the text box.
                    form.setLastCommand(new[] { "Q1IA" });
                    Assert.Equal("Q1IA", form.tbCommand.Text);
                    // The answer fills lbAnswer with N1RT12345031, then OK.
                    form.tbCommand.Text = "Q1RT1234503";
                    form.btnSend_Click(null, EventArgs.Empty);
                    Assert.Equal(new[] { "N1RT12345031", "OK" }, form.lbAnswer.Items.Cast<string>());
                    // The lowercase line with its trailing space goes out unchanged. The bus
                    // answers ER01, and form.command keeps the line as typed.
                    form.tbCommand.Text = "q1ia ";
                    form.btnSend_Click(null, EventArgs.Empty);
                    Assert.Equal(new[] { "ER01" }, form.lbAnswer.Items.Cast<string>());
                    Assert.Contains(">> q1ia ", sent);
                    Assert.Equal(new[] { "q1ia " }, form.command);
                }
            }
        }
    }
}
