namespace PEX2.Forms
{
    partial class FormSelectUnitType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbUnitTypes = new System.Windows.Forms.ListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbUnitTypes
            // 
            this.lbUnitTypes.FormattingEnabled = true;
            this.lbUnitTypes.Location = new System.Drawing.Point(12, 12);
            this.lbUnitTypes.Name = "lbUnitTypes";
            this.lbUnitTypes.Size = new System.Drawing.Size(268, 160);
            this.lbUnitTypes.TabIndex = 0;
            this.lbUnitTypes.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbUnitTypes_Format);
            this.lbUnitTypes.DoubleClick += new System.EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(205, 182);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = global::PEX2.Resources.Default.btnOK;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = global::PEX2.Resources.Default.btnCancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSelectUnitType
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 217);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbUnitTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectUnitType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::PEX2.Resources.Default.SelectUnitTypeTitle;
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListBox lbUnitTypes;
        internal System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
