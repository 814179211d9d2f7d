namespace PEX2.Controls
{
    partial class ControlProject
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.lblCreatedCaption = new System.Windows.Forms.Label();
            this.lblCreated = new System.Windows.Forms.Label();
            this.lblModifiedCaption = new System.Windows.Forms.Label();
            this.lblModified = new System.Windows.Forms.Label();
            this.lblUnitsCaption = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 18);
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(140, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(290, 20);
            this.tbName.TabIndex = 0;
            // 
            // lblComments
            // 
            this.lblComments.Location = new System.Drawing.Point(12, 43);
            this.lblComments.Name = "lblComments";
            this.lblComments.Size = new System.Drawing.Size(120, 18);
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.Location = new System.Drawing.Point(140, 40);
            this.tbComments.Multiline = true;
            this.tbComments.Name = "tbComments";
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.Size = new System.Drawing.Size(290, 80);
            this.tbComments.TabIndex = 1;
            // 
            // lblCreatedCaption
            // 
            this.lblCreatedCaption.Location = new System.Drawing.Point(12, 132);
            this.lblCreatedCaption.Name = "lblCreatedCaption";
            this.lblCreatedCaption.Size = new System.Drawing.Size(120, 18);
            // 
            // lblCreated
            // 
            this.lblCreated.Location = new System.Drawing.Point(140, 132);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(290, 18);
            // 
            // lblModifiedCaption
            // 
            this.lblModifiedCaption.Location = new System.Drawing.Point(12, 154);
            this.lblModifiedCaption.Name = "lblModifiedCaption";
            this.lblModifiedCaption.Size = new System.Drawing.Size(120, 18);
            // 
            // lblModified
            // 
            this.lblModified.Location = new System.Drawing.Point(140, 154);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(290, 18);
            // 
            // lblUnitsCaption
            // 
            this.lblUnitsCaption.Location = new System.Drawing.Point(12, 176);
            this.lblUnitsCaption.Name = "lblUnitsCaption";
            this.lblUnitsCaption.Size = new System.Drawing.Size(120, 18);
            // 
            // lblUnits
            // 
            this.lblUnits.Location = new System.Drawing.Point(140, 176);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(290, 18);
            // 
            // lblPath
            // 
            this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPath.Location = new System.Drawing.Point(12, 200);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(418, 18);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(12, 226);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(140, 26);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // ControlProject
            // 
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.lblUnitsCaption);
            this.Controls.Add(this.lblModified);
            this.Controls.Add(this.lblModifiedCaption);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.lblCreatedCaption);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Name = "ControlProject";
            this.Size = new System.Drawing.Size(450, 270);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label lblCreatedCaption;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label lblModifiedCaption;
        private System.Windows.Forms.Label lblModified;
        private System.Windows.Forms.Label lblUnitsCaption;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnOpen;
    }
}
