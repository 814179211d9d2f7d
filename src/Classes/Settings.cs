/*
 * Keeps one shared settings object for the whole program and saves it as XML in a file named
 * settings.xml next to the running assembly. GetSettings creates the object the first time it is
 * asked for. It tries to load the file, and if anything goes wrong it builds a new instance and
 * fills it through loadDefaultSettings. The status fields record which of these two paths was
 * taken. They are not serialized, so they are set again on every load. saveSettings writes the
 * current shared instance back to the same path, and both directions use one cached XmlSerializer.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Xml.Serialization;
using System.Drawing;
using System.Reflection;
using PEX2.Resources;

namespace PEX2.Classes
{
    [Serializable]
    public class Settings
    {
        /// <summary>
        /// Marked XmlIgnore, although a static field is not written by XmlSerializer in any case.
        /// </summary>
        [XmlIgnore()]
        public static int defaultHmiPort = 4444;

        /// <summary>
        /// Holds the shared instance. It stays null until GetSettings or loadSettings fills it.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        static Settings singleInstanceSettings = null;

        [NonSerialized]
        [XmlIgnore]
        static System.Xml.Serialization.XmlSerializer settingsXmlSerializer;

        public bool showMonitor;

        public int splitter1, splitter2;

        public bool remememberLastWindowPosition;
        public Rectangle lastWinPosition;

        public bool enableArchive;
        public string exportPath;

        /// <summary>
        /// Not persisted. GetSettings sets it to say whether the file loaded or the defaults were
        /// used.
        /// </summary>
        [XmlIgnore()]
        public string statusText = String.Empty;
        [XmlIgnore()]
        public string statusTextMore = String.Empty;
        [XmlIgnore()]
        public statusMessageType statusType = statusMessageType.Info;
        /// <summary>
        /// Defaulted to ask by loadDefaultSettings.
        /// </summary>
        public yesNoAsk saveUnitOnLeave;
        public bool loadArchiveOnStartup;
        public bool loadWholeArchive;
        public bool readBusOnStartup;
        public bool readDaliBusOnStartup;
        public bool loadHardDefNamesOnBusLoad;
        public bool enableVerboseTooltips = false;
        public bool saveArchivePathOnExit = true;
        public bool enableSounds = true;
        public bool useSynchronization = true;
        public synchronizationDirection synchronizationDirectionDefault;
        public addressType addressType;

        public language language;
        public protocolType protocol;
        public string archiveDirectory;
        public bool connectPortOnStartup;
        public bool sendAlive;
        public int protocolTimerRepeat;
        public baudRate comPortBaudRate;

        public portParity parity;
        public bool parityCheck;
        public int comPortDataBits;
        public Parity comPortParity;
        public string comPortPortName;
        public int comPortReadTimeout;
        public StopBits comPortStopBits;
        /// <summary>
        /// The initializer applies to every new instance. Deserialization starts from a new
        /// instance, so a file without this element keeps this value.
        /// </summary>
        public string pexIpAddress = "192.168.1.102";
        public int pexIpPort = 5000;

        public PexBusLoadingStyle pexBusLoadingStyle = PexBusLoadingStyle.Old;
        public bool daliManualAddressAssign = true;
        public bool checkBallastOnLoad = true;
        


        /// <summary>
        /// Internal, so other assemblies cannot create a second instance next to the singleton.
        /// </summary>
        internal Settings()
        { }

        /// <summary>
        /// Chooses the help file from the saved language. Czech gets the Czech file, and every
        /// other value, including any future one, falls to the English file.
        /// </summary>
        public static string generalHelp
        {
            get
            {
                switch (GetSettings().language)
                {
                    case language.Czech:
                        return "PexHelpCz.chm";
                    case language.English:
                    case language.German:
                    case language.French:
                    default:
                        return "PexHelpEn.chm";
                }
            }
        }

        /// <summary>
        /// Turns the stored baud-rate enum into a number for the serial port, for example Bd9600
        /// becomes 9600. Any value not listed returns 0.
        /// </summary>
        public int ComPortBaudRate
        {
            get
            {
                switch (this.comPortBaudRate)
                { 
                    case baudRate.Bd19200:
                        return 19200;
                    case baudRate.Bd14400:
                        return 14400;
                    case baudRate.Bd9600:
                        return 9600;
                    case baudRate.Bd4800:
                        return 4800;
                    case baudRate.Bd2400:
                        return 2400;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// returns singleton instance
        /// </summary>
        /// <returns>settings</returns>
        public static Settings GetSettings()
        {
            // The first call loads the file. Later calls return the same object until loadSettings
            // replaces it.
            if (singleInstanceSettings == null)
            {
                try
                {
                    // If Deserialize throws, the static field is not assigned and stays null, and
                    // the catch then builds the default instance.
                    loadSettings();
                    singleInstanceSettings.statusText = Default.SettingsLoaded;
                    singleInstanceSettings.statusTextMore = Default.SettingsLoaded;
                    singleInstanceSettings.statusType = statusMessageType.Success;
                }
                catch (Exception)
                {
                    // Any failure ends up here, including a missing file, bad XML or an unreadable
                    // path.
                    singleInstanceSettings = new Settings();
                    loadDefaultSettings(singleInstanceSettings);
                    singleInstanceSettings.statusText = Default.SettingsNotLoaded;
                    singleInstanceSettings.statusTextMore = Default.SettingsNotLoadedMore;
                    singleInstanceSettings.statusType = statusMessageType.Warning;
                }
            }

            return singleInstanceSettings;
        }

        /// <summary>
        /// GetSettings is called inside, so saving before any load first loads or defaults the
        /// instance. File.CreateText overwrites an existing file. Errors are thrown to the caller,
        /// and true is the only value returned.
        /// </summary>
        public static bool saveSettings()
        {
            System.Xml.Serialization.XmlSerializer serializer = getXmlSerializer();
            StreamWriter writer = File.CreateText(getSettingsPath());
            serializer.Serialize(writer, GetSettings());
            writer.Flush();
            writer.Close();
            return true;
        }

        /// <summary>
        /// Builds the serializer for Settings once and reuses it for both loading and saving.
        /// </summary>
        static XmlSerializer getXmlSerializer()
        {
            if (settingsXmlSerializer == null)
                settingsXmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
            return settingsXmlSerializer;
        }

        /// <summary>
        /// Replaces the shared instance with a new object. Code that kept the old reference goes on
        /// seeing the old values. Unlike GetSettings, this method does not set the status fields.
        /// </summary>
        public static void loadSettings()
        {
            XmlSerializer serializer = getXmlSerializer();
            using (StreamReader sr = File.OpenText(getSettingsPath()))
            {
                singleInstanceSettings = (Settings)serializer.Deserialize(sr);
                sr.Close();
            }
        }

        /// <summary>
        /// Sets only the fields listed below. Others, such as the splitters, exportPath and
        /// lastWinPosition, keep their field initializers or type defaults.
        /// </summary>
        public static void loadDefaultSettings(Settings s)
        {
            s.pexBusLoadingStyle = PexBusLoadingStyle.Both;
            s.archiveDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            s.remememberLastWindowPosition = false;
            //communication settings
            s.protocol = protocolType.PEX;
            s.addressType = addressType.Garralin;
            string[] ports = SerialPort.GetPortNames();
            // For example, if GetPortNames returns COM1 and COM3 in that order, COM3 is chosen.
            s.comPortPortName = ports.Length > 0 ? ports[ports.Length - 1] : "COM1"; //pick last available port; COM1 if none found
            s.parityCheck = true;
            s.comPortParity = Parity.Even;
            s.comPortDataBits = 8;
            s.comPortStopBits = StopBits.One;
            s.comPortReadTimeout = 500; // after 100ms it happened we did not get a full answer back ... needs to be precise
            s.pexIpAddress = "192.168.1.102";
            s.pexIpPort = 5000;
            //load settings
            s.loadWholeArchive = true;
            s.loadArchiveOnStartup = true;
            // Equals compares the whole culture, so a culture such as de-AT or neutral cs does not
            // match and gets English.
            if (CultureInfo.CurrentUICulture.Equals(new CultureInfo("cs-CZ")))
                s.language = language.Czech;
            else if(CultureInfo.CurrentUICulture.Equals(new CultureInfo("fr-FR")))
                s.language = language.French;
            else if(CultureInfo.CurrentUICulture.Equals(new CultureInfo("de-DE")))
                s.language = language.German;
            else
                s.language = language.English;
            s.comPortBaudRate = baudRate.Bd19200;
            s.readBusOnStartup = true;
            s.connectPortOnStartup = true;
            s.sendAlive = true;
            s.protocolTimerRepeat = 1300; //milisecs - refresh interval
            s.saveUnitOnLeave = yesNoAsk.ask;
            s.enableSounds = true;
            s.useSynchronization = false;
            s.synchronizationDirectionDefault = synchronizationDirection.OverwriteFromBus; //very important for paralel opertions with units and archive
            s.enableVerboseTooltips = true;
            s.enableArchive = true;
            s.showMonitor = false;
        }

        /// <summary>
        /// Builds the path from the folder of the executing assembly, so the settings follow the
        /// program's install folder and not the user's profile.
        /// </summary>
        internal static string getSettingsPath()
        {
            return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "settings.xml";
        }
    }
}
