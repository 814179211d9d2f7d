using System;
using System.Windows.Forms;
using PEX2.Classes;

namespace PEX2.Forms
{
    /// <summary>
    /// What to reset on a device
    /// </summary>
    public enum ResetOptions
    {
        groups = 0,
        shortAddresses = 1,
        /// <summary>
        /// All is its own value, not groups | shortAddresses, which is 0 | 1 = 1.
        /// </summary>
        All = 2
    }

    /// <summary>
    /// Delegate for setting progress
    /// </summary>
    /// <param name="steps">Progress steps</param>
    /// <param name="text">Progress text</param>
    public delegate void SetProgressDelegate(int steps, string text);
}
