using System.Windows.Forms;

namespace PEX2.Forms
{
    partial class FormSettings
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.formSettingsCancel = new System.Windows.Forms.Button();
            this.formSettingsSaveSettings = new System.Windows.Forms.Button();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.tpPex = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbStopBits = new System.Windows.Forms.ComboBox();
            this.rbParityEven = new System.Windows.Forms.RadioButton();
            this.rbParityOdd = new System.Windows.Forms.RadioButton();
            this.formSettingsCommunicationLabelSelectedPort = new System.Windows.Forms.Label();
            this.cbSelectedPort = new System.Windows.Forms.ComboBox();
            this.formSettingsCommunicationLabelStopBits = new System.Windows.Forms.Label();
            this.formSettingsCommunicationLabelBaudRate = new System.Windows.Forms.Label();
            this.nuDataBits = new System.Windows.Forms.NumericUpDown();
            this.formSettingsCommunicationComboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.formSettingsCommunicationLabelDataBits = new System.Windows.Forms.Label();
            this.formSettingsCommunicationLabelParity = new System.Windows.Forms.Label();
            this.cbParityCheck = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbPexBusLoadingOld = new System.Windows.Forms.RadioButton();
            this.rbPexBusLoadingBoth = new System.Windows.Forms.RadioButton();
            this.rbPexBusLoadingNew = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nuReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSendAlive = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nuAliveInterval = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbReadDaliBusOnStartup = new System.Windows.Forms.CheckBox();
            this.cbDaliCheckBallastOnLoad = new System.Windows.Forms.CheckBox();
            this.cbDaliManual = new System.Windows.Forms.CheckBox();
            this.formSettingsTabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cbSyncEnabled = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rbSyncExport = new System.Windows.Forms.RadioButton();
            this.rbSyncOverwiteFromBus = new System.Windows.Forms.RadioButton();
            this.rbSyncKeepProject = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbAddressType = new System.Windows.Forms.ComboBox();
            this.formSettingsCommunicationLabelAddressType = new System.Windows.Forms.Label();
            this.cbSelectedProtocol = new System.Windows.Forms.ComboBox();
            this.formSettingsCommunicationLabelSelectedProtocol = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbEnableArchive = new System.Windows.Forms.CheckBox();
            this.cbLoadArchiveOnStartup = new System.Windows.Forms.CheckBox();
            this.btnChangeArchivePath = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbArchivePath = new System.Windows.Forms.TextBox();
            this.cbSaveArchivePathOnExit = new System.Windows.Forms.CheckBox();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.cbEnableVerboseTooltips = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbUnitLeaveAsk = new System.Windows.Forms.RadioButton();
            this.rbUnitLeaveDiscard = new System.Windows.Forms.RadioButton();
            this.rbUnitLeaveSave = new System.Windows.Forms.RadioButton();
            this.cbEnableSounds = new System.Windows.Forms.CheckBox();
            this.gbStartup = new System.Windows.Forms.GroupBox();
            this.cbConnectPort = new System.Windows.Forms.CheckBox();
            this.cbRememberWinPos = new System.Windows.Forms.CheckBox();
            this.cbReadBusOnStartup = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.formSettingsGeneralLabelLanguage = new System.Windows.Forms.Label();
            this.formSettingsGeneralComboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.formSettingsTabControl = new System.Windows.Forms.TabControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnHelp = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ttVerbose = new System.Windows.Forms.ToolTip(this.components);
            this.tpPex.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDataBits)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuReadTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAliveInterval)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.formSettingsTabPageGeneral.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.gbStartup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.formSettingsTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // formSettingsCancel
            // 
            this.formSettingsCancel.AccessibleDescription = null;
            this.formSettingsCancel.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCancel, "formSettingsCancel");
            this.formSettingsCancel.BackgroundImage = null;
            this.errorProvider1.SetError(this.formSettingsCancel, resources.GetString("formSettingsCancel.Error"));
            this.formSettingsCancel.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCancel, ((int)(resources.GetObject("formSettingsCancel.IconPadding"))));
            this.formSettingsCancel.Name = "formSettingsCancel";
            this.ttVerbose.SetToolTip(this.formSettingsCancel, resources.GetString("formSettingsCancel.ToolTip"));
            this.formSettingsCancel.UseVisualStyleBackColor = true;
            this.formSettingsCancel.Click += new System.EventHandler(this.formSettingsCancel_Click);
            // 
            // formSettingsSaveSettings
            // 
            this.formSettingsSaveSettings.AccessibleDescription = null;
            this.formSettingsSaveSettings.AccessibleName = null;
            resources.ApplyResources(this.formSettingsSaveSettings, "formSettingsSaveSettings");
            this.formSettingsSaveSettings.BackgroundImage = null;
            this.errorProvider1.SetError(this.formSettingsSaveSettings, resources.GetString("formSettingsSaveSettings.Error"));
            this.formSettingsSaveSettings.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsSaveSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsSaveSettings.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsSaveSettings, ((int)(resources.GetObject("formSettingsSaveSettings.IconPadding"))));
            this.formSettingsSaveSettings.Name = "formSettingsSaveSettings";
            this.ttVerbose.SetToolTip(this.formSettingsSaveSettings, resources.GetString("formSettingsSaveSettings.ToolTip"));
            this.formSettingsSaveSettings.UseVisualStyleBackColor = true;
            this.formSettingsSaveSettings.Click += new System.EventHandler(this.formSettingsSaveSettings_Click);
            // 
            // btnDefaults
            // 
            this.btnDefaults.AccessibleDescription = null;
            this.btnDefaults.AccessibleName = null;
            resources.ApplyResources(this.btnDefaults, "btnDefaults");
            this.btnDefaults.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnDefaults, resources.GetString("btnDefaults.Error"));
            this.btnDefaults.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnDefaults, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDefaults.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnDefaults, ((int)(resources.GetObject("btnDefaults.IconPadding"))));
            this.btnDefaults.Name = "btnDefaults";
            this.ttVerbose.SetToolTip(this.btnDefaults, resources.GetString("btnDefaults.ToolTip"));
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // tpPex
            // 
            this.tpPex.AccessibleDescription = null;
            this.tpPex.AccessibleName = null;
            resources.ApplyResources(this.tpPex, "tpPex");
            this.tpPex.BackgroundImage = null;
            this.tpPex.Controls.Add(this.label10);
            this.tpPex.Controls.Add(this.groupBox4);
            this.tpPex.Controls.Add(this.groupBox7);
            this.tpPex.Controls.Add(this.groupBox6);
            this.tpPex.Controls.Add(this.groupBox2);
            this.tpPex.Font = null;
            this.tpPex.Name = "tpPex";
            this.ttVerbose.SetToolTip(this.tpPex, resources.GetString("tpPex.ToolTip"));
            this.tpPex.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.errorProvider1.SetError(this.label10, resources.GetString("label10.Error"));
            this.label10.Font = null;
            this.errorProvider1.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
            this.label10.Name = "label10";
            this.ttVerbose.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.cbStopBits);
            this.groupBox4.Controls.Add(this.rbParityEven);
            this.groupBox4.Controls.Add(this.rbParityOdd);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationLabelSelectedPort);
            this.groupBox4.Controls.Add(this.cbSelectedPort);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationLabelStopBits);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationLabelBaudRate);
            this.groupBox4.Controls.Add(this.nuDataBits);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationComboBoxBaudRate);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationLabelDataBits);
            this.groupBox4.Controls.Add(this.formSettingsCommunicationLabelParity);
            this.groupBox4.Controls.Add(this.cbParityCheck);
            this.errorProvider1.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
            this.groupBox4.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // cbStopBits
            // 
            this.cbStopBits.AccessibleDescription = null;
            this.cbStopBits.AccessibleName = null;
            resources.ApplyResources(this.cbStopBits, "cbStopBits");
            this.cbStopBits.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbStopBits, resources.GetString("cbStopBits.Error"));
            this.cbStopBits.Font = null;
            this.cbStopBits.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cbStopBits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbStopBits.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbStopBits, ((int)(resources.GetObject("cbStopBits.IconPadding"))));
            this.cbStopBits.Items.AddRange(new object[] {
            resources.GetString("cbStopBits.Items"),
            resources.GetString("cbStopBits.Items1"),
            resources.GetString("cbStopBits.Items2"),
            resources.GetString("cbStopBits.Items3")});
            this.cbStopBits.Name = "cbStopBits";
            this.ttVerbose.SetToolTip(this.cbStopBits, resources.GetString("cbStopBits.ToolTip"));
            // 
            // rbParityEven
            // 
            this.rbParityEven.AccessibleDescription = null;
            this.rbParityEven.AccessibleName = null;
            resources.ApplyResources(this.rbParityEven, "rbParityEven");
            this.rbParityEven.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbParityEven, resources.GetString("rbParityEven.Error"));
            this.rbParityEven.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbParityEven, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbParityEven.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbParityEven, ((int)(resources.GetObject("rbParityEven.IconPadding"))));
            this.rbParityEven.Name = "rbParityEven";
            this.rbParityEven.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbParityEven, resources.GetString("rbParityEven.ToolTip"));
            this.rbParityEven.UseVisualStyleBackColor = true;
            // 
            // rbParityOdd
            // 
            this.rbParityOdd.AccessibleDescription = null;
            this.rbParityOdd.AccessibleName = null;
            resources.ApplyResources(this.rbParityOdd, "rbParityOdd");
            this.rbParityOdd.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbParityOdd, resources.GetString("rbParityOdd.Error"));
            this.rbParityOdd.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbParityOdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbParityOdd.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbParityOdd, ((int)(resources.GetObject("rbParityOdd.IconPadding"))));
            this.rbParityOdd.Name = "rbParityOdd";
            this.rbParityOdd.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbParityOdd, resources.GetString("rbParityOdd.ToolTip"));
            this.rbParityOdd.UseVisualStyleBackColor = true;
            // 
            // formSettingsCommunicationLabelSelectedPort
            // 
            this.formSettingsCommunicationLabelSelectedPort.AccessibleDescription = null;
            this.formSettingsCommunicationLabelSelectedPort.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelSelectedPort, "formSettingsCommunicationLabelSelectedPort");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelSelectedPort, resources.GetString("formSettingsCommunicationLabelSelectedPort.Error"));
            this.formSettingsCommunicationLabelSelectedPort.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelSelectedPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelSelectedPort.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelSelectedPort, ((int)(resources.GetObject("formSettingsCommunicationLabelSelectedPort.IconPadding"))));
            this.formSettingsCommunicationLabelSelectedPort.Name = "formSettingsCommunicationLabelSelectedPort";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelSelectedPort, resources.GetString("formSettingsCommunicationLabelSelectedPort.ToolTip"));
            // 
            // cbSelectedPort
            // 
            this.cbSelectedPort.AccessibleDescription = null;
            this.cbSelectedPort.AccessibleName = null;
            resources.ApplyResources(this.cbSelectedPort, "cbSelectedPort");
            this.cbSelectedPort.BackgroundImage = null;
            this.cbSelectedPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbSelectedPort, resources.GetString("cbSelectedPort.Error"));
            this.cbSelectedPort.Font = null;
            this.cbSelectedPort.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cbSelectedPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSelectedPort.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSelectedPort, ((int)(resources.GetObject("cbSelectedPort.IconPadding"))));
            this.cbSelectedPort.Name = "cbSelectedPort";
            this.cbSelectedPort.SelectedIndexChanged += new System.EventHandler(this.cbSelectedPort_SelectedIndexChanged);
            this.ttVerbose.SetToolTip(this.cbSelectedPort, resources.GetString("cbSelectedPort.ToolTip"));
            // 
            // formSettingsCommunicationLabelStopBits
            // 
            this.formSettingsCommunicationLabelStopBits.AccessibleDescription = null;
            this.formSettingsCommunicationLabelStopBits.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelStopBits, "formSettingsCommunicationLabelStopBits");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelStopBits, resources.GetString("formSettingsCommunicationLabelStopBits.Error"));
            this.formSettingsCommunicationLabelStopBits.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelStopBits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelStopBits.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelStopBits, ((int)(resources.GetObject("formSettingsCommunicationLabelStopBits.IconPadding"))));
            this.formSettingsCommunicationLabelStopBits.Name = "formSettingsCommunicationLabelStopBits";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelStopBits, resources.GetString("formSettingsCommunicationLabelStopBits.ToolTip"));
            // 
            // formSettingsCommunicationLabelBaudRate
            // 
            this.formSettingsCommunicationLabelBaudRate.AccessibleDescription = null;
            this.formSettingsCommunicationLabelBaudRate.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelBaudRate, "formSettingsCommunicationLabelBaudRate");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelBaudRate, resources.GetString("formSettingsCommunicationLabelBaudRate.Error"));
            this.formSettingsCommunicationLabelBaudRate.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelBaudRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelBaudRate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelBaudRate, ((int)(resources.GetObject("formSettingsCommunicationLabelBaudRate.IconPadding"))));
            this.formSettingsCommunicationLabelBaudRate.Name = "formSettingsCommunicationLabelBaudRate";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelBaudRate, resources.GetString("formSettingsCommunicationLabelBaudRate.ToolTip"));
            // 
            // nuDataBits
            // 
            this.nuDataBits.AccessibleDescription = null;
            this.nuDataBits.AccessibleName = null;
            resources.ApplyResources(this.nuDataBits, "nuDataBits");
            this.errorProvider1.SetError(this.nuDataBits, resources.GetString("nuDataBits.Error"));
            this.nuDataBits.Font = null;
            this.errorProvider1.SetIconAlignment(this.nuDataBits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nuDataBits.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nuDataBits, ((int)(resources.GetObject("nuDataBits.IconPadding"))));
            this.nuDataBits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nuDataBits.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nuDataBits.Name = "nuDataBits";
            this.ttVerbose.SetToolTip(this.nuDataBits, resources.GetString("nuDataBits.ToolTip"));
            this.nuDataBits.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // formSettingsCommunicationComboBoxBaudRate
            // 
            this.formSettingsCommunicationComboBoxBaudRate.AccessibleDescription = null;
            this.formSettingsCommunicationComboBoxBaudRate.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationComboBoxBaudRate, "formSettingsCommunicationComboBoxBaudRate");
            this.formSettingsCommunicationComboBoxBaudRate.BackgroundImage = null;
            this.formSettingsCommunicationComboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.formSettingsCommunicationComboBoxBaudRate, resources.GetString("formSettingsCommunicationComboBoxBaudRate.Error"));
            this.formSettingsCommunicationComboBoxBaudRate.Font = null;
            this.formSettingsCommunicationComboBoxBaudRate.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationComboBoxBaudRate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationComboBoxBaudRate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationComboBoxBaudRate, ((int)(resources.GetObject("formSettingsCommunicationComboBoxBaudRate.IconPadding"))));
            this.formSettingsCommunicationComboBoxBaudRate.Items.AddRange(new object[] {
            resources.GetString("formSettingsCommunicationComboBoxBaudRate.Items"),
            resources.GetString("formSettingsCommunicationComboBoxBaudRate.Items1"),
            resources.GetString("formSettingsCommunicationComboBoxBaudRate.Items2"),
            resources.GetString("formSettingsCommunicationComboBoxBaudRate.Items3"),
            resources.GetString("formSettingsCommunicationComboBoxBaudRate.Items4")});
            this.formSettingsCommunicationComboBoxBaudRate.Name = "formSettingsCommunicationComboBoxBaudRate";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationComboBoxBaudRate, resources.GetString("formSettingsCommunicationComboBoxBaudRate.ToolTip"));
            // 
            // formSettingsCommunicationLabelDataBits
            // 
            this.formSettingsCommunicationLabelDataBits.AccessibleDescription = null;
            this.formSettingsCommunicationLabelDataBits.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelDataBits, "formSettingsCommunicationLabelDataBits");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelDataBits, resources.GetString("formSettingsCommunicationLabelDataBits.Error"));
            this.formSettingsCommunicationLabelDataBits.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelDataBits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelDataBits.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelDataBits, ((int)(resources.GetObject("formSettingsCommunicationLabelDataBits.IconPadding"))));
            this.formSettingsCommunicationLabelDataBits.Name = "formSettingsCommunicationLabelDataBits";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelDataBits, resources.GetString("formSettingsCommunicationLabelDataBits.ToolTip"));
            // 
            // formSettingsCommunicationLabelParity
            // 
            this.formSettingsCommunicationLabelParity.AccessibleDescription = null;
            this.formSettingsCommunicationLabelParity.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelParity, "formSettingsCommunicationLabelParity");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelParity, resources.GetString("formSettingsCommunicationLabelParity.Error"));
            this.formSettingsCommunicationLabelParity.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelParity, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelParity.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelParity, ((int)(resources.GetObject("formSettingsCommunicationLabelParity.IconPadding"))));
            this.formSettingsCommunicationLabelParity.Name = "formSettingsCommunicationLabelParity";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelParity, resources.GetString("formSettingsCommunicationLabelParity.ToolTip"));
            // 
            // cbParityCheck
            // 
            this.cbParityCheck.AccessibleDescription = null;
            this.cbParityCheck.AccessibleName = null;
            resources.ApplyResources(this.cbParityCheck, "cbParityCheck");
            this.cbParityCheck.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbParityCheck, resources.GetString("cbParityCheck.Error"));
            this.cbParityCheck.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbParityCheck, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbParityCheck.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbParityCheck, ((int)(resources.GetObject("cbParityCheck.IconPadding"))));
            this.cbParityCheck.Name = "cbParityCheck";
            this.ttVerbose.SetToolTip(this.cbParityCheck, resources.GetString("cbParityCheck.ToolTip"));
            this.cbParityCheck.UseVisualStyleBackColor = true;
            this.cbParityCheck.CheckedChanged += new System.EventHandler(this.cbParityCheck_CheckedChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.rbPexBusLoadingOld);
            this.groupBox7.Controls.Add(this.rbPexBusLoadingBoth);
            this.groupBox7.Controls.Add(this.rbPexBusLoadingNew);
            this.groupBox7.Controls.Add(this.label1);
            this.errorProvider1.SetError(this.groupBox7, resources.GetString("groupBox7.Error"));
            this.groupBox7.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox7, ((int)(resources.GetObject("groupBox7.IconPadding"))));
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            // 
            // rbPexBusLoadingOld
            // 
            this.rbPexBusLoadingOld.AccessibleDescription = null;
            this.rbPexBusLoadingOld.AccessibleName = null;
            resources.ApplyResources(this.rbPexBusLoadingOld, "rbPexBusLoadingOld");
            this.rbPexBusLoadingOld.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbPexBusLoadingOld, resources.GetString("rbPexBusLoadingOld.Error"));
            this.rbPexBusLoadingOld.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbPexBusLoadingOld, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbPexBusLoadingOld.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbPexBusLoadingOld, ((int)(resources.GetObject("rbPexBusLoadingOld.IconPadding"))));
            this.rbPexBusLoadingOld.Name = "rbPexBusLoadingOld";
            this.rbPexBusLoadingOld.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbPexBusLoadingOld, resources.GetString("rbPexBusLoadingOld.ToolTip"));
            this.rbPexBusLoadingOld.UseVisualStyleBackColor = true;
            // 
            // rbPexBusLoadingBoth
            // 
            this.rbPexBusLoadingBoth.AccessibleDescription = null;
            this.rbPexBusLoadingBoth.AccessibleName = null;
            resources.ApplyResources(this.rbPexBusLoadingBoth, "rbPexBusLoadingBoth");
            this.rbPexBusLoadingBoth.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbPexBusLoadingBoth, resources.GetString("rbPexBusLoadingBoth.Error"));
            this.rbPexBusLoadingBoth.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbPexBusLoadingBoth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbPexBusLoadingBoth.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbPexBusLoadingBoth, ((int)(resources.GetObject("rbPexBusLoadingBoth.IconPadding"))));
            this.rbPexBusLoadingBoth.Name = "rbPexBusLoadingBoth";
            this.rbPexBusLoadingBoth.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbPexBusLoadingBoth, resources.GetString("rbPexBusLoadingBoth.ToolTip"));
            this.rbPexBusLoadingBoth.UseVisualStyleBackColor = true;
            // 
            // rbPexBusLoadingNew
            // 
            this.rbPexBusLoadingNew.AccessibleDescription = null;
            this.rbPexBusLoadingNew.AccessibleName = null;
            resources.ApplyResources(this.rbPexBusLoadingNew, "rbPexBusLoadingNew");
            this.rbPexBusLoadingNew.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbPexBusLoadingNew, resources.GetString("rbPexBusLoadingNew.Error"));
            this.rbPexBusLoadingNew.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbPexBusLoadingNew, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbPexBusLoadingNew.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbPexBusLoadingNew, ((int)(resources.GetObject("rbPexBusLoadingNew.IconPadding"))));
            this.rbPexBusLoadingNew.Name = "rbPexBusLoadingNew";
            this.rbPexBusLoadingNew.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbPexBusLoadingNew, resources.GetString("rbPexBusLoadingNew.ToolTip"));
            this.rbPexBusLoadingNew.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.ttVerbose.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.nuReadTimeout);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.cbSendAlive);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.nuAliveInterval);
            this.errorProvider1.SetError(this.groupBox6, resources.GetString("groupBox6.Error"));
            this.groupBox6.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox6, ((int)(resources.GetObject("groupBox6.IconPadding"))));
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider1.SetError(this.label8, resources.GetString("label8.Error"));
            this.label8.Font = null;
            this.errorProvider1.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            this.ttVerbose.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // nuReadTimeout
            // 
            this.nuReadTimeout.AccessibleDescription = null;
            this.nuReadTimeout.AccessibleName = null;
            resources.ApplyResources(this.nuReadTimeout, "nuReadTimeout");
            this.errorProvider1.SetError(this.nuReadTimeout, resources.GetString("nuReadTimeout.Error"));
            this.nuReadTimeout.Font = null;
            this.errorProvider1.SetIconAlignment(this.nuReadTimeout, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nuReadTimeout.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nuReadTimeout, ((int)(resources.GetObject("nuReadTimeout.IconPadding"))));
            this.nuReadTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nuReadTimeout.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nuReadTimeout.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuReadTimeout.Name = "nuReadTimeout";
            this.ttVerbose.SetToolTip(this.nuReadTimeout, resources.GetString("nuReadTimeout.ToolTip"));
            this.nuReadTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.errorProvider1.SetError(this.label7, resources.GetString("label7.Error"));
            this.label7.Font = null;
            this.errorProvider1.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.label7.Name = "label7";
            this.ttVerbose.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // cbSendAlive
            // 
            this.cbSendAlive.AccessibleDescription = null;
            this.cbSendAlive.AccessibleName = null;
            resources.ApplyResources(this.cbSendAlive, "cbSendAlive");
            this.cbSendAlive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbSendAlive, resources.GetString("cbSendAlive.Error"));
            this.cbSendAlive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbSendAlive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSendAlive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSendAlive, ((int)(resources.GetObject("cbSendAlive.IconPadding"))));
            this.cbSendAlive.Name = "cbSendAlive";
            this.ttVerbose.SetToolTip(this.cbSendAlive, resources.GetString("cbSendAlive.ToolTip"));
            this.cbSendAlive.UseVisualStyleBackColor = true;
            this.cbSendAlive.CheckedChanged += new System.EventHandler(this.cbSendAlive_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.ttVerbose.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.ttVerbose.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // nuAliveInterval
            // 
            this.nuAliveInterval.AccessibleDescription = null;
            this.nuAliveInterval.AccessibleName = null;
            resources.ApplyResources(this.nuAliveInterval, "nuAliveInterval");
            this.errorProvider1.SetError(this.nuAliveInterval, resources.GetString("nuAliveInterval.Error"));
            this.nuAliveInterval.Font = null;
            this.errorProvider1.SetIconAlignment(this.nuAliveInterval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nuAliveInterval.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nuAliveInterval, ((int)(resources.GetObject("nuAliveInterval.IconPadding"))));
            this.nuAliveInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nuAliveInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nuAliveInterval.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nuAliveInterval.Name = "nuAliveInterval";
            this.ttVerbose.SetToolTip(this.nuAliveInterval, resources.GetString("nuAliveInterval.ToolTip"));
            this.nuAliveInterval.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.cbReadDaliBusOnStartup);
            this.groupBox2.Controls.Add(this.cbDaliCheckBallastOnLoad);
            this.groupBox2.Controls.Add(this.cbDaliManual);
            this.errorProvider1.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // cbReadDaliBusOnStartup
            // 
            this.cbReadDaliBusOnStartup.AccessibleDescription = null;
            this.cbReadDaliBusOnStartup.AccessibleName = null;
            resources.ApplyResources(this.cbReadDaliBusOnStartup, "cbReadDaliBusOnStartup");
            this.cbReadDaliBusOnStartup.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbReadDaliBusOnStartup, resources.GetString("cbReadDaliBusOnStartup.Error"));
            this.cbReadDaliBusOnStartup.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbReadDaliBusOnStartup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbReadDaliBusOnStartup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbReadDaliBusOnStartup, ((int)(resources.GetObject("cbReadDaliBusOnStartup.IconPadding"))));
            this.cbReadDaliBusOnStartup.Name = "cbReadDaliBusOnStartup";
            this.ttVerbose.SetToolTip(this.cbReadDaliBusOnStartup, resources.GetString("cbReadDaliBusOnStartup.ToolTip"));
            this.cbReadDaliBusOnStartup.UseVisualStyleBackColor = true;
            // 
            // cbDaliCheckBallastOnLoad
            // 
            this.cbDaliCheckBallastOnLoad.AccessibleDescription = null;
            this.cbDaliCheckBallastOnLoad.AccessibleName = null;
            resources.ApplyResources(this.cbDaliCheckBallastOnLoad, "cbDaliCheckBallastOnLoad");
            this.cbDaliCheckBallastOnLoad.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbDaliCheckBallastOnLoad, resources.GetString("cbDaliCheckBallastOnLoad.Error"));
            this.cbDaliCheckBallastOnLoad.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbDaliCheckBallastOnLoad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbDaliCheckBallastOnLoad.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbDaliCheckBallastOnLoad, ((int)(resources.GetObject("cbDaliCheckBallastOnLoad.IconPadding"))));
            this.cbDaliCheckBallastOnLoad.Name = "cbDaliCheckBallastOnLoad";
            this.ttVerbose.SetToolTip(this.cbDaliCheckBallastOnLoad, resources.GetString("cbDaliCheckBallastOnLoad.ToolTip"));
            this.cbDaliCheckBallastOnLoad.UseVisualStyleBackColor = true;
            // 
            // cbDaliManual
            // 
            this.cbDaliManual.AccessibleDescription = null;
            this.cbDaliManual.AccessibleName = null;
            resources.ApplyResources(this.cbDaliManual, "cbDaliManual");
            this.cbDaliManual.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbDaliManual, resources.GetString("cbDaliManual.Error"));
            this.cbDaliManual.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbDaliManual, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbDaliManual.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbDaliManual, ((int)(resources.GetObject("cbDaliManual.IconPadding"))));
            this.cbDaliManual.Name = "cbDaliManual";
            this.ttVerbose.SetToolTip(this.cbDaliManual, resources.GetString("cbDaliManual.ToolTip"));
            this.cbDaliManual.UseVisualStyleBackColor = true;
            // 
            // formSettingsTabPageGeneral
            // 
            this.formSettingsTabPageGeneral.AccessibleDescription = null;
            this.formSettingsTabPageGeneral.AccessibleName = null;
            resources.ApplyResources(this.formSettingsTabPageGeneral, "formSettingsTabPageGeneral");
            this.formSettingsTabPageGeneral.BackgroundImage = null;
            this.formSettingsTabPageGeneral.Controls.Add(this.groupBox8);
            this.formSettingsTabPageGeneral.Controls.Add(this.groupBox5);
            this.formSettingsTabPageGeneral.Controls.Add(this.groupBox3);
            this.formSettingsTabPageGeneral.Controls.Add(this.gbOther);
            this.formSettingsTabPageGeneral.Controls.Add(this.gbStartup);
            this.formSettingsTabPageGeneral.Controls.Add(this.groupBox1);
            this.formSettingsTabPageGeneral.Font = null;
            this.formSettingsTabPageGeneral.Name = "formSettingsTabPageGeneral";
            this.ttVerbose.SetToolTip(this.formSettingsTabPageGeneral, resources.GetString("formSettingsTabPageGeneral.ToolTip"));
            this.formSettingsTabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.cbSyncEnabled);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Controls.Add(this.rbSyncExport);
            this.groupBox8.Controls.Add(this.rbSyncOverwiteFromBus);
            this.groupBox8.Controls.Add(this.rbSyncKeepProject);
            this.errorProvider1.SetError(this.groupBox8, resources.GetString("groupBox8.Error"));
            this.groupBox8.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox8, ((int)(resources.GetObject("groupBox8.IconPadding"))));
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
            // 
            // cbSyncEnabled
            // 
            this.cbSyncEnabled.AccessibleDescription = null;
            this.cbSyncEnabled.AccessibleName = null;
            resources.ApplyResources(this.cbSyncEnabled, "cbSyncEnabled");
            this.cbSyncEnabled.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbSyncEnabled, resources.GetString("cbSyncEnabled.Error"));
            this.cbSyncEnabled.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbSyncEnabled, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSyncEnabled.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSyncEnabled, ((int)(resources.GetObject("cbSyncEnabled.IconPadding"))));
            this.cbSyncEnabled.Name = "cbSyncEnabled";
            this.ttVerbose.SetToolTip(this.cbSyncEnabled, resources.GetString("cbSyncEnabled.ToolTip"));
            this.cbSyncEnabled.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider1.SetError(this.label9, resources.GetString("label9.Error"));
            this.label9.Font = null;
            this.errorProvider1.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            this.ttVerbose.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // rbSyncExport
            // 
            this.rbSyncExport.AccessibleDescription = null;
            this.rbSyncExport.AccessibleName = null;
            resources.ApplyResources(this.rbSyncExport, "rbSyncExport");
            this.rbSyncExport.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbSyncExport, resources.GetString("rbSyncExport.Error"));
            this.rbSyncExport.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbSyncExport, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbSyncExport.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbSyncExport, ((int)(resources.GetObject("rbSyncExport.IconPadding"))));
            this.rbSyncExport.Name = "rbSyncExport";
            this.rbSyncExport.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbSyncExport, resources.GetString("rbSyncExport.ToolTip"));
            this.rbSyncExport.UseVisualStyleBackColor = true;
            // 
            // rbSyncOverwiteFromBus
            // 
            this.rbSyncOverwiteFromBus.AccessibleDescription = null;
            this.rbSyncOverwiteFromBus.AccessibleName = null;
            resources.ApplyResources(this.rbSyncOverwiteFromBus, "rbSyncOverwiteFromBus");
            this.rbSyncOverwiteFromBus.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbSyncOverwiteFromBus, resources.GetString("rbSyncOverwiteFromBus.Error"));
            this.rbSyncOverwiteFromBus.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbSyncOverwiteFromBus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbSyncOverwiteFromBus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbSyncOverwiteFromBus, ((int)(resources.GetObject("rbSyncOverwiteFromBus.IconPadding"))));
            this.rbSyncOverwiteFromBus.Name = "rbSyncOverwiteFromBus";
            this.rbSyncOverwiteFromBus.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbSyncOverwiteFromBus, resources.GetString("rbSyncOverwiteFromBus.ToolTip"));
            this.rbSyncOverwiteFromBus.UseVisualStyleBackColor = true;
            // 
            // rbSyncKeepProject
            // 
            this.rbSyncKeepProject.AccessibleDescription = null;
            this.rbSyncKeepProject.AccessibleName = null;
            resources.ApplyResources(this.rbSyncKeepProject, "rbSyncKeepProject");
            this.rbSyncKeepProject.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbSyncKeepProject, resources.GetString("rbSyncKeepProject.Error"));
            this.rbSyncKeepProject.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbSyncKeepProject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbSyncKeepProject.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbSyncKeepProject, ((int)(resources.GetObject("rbSyncKeepProject.IconPadding"))));
            this.rbSyncKeepProject.Name = "rbSyncKeepProject";
            this.rbSyncKeepProject.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbSyncKeepProject, resources.GetString("rbSyncKeepProject.ToolTip"));
            this.rbSyncKeepProject.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.cbAddressType);
            this.groupBox5.Controls.Add(this.formSettingsCommunicationLabelAddressType);
            this.groupBox5.Controls.Add(this.cbSelectedProtocol);
            this.groupBox5.Controls.Add(this.formSettingsCommunicationLabelSelectedProtocol);
            this.errorProvider1.SetError(this.groupBox5, resources.GetString("groupBox5.Error"));
            this.groupBox5.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox5, ((int)(resources.GetObject("groupBox5.IconPadding"))));
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            // 
            // cbAddressType
            // 
            this.cbAddressType.AccessibleDescription = null;
            this.cbAddressType.AccessibleName = null;
            resources.ApplyResources(this.cbAddressType, "cbAddressType");
            this.cbAddressType.BackgroundImage = null;
            this.cbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbAddressType, resources.GetString("cbAddressType.Error"));
            this.cbAddressType.Font = null;
            this.cbAddressType.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cbAddressType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAddressType.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbAddressType, ((int)(resources.GetObject("cbAddressType.IconPadding"))));
            this.cbAddressType.Items.AddRange(new object[] {
            resources.GetString("cbAddressType.Items"),
            resources.GetString("cbAddressType.Items1")});
            this.cbAddressType.Name = "cbAddressType";
            this.ttVerbose.SetToolTip(this.cbAddressType, resources.GetString("cbAddressType.ToolTip"));
            // 
            // formSettingsCommunicationLabelAddressType
            // 
            this.formSettingsCommunicationLabelAddressType.AccessibleDescription = null;
            this.formSettingsCommunicationLabelAddressType.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelAddressType, "formSettingsCommunicationLabelAddressType");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelAddressType, resources.GetString("formSettingsCommunicationLabelAddressType.Error"));
            this.formSettingsCommunicationLabelAddressType.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelAddressType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelAddressType.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelAddressType, ((int)(resources.GetObject("formSettingsCommunicationLabelAddressType.IconPadding"))));
            this.formSettingsCommunicationLabelAddressType.Name = "formSettingsCommunicationLabelAddressType";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelAddressType, resources.GetString("formSettingsCommunicationLabelAddressType.ToolTip"));
            // 
            // cbSelectedProtocol
            // 
            this.cbSelectedProtocol.AccessibleDescription = null;
            this.cbSelectedProtocol.AccessibleName = null;
            resources.ApplyResources(this.cbSelectedProtocol, "cbSelectedProtocol");
            this.cbSelectedProtocol.BackgroundImage = null;
            this.cbSelectedProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbSelectedProtocol, resources.GetString("cbSelectedProtocol.Error"));
            this.cbSelectedProtocol.Font = null;
            this.cbSelectedProtocol.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cbSelectedProtocol, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSelectedProtocol.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSelectedProtocol, ((int)(resources.GetObject("cbSelectedProtocol.IconPadding"))));
            this.cbSelectedProtocol.Items.AddRange(new object[] {
            resources.GetString("cbSelectedProtocol.Items"),
            resources.GetString("cbSelectedProtocol.Items1")});
            this.cbSelectedProtocol.Name = "cbSelectedProtocol";
            this.ttVerbose.SetToolTip(this.cbSelectedProtocol, resources.GetString("cbSelectedProtocol.ToolTip"));
            this.cbSelectedProtocol.SelectedIndexChanged += new System.EventHandler(this.cbSelectedProtocol_SelectedIndexChanged);
            // 
            // formSettingsCommunicationLabelSelectedProtocol
            // 
            this.formSettingsCommunicationLabelSelectedProtocol.AccessibleDescription = null;
            this.formSettingsCommunicationLabelSelectedProtocol.AccessibleName = null;
            resources.ApplyResources(this.formSettingsCommunicationLabelSelectedProtocol, "formSettingsCommunicationLabelSelectedProtocol");
            this.errorProvider1.SetError(this.formSettingsCommunicationLabelSelectedProtocol, resources.GetString("formSettingsCommunicationLabelSelectedProtocol.Error"));
            this.formSettingsCommunicationLabelSelectedProtocol.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsCommunicationLabelSelectedProtocol, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsCommunicationLabelSelectedProtocol.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsCommunicationLabelSelectedProtocol, ((int)(resources.GetObject("formSettingsCommunicationLabelSelectedProtocol.IconPadding"))));
            this.formSettingsCommunicationLabelSelectedProtocol.Name = "formSettingsCommunicationLabelSelectedProtocol";
            this.ttVerbose.SetToolTip(this.formSettingsCommunicationLabelSelectedProtocol, resources.GetString("formSettingsCommunicationLabelSelectedProtocol.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.cbEnableArchive);
            this.groupBox3.Controls.Add(this.cbLoadArchiveOnStartup);
            this.groupBox3.Controls.Add(this.btnChangeArchivePath);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbArchivePath);
            this.groupBox3.Controls.Add(this.cbSaveArchivePathOnExit);
            this.errorProvider1.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
            this.groupBox3.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // cbEnableArchive
            // 
            this.cbEnableArchive.AccessibleDescription = null;
            this.cbEnableArchive.AccessibleName = null;
            resources.ApplyResources(this.cbEnableArchive, "cbEnableArchive");
            this.cbEnableArchive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbEnableArchive, resources.GetString("cbEnableArchive.Error"));
            this.cbEnableArchive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbEnableArchive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEnableArchive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbEnableArchive, ((int)(resources.GetObject("cbEnableArchive.IconPadding"))));
            this.cbEnableArchive.Name = "cbEnableArchive";
            this.ttVerbose.SetToolTip(this.cbEnableArchive, resources.GetString("cbEnableArchive.ToolTip"));
            this.cbEnableArchive.UseVisualStyleBackColor = true;
            this.cbEnableArchive.CheckedChanged += new System.EventHandler(this.cbEnableArchive_CheckedChanged);
            // 
            // cbLoadArchiveOnStartup
            // 
            this.cbLoadArchiveOnStartup.AccessibleDescription = null;
            this.cbLoadArchiveOnStartup.AccessibleName = null;
            resources.ApplyResources(this.cbLoadArchiveOnStartup, "cbLoadArchiveOnStartup");
            this.cbLoadArchiveOnStartup.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbLoadArchiveOnStartup, resources.GetString("cbLoadArchiveOnStartup.Error"));
            this.cbLoadArchiveOnStartup.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbLoadArchiveOnStartup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbLoadArchiveOnStartup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbLoadArchiveOnStartup, ((int)(resources.GetObject("cbLoadArchiveOnStartup.IconPadding"))));
            this.cbLoadArchiveOnStartup.Name = "cbLoadArchiveOnStartup";
            this.ttVerbose.SetToolTip(this.cbLoadArchiveOnStartup, resources.GetString("cbLoadArchiveOnStartup.ToolTip"));
            this.cbLoadArchiveOnStartup.UseVisualStyleBackColor = true;
            // 
            // btnChangeArchivePath
            // 
            this.btnChangeArchivePath.AccessibleDescription = null;
            this.btnChangeArchivePath.AccessibleName = null;
            resources.ApplyResources(this.btnChangeArchivePath, "btnChangeArchivePath");
            this.btnChangeArchivePath.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnChangeArchivePath, resources.GetString("btnChangeArchivePath.Error"));
            this.btnChangeArchivePath.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnChangeArchivePath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnChangeArchivePath.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnChangeArchivePath, ((int)(resources.GetObject("btnChangeArchivePath.IconPadding"))));
            this.btnChangeArchivePath.Name = "btnChangeArchivePath";
            this.ttVerbose.SetToolTip(this.btnChangeArchivePath, resources.GetString("btnChangeArchivePath.ToolTip"));
            this.btnChangeArchivePath.UseVisualStyleBackColor = true;
            this.btnChangeArchivePath.Click += new System.EventHandler(this.btnChangeArchivePath_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.ttVerbose.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // tbArchivePath
            // 
            this.tbArchivePath.AccessibleDescription = null;
            this.tbArchivePath.AccessibleName = null;
            resources.ApplyResources(this.tbArchivePath, "tbArchivePath");
            this.tbArchivePath.BackgroundImage = null;
            this.errorProvider1.SetError(this.tbArchivePath, resources.GetString("tbArchivePath.Error"));
            this.tbArchivePath.Font = null;
            this.errorProvider1.SetIconAlignment(this.tbArchivePath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbArchivePath.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tbArchivePath, ((int)(resources.GetObject("tbArchivePath.IconPadding"))));
            this.tbArchivePath.Name = "tbArchivePath";
            this.ttVerbose.SetToolTip(this.tbArchivePath, resources.GetString("tbArchivePath.ToolTip"));
            // 
            // cbSaveArchivePathOnExit
            // 
            this.cbSaveArchivePathOnExit.AccessibleDescription = null;
            this.cbSaveArchivePathOnExit.AccessibleName = null;
            resources.ApplyResources(this.cbSaveArchivePathOnExit, "cbSaveArchivePathOnExit");
            this.cbSaveArchivePathOnExit.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbSaveArchivePathOnExit, resources.GetString("cbSaveArchivePathOnExit.Error"));
            this.cbSaveArchivePathOnExit.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbSaveArchivePathOnExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSaveArchivePathOnExit.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbSaveArchivePathOnExit, ((int)(resources.GetObject("cbSaveArchivePathOnExit.IconPadding"))));
            this.cbSaveArchivePathOnExit.Name = "cbSaveArchivePathOnExit";
            this.ttVerbose.SetToolTip(this.cbSaveArchivePathOnExit, resources.GetString("cbSaveArchivePathOnExit.ToolTip"));
            this.cbSaveArchivePathOnExit.UseVisualStyleBackColor = true;
            // 
            // gbOther
            // 
            this.gbOther.AccessibleDescription = null;
            this.gbOther.AccessibleName = null;
            resources.ApplyResources(this.gbOther, "gbOther");
            this.gbOther.BackgroundImage = null;
            this.gbOther.Controls.Add(this.cbEnableVerboseTooltips);
            this.gbOther.Controls.Add(this.label5);
            this.gbOther.Controls.Add(this.rbUnitLeaveAsk);
            this.gbOther.Controls.Add(this.rbUnitLeaveDiscard);
            this.gbOther.Controls.Add(this.rbUnitLeaveSave);
            this.gbOther.Controls.Add(this.cbEnableSounds);
            this.errorProvider1.SetError(this.gbOther, resources.GetString("gbOther.Error"));
            this.gbOther.Font = null;
            this.errorProvider1.SetIconAlignment(this.gbOther, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbOther.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gbOther, ((int)(resources.GetObject("gbOther.IconPadding"))));
            this.gbOther.Name = "gbOther";
            this.gbOther.TabStop = false;
            this.ttVerbose.SetToolTip(this.gbOther, resources.GetString("gbOther.ToolTip"));
            // 
            // cbEnableVerboseTooltips
            // 
            this.cbEnableVerboseTooltips.AccessibleDescription = null;
            this.cbEnableVerboseTooltips.AccessibleName = null;
            resources.ApplyResources(this.cbEnableVerboseTooltips, "cbEnableVerboseTooltips");
            this.cbEnableVerboseTooltips.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbEnableVerboseTooltips, resources.GetString("cbEnableVerboseTooltips.Error"));
            this.cbEnableVerboseTooltips.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbEnableVerboseTooltips, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEnableVerboseTooltips.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbEnableVerboseTooltips, ((int)(resources.GetObject("cbEnableVerboseTooltips.IconPadding"))));
            this.cbEnableVerboseTooltips.Name = "cbEnableVerboseTooltips";
            this.ttVerbose.SetToolTip(this.cbEnableVerboseTooltips, resources.GetString("cbEnableVerboseTooltips.ToolTip"));
            this.cbEnableVerboseTooltips.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider1.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.Font = null;
            this.errorProvider1.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            this.ttVerbose.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // rbUnitLeaveAsk
            // 
            this.rbUnitLeaveAsk.AccessibleDescription = null;
            this.rbUnitLeaveAsk.AccessibleName = null;
            resources.ApplyResources(this.rbUnitLeaveAsk, "rbUnitLeaveAsk");
            this.rbUnitLeaveAsk.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbUnitLeaveAsk, resources.GetString("rbUnitLeaveAsk.Error"));
            this.rbUnitLeaveAsk.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbUnitLeaveAsk, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbUnitLeaveAsk.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbUnitLeaveAsk, ((int)(resources.GetObject("rbUnitLeaveAsk.IconPadding"))));
            this.rbUnitLeaveAsk.Name = "rbUnitLeaveAsk";
            this.rbUnitLeaveAsk.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbUnitLeaveAsk, resources.GetString("rbUnitLeaveAsk.ToolTip"));
            this.rbUnitLeaveAsk.UseVisualStyleBackColor = true;
            // 
            // rbUnitLeaveDiscard
            // 
            this.rbUnitLeaveDiscard.AccessibleDescription = null;
            this.rbUnitLeaveDiscard.AccessibleName = null;
            resources.ApplyResources(this.rbUnitLeaveDiscard, "rbUnitLeaveDiscard");
            this.rbUnitLeaveDiscard.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbUnitLeaveDiscard, resources.GetString("rbUnitLeaveDiscard.Error"));
            this.rbUnitLeaveDiscard.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbUnitLeaveDiscard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbUnitLeaveDiscard.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbUnitLeaveDiscard, ((int)(resources.GetObject("rbUnitLeaveDiscard.IconPadding"))));
            this.rbUnitLeaveDiscard.Name = "rbUnitLeaveDiscard";
            this.rbUnitLeaveDiscard.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbUnitLeaveDiscard, resources.GetString("rbUnitLeaveDiscard.ToolTip"));
            this.rbUnitLeaveDiscard.UseVisualStyleBackColor = true;
            // 
            // rbUnitLeaveSave
            // 
            this.rbUnitLeaveSave.AccessibleDescription = null;
            this.rbUnitLeaveSave.AccessibleName = null;
            resources.ApplyResources(this.rbUnitLeaveSave, "rbUnitLeaveSave");
            this.rbUnitLeaveSave.BackgroundImage = null;
            this.errorProvider1.SetError(this.rbUnitLeaveSave, resources.GetString("rbUnitLeaveSave.Error"));
            this.rbUnitLeaveSave.Font = null;
            this.errorProvider1.SetIconAlignment(this.rbUnitLeaveSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbUnitLeaveSave.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.rbUnitLeaveSave, ((int)(resources.GetObject("rbUnitLeaveSave.IconPadding"))));
            this.rbUnitLeaveSave.Name = "rbUnitLeaveSave";
            this.rbUnitLeaveSave.TabStop = true;
            this.ttVerbose.SetToolTip(this.rbUnitLeaveSave, resources.GetString("rbUnitLeaveSave.ToolTip"));
            this.rbUnitLeaveSave.UseVisualStyleBackColor = true;
            // 
            // cbEnableSounds
            // 
            this.cbEnableSounds.AccessibleDescription = null;
            this.cbEnableSounds.AccessibleName = null;
            resources.ApplyResources(this.cbEnableSounds, "cbEnableSounds");
            this.cbEnableSounds.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbEnableSounds, resources.GetString("cbEnableSounds.Error"));
            this.cbEnableSounds.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbEnableSounds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbEnableSounds.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbEnableSounds, ((int)(resources.GetObject("cbEnableSounds.IconPadding"))));
            this.cbEnableSounds.Name = "cbEnableSounds";
            this.ttVerbose.SetToolTip(this.cbEnableSounds, resources.GetString("cbEnableSounds.ToolTip"));
            this.cbEnableSounds.UseVisualStyleBackColor = true;
            // 
            // gbStartup
            // 
            this.gbStartup.AccessibleDescription = null;
            this.gbStartup.AccessibleName = null;
            resources.ApplyResources(this.gbStartup, "gbStartup");
            this.gbStartup.BackgroundImage = null;
            this.gbStartup.Controls.Add(this.cbConnectPort);
            this.gbStartup.Controls.Add(this.cbRememberWinPos);
            this.gbStartup.Controls.Add(this.cbReadBusOnStartup);
            this.errorProvider1.SetError(this.gbStartup, resources.GetString("gbStartup.Error"));
            this.gbStartup.Font = null;
            this.errorProvider1.SetIconAlignment(this.gbStartup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gbStartup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gbStartup, ((int)(resources.GetObject("gbStartup.IconPadding"))));
            this.gbStartup.Name = "gbStartup";
            this.gbStartup.TabStop = false;
            this.ttVerbose.SetToolTip(this.gbStartup, resources.GetString("gbStartup.ToolTip"));
            // 
            // cbConnectPort
            // 
            this.cbConnectPort.AccessibleDescription = null;
            this.cbConnectPort.AccessibleName = null;
            resources.ApplyResources(this.cbConnectPort, "cbConnectPort");
            this.cbConnectPort.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbConnectPort, resources.GetString("cbConnectPort.Error"));
            this.cbConnectPort.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbConnectPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbConnectPort.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbConnectPort, ((int)(resources.GetObject("cbConnectPort.IconPadding"))));
            this.cbConnectPort.Name = "cbConnectPort";
            this.ttVerbose.SetToolTip(this.cbConnectPort, resources.GetString("cbConnectPort.ToolTip"));
            this.cbConnectPort.UseVisualStyleBackColor = true;
            // 
            // cbRememberWinPos
            // 
            this.cbRememberWinPos.AccessibleDescription = null;
            this.cbRememberWinPos.AccessibleName = null;
            resources.ApplyResources(this.cbRememberWinPos, "cbRememberWinPos");
            this.cbRememberWinPos.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbRememberWinPos, resources.GetString("cbRememberWinPos.Error"));
            this.cbRememberWinPos.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbRememberWinPos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbRememberWinPos.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbRememberWinPos, ((int)(resources.GetObject("cbRememberWinPos.IconPadding"))));
            this.cbRememberWinPos.Name = "cbRememberWinPos";
            this.ttVerbose.SetToolTip(this.cbRememberWinPos, resources.GetString("cbRememberWinPos.ToolTip"));
            this.cbRememberWinPos.UseVisualStyleBackColor = true;
            // 
            // cbReadBusOnStartup
            // 
            this.cbReadBusOnStartup.AccessibleDescription = null;
            this.cbReadBusOnStartup.AccessibleName = null;
            resources.ApplyResources(this.cbReadBusOnStartup, "cbReadBusOnStartup");
            this.cbReadBusOnStartup.BackgroundImage = null;
            this.errorProvider1.SetError(this.cbReadBusOnStartup, resources.GetString("cbReadBusOnStartup.Error"));
            this.cbReadBusOnStartup.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbReadBusOnStartup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbReadBusOnStartup.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbReadBusOnStartup, ((int)(resources.GetObject("cbReadBusOnStartup.IconPadding"))));
            this.cbReadBusOnStartup.Name = "cbReadBusOnStartup";
            this.ttVerbose.SetToolTip(this.cbReadBusOnStartup, resources.GetString("cbReadBusOnStartup.ToolTip"));
            this.cbReadBusOnStartup.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.formSettingsGeneralLabelLanguage);
            this.groupBox1.Controls.Add(this.formSettingsGeneralComboBoxLanguage);
            this.errorProvider1.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.ttVerbose.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // formSettingsGeneralLabelLanguage
            // 
            this.formSettingsGeneralLabelLanguage.AccessibleDescription = null;
            this.formSettingsGeneralLabelLanguage.AccessibleName = null;
            resources.ApplyResources(this.formSettingsGeneralLabelLanguage, "formSettingsGeneralLabelLanguage");
            this.errorProvider1.SetError(this.formSettingsGeneralLabelLanguage, resources.GetString("formSettingsGeneralLabelLanguage.Error"));
            this.formSettingsGeneralLabelLanguage.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsGeneralLabelLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsGeneralLabelLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsGeneralLabelLanguage, ((int)(resources.GetObject("formSettingsGeneralLabelLanguage.IconPadding"))));
            this.formSettingsGeneralLabelLanguage.Name = "formSettingsGeneralLabelLanguage";
            this.ttVerbose.SetToolTip(this.formSettingsGeneralLabelLanguage, resources.GetString("formSettingsGeneralLabelLanguage.ToolTip"));
            // 
            // formSettingsGeneralComboBoxLanguage
            // 
            this.formSettingsGeneralComboBoxLanguage.AccessibleDescription = null;
            this.formSettingsGeneralComboBoxLanguage.AccessibleName = null;
            resources.ApplyResources(this.formSettingsGeneralComboBoxLanguage, "formSettingsGeneralComboBoxLanguage");
            this.formSettingsGeneralComboBoxLanguage.BackgroundImage = null;
            this.formSettingsGeneralComboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.formSettingsGeneralComboBoxLanguage, resources.GetString("formSettingsGeneralComboBoxLanguage.Error"));
            this.formSettingsGeneralComboBoxLanguage.Font = null;
            this.formSettingsGeneralComboBoxLanguage.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.formSettingsGeneralComboBoxLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsGeneralComboBoxLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsGeneralComboBoxLanguage, ((int)(resources.GetObject("formSettingsGeneralComboBoxLanguage.IconPadding"))));
            this.formSettingsGeneralComboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("formSettingsGeneralComboBoxLanguage.Items"),
            resources.GetString("formSettingsGeneralComboBoxLanguage.Items1"),
            resources.GetString("formSettingsGeneralComboBoxLanguage.Items2"),
            resources.GetString("formSettingsGeneralComboBoxLanguage.Items3")});
            this.formSettingsGeneralComboBoxLanguage.Name = "formSettingsGeneralComboBoxLanguage";
            this.ttVerbose.SetToolTip(this.formSettingsGeneralComboBoxLanguage, resources.GetString("formSettingsGeneralComboBoxLanguage.ToolTip"));
            // 
            // formSettingsTabControl
            // 
            this.formSettingsTabControl.AccessibleDescription = null;
            this.formSettingsTabControl.AccessibleName = null;
            resources.ApplyResources(this.formSettingsTabControl, "formSettingsTabControl");
            this.formSettingsTabControl.BackgroundImage = null;
            this.formSettingsTabControl.Controls.Add(this.formSettingsTabPageGeneral);
            this.formSettingsTabControl.Controls.Add(this.tpPex);
            this.errorProvider1.SetError(this.formSettingsTabControl, resources.GetString("formSettingsTabControl.Error"));
            this.formSettingsTabControl.Font = null;
            this.errorProvider1.SetIconAlignment(this.formSettingsTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("formSettingsTabControl.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.formSettingsTabControl, ((int)(resources.GetObject("formSettingsTabControl.IconPadding"))));
            this.formSettingsTabControl.Multiline = true;
            this.formSettingsTabControl.Name = "formSettingsTabControl";
            this.formSettingsTabControl.SelectedIndex = 0;
            this.formSettingsTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.ttVerbose.SetToolTip(this.formSettingsTabControl, resources.GetString("formSettingsTabControl.ToolTip"));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = null;
            this.btnHelp.AccessibleName = null;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = global::PEX2.Properties.Resources.help;
            this.errorProvider1.SetError(this.btnHelp, resources.GetString("btnHelp.Error"));
            this.btnHelp.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnHelp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHelp.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnHelp, ((int)(resources.GetObject("btnHelp.IconPadding"))));
            this.btnHelp.Name = "btnHelp";
            this.ttVerbose.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // ttVerbose
            // 
            this.ttVerbose.ToolTipTitle = "Nápověda";
            // 
            // FormSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.formSettingsTabControl);
            this.Controls.Add(this.formSettingsSaveSettings);
            this.Controls.Add(this.formSettingsCancel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSettings";
            this.ttVerbose.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tpPex.ResumeLayout(false);
            this.tpPex.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuDataBits)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuReadTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAliveInterval)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.formSettingsTabPageGeneral.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.gbStartup.ResumeLayout(false);
            this.gbStartup.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.formSettingsTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button formSettingsCancel;
        private Button formSettingsSaveSettings;
        private Button btnDefaults;
        private TabPage tpPex;
        private Label label4;
        private NumericUpDown nuAliveInterval;
        private CheckBox cbSendAlive;
        private Label label3;
        private GroupBox groupBox2;
        private CheckBox cbReadDaliBusOnStartup;
        private CheckBox cbDaliCheckBallastOnLoad;
        private CheckBox cbDaliManual;
        private Label label1;
        private TabPage formSettingsTabPageGeneral;
        private GroupBox groupBox5;
        private ComboBox cbAddressType;
        private Label formSettingsCommunicationLabelAddressType;
        private ComboBox cbSelectedProtocol;
        private Label formSettingsCommunicationLabelSelectedProtocol;
        private GroupBox groupBox3;
        private CheckBox cbLoadArchiveOnStartup;
        private Button btnChangeArchivePath;
        private Label label2;
        private TextBox tbArchivePath;
        private CheckBox cbSaveArchivePathOnExit;
        private GroupBox gbOther;
        private Label label5;
        private RadioButton rbUnitLeaveAsk;
        private RadioButton rbUnitLeaveDiscard;
        private RadioButton rbUnitLeaveSave;
        private CheckBox cbEnableSounds;
        private GroupBox gbStartup;
        private CheckBox cbRememberWinPos;
        private CheckBox cbReadBusOnStartup;
        private GroupBox groupBox1;
        private Label formSettingsGeneralLabelLanguage;
        private ComboBox formSettingsGeneralComboBoxLanguage;
        private TabControl formSettingsTabControl;
        private GroupBox groupBox7;
        private GroupBox groupBox6;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Label label8;
        private NumericUpDown nuReadTimeout;
        private Label label7;
        private CheckBox cbConnectPort;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private RadioButton rbPexBusLoadingOld;
        private RadioButton rbPexBusLoadingBoth;
        private RadioButton rbPexBusLoadingNew;
        private GroupBox groupBox4;
        private ComboBox cbStopBits;
        private RadioButton rbParityEven;
        private RadioButton rbParityOdd;
        private Label formSettingsCommunicationLabelSelectedPort;
        private ComboBox cbSelectedPort;
        private Label formSettingsCommunicationLabelStopBits;
        private Label formSettingsCommunicationLabelBaudRate;
        private NumericUpDown nuDataBits;
        private ComboBox formSettingsCommunicationComboBoxBaudRate;
        private Label formSettingsCommunicationLabelDataBits;
        private Label formSettingsCommunicationLabelParity;
        private CheckBox cbParityCheck;
        private GroupBox groupBox8;
        private CheckBox cbSyncEnabled;
        private Label label9;
        private RadioButton rbSyncExport;
        private RadioButton rbSyncOverwiteFromBus;
        private RadioButton rbSyncKeepProject;
        private Label label10;
        private CheckBox cbEnableVerboseTooltips;
        private ToolTip ttVerbose;
        private Button btnHelp;
        private CheckBox cbEnableArchive;

        private FormMain formMain;
    }
}
