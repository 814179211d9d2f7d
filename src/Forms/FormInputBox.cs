using System.Windows.Forms;
using PEX2.Resources;

namespace PEX2.Forms
{
    /// <summary>
    /// Asks the user for one value (e.g. a new serial number).
    /// </summary>
    public partial class FormInputBox : Form
    {
        /// <summary>
        /// Dialog with the title and the prompt above the input box.
        /// </summary>
        public FormInputBox(string title, string prompt)
        {
            InitializeComponent();
            Text = title;
            lblPrompt.Text = prompt;
            // Button captions come from the resources rather than the designer.
            btnOk.Text = Default.Ok;
            btnCancel.Text = Default.Cancel;
        }

        /// <summary>
        /// The value in the input box.
        /// </summary>
        public string valueStr
        {
            get { return tbValue.Text; }
            set { tbValue.Text = value; }
        }

        /// <summary>
        /// Limits the number of characters the user can enter.
        /// </summary>
        public void setMaxInputLength(int length)
        {
            // This limits typing only; text set through valueStr is not cut to this length.
            tbValue.MaxLength = length;
        }
    }
}
