namespace PEX2.Controls
{
	partial class ControlPEF150
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPEF150));
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.gbPEFchannels = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.gridPEFChannels = new System.Windows.Forms.DataGridView();
			this.gridColEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.gridColOnline = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.gridColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridColChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridColLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.nudFirstAddress = new System.Windows.Forms.NumericUpDown();
			this.cbOnline = new System.Windows.Forms.CheckBox();
			this.tbOnlineValue = new System.Windows.Forms.TrackBar();
			this.btnDali = new System.Windows.Forms.Button();
			this.panelMidPEF = new System.Windows.Forms.Panel();
			this.panelPEDChannels = new System.Windows.Forms.Panel();
			this.gbPEFchannels.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPEFChannels)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOnlineValue)).BeginInit();
			this.panelMidPEF.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			//
			this.panelTop.AccessibleDescription = null;
			this.panelTop.AccessibleName = null;
			resources.ApplyResources(this.panelTop, "panelTop");
			this.panelTop.BackgroundImage = null;
			this.panelTop.Font = null;
			this.panelTop.Name = "panelTop";
			this.ttVerbose.SetToolTip(this.panelTop, resources.GetString("panelTop.ToolTip"));
			// 
			// panelBottom
			//
			this.panelBottom.AccessibleDescription = null;
			this.panelBottom.AccessibleName = null;
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.BackgroundImage = null;
			this.panelBottom.Font = null;
			this.panelBottom.Name = "panelBottom";
			this.ttVerbose.SetToolTip(this.panelBottom, resources.GetString("panelBottom.ToolTip"));
			// 
			// gbPEFchannels
			//
			this.gbPEFchannels.AccessibleDescription = null;
			this.gbPEFchannels.AccessibleName = null;
			resources.ApplyResources(this.gbPEFchannels, "gbPEFchannels");
			this.gbPEFchannels.BackgroundImage = null;
			this.gbPEFchannels.Controls.Add(this.panel2);
			this.gbPEFchannels.Controls.Add(this.panel1);
			this.gbPEFchannels.Font = null;
			this.gbPEFchannels.Name = "gbPEFchannels";
			this.gbPEFchannels.TabStop = false;
			this.ttVerbose.SetToolTip(this.gbPEFchannels, resources.GetString("gbPEFchannels.ToolTip"));
			// 
			// panel2
			//
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackgroundImage = null;
			this.panel2.Controls.Add(this.gridPEFChannels);
			this.panel2.Font = null;
			this.panel2.Name = "panel2";
			this.ttVerbose.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
			// 
			// gridPEFChannels
			//
			this.gridPEFChannels.AccessibleDescription = null;
			this.gridPEFChannels.AccessibleName = null;
			this.gridPEFChannels.AllowUserToAddRows = false;
			this.gridPEFChannels.AllowUserToDeleteRows = false;
			this.gridPEFChannels.AllowUserToOrderColumns = true;
			resources.ApplyResources(this.gridPEFChannels, "gridPEFChannels");
			this.gridPEFChannels.BackgroundImage = null;
			this.gridPEFChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridPEFChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColEnabled,
            this.gridColOnline,
            this.gridColValue,
            this.gridColChannel,
            this.gridColAddress,
            this.gridColLabel});
			this.gridPEFChannels.Font = null;
			this.gridPEFChannels.Name = "gridPEFChannels";
			this.ttVerbose.SetToolTip(this.gridPEFChannels, resources.GetString("gridPEFChannels.ToolTip"));
			this.gridPEFChannels.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPEFChannels_CellValueChanged);
			// 
			// gridColEnabled
			//
			resources.ApplyResources(this.gridColEnabled, "gridColEnabled");
			this.gridColEnabled.Name = "gridColEnabled";
			this.gridColEnabled.ReadOnly = true;
			// 
			// gridColOnline
			//
			resources.ApplyResources(this.gridColOnline, "gridColOnline");
			this.gridColOnline.Name = "gridColOnline";
			this.gridColOnline.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// gridColValue
			//
			resources.ApplyResources(this.gridColValue, "gridColValue");
			this.gridColValue.MaxInputLength = 3;
			this.gridColValue.Name = "gridColValue";
			this.gridColValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.gridColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridColChannel
			//
			resources.ApplyResources(this.gridColChannel, "gridColChannel");
			this.gridColChannel.Name = "gridColChannel";
			this.gridColChannel.ReadOnly = true;
			this.gridColChannel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridColAddress
			//
			resources.ApplyResources(this.gridColAddress, "gridColAddress");
			this.gridColAddress.MaxInputLength = 2;
			this.gridColAddress.Name = "gridColAddress";
			this.gridColAddress.ReadOnly = true;
			this.gridColAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// gridColLabel
			//
			this.gridColLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.gridColLabel, "gridColLabel");
			this.gridColLabel.MaxInputLength = 22;
			this.gridColLabel.Name = "gridColLabel";
			this.gridColLabel.ReadOnly = true;
			this.gridColLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panel1
			//
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackgroundImage = null;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.nudFirstAddress);
			this.panel1.Controls.Add(this.cbOnline);
			this.panel1.Controls.Add(this.tbOnlineValue);
			this.panel1.Controls.Add(this.btnDali);
			this.panel1.Font = null;
			this.panel1.Name = "panel1";
			this.ttVerbose.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			// 
			// label1
			//
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.ttVerbose.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// nudFirstAddress
			//
			this.nudFirstAddress.AccessibleDescription = null;
			this.nudFirstAddress.AccessibleName = null;
			resources.ApplyResources(this.nudFirstAddress, "nudFirstAddress");
			this.nudFirstAddress.Font = null;
			this.nudFirstAddress.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.nudFirstAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudFirstAddress.Name = "nudFirstAddress";
			this.ttVerbose.SetToolTip(this.nudFirstAddress, resources.GetString("nudFirstAddress.ToolTip"));
			this.nudFirstAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// cbOnline
			//
			this.cbOnline.AccessibleDescription = null;
			this.cbOnline.AccessibleName = null;
			resources.ApplyResources(this.cbOnline, "cbOnline");
			this.cbOnline.BackgroundImage = null;
			this.cbOnline.Font = null;
			this.cbOnline.Name = "cbOnline";
			this.ttVerbose.SetToolTip(this.cbOnline, resources.GetString("cbOnline.ToolTip"));
			this.cbOnline.UseVisualStyleBackColor = true;
			this.cbOnline.CheckedChanged += new System.EventHandler(this.cbOnline_CheckedChanged);
			// 
			// tbOnlineValue
			//
			this.tbOnlineValue.AccessibleDescription = null;
			this.tbOnlineValue.AccessibleName = null;
			resources.ApplyResources(this.tbOnlineValue, "tbOnlineValue");
			this.tbOnlineValue.BackgroundImage = null;
			this.tbOnlineValue.Font = null;
			this.tbOnlineValue.LargeChange = 10;
			this.tbOnlineValue.Maximum = 100;
			this.tbOnlineValue.MaximumSize = new System.Drawing.Size(800, 20);
			this.tbOnlineValue.Name = "tbOnlineValue";
			this.tbOnlineValue.TickFrequency = 10;
			this.ttVerbose.SetToolTip(this.tbOnlineValue, resources.GetString("tbOnlineValue.ToolTip"));
			this.tbOnlineValue.Scroll += new System.EventHandler(this.tbOnlineValue_Scroll);
			// 
			// btnDali
			//
			this.btnDali.AccessibleDescription = null;
			this.btnDali.AccessibleName = null;
			resources.ApplyResources(this.btnDali, "btnDali");
			this.btnDali.BackgroundImage = null;
			this.btnDali.Font = null;
			this.btnDali.Name = "btnDali";
			this.ttVerbose.SetToolTip(this.btnDali, resources.GetString("btnDali.ToolTip"));
			this.btnDali.UseVisualStyleBackColor = true;
			this.btnDali.Click += new System.EventHandler(this.btnDali_Click);
			// 
			// panelMidPEF
			//
			this.panelMidPEF.AccessibleDescription = null;
			this.panelMidPEF.AccessibleName = null;
			resources.ApplyResources(this.panelMidPEF, "panelMidPEF");
			this.panelMidPEF.BackgroundImage = null;
			this.panelMidPEF.Controls.Add(this.gbPEFchannels);
			this.panelMidPEF.Controls.Add(this.panelPEDChannels);
			this.panelMidPEF.Font = null;
			this.panelMidPEF.Name = "panelMidPEF";
			this.ttVerbose.SetToolTip(this.panelMidPEF, resources.GetString("panelMidPEF.ToolTip"));
			// 
			// panelPEDChannels
			//
			this.panelPEDChannels.AccessibleDescription = null;
			this.panelPEDChannels.AccessibleName = null;
			resources.ApplyResources(this.panelPEDChannels, "panelPEDChannels");
			this.panelPEDChannels.BackgroundImage = null;
			this.panelPEDChannels.Font = null;
			this.panelPEDChannels.MinimumSize = new System.Drawing.Size(380, 260);
			this.panelPEDChannels.Name = "panelPEDChannels";
			this.ttVerbose.SetToolTip(this.panelPEDChannels, resources.GetString("panelPEDChannels.ToolTip"));
			// 
			// ControlPEF150
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.panelMidPEF);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Font = null;
			this.MinimumSize = new System.Drawing.Size(380, 260);
			this.Name = "ControlPEF150";
			this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.gbPEFchannels.ResumeLayout(false);
			this.gbPEFchannels.PerformLayout();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPEFChannels)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbOnlineValue)).EndInit();
			this.panelMidPEF.ResumeLayout(false);
			this.panelMidPEF.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelTop;
		private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.GroupBox gbPEFchannels;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gridPEFChannels;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDali;
        private System.Windows.Forms.Panel panelMidPEF;
        private System.Windows.Forms.Panel panelPEDChannels;
        private System.Windows.Forms.CheckBox cbOnline;
        private System.Windows.Forms.TrackBar tbOnlineValue;
		private System.Windows.Forms.DataGridViewCheckBoxColumn gridColEnabled;
		private System.Windows.Forms.DataGridViewCheckBoxColumn gridColOnline;
		private System.Windows.Forms.DataGridViewTextBoxColumn gridColValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn gridColChannel;
		private System.Windows.Forms.DataGridViewTextBoxColumn gridColAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn gridColLabel;
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudFirstAddress;
	}
}
