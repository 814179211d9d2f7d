namespace PEX2.Forms
{
    partial class FormConfigureDali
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
            this.gridBallasts = new System.Windows.Forms.DataGridView();
            this.gridColBallast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColChannels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblChannels = new System.Windows.Forms.Label();
            this.clbChannels = new System.Windows.Forms.CheckedListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridBallasts)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBallasts
            // 
            this.gridBallasts.AllowUserToAddRows = false;
            this.gridBallasts.AllowUserToDeleteRows = false;
            this.gridBallasts.AllowUserToResizeRows = false;
            this.gridBallasts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBallasts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColBallast,
            this.gridColChannels});
            this.gridBallasts.Location = new System.Drawing.Point(12, 12);
            this.gridBallasts.MultiSelect = false;
            this.gridBallasts.Name = "gridBallasts";
            this.gridBallasts.ReadOnly = true;
            this.gridBallasts.RowHeadersVisible = false;
            this.gridBallasts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBallasts.Size = new System.Drawing.Size(260, 260);
            this.gridBallasts.TabIndex = 0;
            this.gridBallasts.SelectionChanged += new System.EventHandler(this.gridBallasts_SelectionChanged);
            // 
            // gridColBallast
            // 
            this.gridColBallast.Name = "gridColBallast";
            this.gridColBallast.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gridColBallast.Width = 100;
            // 
            // gridColChannels
            // 
            this.gridColChannels.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridColChannels.Name = "gridColChannels";
            this.gridColChannels.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblChannels
            // 
            this.lblChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChannels.AutoSize = true;
            this.lblChannels.Location = new System.Drawing.Point(284, 12);
            this.lblChannels.Name = "lblChannels";
            this.lblChannels.TabIndex = 1;
            // 
            // clbChannels
            // 
            this.clbChannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbChannels.CheckOnClick = true;
            this.clbChannels.Location = new System.Drawing.Point(284, 30);
            this.clbChannels.Name = "clbChannels";
            this.clbChannels.Size = new System.Drawing.Size(180, 242);
            this.clbChannels.TabIndex = 2;
            this.clbChannels.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbChannels_ItemCheck);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Text = "+";
            this.btnAdd.Location = new System.Drawing.Point(12, 284);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(40, 25);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Text = "-";
            this.btnRemove.Location = new System.Drawing.Point(58, 284);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(40, 25);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(389, 284);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "OK";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormConfigureDali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 321);
            this.Controls.Add(this.gridBallasts);
            this.Controls.Add(this.lblChannels);
            this.Controls.Add(this.clbChannels);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "FormConfigureDali";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridBallasts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gridBallasts;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColBallast;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColChannels;
        private System.Windows.Forms.Label lblChannels;
        private System.Windows.Forms.CheckedListBox clbChannels;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClose;
    }
}
