/*
 * Drives a status strip by showing a progress bar in marquee, step or percentage mode and by
 * keeping a drop-down history of status messages with icons and tooltips. Each method that changes
 * the UI hands its work to the strip's thread through BeginInvoke when it is called from another
 * thread, so such calls can return before the change is made. A message is logged through
 * ExceptionHandler, shortened, and then added to the drop-down; the first item of the drop-down
 * clears the history when clicked. The parameterless constructor leaves all controls null, so the
 * progress and display methods return early.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using PEX2.Resources;

namespace PEX2.Classes
{
    public class StatusBarLine : IDisposable
    {
        private ToolStripDropDownButton statusDropDownToolStrip;
        private ToolStripProgressBar progressBar;
        private StatusStrip statusStrip;
        
        // Něco pro dropdown menu
        private ToolStripLabel deleteQueue;
        /// <summary>
        /// Used only by the parameterless setProgress. When numSteps is positive, each call counts
        /// one more performed step and shows it as a percentage; neither field is reset here.
        /// </summary>
        public int numSteps, performedSteps;

        public StatusBarLine()
        { }

        /// <summary>
        /// Hides the bar until a setProgress call, and subscribes to item clicks so that messages
        /// can show their details and the first item can clear the history.
        /// </summary>
        public StatusBarLine(ToolStripDropDownButton statusDropDownToolStrip, ToolStripProgressBar progressBar, StatusStrip statusStrip)
        {
            this.progressBar = progressBar;
            progressBar.Visible = false;
            this.statusStrip = statusStrip;
            this.statusDropDownToolStrip = statusDropDownToolStrip;

            this.statusDropDownToolStrip.DropDownItemClicked += new ToolStripItemClickedEventHandler(statusDropDownToolStrip_DropDownItemClicked);
        }


        /// <summary>
        /// True selects the animated style for work of unknown length; false switches to blocks
        /// without touching the value.
        /// </summary>
        public void setProgress(bool marquee)
        {
            if (progressBar == null) return;
            if (statusStrip.InvokeRequired)
            {
                statusStrip.BeginInvoke((MethodInvoker)delegate { setProgress(marquee); });
                return;
            }

            progressBar.Visible = true;
            if (marquee) progressBar.Style = ProgressBarStyle.Marquee;
            else progressBar.Style = ProgressBarStyle.Blocks;
        }

        public void setProgress()
        {
            if (progressBar == null) return;
            if (statusStrip.InvokeRequired)
            {
                statusStrip.BeginInvoke((MethodInvoker)delegate { setProgress(); });
                return;
            }

            if (!progressBar.Visible) progressBar.Visible = true;
            if (progressBar.Style == ProgressBarStyle.Marquee)
            {
                progressBar.Style = ProgressBarStyle.Blocks;
            }
            // With numSteps at zero or below, the bar's own PerformStep is used; otherwise, with
            // numSteps 4 and performedSteps 2, the counter becomes 3 and 3*100/4 = 75 percent is
            // set, and integer division rounds down.
            if (numSteps <= 0)
            {
                progressBar.PerformStep();
            }
            else
            {
                setProgress(++performedSteps * 100 / numSteps);
            }
        }

        /// <summary>
        /// Switches to blocks first, because the marquee style ignores the value; perc must lie
        /// within the bar's Minimum and Maximum, or the ProgressBar throws.
        /// </summary>
        public void setProgress(int perc)
        {
            if (progressBar == null) return;
            if (statusStrip.InvokeRequired)
            {
                statusStrip.BeginInvoke((MethodInvoker)delegate { setProgress(perc); });
                return;
            }

            if (!progressBar.Visible) progressBar.Visible = true;
            if (progressBar.Style != ProgressBarStyle.Blocks) progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Value = perc;
        }

        public void hideProgress()
        {
            if (progressBar == null) return;
            if (statusStrip.InvokeRequired)
            {
                statusStrip.BeginInvoke((MethodInvoker)delegate { hideProgress(); });
            }
            else
                progressBar.Visible = false;
        }

        /// <summary>
        /// vypíše status message do statusStrip. Nejdříve se ale zaloguje
        /// </summary>
        /// <param name="message">text zobrazený ve statusStrip</param>
        /// <param name="type">druh zprávy</param>
        public void addStatusMessage(string message, statusMessageType type)
        {
            addStatusMessage(message, String.Empty, type);
        }
        /// <summary>
        /// vypíše status message do statusStrip. Nejdříve se ale zaloguje
        /// </summary>
        /// <param name="message">text zobrazený ve statusStrip</param>
        /// <param name="moreInformation">text zobrazený jako tooltip</param>
        /// <param name="type">druh zprávy</param>
        public void addStatusMessage(string message, string moreInformation, statusMessageType type)
        {
            // Logging happens once here, and display then goes through the path that does not log,
            // so each message is logged a single time.
            ExceptionHandler.handleThis(message, moreInformation, type);
            addStatusMessageNoLog( message, moreInformation, type);
        }

        /// <summary>
        /// vypíše status message do statusStrip
        /// </summary>
        /// <param name="message">text zobrazený ve statusStrip</param>
        /// <param name="moreInformation">text zobrazený jako tooltip</param>
        /// <param name="type">druh zprávy</param>
        public void addStatusMessageNoLog(string message, string moreInformation, statusMessageType type)
        {
            switch (type)
            {
                // SilentWarning messages are never shown in the strip; every other type is
                // displayed.
                case statusMessageType.SilentWarning:
                    {
                        break;
                    }
                default:
                    {
                        // A StatusBarLine built without controls has nothing to show, so display
                        // is skipped.
                        if (statusStrip == null) return;
                        if (statusStrip.InvokeRequired)
                        {
                            statusStrip.BeginInvoke((MethodInvoker)delegate { addStatusMessageInvoked(message, moreInformation, type); });
                        }
                        else
                            addStatusMessageInvoked(message, moreInformation, type);
                        break;
                    }
            }
        }

        private void addStatusMessageInvoked(string message, string moreInformation, statusMessageType type)
        {
            // A missing or empty drop-down is replaced with a new one and the old one is disposed,
            // so a history cleared by the delete item starts again on a fresh menu.
            if (this.statusDropDownToolStrip.DropDown == null || statusDropDownToolStrip.DropDown.Items.Count == 0)
            {
                ToolStripDropDown old = this.statusDropDownToolStrip.DropDown;
                this.statusDropDownToolStrip.DropDown = new ToolStripDropDown();
                if (old != null) old.Dispose();
            }

            #region prepare text

            // checkMaxLines keeps maxLines - 1 lines, so the message gets one line and the details
            // get eleven, each followed by an ellipsis line when text was cut.
            message = checkMaxLines(message, 2); // zkratit na dve radky                
            moreInformation = checkMaxLines(moreInformation, 12); // zkratit na 12 radek

            #endregion

            #region tooltip od statusBarMenuButton


            if (moreInformation == String.Empty)
                this.statusDropDownToolStrip.ToolTipText = message;
            else
                this.statusDropDownToolStrip.ToolTipText = moreInformation;

            #endregion


            // co jeste muze zbyvat v menu
            if (statusDropDownToolStrip.DropDown.Items.Count == 0)
            {
                // The delete-history label is created once, reused, and always placed at index 0,
                // which is the item that the click handler compares against.
                if (deleteQueue == null)
                    deleteQueue = new ToolStripLabel(Resources.Default.DeleteHistory);
                this.statusDropDownToolStrip.DropDown.Items.Add(deleteQueue);
            }
            // pokud je fronta dlouha, smaznout nejstarsi zpravu
            else if (statusDropDownToolStrip.DropDown.Items.Count >= 13)
            {
                // With 13 items, meaning the label plus twelve messages, the oldest message at
                // index 1 is removed before the new one is added, so at most twelve messages
                // remain.
                this.statusDropDownToolStrip.DropDown.Items.RemoveAt(1);
            }

            // pridani zpravy do fronty
            ToolStripLabel newItem = new ToolStripLabel(message, statusImage(type));
            newItem.ToolTipText = moreInformation;
            newItem.AutoToolTip = true;
            newItem.Tag = type;

            this.statusDropDownToolStrip.DropDown.Items.Add(newItem);

            // pridani zpravy do statusbaru
            this.statusDropDownToolStrip.Text = message;
            this.statusDropDownToolStrip.Image = statusImage(type);


        }

        /// <summary>
        /// Ošetří text, takže neobsahuje víc řádků, než maxLines
        /// </summary>
        /// <param name="message"></param>
        /// <param name="maxLines"></param>
        /// <returns></returns>
        private static string checkMaxLines(string message, int maxLines)
        {
            // A null text becomes empty, which addStatusMessageInvoked treats as having no
            // details, so it uses the message as the tooltip.
            if (message == null) return string.Empty;

            // The split on CRLF or LF drops empty lines and yields at most maxLines parts, with
            // the unsplit rest in the last part. For example, maxLines 2 with "a\nb\nc" gives "a"
            // and "b\nc", so the result is "a" followed by a "..." line; with maxLines 1 the
            // result is empty.
            string[] lines = message.Split(new string[] { Environment.NewLine, "\n" }, maxLines, StringSplitOptions.RemoveEmptyEntries);
            string result = string.Empty;
            for (int i = 0; i < lines.Length && i < (maxLines - 1); i++)
            {
                if (result == string.Empty)
                    result = lines[i];
                else
                    result += Environment.NewLine + lines[i];

                if (i == (maxLines - 2) && lines.Length > (i + 1))
                    result += Environment.NewLine + "...";
            }

            return result;
        }


        /// <summary>
        /// SilentWarning and any other unlisted type fall back to the error icon.
        /// </summary>
        public static System.Drawing.Image statusImage(statusMessageType type)
        {
            switch (type)
            {
                case statusMessageType.Success:
                    return PEX2.Resources.icons.success;
                case statusMessageType.Info:
                    return PEX2.Resources.icons.information;
                case statusMessageType.Warning:
                    return Resources.icons.warning;
                case statusMessageType.Error:
                    return PEX2.Resources.icons.error;
                default:
                    return PEX2.Resources.icons.error;
            }
        }

        // Zobrazit okno se stavovou proměnnou
        private void statusDropDownToolStrip_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A click on the delete label empties the menu and clears the button's text, image and
            // tooltip.
            if (e.ClickedItem == null) return;

            // odstranit všechny položky v menu, tzn. smazat historii
            if (e.ClickedItem == deleteQueue)
            {
                statusDropDownToolStrip.DropDown.Items.Clear();
                statusDropDownToolStrip.Text = String.Empty;
                statusDropDownToolStrip.Image = null;
                statusDropDownToolStrip.ToolTipText = String.Empty;
                return;
            }
            // Any other item is a message, so the box shows its details tooltip as text and its
            // shortened message as the title.
            MessageBox.Show(e.ClickedItem.ToolTipText, e.ClickedItem.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes only the delete label that this class creates; the strip, button and progress
        /// bar that were passed in are not disposed here.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this.deleteQueue != null)
                this.deleteQueue.Dispose();
        }
        #endregion
    }
}
