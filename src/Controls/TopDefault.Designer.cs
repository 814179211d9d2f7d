namespace PEX2.Controls
{
    partial class TopDefault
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttTop = new System.Windows.Forms.ToolTip(this.components);
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.updwnBank = new System.Windows.Forms.NumericUpDown();
            this.lblDeviceAddress = new System.Windows.Forms.Label();
            this.updwnDeviceAddress = new System.Windows.Forms.NumericUpDown();
            this.lblFilter = new System.Windows.Forms.Label();
            this.nudFilter = new System.Windows.Forms.NumericUpDown();
            this.lblMsFilter = new System.Windows.Forms.Label();
            this.lblLongPress = new System.Windows.Forms.Label();
            this.nudLongPress = new System.Windows.Forms.NumericUpDown();
            this.lblMsLongPress = new System.Windows.Forms.Label();
            this.cbDaliPower = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.updwnBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnDeviceAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongPress)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = false;
            this.lblCaption.Location = new System.Drawing.Point(8, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(500, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = false;
            this.lblSource.Location = new System.Drawing.Point(270, 26);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(220, 16);
            this.lblSource.TabIndex = 1;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = false;
            this.lblSerial.Location = new System.Drawing.Point(8, 26);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(260, 16);
            this.lblSerial.TabIndex = 2;
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = false;
            this.lblBank.Location = new System.Drawing.Point(8, 54);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(90, 16);
            this.lblBank.TabIndex = 3;
            // 
            // updwnBank
            // 
            this.updwnBank.Location = new System.Drawing.Point(100, 52);
            this.updwnBank.Name = "updwnBank";
            this.updwnBank.Size = new System.Drawing.Size(55, 20);
            this.updwnBank.TabIndex = 4;
            this.updwnBank.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.AutoSize = false;
            this.lblDeviceAddress.Location = new System.Drawing.Point(8, 84);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(90, 16);
            this.lblDeviceAddress.TabIndex = 5;
            // 
            // updwnDeviceAddress
            // 
            this.updwnDeviceAddress.Location = new System.Drawing.Point(100, 82);
            this.updwnDeviceAddress.Name = "updwnDeviceAddress";
            this.updwnDeviceAddress.Size = new System.Drawing.Size(55, 20);
            this.updwnDeviceAddress.TabIndex = 6;
            this.updwnDeviceAddress.Maximum = new decimal(new int[] { 96, 0, 0, 0 });
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = false;
            this.lblFilter.Location = new System.Drawing.Point(175, 54);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(88, 16);
            this.lblFilter.TabIndex = 7;
            // 
            // nudFilter
            // 
            this.nudFilter.Location = new System.Drawing.Point(265, 52);
            this.nudFilter.Name = "nudFilter";
            this.nudFilter.Size = new System.Drawing.Size(60, 20);
            this.nudFilter.TabIndex = 8;
            this.nudFilter.Increment = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudFilter.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // lblMsFilter
            // 
            this.lblMsFilter.AutoSize = false;
            this.lblMsFilter.Location = new System.Drawing.Point(330, 54);
            this.lblMsFilter.Name = "lblMsFilter";
            this.lblMsFilter.Size = new System.Drawing.Size(45, 16);
            this.lblMsFilter.TabIndex = 9;
            // 
            // lblLongPress
            // 
            this.lblLongPress.AutoSize = false;
            this.lblLongPress.Location = new System.Drawing.Point(175, 84);
            this.lblLongPress.Name = "lblLongPress";
            this.lblLongPress.Size = new System.Drawing.Size(88, 16);
            this.lblLongPress.TabIndex = 10;
            // 
            // nudLongPress
            // 
            this.nudLongPress.Location = new System.Drawing.Point(265, 82);
            this.nudLongPress.Name = "nudLongPress";
            this.nudLongPress.Size = new System.Drawing.Size(60, 20);
            this.nudLongPress.TabIndex = 11;
            this.nudLongPress.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudLongPress.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            // 
            // lblMsLongPress
            // 
            this.lblMsLongPress.AutoSize = false;
            this.lblMsLongPress.Location = new System.Drawing.Point(330, 84);
            this.lblMsLongPress.Name = "lblMsLongPress";
            this.lblMsLongPress.Size = new System.Drawing.Size(45, 16);
            this.lblMsLongPress.TabIndex = 12;
            // 
            // cbDaliPower
            // 
            this.cbDaliPower.AutoSize = false;
            this.cbDaliPower.Location = new System.Drawing.Point(380, 52);
            this.cbDaliPower.Name = "cbDaliPower";
            this.cbDaliPower.Size = new System.Drawing.Size(130, 20);
            this.cbDaliPower.TabIndex = 13;
            // 
            // TopDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.updwnBank);
            this.Controls.Add(this.lblDeviceAddress);
            this.Controls.Add(this.updwnDeviceAddress);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.nudFilter);
            this.Controls.Add(this.lblMsFilter);
            this.Controls.Add(this.lblLongPress);
            this.Controls.Add(this.nudLongPress);
            this.Controls.Add(this.lblMsLongPress);
            this.Controls.Add(this.cbDaliPower);
            this.Name = "TopDefault";
            this.Size = new System.Drawing.Size(600, 115);
            ((System.ComponentModel.ISupportInitialize)(this.updwnBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updwnDeviceAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLongPress)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolTip ttTop;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblBank;
        public System.Windows.Forms.NumericUpDown updwnBank;
        private System.Windows.Forms.Label lblDeviceAddress;
        public System.Windows.Forms.NumericUpDown updwnDeviceAddress;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.NumericUpDown nudFilter;
        private System.Windows.Forms.Label lblMsFilter;
        private System.Windows.Forms.Label lblLongPress;
        private System.Windows.Forms.NumericUpDown nudLongPress;
        private System.Windows.Forms.Label lblMsLongPress;
        private System.Windows.Forms.CheckBox cbDaliPower;
    }
}
