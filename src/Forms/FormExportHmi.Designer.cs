namespace PEX2.Forms
{
    partial class FormExportHmi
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
            this.cbHmi = new System.Windows.Forms.ComboBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnExportIp = new System.Windows.Forms.Button();
            this.btnExportDisk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbHmi
            // 
            this.cbHmi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHmi.Location = new System.Drawing.Point(12, 12);
            this.cbHmi.Name = "cbHmi";
            this.cbHmi.Size = new System.Drawing.Size(268, 21);
            this.cbHmi.TabIndex = 0;
            this.cbHmi.SelectedIndexChanged += new System.EventHandler(this.cbHmi_SelectedIndexChanged);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(12, 42);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(268, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "New HMI with the project's units";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnExportIp
            // 
            this.btnExportIp.Location = new System.Drawing.Point(12, 71);
            this.btnExportIp.Name = "btnExportIp";
            this.btnExportIp.Size = new System.Drawing.Size(131, 23);
            this.btnExportIp.TabIndex = 2;
            this.btnExportIp.Text = "Export to its address";
            this.btnExportIp.UseVisualStyleBackColor = true;
            this.btnExportIp.Click += new System.EventHandler(this.btnExportIp_Click);
            // 
            // btnExportDisk
            // 
            this.btnExportDisk.Location = new System.Drawing.Point(149, 71);
            this.btnExportDisk.Name = "btnExportDisk";
            this.btnExportDisk.Size = new System.Drawing.Size(131, 23);
            this.btnExportDisk.TabIndex = 3;
            this.btnExportDisk.Text = "Export to disk...";
            this.btnExportDisk.UseVisualStyleBackColor = true;
            this.btnExportDisk.Click += new System.EventHandler(this.btnExportDisk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(205, 108);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormExportHmi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(292, 143);
            this.Controls.Add(this.cbHmi);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnExportIp);
            this.Controls.Add(this.btnExportDisk);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportHmi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create HMI";
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ComboBox cbHmi;
        internal System.Windows.Forms.Button btnCreate;
        internal System.Windows.Forms.Button btnExportIp;
        internal System.Windows.Forms.Button btnExportDisk;
        internal System.Windows.Forms.Button btnClose;
    }
}
