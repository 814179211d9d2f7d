namespace PEX2.Controls
{
    partial class ControlColorPicker
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel colorPanel;
        private System.Windows.Forms.ComboBox colorCombo;
        private System.Windows.Forms.ToolTip toolTip1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.colorCombo = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // colorPanel
            // 
            this.colorPanel.Location = new System.Drawing.Point(3, 3);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(21, 21);
            this.colorPanel.TabIndex = 0;
            // 
            // colorCombo
            // 
            this.colorCombo.DropDownWidth = 120;
            this.colorCombo.Location = new System.Drawing.Point(30, 3);
            this.colorCombo.MaxDropDownItems = 21;
            this.colorCombo.Name = "colorCombo";
            this.colorCombo.Size = new System.Drawing.Size(68, 21);
            this.colorCombo.TabIndex = 1;
            this.colorCombo.Text = "#FFFFFF";
            this.toolTip1.SetToolTip(this.colorCombo, "Select color from the list or write down color in hex format, e.g. #AA00FF");
            this.colorCombo.TextChanged += new System.EventHandler(this.colorCombo_TextChanged);
            // 
            // ControlColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorCombo);
            this.Controls.Add(this.colorPanel);
            this.Name = "ControlColorPicker";
            this.Size = new System.Drawing.Size(100, 26);
            this.ResumeLayout(false);
        }
    }
}
