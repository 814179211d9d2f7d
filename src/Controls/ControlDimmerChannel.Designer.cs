namespace PEX2.Controls
{
	partial class ControlDimmerChannel
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ToolTip ttVerbose;
		
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDimmerChannel));
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblS2 = new System.Windows.Forms.Label();
			this.lblS = new System.Windows.Forms.Label();
			this.lblPerc3 = new System.Windows.Forms.Label();
			this.lblPerc2 = new System.Windows.Forms.Label();
			this.lblPerc1 = new System.Windows.Forms.Label();
			this.mtbMin = new System.Windows.Forms.MaskedTextBox();
			this.tbarMax = new System.Windows.Forms.TrackBar();
			this.lblMin = new System.Windows.Forms.Label();
			this.tbarInter = new System.Windows.Forms.TrackBar();
			this.mtbInter = new System.Windows.Forms.MaskedTextBox();
			this.tbarMin = new System.Windows.Forms.TrackBar();
			this.lblInter = new System.Windows.Forms.Label();
			this.lblLabel = new System.Windows.Forms.Label();
			this.mtbMax = new System.Windows.Forms.MaskedTextBox();
			this.cmbFunction = new System.Windows.Forms.ComboBox();
			this.lblFunction = new System.Windows.Forms.Label();
			this.mtbAddress = new System.Windows.Forms.MaskedTextBox();
			this.lblShortFade = new System.Windows.Forms.Label();
			this.lblChanAdr = new System.Windows.Forms.Label();
			this.lblLongFade = new System.Windows.Forms.Label();
			this.tbShortFade = new System.Windows.Forms.TextBox();
			this.lblMax = new System.Windows.Forms.Label();
			this.tbLongFade = new System.Windows.Forms.TextBox();
			this.cbOnline = new System.Windows.Forms.CheckBox();
			this.tbLabel = new System.Windows.Forms.TextBox();
			this.gbChannel = new System.Windows.Forms.GroupBox();
			this.ttVerbose = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarInter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMin)).BeginInit();
			this.gbChannel.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			// 
			// lblS2
			// 
			this.lblS2.AccessibleDescription = null;
			this.lblS2.AccessibleName = null;
			resources.ApplyResources(this.lblS2, "lblS2");
			this.errorProvider1.SetError(this.lblS2, resources.GetString("lblS2.Error"));
			this.lblS2.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblS2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblS2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblS2, ((int)(resources.GetObject("lblS2.IconPadding"))));
			this.lblS2.Name = "lblS2";
			this.ttVerbose.SetToolTip(this.lblS2, resources.GetString("lblS2.ToolTip"));
			// 
			// lblS
			// 
			this.lblS.AccessibleDescription = null;
			this.lblS.AccessibleName = null;
			resources.ApplyResources(this.lblS, "lblS");
			this.errorProvider1.SetError(this.lblS, resources.GetString("lblS.Error"));
			this.lblS.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblS.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblS, ((int)(resources.GetObject("lblS.IconPadding"))));
			this.lblS.Name = "lblS";
			this.ttVerbose.SetToolTip(this.lblS, resources.GetString("lblS.ToolTip"));
			// 
			// lblPerc3
			// 
			this.lblPerc3.AccessibleDescription = null;
			this.lblPerc3.AccessibleName = null;
			resources.ApplyResources(this.lblPerc3, "lblPerc3");
			this.errorProvider1.SetError(this.lblPerc3, resources.GetString("lblPerc3.Error"));
			this.lblPerc3.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblPerc3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPerc3.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblPerc3, ((int)(resources.GetObject("lblPerc3.IconPadding"))));
			this.lblPerc3.Name = "lblPerc3";
			this.ttVerbose.SetToolTip(this.lblPerc3, resources.GetString("lblPerc3.ToolTip"));
			// 
			// lblPerc2
			// 
			this.lblPerc2.AccessibleDescription = null;
			this.lblPerc2.AccessibleName = null;
			resources.ApplyResources(this.lblPerc2, "lblPerc2");
			this.errorProvider1.SetError(this.lblPerc2, resources.GetString("lblPerc2.Error"));
			this.lblPerc2.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblPerc2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPerc2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblPerc2, ((int)(resources.GetObject("lblPerc2.IconPadding"))));
			this.lblPerc2.Name = "lblPerc2";
			this.ttVerbose.SetToolTip(this.lblPerc2, resources.GetString("lblPerc2.ToolTip"));
			// 
			// lblPerc1
			// 
			this.lblPerc1.AccessibleDescription = null;
			this.lblPerc1.AccessibleName = null;
			resources.ApplyResources(this.lblPerc1, "lblPerc1");
			this.errorProvider1.SetError(this.lblPerc1, resources.GetString("lblPerc1.Error"));
			this.lblPerc1.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblPerc1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPerc1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblPerc1, ((int)(resources.GetObject("lblPerc1.IconPadding"))));
			this.lblPerc1.Name = "lblPerc1";
			this.ttVerbose.SetToolTip(this.lblPerc1, resources.GetString("lblPerc1.ToolTip"));
			// 
			// mtbMin
			// 
			this.mtbMin.AccessibleDescription = null;
			this.mtbMin.AccessibleName = null;
			resources.ApplyResources(this.mtbMin, "mtbMin");
			this.mtbMin.BackgroundImage = null;
			this.errorProvider1.SetError(this.mtbMin, resources.GetString("mtbMin.Error"));
			this.mtbMin.Font = null;
			this.errorProvider1.SetIconAlignment(this.mtbMin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mtbMin.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.mtbMin, ((int)(resources.GetObject("mtbMin.IconPadding"))));
			this.mtbMin.Name = "mtbMin";
			this.ttVerbose.SetToolTip(this.mtbMin, resources.GetString("mtbMin.ToolTip"));
			// 
			// tbarMax
			// 
			this.tbarMax.AccessibleDescription = null;
			this.tbarMax.AccessibleName = null;
			resources.ApplyResources(this.tbarMax, "tbarMax");
			this.tbarMax.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbarMax, resources.GetString("tbarMax.Error"));
			this.tbarMax.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbarMax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbarMax.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbarMax, ((int)(resources.GetObject("tbarMax.IconPadding"))));
			this.tbarMax.LargeChange = 10;
			this.tbarMax.Maximum = 100;
			this.tbarMax.Name = "tbarMax";
			this.tbarMax.TabStop = false;
			this.tbarMax.TickFrequency = 10;
			this.ttVerbose.SetToolTip(this.tbarMax, resources.GetString("tbarMax.ToolTip"));
			// 
			// lblMin
			// 
			this.lblMin.AccessibleDescription = null;
			this.lblMin.AccessibleName = null;
			resources.ApplyResources(this.lblMin, "lblMin");
			this.errorProvider1.SetError(this.lblMin, resources.GetString("lblMin.Error"));
			this.lblMin.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblMin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMin.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblMin, ((int)(resources.GetObject("lblMin.IconPadding"))));
			this.lblMin.Name = "lblMin";
			this.ttVerbose.SetToolTip(this.lblMin, resources.GetString("lblMin.ToolTip"));
			// 
			// tbarInter
			// 
			this.tbarInter.AccessibleDescription = null;
			this.tbarInter.AccessibleName = null;
			resources.ApplyResources(this.tbarInter, "tbarInter");
			this.tbarInter.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbarInter, resources.GetString("tbarInter.Error"));
			this.tbarInter.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbarInter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbarInter.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbarInter, ((int)(resources.GetObject("tbarInter.IconPadding"))));
			this.tbarInter.LargeChange = 10;
			this.tbarInter.Maximum = 100;
			this.tbarInter.Name = "tbarInter";
			this.tbarInter.TabStop = false;
			this.tbarInter.TickFrequency = 10;
			this.ttVerbose.SetToolTip(this.tbarInter, resources.GetString("tbarInter.ToolTip"));
			// 
			// mtbInter
			// 
			this.mtbInter.AccessibleDescription = null;
			this.mtbInter.AccessibleName = null;
			resources.ApplyResources(this.mtbInter, "mtbInter");
			this.mtbInter.BackgroundImage = null;
			this.errorProvider1.SetError(this.mtbInter, resources.GetString("mtbInter.Error"));
			this.mtbInter.Font = null;
			this.errorProvider1.SetIconAlignment(this.mtbInter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mtbInter.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.mtbInter, ((int)(resources.GetObject("mtbInter.IconPadding"))));
			this.mtbInter.Name = "mtbInter";
			this.ttVerbose.SetToolTip(this.mtbInter, resources.GetString("mtbInter.ToolTip"));
			// 
			// tbarMin
			// 
			this.tbarMin.AccessibleDescription = null;
			this.tbarMin.AccessibleName = null;
			resources.ApplyResources(this.tbarMin, "tbarMin");
			this.tbarMin.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbarMin, resources.GetString("tbarMin.Error"));
			this.tbarMin.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbarMin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbarMin.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbarMin, ((int)(resources.GetObject("tbarMin.IconPadding"))));
			this.tbarMin.LargeChange = 10;
			this.tbarMin.Maximum = 100;
			this.tbarMin.Name = "tbarMin";
			this.tbarMin.TabStop = false;
			this.tbarMin.TickFrequency = 10;
			this.ttVerbose.SetToolTip(this.tbarMin, resources.GetString("tbarMin.ToolTip"));
			// 
			// lblInter
			// 
			this.lblInter.AccessibleDescription = null;
			this.lblInter.AccessibleName = null;
			resources.ApplyResources(this.lblInter, "lblInter");
			this.errorProvider1.SetError(this.lblInter, resources.GetString("lblInter.Error"));
			this.lblInter.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblInter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblInter.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblInter, ((int)(resources.GetObject("lblInter.IconPadding"))));
			this.lblInter.Name = "lblInter";
			this.ttVerbose.SetToolTip(this.lblInter, resources.GetString("lblInter.ToolTip"));
			// 
			// lblLabel
			// 
			this.lblLabel.AccessibleDescription = null;
			this.lblLabel.AccessibleName = null;
			resources.ApplyResources(this.lblLabel, "lblLabel");
			this.errorProvider1.SetError(this.lblLabel, resources.GetString("lblLabel.Error"));
			this.lblLabel.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabel.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblLabel, ((int)(resources.GetObject("lblLabel.IconPadding"))));
			this.lblLabel.Name = "lblLabel";
			this.ttVerbose.SetToolTip(this.lblLabel, resources.GetString("lblLabel.ToolTip"));
			// 
			// mtbMax
			// 
			this.mtbMax.AccessibleDescription = null;
			this.mtbMax.AccessibleName = null;
			resources.ApplyResources(this.mtbMax, "mtbMax");
			this.mtbMax.BackgroundImage = null;
			this.errorProvider1.SetError(this.mtbMax, resources.GetString("mtbMax.Error"));
			this.mtbMax.Font = null;
			this.errorProvider1.SetIconAlignment(this.mtbMax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mtbMax.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.mtbMax, ((int)(resources.GetObject("mtbMax.IconPadding"))));
			this.mtbMax.Name = "mtbMax";
			this.ttVerbose.SetToolTip(this.mtbMax, resources.GetString("mtbMax.ToolTip"));
			// 
			// cmbFunction
			// 
			this.cmbFunction.AccessibleDescription = null;
			this.cmbFunction.AccessibleName = null;
			resources.ApplyResources(this.cmbFunction, "cmbFunction");
			this.cmbFunction.BackgroundImage = null;
			this.cmbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.cmbFunction, resources.GetString("cmbFunction.Error"));
			this.cmbFunction.Font = null;
			this.cmbFunction.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.cmbFunction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbFunction.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.cmbFunction, ((int)(resources.GetObject("cmbFunction.IconPadding"))));
			this.cmbFunction.Name = "cmbFunction";
			this.ttVerbose.SetToolTip(this.cmbFunction, resources.GetString("cmbFunction.ToolTip"));
			// 
			// lblFunction
			// 
			this.lblFunction.AccessibleDescription = null;
			this.lblFunction.AccessibleName = null;
			resources.ApplyResources(this.lblFunction, "lblFunction");
			this.errorProvider1.SetError(this.lblFunction, resources.GetString("lblFunction.Error"));
			this.lblFunction.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblFunction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFunction.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblFunction, ((int)(resources.GetObject("lblFunction.IconPadding"))));
			this.lblFunction.Name = "lblFunction";
			this.ttVerbose.SetToolTip(this.lblFunction, resources.GetString("lblFunction.ToolTip"));
			// 
			// mtbAddress
			// 
			this.mtbAddress.AccessibleDescription = null;
			this.mtbAddress.AccessibleName = null;
			resources.ApplyResources(this.mtbAddress, "mtbAddress");
			this.mtbAddress.BackgroundImage = null;
			this.errorProvider1.SetError(this.mtbAddress, resources.GetString("mtbAddress.Error"));
			this.mtbAddress.Font = null;
			this.errorProvider1.SetIconAlignment(this.mtbAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mtbAddress.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.mtbAddress, ((int)(resources.GetObject("mtbAddress.IconPadding"))));
			this.mtbAddress.Name = "mtbAddress";
			this.ttVerbose.SetToolTip(this.mtbAddress, resources.GetString("mtbAddress.ToolTip"));
			// 
			// lblShortFade
			// 
			this.lblShortFade.AccessibleDescription = null;
			this.lblShortFade.AccessibleName = null;
			resources.ApplyResources(this.lblShortFade, "lblShortFade");
			this.errorProvider1.SetError(this.lblShortFade, resources.GetString("lblShortFade.Error"));
			this.lblShortFade.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblShortFade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblShortFade.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblShortFade, ((int)(resources.GetObject("lblShortFade.IconPadding"))));
			this.lblShortFade.Name = "lblShortFade";
			this.ttVerbose.SetToolTip(this.lblShortFade, resources.GetString("lblShortFade.ToolTip"));
			// 
			// lblChanAdr
			// 
			this.lblChanAdr.AccessibleDescription = null;
			this.lblChanAdr.AccessibleName = null;
			resources.ApplyResources(this.lblChanAdr, "lblChanAdr");
			this.errorProvider1.SetError(this.lblChanAdr, resources.GetString("lblChanAdr.Error"));
			this.lblChanAdr.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblChanAdr, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblChanAdr.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblChanAdr, ((int)(resources.GetObject("lblChanAdr.IconPadding"))));
			this.lblChanAdr.Name = "lblChanAdr";
			this.ttVerbose.SetToolTip(this.lblChanAdr, resources.GetString("lblChanAdr.ToolTip"));
			// 
			// lblLongFade
			// 
			this.lblLongFade.AccessibleDescription = null;
			this.lblLongFade.AccessibleName = null;
			resources.ApplyResources(this.lblLongFade, "lblLongFade");
			this.errorProvider1.SetError(this.lblLongFade, resources.GetString("lblLongFade.Error"));
			this.lblLongFade.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblLongFade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLongFade.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblLongFade, ((int)(resources.GetObject("lblLongFade.IconPadding"))));
			this.lblLongFade.Name = "lblLongFade";
			this.ttVerbose.SetToolTip(this.lblLongFade, resources.GetString("lblLongFade.ToolTip"));
			// 
			// tbShortFade
			// 
			this.tbShortFade.AccessibleDescription = null;
			this.tbShortFade.AccessibleName = null;
			resources.ApplyResources(this.tbShortFade, "tbShortFade");
			this.tbShortFade.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbShortFade, resources.GetString("tbShortFade.Error"));
			this.tbShortFade.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbShortFade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbShortFade.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbShortFade, ((int)(resources.GetObject("tbShortFade.IconPadding"))));
			this.tbShortFade.Name = "tbShortFade";
			this.ttVerbose.SetToolTip(this.tbShortFade, resources.GetString("tbShortFade.ToolTip"));
			// 
			// lblMax
			// 
			this.lblMax.AccessibleDescription = null;
			this.lblMax.AccessibleName = null;
			resources.ApplyResources(this.lblMax, "lblMax");
			this.errorProvider1.SetError(this.lblMax, resources.GetString("lblMax.Error"));
			this.lblMax.Font = null;
			this.errorProvider1.SetIconAlignment(this.lblMax, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMax.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.lblMax, ((int)(resources.GetObject("lblMax.IconPadding"))));
			this.lblMax.Name = "lblMax";
			this.ttVerbose.SetToolTip(this.lblMax, resources.GetString("lblMax.ToolTip"));
			// 
			// tbLongFade
			// 
			this.tbLongFade.AccessibleDescription = null;
			this.tbLongFade.AccessibleName = null;
			resources.ApplyResources(this.tbLongFade, "tbLongFade");
			this.tbLongFade.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbLongFade, resources.GetString("tbLongFade.Error"));
			this.tbLongFade.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbLongFade, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbLongFade.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbLongFade, ((int)(resources.GetObject("tbLongFade.IconPadding"))));
			this.tbLongFade.Name = "tbLongFade";
			this.ttVerbose.SetToolTip(this.tbLongFade, resources.GetString("tbLongFade.ToolTip"));
			// 
			// cbOnline
			// 
			this.cbOnline.AccessibleDescription = null;
			this.cbOnline.AccessibleName = null;
			resources.ApplyResources(this.cbOnline, "cbOnline");
			this.cbOnline.BackgroundImage = null;
			this.errorProvider1.SetError(this.cbOnline, resources.GetString("cbOnline.Error"));
			this.cbOnline.Font = null;
			this.errorProvider1.SetIconAlignment(this.cbOnline, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbOnline.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.cbOnline, ((int)(resources.GetObject("cbOnline.IconPadding"))));
			this.cbOnline.Name = "cbOnline";
			this.ttVerbose.SetToolTip(this.cbOnline, resources.GetString("cbOnline.ToolTip"));
			this.cbOnline.UseVisualStyleBackColor = true;
			// 
			// tbLabel
			// 
			this.tbLabel.AccessibleDescription = null;
			this.tbLabel.AccessibleName = null;
			resources.ApplyResources(this.tbLabel, "tbLabel");
			this.tbLabel.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbLabel, resources.GetString("tbLabel.Error"));
			this.tbLabel.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbLabel.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbLabel, ((int)(resources.GetObject("tbLabel.IconPadding"))));
			this.tbLabel.Name = "tbLabel";
			this.ttVerbose.SetToolTip(this.tbLabel, resources.GetString("tbLabel.ToolTip"));
			// 
			// gbChannel
			// 
			this.gbChannel.AccessibleDescription = null;
			this.gbChannel.AccessibleName = null;
			resources.ApplyResources(this.gbChannel, "gbChannel");
			this.gbChannel.BackgroundImage = null;
			this.gbChannel.Controls.Add(this.tbLabel);
			this.gbChannel.Controls.Add(this.cbOnline);
			this.gbChannel.Controls.Add(this.tbLongFade);
			this.gbChannel.Controls.Add(this.lblMax);
			this.gbChannel.Controls.Add(this.tbShortFade);
			this.gbChannel.Controls.Add(this.lblLongFade);
			this.gbChannel.Controls.Add(this.lblChanAdr);
			this.gbChannel.Controls.Add(this.lblShortFade);
			this.gbChannel.Controls.Add(this.mtbAddress);
			this.gbChannel.Controls.Add(this.lblFunction);
			this.gbChannel.Controls.Add(this.cmbFunction);
			this.gbChannel.Controls.Add(this.mtbMax);
			this.gbChannel.Controls.Add(this.lblLabel);
			this.gbChannel.Controls.Add(this.lblInter);
			this.gbChannel.Controls.Add(this.tbarMin);
			this.gbChannel.Controls.Add(this.mtbInter);
			this.gbChannel.Controls.Add(this.tbarInter);
			this.gbChannel.Controls.Add(this.lblMin);
			this.gbChannel.Controls.Add(this.tbarMax);
			this.gbChannel.Controls.Add(this.mtbMin);
			this.gbChannel.Controls.Add(this.lblPerc1);
			this.gbChannel.Controls.Add(this.lblPerc2);
			this.gbChannel.Controls.Add(this.lblPerc3);
			this.gbChannel.Controls.Add(this.lblS);
			this.gbChannel.Controls.Add(this.lblS2);
			this.errorProvider1.SetError(this.gbChannel, resources.GetString("gbChannel.Error"));
			this.gbChannel.Font = null;
			this.errorProvider1.SetIconAlignment(this.gbChannel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbChannel.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.gbChannel, ((int)(resources.GetObject("gbChannel.IconPadding"))));
			this.gbChannel.MinimumSize = new System.Drawing.Size(380, 130);
			this.gbChannel.Name = "gbChannel";
			this.gbChannel.TabStop = false;
			this.ttVerbose.SetToolTip(this.gbChannel, resources.GetString("gbChannel.ToolTip"));
			// 
			// ttVerbose
			// 
			this.ttVerbose.AutoPopDelay = 10000;
			this.ttVerbose.InitialDelay = 500;
			this.ttVerbose.IsBalloon = true;
			this.ttVerbose.ReshowDelay = 100;
			this.ttVerbose.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// ControlDimmerChannel
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.gbChannel);
			this.errorProvider1.SetError(this, resources.GetString("$this.Error"));
			this.Font = null;
			this.errorProvider1.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.MinimumSize = new System.Drawing.Size(380, 130);
			this.Name = "ControlDimmerChannel";
			this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.gbChannel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ControlDimmerChannel_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarInter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMin)).EndInit();
			this.gbChannel.ResumeLayout(false);
			this.gbChannel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		public System.Windows.Forms.GroupBox gbChannel;
		public System.Windows.Forms.TextBox tbLabel;
		private System.Windows.Forms.TextBox tbLongFade;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.TextBox tbShortFade;
		private System.Windows.Forms.Label lblLongFade;
		public System.Windows.Forms.Label lblChanAdr;
		private System.Windows.Forms.Label lblShortFade;
		public System.Windows.Forms.MaskedTextBox mtbAddress;
		private System.Windows.Forms.Label lblFunction;
		private System.Windows.Forms.ComboBox cmbFunction;
		private System.Windows.Forms.MaskedTextBox mtbMax;
		public System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.Label lblInter;
		private System.Windows.Forms.TrackBar tbarMin;
		private System.Windows.Forms.MaskedTextBox mtbInter;
		private System.Windows.Forms.TrackBar tbarInter;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.TrackBar tbarMax;
		private System.Windows.Forms.MaskedTextBox mtbMin;
		private System.Windows.Forms.Label lblPerc1;
		private System.Windows.Forms.Label lblPerc2;
		private System.Windows.Forms.Label lblPerc3;
		private System.Windows.Forms.Label lblS;
		private System.Windows.Forms.Label lblS2;
		public System.Windows.Forms.CheckBox cbOnline;
	}
}
