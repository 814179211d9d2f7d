/*
 * A settings dialog that fills its controls from the shared Settings object and writes them back
 * only when Save is pressed. The constructor reads the stored settings and shows them, and the
 * event handlers keep dependent controls enabled or disabled in step with their checkboxes. Save
 * copies every control into the same object returned by Settings.GetSettings() and then calls
 * Settings.saveSettings(). It also passes a changed archive directory to the main form's archive.
 * Cancel and Defaults never touch that shared object, so nothing changes until Save. Combo boxes
 * match enum values by position, so load and save must use the same index order.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using PEX2.Classes;
using PEX2.Resources;

namespace PEX2.Forms
{
    public partial class FormSettings : Form
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because loadSettingsIntoUI writes into the controls
        /// it creates. formMain is only stored here and is first read when Save is clicked, by
        /// saveSettingsFromUIReloadArchive. That method uses formMain.archive, so the caller must
        /// pass a non-null FormMain.
        /// </summary>
        public FormSettings(FormMain formMain)
        {
            InitializeComponent();
            loadSettingsIntoUI(Settings.GetSettings());
            ttVerbose.Active = Settings.GetSettings().enableVerboseTooltips;

            this.formMain = formMain;
        }

        #endregion

        #region Methods

        // Copy data to UI        
        private void loadSettingsIntoUI( Settings settings )
        {
            // Casting the enum straight to an index assumes the enum values follow the item order.
            // Both this combo and the protocol combo hold two items, so an enum value outside 0..1
            // makes SelectedIndex throw ArgumentOutOfRangeException.
            cbAddressType.SelectedIndex = (int)settings.addressType;

            //cbSelectedProtocol
            cbSelectedProtocol.SelectedIndex = (int)settings.protocol;

            // Zkus zvolit vybraný port (pokud je v seznamu dostupných portů)            
            fillComboPort(settings);

            // Baud rate
            if(settings.comPortBaudRate == baudRate.Bd19200)
                formSettingsCommunicationComboBoxBaudRate.SelectedIndex = 0;
            else if(settings.comPortBaudRate == baudRate.Bd14400)
                formSettingsCommunicationComboBoxBaudRate.SelectedIndex = 1;
            else if(settings.comPortBaudRate == baudRate.Bd9600)
                formSettingsCommunicationComboBoxBaudRate.SelectedIndex = 2;
            else if(settings.comPortBaudRate == baudRate.Bd4800)
                formSettingsCommunicationComboBoxBaudRate.SelectedIndex = 3;
            else if(settings.comPortBaudRate == baudRate.Bd2400)
                formSettingsCommunicationComboBoxBaudRate.SelectedIndex = 4;

            // ParityCheck
            cbParityCheck.Checked = settings.parityCheck;
            // A CheckBox raises CheckedChanged only when its value actually changes. On a fresh
            // form the box is already unchecked, so assigning false calls no handler, and the
            // radio buttons have to be disabled here by hand.
            if(!cbParityCheck.Checked)
            {
                rbParityOdd.Enabled = false;
                rbParityEven.Enabled = false;
            }

            // Parity
            if(settings.parity == portParity.Even)
                rbParityEven.Checked = true;
            else if(settings.parity == portParity.Odd)
                rbParityOdd.Checked = true;
            else
            {
                // Any parity other than Even or Odd leaves both radio buttons cleared. The save
                // step then keeps the stored parity, because neither button is checked.
                rbParityEven.Checked = false;
                rbParityOdd.Checked = false;
            }

            // StopBits
            if(settings.comPortStopBits == StopBits.None)
                cbStopBits.SelectedIndex = 0;
            else if(settings.comPortStopBits == StopBits.One)
                cbStopBits.SelectedIndex = 1;
            else if(settings.comPortStopBits == StopBits.OnePointFive)
                cbStopBits.SelectedIndex = 2;
            else if(settings.comPortStopBits == StopBits.Two)
                cbStopBits.SelectedIndex = 3;

            // DataBits
            nuDataBits.Value = settings.comPortDataBits;

            // Jazyk
            if(settings.language == language.English)
                formSettingsGeneralComboBoxLanguage.SelectedIndex = 0;
            else if(settings.language == language.Czech)
                formSettingsGeneralComboBoxLanguage.SelectedIndex = 1;
            else if(settings.language == language.German)
                formSettingsGeneralComboBoxLanguage.SelectedIndex = 2;
            else if(settings.language == language.French)
                formSettingsGeneralComboBoxLanguage.SelectedIndex = 3;
            else
                formSettingsGeneralComboBoxLanguage.SelectedIndex = 0;

            // The baud rate and stop bits matching above, and the language matching, all mirror
            // the switch and if-chains in saveSettingsFromUI. For example, Bd9600 maps to index 2,
            // and index 2 saves back as Bd9600. A baud rate or stop-bit value with no match leaves
            // that combo's selection as it was.
            cbSaveArchivePathOnExit.Checked = settings.saveArchivePathOnExit;
            tbArchivePath.Text = settings.archiveDirectory;
            cbLoadArchiveOnStartup.Checked = settings.loadArchiveOnStartup;
            cbEnableArchive.Checked = settings.enableArchive;
            // The handler is called directly for the same reason as the parity case: unchecking an
            // already-unchecked box raises no event. Without this call, the archive path controls
            // would stay enabled while archiving is off.
            if(!settings.enableArchive)
                cbEnableArchive_CheckedChanged(this, null);
            cbConnectPort.Checked = settings.connectPortOnStartup;
            cbReadBusOnStartup.Checked = settings.readBusOnStartup;
            cbRememberWinPos.Checked = settings.remememberLastWindowPosition;
            cbEnableSounds.Checked = settings.enableSounds;
            cbEnableVerboseTooltips.Checked = settings.enableVerboseTooltips;

            if(settings.saveUnitOnLeave == yesNoAsk.yes)
                rbUnitLeaveSave.Checked = true;
            else if(settings.saveUnitOnLeave == yesNoAsk.no)
                rbUnitLeaveDiscard.Checked = true;
            else if(settings.saveUnitOnLeave == yesNoAsk.ask)
                rbUnitLeaveAsk.Checked = true;

            if(settings.pexBusLoadingStyle == PexBusLoadingStyle.Old)
                rbPexBusLoadingOld.Checked = true;
            else if(settings.pexBusLoadingStyle == PexBusLoadingStyle.New)
                rbPexBusLoadingNew.Checked = true;
            else if(settings.pexBusLoadingStyle == PexBusLoadingStyle.Both)
                rbPexBusLoadingBoth.Checked = true;

            cbDaliManual.Checked = settings.daliManualAddressAssign;
            cbDaliCheckBallastOnLoad.Checked = settings.checkBallastOnLoad;
            cbReadDaliBusOnStartup.Checked = settings.readDaliBusOnStartup;

            cbSendAlive.Checked = settings.sendAlive;
            // The handler is called every time, whatever the stored value. It reads only
            // cbSendAlive, so null sender and args are fine.
            cbSendAlive_CheckedChanged(null, null);
            // The NumericUpDown ranges are 100..10000 here and 10..10000 for the read timeout, set
            // in the designer; data bits allow 7..8. A stored value outside its range throws
            // ArgumentOutOfRangeException.
            nuAliveInterval.Value = settings.protocolTimerRepeat;
            nuReadTimeout.Value = settings.comPortReadTimeout;

            cbSyncEnabled.Checked = settings.useSynchronization;
            if(settings.synchronizationDirectionDefault == synchronizationDirection.OverwriteFromBus)
                rbSyncOverwiteFromBus.Checked = true;
            else if(settings.synchronizationDirectionDefault == synchronizationDirection.keepProjectData)
                rbSyncKeepProject.Checked = true;
            else if(settings.synchronizationDirectionDefault == synchronizationDirection.OverwriteUnitsOnBus)
                rbSyncExport.Checked = true;
        }

        private void fillComboProtocol()
        {
        }

        // Fill ComboBox with availible Ports
        private void fillComboPort( Settings settings )
        {
            // The list is rebuilt from the ports the system reports each time this runs, so the
            // Defaults button does not add duplicates. If the stored name appears more than once,
            // the last match is the one selected.
            bool portChosen = false;
            string[] portNames = SerialPort.GetPortNames();

            // Add all port names to the combo box:
            cbSelectedPort.Items.Clear();
            for(int i = 0; i < portNames.Length; i++)
            {
                cbSelectedPort.Items.Add(portNames[i]);
                if(portNames[i] == settings.comPortPortName)
                {
                    // Setting SelectedIndex raises cbSelectedPort_SelectedIndexChanged. That
                    // handler clears any error icon left over from an earlier load.
                    cbSelectedPort.SelectedIndex = i;
                    portChosen = true;
                }
            }

            if(!portChosen)
            {
                // When the stored port is not available, the name is kept as text and an error
                // icon is shown. SelectedItem stays null, so saveSettingsFromUI keeps the previous
                // comPortPortName instead of overwriting it.
                cbSelectedPort.Text = settings.comPortPortName;
                errorProvider1.SetError(cbSelectedPort, Default.PortSelectedInvalid);
            }
        }

        // Copy data from UI to classes
        private void saveSettingsFromUI()
        {
            // Copy Setting data from UI to Settings class

            Settings settings = Settings.GetSettings();

            // Port          
            settings.addressType = (addressType)cbAddressType.SelectedIndex;
            // The protocol index is cast back to the enum, the inverse of the load step.
            settings.protocol = (protocolType)cbSelectedProtocol.SelectedIndex;
            // The port name is replaced only when a listed port is actually selected.
            if(cbSelectedPort.SelectedItem != null)
                settings.comPortPortName = cbSelectedPort.SelectedItem.ToString();

            // BaudRate
            switch(formSettingsCommunicationComboBoxBaudRate.SelectedIndex)
            {
                // The case order must match the item order used in loadSettingsIntoUI. When
                // nothing is selected (-1), no case matches and the stored baud rate is kept.
                case 0:
                    settings.comPortBaudRate = baudRate.Bd19200;
                    break;
                case 1:
                    settings.comPortBaudRate = baudRate.Bd14400;
                    break;
                case 2:
                    settings.comPortBaudRate = baudRate.Bd9600;
                    break;
                case 3:
                    settings.comPortBaudRate = baudRate.Bd4800;
                    break;
                case 4:
                    settings.comPortBaudRate = baudRate.Bd2400;
                    break;
            }

            // ParityCheck
            settings.parityCheck = cbParityCheck.Checked;

            // Parity
            if(rbParityEven.Checked)
                settings.parity = portParity.Even;
            else if(rbParityOdd.Checked)
                settings.parity = portParity.Odd;

            // StopBits
            if(cbStopBits.SelectedIndex == 0)
                settings.comPortStopBits = StopBits.None;
            else if(cbStopBits.SelectedIndex == 1)
                settings.comPortStopBits = StopBits.One;
            else if(cbStopBits.SelectedIndex == 2)
                settings.comPortStopBits = StopBits.OnePointFive;
            else if(cbStopBits.SelectedIndex == 3)
                settings.comPortStopBits = StopBits.Two;

            // DataBits
            settings.comPortDataBits = (int)nuDataBits.Value;

            // Jazyk
            if(formSettingsGeneralComboBoxLanguage.SelectedIndex == 0)
                settings.language = language.English;
            else if(formSettingsGeneralComboBoxLanguage.SelectedIndex == 1)
                settings.language = language.Czech;
            else if(formSettingsGeneralComboBoxLanguage.SelectedIndex == 2)
                settings.language = language.German;
            else if(formSettingsGeneralComboBoxLanguage.SelectedIndex == 3)
                settings.language = language.French;

            // The archive fields go through a helper that can also switch the live archive
            // directory of the main form.
            saveSettingsFromUIReloadArchive(settings);

            settings.connectPortOnStartup = cbConnectPort.Checked;
            settings.readBusOnStartup = cbReadBusOnStartup.Checked;

            settings.remememberLastWindowPosition = cbRememberWinPos.Checked;
            // The window bounds are captured only while the option is on; otherwise the earlier
            // stored bounds are left unchanged.
            if(settings.remememberLastWindowPosition)
                settings.lastWinPosition = this.Bounds;
            settings.enableSounds = cbEnableSounds.Checked;
            settings.enableVerboseTooltips = cbEnableVerboseTooltips.Checked;
            // If none of the radio buttons in a group is checked, that setting keeps its previous
            // value. The same holds for the bus loading and synchronization groups below.
            if(rbUnitLeaveSave.Checked)
                settings.saveUnitOnLeave = yesNoAsk.yes;
            else if(rbUnitLeaveDiscard.Checked)
                settings.saveUnitOnLeave = yesNoAsk.no;
            else if(rbUnitLeaveAsk.Checked)
                settings.saveUnitOnLeave = yesNoAsk.ask;

            if(rbPexBusLoadingOld.Checked)
                settings.pexBusLoadingStyle = PexBusLoadingStyle.Old;
            else if(rbPexBusLoadingNew.Checked)
                settings.pexBusLoadingStyle = PexBusLoadingStyle.New;
            else if(rbPexBusLoadingBoth.Checked)
                settings.pexBusLoadingStyle = PexBusLoadingStyle.Both;
            settings.daliManualAddressAssign = cbDaliManual.Checked;
            settings.checkBallastOnLoad = cbDaliCheckBallastOnLoad.Checked;
            settings.readDaliBusOnStartup = cbReadDaliBusOnStartup.Checked;

            settings.sendAlive = cbSendAlive.Checked;
            settings.protocolTimerRepeat = (int)nuAliveInterval.Value;
            settings.comPortReadTimeout = (int)nuReadTimeout.Value;

            settings.useSynchronization = cbSyncEnabled.Checked;
            if(rbSyncOverwiteFromBus.Checked)
                settings.synchronizationDirectionDefault = synchronizationDirection.OverwriteFromBus;
            else if(rbSyncKeepProject.Checked)
                settings.synchronizationDirectionDefault = synchronizationDirection.keepProjectData;
            else if(rbSyncExport.Checked)
                settings.synchronizationDirectionDefault = synchronizationDirection.OverwriteUnitsOnBus;
        }

        /// <summary>
        /// Writes the four archive fields into the given settings object. It then updates
        /// formMain.archive.ArchiveDir only when archiving is enabled and the new path differs from
        /// the current one. For example, with archiving disabled, a new path is saved into the
        /// settings but the archive object keeps its old directory.
        /// </summary>
        private void saveSettingsFromUIReloadArchive( Settings settings )
        {
            settings.saveArchivePathOnExit = cbSaveArchivePathOnExit.Checked;
            settings.enableArchive = cbEnableArchive.Checked;
            settings.archiveDirectory = tbArchivePath.Text;
            settings.loadArchiveOnStartup = cbLoadArchiveOnStartup.Checked;

            // If changed directory, then open archiveDirectory
            if((settings.archiveDirectory != formMain.archive.ArchiveDir) && settings.enableArchive)
            {
                formMain.archive.ArchiveDir = settings.archiveDirectory;
            }
        }

        #endregion

        #region Eventhandlers

        #region Buttons

        /// <summary>
        /// The form is only hidden, so the same instance can be shown again. Nothing is written
        /// back, because the load steps only read from the shared settings.
        /// </summary>
        private void formSettingsCancel_Click( object sender, EventArgs e )
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();

            // zavri formular, neuloz udaje            
        }

        private void formSettingsSaveSettings_Click( object sender, EventArgs e )
        {
            // The shared settings object must be updated before saveSettings persists it; swapping
            // these two calls would save the old values.
            saveSettingsFromUI();
            Settings.saveSettings();

            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        /// <summary>
        /// The defaults go into a separate Settings instance and are only shown in the controls.
        /// The shared settings change only if Save is pressed afterwards; Cancel discards them.
        /// </summary>
        private void btnDefaults_Click( object sender, EventArgs e )
        {
            Settings settings = new Settings();
            Settings.loadDefaultSettings(settings);
            this.loadSettingsIntoUI(settings);
        }
        #endregion

        private void cbSelectedPort_SelectedIndexChanged( object sender, EventArgs e )
        {
            // The error is cleared only for a real selection. An index of -1 keeps the
            // invalid-port icon.
            if(cbSelectedPort.SelectedIndex >= 0)
                errorProvider1.SetError(cbSelectedPort, string.Empty);
        }

        private void cbParityCheck_CheckedChanged( object sender, EventArgs e )
        {
            if(cbParityCheck.Checked)
            {
                rbParityEven.Enabled = true;
                rbParityOdd.Enabled = true;
            }
            else
            {
                rbParityEven.Enabled = false;
                rbParityOdd.Enabled = false;
            }
        }

        private void btnChangeArchivePath_Click( object sender, EventArgs e )
        {
            // The folder picker starts from the stored archive directory, not from the text box. A
            // null or empty result, such as a cancelled dialog, leaves the text unchanged.
            string tmp = Archive.selectArchiveDir(Settings.GetSettings().archiveDirectory);
            if(!string.IsNullOrEmpty(tmp))
                tbArchivePath.Text = tmp;
        }

        private void cbSendAlive_CheckedChanged( object sender, EventArgs e )
        {
            // The interval label and the numeric field follow the checkbox, so they are greyed out
            // while keep-alive is off.
            label3.Enabled = cbSendAlive.Checked;
            label4.Enabled = cbSendAlive.Checked;
            nuAliveInterval.Enabled = cbSendAlive.Checked;
        }

        private void btnHelp_Click( object sender, EventArgs e )
        {
            // Opens the help file named by Settings.generalHelp at a fixed topic id.
            Help.ShowHelp(this, Settings.generalHelp, HelpNavigator.TopicId, "1200");
        }

        private void cbEnableArchive_CheckedChanged( object sender, EventArgs e )
        {
            // Only the checkbox state is read, so this handler can be called with any sender and
            // args, as loadSettingsIntoUI does.
            var enabled = cbEnableArchive.Checked;
            cbLoadArchiveOnStartup.Enabled = enabled;
            cbSaveArchivePathOnExit.Enabled = enabled;
            label2.Enabled = enabled;
            tbArchivePath.Enabled = enabled;
            btnChangeArchivePath.Enabled = enabled;
        }

        private void cbSelectedProtocol_SelectedIndexChanged( object sender, EventArgs e )
        {
        }
        #endregion

        #region
        private void NAinCurrentversion()
        {
            // Shows an error message box built from the Default resource strings, with only an OK
            // button.
            MessageBox.Show(Default.NAinCurVersion, Default.NAinCurVersionCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

    }
}
