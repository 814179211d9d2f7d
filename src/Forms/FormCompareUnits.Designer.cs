namespace PEX2.Forms
{
    partial class FormCompareUnits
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
            this.gridCompare = new System.Windows.Forms.DataGridView();
            this.gridColProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColBus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColProject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCompare)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridCompare
            // 
            this.gridCompare.AllowUserToAddRows = false;
            this.gridCompare.AllowUserToDeleteRows = false;
            this.gridCompare.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridCompare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCompare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColProperty,
            this.gridColBus,
            this.gridColProject});
            this.gridCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCompare.Name = "gridCompare";
            this.gridCompare.ReadOnly = true;
            this.gridCompare.RowHeadersVisible = false;
            this.gridCompare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridCompare.TabIndex = 0;
            // 
            // gridColProperty
            // 
            this.gridColProperty.Name = "gridColProperty";
            this.gridColProperty.HeaderText = "";
            // 
            // gridColBus
            // 
            this.gridColBus.Name = "gridColBus";
            this.gridColBus.HeaderText = global::PEX2.Resources.Default.loadedFromBus;
            // 
            // gridColProject
            // 
            this.gridColProject.Name = "gridColProject";
            this.gridColProject.HeaderText = global::PEX2.Resources.Default.loadedFromProject;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(484, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(397, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = global::PEX2.Resources.Default.btnClose;
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormCompareUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.gridCompare);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "FormCompareUnits";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = global::PEX2.Resources.Default.CompareUnitsTitle;
            ((System.ComponentModel.ISupportInitialize)(this.gridCompare)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView gridCompare;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColBus;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColProject;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnClose;
    }
}
