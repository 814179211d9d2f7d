using System;
using System.Windows.Forms;
using PEX2.Classes;

namespace PEX2
{
    /// <summary>
    /// Splash screen shown while the main form loads; shows the loading progress.
    /// </summary>
    public partial class FormSplash : Form
    {
        public FormSplash()
        {
            InitializeComponent();
            pictureSplash.Image = Properties.Resources.splash;
        }

        /// <summary>
        /// Shows the progress (a ProgressInfoDlg).
        /// </summary>
        /// <param name="text">What is being loaded</param>
        /// <param name="percent">Progress in per cent, -1 leaves the bar as it is</param>
        public void setProgress(string text, int percent)
        {
            // Skips updates after the splash has closed, because a disposed form can neither
            // marshal calls nor paint.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // A call from a loader thread is queued to the UI thread without waiting and runs
                // this method again there.
                BeginInvoke(new ProgressInfoDlg(setProgress), text, percent);
                return;
            }
            if (text != null) lblProgress.Text = text;
            // A value above Maximum would throw, so it is clamped: 130 becomes 100 with a Maximum
            // of 100.
            if (percent >= 0) progressBar.Value = Math.Min(percent, progressBar.Maximum);
            // Lets the label and bar repaint while the UI thread is busy loading.
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the splash screen.
        /// </summary>
        public void close()
        {
            Close();
        }
    }
}
