namespace PEX2.Forms
{
    partial class FormExport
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExport));
            this.btnExport = new System.Windows.Forms.Button();
            this.rbtnCsv = new System.Windows.Forms.RadioButton();
            this.rbtnXLS = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // rbtnCsv
            // 
            resources.ApplyResources(this.rbtnCsv, "rbtnCsv");
            this.rbtnCsv.Name = "rbtnCsv";
            this.rbtnCsv.UseVisualStyleBackColor = true;
            this.rbtnCsv.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // rbtnXLS
            // 
            resources.ApplyResources(this.rbtnXLS, "rbtnXLS");
            this.rbtnXLS.Name = "rbtnXLS";
            this.rbtnXLS.UseVisualStyleBackColor = true;
            this.rbtnXLS.CheckedChanged += new System.EventHandler(this.checkedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbPath
            // 
            resources.ApplyResources(this.tbPath, "tbPath");
            this.tbPath.Name = "tbPath";
            // 
            // btnChange
            // 
            resources.ApplyResources(this.btnChange, "btnChange");
            this.btnChange.Name = "btnChange";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = global::PEX2.Properties.Resources.help;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // FormExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbtnXLS);
            this.Controls.Add(this.rbtnCsv);
            this.Controls.Add(this.btnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormExport";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.RadioButton rbtnCsv;
        private System.Windows.Forms.RadioButton rbtnXLS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnHelp;
    }
}
