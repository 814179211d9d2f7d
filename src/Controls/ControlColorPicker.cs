/*
 * Lets the user pick a color by choosing a name from the combo box or typing a hex value. Each
 * text change is parsed into the selected color, which paints the swatch panel and sets its
 * tooltip. Text that does not parse leaves the previous color in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PEX2.Controls
{
    public partial class ControlColorPicker : UserControl
    {
        private Color selectedColorInternal;

        public Color selectedColor
        {
            get { return this.selectedColorInternal; }
            set
            {
                this.selectedColorInternal = value;
                this.colorPanel.BackColor = this.selectedColorInternal;
                // The swatch and its tooltip change together, so colorPanel must already exist;
                // that is why the constructor runs InitializeComponent first.
                this.toolTip1.SetToolTip(this.colorPanel, this.selectedColorHex);
            }
        }

        public String selectedColorHex
        {
            // Alpha is dropped, so Color.Red (255,0,0) gives "#FF0000".
            get { return String.Format("#{0:X2}{1:X2}{2:X2}", this.selectedColorInternal.R, this.selectedColorInternal.G, this.selectedColorInternal.B); }
            set
            {
                // FromHtml takes "#AA00FF" or a known name such as "Red", and throws on text it
                // cannot parse.
                this.selectedColor = System.Drawing.ColorTranslator.FromHtml(value);
            }
        }

        public ControlColorPicker()
        {
            InitializeComponent();
            InitializeColorCombo();

            selectedColor = Color.White;
        }

        private void InitializeColorCombo()
        {
            if (this.colorCombo == null || this.colorCombo.Items == null)
                return;

            this.colorCombo.Items.Clear();

            // These are the static named colors that Color itself declares, such as Red and
            // AliceBlue.
            System.Reflection.PropertyInfo[] info = typeof(Color).GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);

            foreach (System.Reflection.PropertyInfo property in info)
            {
                this.colorCombo.Items.Add(property.Name);
            }
        }

        private void colorCombo_TextChanged(object sender, EventArgs e)
        {
            if (this.colorCombo == null || String.IsNullOrEmpty(this.colorCombo.Text))
                return;

            // Half-typed text like "#AA" makes FromHtml throw; the exception is swallowed so the
            // last valid color stays.
            try
            {
                this.selectedColorHex = this.colorCombo.Text;
            }
            catch (Exception)
            {
            }
        }
    }
}
