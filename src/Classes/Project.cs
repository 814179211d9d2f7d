using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using PEX2.Classes.Units;
using PEX2.Forms;
using PEX2.Resources;
using System.Windows.Forms;

namespace PEX2.Classes {
    /**
     * Group of one or more PETs, PEDs, PERs or PEFs
     */
    [Serializable]
    public class Project
    {

        /// <summary>
        /// The status bar object, to inform status changes
        /// </summary>
        [NonSerialized]
        private StatusBarLine statusBar;

        /// <summary>
        /// Shared serializer for the projects
        /// </summary>
        public static XmlSerializer xmlSerializer;

        /// <summary>
        /// XmlSerializer reads and writes only the public properties below, not these private
        /// fields.
        /// </summary>
        private String Version;
        private bool ProjectActive;
        private String ErrorMessage;
        private string ProjectName;
        private string ProjectComments;
        private DateTime ProjectCreated;
        private DateTime ProjectModified;
        private String path;
        private List<UnitAbstract> ProjectUnits;
        private List<Hmi> ProjectHmiUnits;

        #region ------------ properties ---------------
        /// <summary>
        /// The project version
        /// </summary>
        [XmlElement("Version")]
        public String version {
            get { return Version; }
            set { Version = value; }
        }

        /// <summary>
        /// When the project gets modified. If not toggled, it will remain different when saved
        /// </summary>
        [XmlIgnore]
        public bool projectChanged;

        /// <summary>
        /// Is this project active? It means that any modification or any adding is realized directly into the dimmer.
        /// </summary>
        [XmlIgnore]
        public bool projectActive
        {
            get { return ProjectActive; }
            set { ProjectActive = value; }
        }

        /// <summary>
        /// When the project is loaded or saved and some errors or warning messages should be shown. 
        /// Not used for regular error reporting.
        /// Mainly used for loading / saving errors.
        /// </summary>
        [XmlIgnore]
        public String errorMessage
        {
            get { return ErrorMessage; }
            set { ErrorMessage = value; }
        }
        /// <summary>
        /// The project name, only visible in PEX (not part of the unit)
        /// </summary>
        [XmlElement("ProjectName")]
        public string projectName
        {
            get { return ProjectName; }
            set { ProjectName = value; }
        }

        /// <summary>
        /// Any comment related to the project.
        /// Not part of the unit
        /// </summary>
        [XmlElement("ProjectComments")]
        public string projectComments
        {
            get { return ProjectComments; }
            set { ProjectComments = value; }
        }

        /// <summary>
        /// when was this project first saved
        /// </summary>
        [XmlElement("ProjectCreated")]
        public DateTime projectCreated
        {
            get { return ProjectCreated; }
            set { ProjectCreated = value; }
        }

        /// <summary>
        /// When was the project last modified
        /// </summary>
        [XmlElement("ProjectModified")]
        public DateTime projectModified
        {
            get { return ProjectModified; }
            set { ProjectModified = value; }
        }

        /// <summary>
        /// The path for the project file
        /// this is not serialized at all
        /// </summary>
        [XmlIgnore]
        public String Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// The units in the project
        /// </summary>
        [XmlArray("ProjectUnits")]
        [XmlArrayItem("UnitAbstract")]
        public List<UnitAbstract> projectUnits
        {
            get { return ProjectUnits; }
            set { ProjectUnits = value; }
        }

        /// <summary>
        /// HMI units
        /// </summary>
        [XmlArray("ProjectHmiUnits")]
        [XmlArrayItem("Hmi")]
        public List<Hmi> projectHmiUnits
        {
            get { return ProjectHmiUnits; }
            set { ProjectHmiUnits = value; }
        }

        /// <summary>
        /// The application settings
        /// </summary>
        [XmlIgnore]
        private Settings settings
        {
            // This always reads the current shared settings and is never serialized.
            get { return Settings.GetSettings(); }
        }

        #endregion ---------- properties ---------
        
        /// <summary>
        /// If we'vs saved the project, then it has a path and will not ask where to save it again
        /// </summary>
        [XmlIgnore]
        bool projectNew = true ;

        /// <summary>
        /// Constructor (makes no sense to be used for saving)
        /// </summary>
        [Obsolete("For serialization purposes: better use the all three params construcotr")]
        public Project()
        {
            // XmlSerializer needs this constructor. The lists are created here so a file without
            // unit arrays still yields empty, non-null lists.
            ProjectName = Default.projectUntitled;
            ProjectActive = false;
            statusBar = new StatusBarLine(); 
            ProjectUnits = new List<UnitAbstract>();
            ProjectHmiUnits = new List<Hmi>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="active">true when the project is ACTIVE. In this case all the connected dimmers (in the global list) will be added to the project and everytheyr changes will be sent to the dimmers</param>
        /// <param name="statusBar">The status bar object, to inform status changes</param>
        public Project(Boolean active, StatusBarLine statusBar)
        {
            ProjectName = Default.projectUntitled;
            this.statusBar = statusBar;
            projectActive = active;
            projectCreated = DateTime.Now;
            ProjectUnits = new List<UnitAbstract>();
            ProjectHmiUnits = new List<Hmi>();
            // The version stays empty until the first save stamps the assembly version.
            version = String.Empty;
        }

        /// <summary>
        /// Gets the project name without path and without extensions from its path
        /// </summary>
        /// <param name="path">The path</param>
        /// <returns>Just the name</returns>
        public static string getName(string path)
        {
            // For example, "C:\prj\hall.pex" gives "hall".
            return System.IO.Path.GetFileNameWithoutExtension(path);
        }
        /// <summary>
        /// Gets the serializable units.
        /// </summary>
        /// <remarks>All PEX2.Classes.Units should be included here (including Project, PortConnection)</remarks>
        /// <returns></returns>
        public static Type[] serializableUnits()
        {
            // Every concrete type in a project's object graph has to be listed here, or
            // XmlSerializer throws InvalidOperationException when it meets a derived type.
            Type[] serializableUnits = {typeof(UnitAbstract), typeof(UnitPEA), typeof(UnitPED), typeof(UnitPET), typeof(UnitPER610),
                                        typeof(UnitPEF200), typeof(UnitPEF150), typeof(UnitUnknown),
                                        typeof(DimmerChannel), typeof(UnitPER610Channel), typeof(UnitPEF150Channel),
                                        typeof(Hmi), typeof(HmiPort), typeof(HmiScene), typeof(HmiCondition), typeof(HmiScreen), 
                                        typeof(SceneChannel)
                                    };
            return serializableUnits;
        }

        internal static XmlSerializer getXmlSerializer()
        {
            // A serializer built with extra types is not cached by the framework and generates
            // code on each construction, so one instance is built lazily and reused.
            if (xmlSerializer == null) xmlSerializer = new XmlSerializer(typeof(Project), Project.serializableUnits());
            return xmlSerializer;
        }

        private static UnitAbstract createUnitOfType(UnitTypeEnum type)
        {
            switch (type)
            {
                case UnitTypeEnum.PEA208:
                    return new UnitPEA();
                case UnitTypeEnum.PED108:
                case UnitTypeEnum.PED202:
                    return new UnitPED(type);
                case UnitTypeEnum.PEF150:
                    return new UnitPEF150();
                case UnitTypeEnum.PEF200:
                    return new UnitPEF200();
                case UnitTypeEnum.PER610:
                    return new UnitPER610();
                case UnitTypeEnum.PET102:
                case UnitTypeEnum.PET105:
                    return new UnitPET(type);
                // PEW200, and any type not listed, becomes UnitUnknown.
                case UnitTypeEnum.PEW200:
                    break;
                default:
                    break;
            }
            return new UnitUnknown();
        }


       
        /// <summary>
        /// Returns the project with the opened file PEX or ZAR depending what was selected
        /// </summary>
        /// <param name="active">true/false if this project should be ACTIVE (connectedUnits' properties are copied to projectConnected </param>
        /// <param name="statusBar">The status bar, to inform the user</param>
        /// <param name="xmlSerializer">The serializer to read the project with, or null for the shared one</param>
        /// <returns>A Project object</returns>
        public static Project loadProject(Boolean active, StatusBarLine statusBar, XmlSerializer xmlSerializer)
        {
            OpenFileDialog dlgFile = new OpenFileDialog();
            dlgFile.Multiselect = false;
            // Filter entries come in label|pattern pairs. The first entry lists both project
            // types.
            dlgFile.Filter = Default.projectFileTypeAllCompatible + "|*.zar; *.pex|" + Default.projectFileTypePex + "|*.pex|" + 
                Default.projectFileTypeZar + "|*.zar|" + Default.projectFileTypeAll + "|*.*";
            dlgFile.CheckFileExists = true;
            DialogResult result = dlgFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                string path = dlgFile.FileName;
                return loadProject(active, path, statusBar, xmlSerializer);
            }
            else
            {
                return null;//no file selected
            }
        }

        /// <summary>
        /// Read XML file
        /// Only works with "native" .pex and .zar(1.0 or older) projects
        /// </summary>
        /// <param name="active">true/false if this project should be ACTIVE (connectedUnits' properties are copied to projectConnected </param>
        /// <param name="path">The path of the project file</param>
        /// <param name="statusBar">The status bar, to inform the user</param>
        /// <param name="xmlSerializer">The serializer to read the project with, or null for the shared one</param>
        /// <returns>A Project object</returns>
        public static Project loadProject(Boolean active, string path, StatusBarLine statusBar, XmlSerializer xmlSerializer)
        {
            try
            {
                Project project;
                // The extension comparison ignores case. Any file that is not .zar, including "All
                // files" picks, is parsed as XML.
                if (String.Compare(System.IO.Path.GetExtension(path), ".zar", true) != 0)
                {
                    using (StreamReader reader = File.OpenText(path))
                    {
                        // A null serializer argument means the shared one.
                        if (xmlSerializer == null) xmlSerializer = getXmlSerializer();
                        project = (Project)xmlSerializer.Deserialize(reader);
                        reader.Close();
                        // A loaded XML project already has a file, so saveProject writes back to
                        // it without prompting.
                        project.projectNew = false;
                        project.Path = path;
                        // This pairs with beforeSerialization in saveProject and restores the HMI
                        // state that is not stored directly.
                        project.projectHmiUnits.ForEach(h => h.afterDeserialization());
                    }
                }
                else
                {
                    // ZAR projects are rebuilt line by line. loadZarProject leaves them marked
                    // new, so the first save asks for a .pex name and never writes into the .zar
                    // file.
                    project = new Project(active, statusBar);
                    project.Path = path;
                    loadZarProject(project);
                }//else

                // Applied after loading so every unit's Active flag matches the project.
                project.setActive(active);
                // The name always comes from the file name and overrides any serialized
                // ProjectName.
                project.projectName = getName(path);

                project.setStatusBar(statusBar);

                // Messages are shown only when a status bar is given and the project is active.
                // Archive loading passes neither, so it stays silent.
                if (statusBar != null && active == true  && 
                    (String.IsNullOrEmpty(project.errorMessage))) //in active mode with no project read lines
                {
                    statusBar.addStatusMessage(String.Format(Default.ProjectLoaded1, project.projectName), statusMessageType.Success);
                }
                else if(statusBar != null && active)
                {
                    statusBar.addStatusMessage(Exceptions.ErrorLoading, project.errorMessage, statusMessageType.Warning);
                }
                
                return project;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ExceptionHandler.handleThis(ex);
                if (statusBar != null && active)
                {
                    statusBar.addStatusMessage(String.Format(Exceptions.ProjectLoadingFailed1, System.IO.Path.GetFileName(path)), 
                        String.Format(Exceptions.ProjectLoadingFailed1, System.IO.Path.GetFileName(path)) + Exceptions.FileNotFound, 
                        statusMessageType.Error);
                }
                return null;
            }
            catch (Exception ex)
            {
                ExceptionHandler.handleThis(ex);
                if (statusBar != null && active)
                {
                    statusBar.addStatusMessage(String.Format(Exceptions.ProjectLoadingFailed1, System.IO.Path.GetFileName(path)),
                        String.Format(Exceptions.ProjectLoadingFailedMore2, System.IO.Path.GetFileName(path), ex.Message),
                        statusMessageType.Error);
                }
                return null;
            }
        }

       

        private static void loadZarProject(Project project)
        {
            List<UnitAbstract> units = new List<UnitAbstract>();

            // ZAR files are read as code page 1250 text.
            using (TextReader textReader = new StreamReader(project.Path, System.Text.Encoding.GetEncoding(1250)))
            {
                // ZAR lines carry no dates, so file system times are used.
                project.projectCreated = System.IO.File.GetCreationTime(project.Path);
                project.projectModified = System.IO.File.GetLastWriteTime(project.Path);
                string line = null;
                // Starts empty so that, in loadProject, IsNullOrEmpty means no line failed.
                project.errorMessage = String.Empty;
                while ((line = textReader.ReadLine()) != null)
                {
                    if (String.IsNullOrEmpty(line))
                    {
                        //do nothing
                    }
                    else
                    {
                        try
                        {
                            // Each line holds the id in columns 0-4, the unit type in 5-10,
                            // firmware in 11, bank in 12, filter in 13 and long press in 14.
                            // Channels start at 15. A line shorter than 11 characters throws here
                            // and is reported below.
                            switch (line.Substring(5, 6))
                            {
                                case "PER610":
                                    units.Add(loadPER610Old(line));
                                    break;
                                case "PED108":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PED108));
                                    break;
                                case "PED202":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PED202));
                                    break;
                                case "PEF200":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PEF200));
                                    break;
                                case "PET102":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PET102));
                                    break;
                                case "PET105":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PET105));
                                    break;
                                case "PEA208":
                                    units.Add(loadDimmerOld(line, UnitTypeEnum.PEA208));
                                    break;
                                case "PEF150":
                                    units.Add(loadPEF150Old(line));
                                    break;
                                default:
                                    // Unknown types are reported by id and type and the line is
                                    // skipped.
                                    project.errorMessage = project.errorMessage + String.Format(Default.ProjectLineNotRecognized1,
                                        line.Substring(0, 11)) + Environment.NewLine;
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            string prefix = "";
                            // The prefix is used only when the line is long enough, so a short
                            // line still gets a report.
                            if (line.Length > 11) prefix = line.Substring(0, 11);
                            // A failing line drops only its own unit. The remaining lines are
                            // still read.
                            project.errorMessage = project.errorMessage +
                                String.Format(Default.ProjectErrorOnLine1, prefix) + ex.Message +
                                Environment.NewLine;
                            ExceptionHandler.handleThis(ex);
                        }

                    }//else not empty
                }//while 
                textReader.Close();
            }//for textreader in
            // Units are added only after the whole file is read.
            project.projectUnits.AddRange(units);
            // Marked new so the first save prompts for a .pex file.
            project.projectNew = true;
            // Marks the ZAR origin until saveProject stamps the assembly version.
            project.version = "ZAR";
        }


        /// <summary>
        /// Loads a PER610 in the classic ZAR / PEX1 format and returns it
        /// </summary>
        /// <param name="line">The single line from the XML</param>
        /// <returns></returns>
        internal static UnitPER610 loadPER610Old(string line)
        {
            // offset becomes 1 for firmware layouts whose channels carry an extra time-unit
            // column, widening each channel from 30 to 31 characters.
            int offset = 0;
            UnitPER610 unit = new UnitPER610();
            unit.Connected = false;

            unit.Id = line.Substring(0, 5);

            // A digit d gives "1.0d", so '7' gives "1.07". Other characters count from '0', so ':'
            // gives "1.10" and keeps offset 0. Later characters set offset 1.
            if (Char.IsNumber(line, 11)) unit.Firmware = "1.0" + line.Substring(11, 1);
            else
            {
                unit.Firmware = "1." + (Char.Parse(line.Substring(11, 1)) - '0').ToString();
                //in this firmware version the channel time was possibly with minutes
                if (String.Compare(line.Substring(11, 1), ":") != 0) offset = 1;
            }
            unit.Bank = Int32.Parse(line.Substring(12, 1));
            // The filter digit is in steps of 20 and long press in steps of 100, so digits 3 and 5
            // give 60 and 500.
            unit.Filter = Int32.Parse(line.Substring(13, 1)) * 20;
            unit.LongPress = Int32.Parse(line.Substring(14, 1)) * 100;

            // Channel n begins at 15 + n * step. Channel 2 begins at 75 with step 30, or at 77
            // with step 31.
            int start = 15;
            int step = 30 + offset;
            int channels = 0;
            // At most six channels are read, and reading stops when the line ends. A channel cut
            // short throws in Substring, which drops the whole unit.
            while (line.Length > (channels * step + start) && channels < 6)
            {
                int begin = channels * step + start;
                // Channel fields: address in 0-1, function in 2, time in 3-6, pair in 7, time unit
                // in 8 when offset is 1, then a 22-character name.
                unit.ChannelsPer610[channels].Address = Int32.Parse(line.Substring(begin, 2));
                unit.ChannelsPer610[channels].channelPair = Int32.Parse(line.Substring(begin + 7, 1));
                // The time is seconds in 3-5 plus tenths in 6. For example, "012" and "5" give
                // 12.5 s.
                if (offset == 0) unit.ChannelsPer610[channels].time = new TimeSpan(0, 0, 0,
                    Int32.Parse(line.Substring(begin + 3, 3)), Int32.Parse(line.Substring(begin + 6, 1)) * 100);
                else
                {
                    switch (line.Substring(begin + 8, 1))
                    {
                        case "0":
                            unit.ChannelsPer610[channels].time = new TimeSpan(0, 0, 0,
                                Int32.Parse(line.Substring(begin + 3, 3)), Int32.Parse(line.Substring(begin + 6, 1)) * 100);
                            break;
                        case "1":
                            // Unit "1" reads minutes and seconds, so "0230" is 2 min 30 s. Unit
                            // "2" reads hours and minutes, so "0115" is 1 h 15 min. Any other unit
                            // leaves the time unchanged.
                            unit.ChannelsPer610[channels].time = new TimeSpan(0, 0,
                                Int32.Parse(line.Substring(begin + 3, 2)), Int32.Parse(line.Substring(begin + 5, 2)));
                            break;
                        case "2":
                            unit.ChannelsPer610[channels].time = new TimeSpan(Int32.Parse(line.Substring(begin + 3, 2)),
                                Int32.Parse(line.Substring(begin + 5, 2)), 0);
                            break;
                    }
                }
                // The name follows the time unit when there is one. Trailing padding is trimmed.
                unit.ChannelsPer610[channels].Name = line.Substring(begin + 8 + offset, 22).TrimEnd();

                // A non-digit in the function column throws in Int32.Parse and drops the unit.
                switch (Int32.Parse(line.Substring(begin + 2, 1)))
                {
                    case 0:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.NoAction;
                        break;
                    case 1:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.Coded;
                        break;
                    case 2:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.Relay;
                        break;
                    case 3:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.SystemOn;
                        break;
                    case 4:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.Run;
                        break;
                    case 5:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.Direction;
                        break;
                    case 6:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.DelayedOff;
                        break;
                    case 7:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.DelayedOn;
                        break;
                    case 8:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.RunDc;
                        break;
                    case 9:
                        unit.ChannelsPer610[channels].channelFunction = PERChannelFunction.Pulse;
                        break;
                }
                unit.Connected = false;
                channels++;
            } //for

            return unit;
        }


            /// <summary>
            /// Read the new line of dimmer PED, PET, PEF200 or PEA
            /// </summary>
            /// <param name="line">The line from the zar file</param>
            /// <param name="unitType">UnitType(PED108, PED202, PEF200, PET,...)</param>
            /// <returns>A Dimmer unit</returns>
        internal static UnitDimmerAbstract loadDimmerOld(string line, UnitTypeEnum unitType)
        {
            UnitDimmerAbstract unit;
            switch(unitType)
            {
                case UnitTypeEnum.PED108:
                case UnitTypeEnum.PED202:
                    unit = new UnitPED(unitType);
                    break;
                case UnitTypeEnum.PEF200:
                    unit = new UnitPEF200();
                    break;
                case UnitTypeEnum.PET102:
                case UnitTypeEnum.PET105:
                    unit = new UnitPET(unitType);
                    break;
                case UnitTypeEnum.PEA208:
                    unit = new UnitPEA();
                    break;
                default:
                    throw new NotSupportedException(String.Format(Exceptions.UnitTypeNotRecognized1, unitType.ToString()));
            }

            unit.Connected = false;

            unit.Id = line.Substring(0, 5);
            unit.Firmware = readFirmware(line.Substring(11, 1));

            unit.Bank = Int32.Parse(line.Substring(12, 1));
            unit.Filter = Int32.Parse(line.Substring(13, 1)) * 20;
            unit.LongPress = Int32.Parse(line.Substring(14, 1)) * 100;

            int start = 15;
            // Each channel takes 14 data characters plus a 22-character name, so 36 in all.
            int step = 17 + 19;
            int channels = 0;
            // The channel count depends on the unit type, and shorter lines yield fewer channels.
            int channelsN = UnitAbstract.numChannels(unit.UnitType);
            while (line.Length > (channels * step + start) && channels < channelsN)
            {
                int begin = channels * step + start;
                DimmerChannel channel = unit.ChannelsDimmer[channels];
                // Channel numbers are zero-based positions in the line.
                channel.ChannelNum = channels;
                channel.Address = Int32.Parse(line.Substring(begin, 2));
   
                switch (Int32.Parse(line.Substring(begin + 2, 1)))
                {
                    case 0:
                        channel.channelFunction = DimmerChannelFunction.NoAction;
                        break;
                    case 1:
                        channel.channelFunction = DimmerChannelFunction.Toggle;
                        break;
                    case 2:
                        channel.channelFunction = DimmerChannelFunction.SolidState;
                        break;
                    case 3:
                        channel.channelFunction = DimmerChannelFunction.Dimmer;
                        break;
                    case 4:
                        channel.channelFunction = DimmerChannelFunction.ThreeButton;
                        break;
                    case 5:
                        channel.channelFunction = DimmerChannelFunction.Fluorescent;
                        break;
                    case 6:
                        channel.channelFunction = DimmerChannelFunction.OneButton;
                        break;
                    // Unrecognised function codes fall back to NoAction.
                    default:
                        channel.channelFunction = DimmerChannelFunction.NoAction;
                        break;
                }
                channel.minVal = Int32.Parse(line.Substring(begin + 3, 2));
                channel.interVal = Int32.Parse(line.Substring(begin + 5, 2));
                channel.maxVal = Int32.Parse(line.Substring(begin + 7, 2));
                // Whole seconds in two digits plus tenths in one. For example, "03" and "7" give
                // 3.7.
                channel.shortFade = (decimal)Int32.Parse(line.Substring(begin + 9, 2)) +
                    (decimal)Int32.Parse(line.Substring(begin + 11, 1)) / 10;
                channel.longFade = Int32.Parse(line.Substring(begin + 12, 2));
                channel.Name = line.Substring(begin + 14, 22).TrimEnd();
                channels++;
            } //for

            return unit;
        }

        /// <summary>
        /// Reads a firmware from a column. 0-9, 1-9, 2-9
        /// </summary>
        /// <param name="firmware">string with number or letter</param>
        /// <returns>string forma x.y</returns>
        private static string readFirmware(string firmware)
        {
            // Char.Parse throws unless the column holds exactly one character.
            char c = Char.Parse(firmware);
            // A digit gives "1.0" plus the digit, so '5' gives "1.05".
            if (Char.IsNumber(c)) return "1.0" + c;
            else
            {
                // From '@' upward the major version is 2, so '@' gives "2.0" and 'C' gives "2.3".
                if (c >= '@')
                {
                    return "2." + (c - '@').ToString();
                }
                else
                {
                    // Characters between '9' and '@' continue 1.x, so ':' gives "1.10".
                    return "1." + (c - '0').ToString();
                }
            }
        }

        /// <summary>
        /// Loads the PEF150 unit
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        internal static UnitPEF150 loadPEF150Old(string line)
        {
            UnitPEF150 unit = new UnitPEF150();
            unit.Id = line.Substring(0, 5);
            unit.Firmware = readFirmware(line.Substring(11, 1));
            unit.Bank = Int32.Parse(line.Substring(12, 1));
            unit.Filter = Int32.Parse(line.Substring(13, 1)) * 20;
            unit.LongPress = Int32.Parse(line.Substring(14, 1)) * 100;

            int start;
            // This depends on the firmware set just above, so the firmware has to be assigned
            // first.
            if (unit.AllowsChangeButtonsChannel()) {
                start = 17;
            } else start = 15;
            int step = 17 + 19;

            // The first two channels are dimmer channels with full settings. The rest only have
            // addresses and names.
            int channelsN = 2;
            int channel = 0; 

            while (line.Length > (channel * step + start) && channel < channelsN)
            {

                int begin = channel * step + start;
                DimmerChannel ch = unit.ChannelsDimmer[channel];
                ch.ChannelNum = channel;
                String address = line.Substring(begin, 2);
                // '@' in the address stands for the digit 0, so "@5" is read as 5.
                address = address.Replace('@', '0');

                ch.Address = Int32.Parse(address);

                // Codes other than 0-5 leave the channel function as it was.
                switch (Int32.Parse(line.Substring(begin + 2, 1)))
                {
                    case 0:
                        ch.channelFunction = DimmerChannelFunction.NoAction;
                        break;
                    case 1:
                        ch.channelFunction = DimmerChannelFunction.Toggle;
                        break;
                    case 2:
                        ch.channelFunction = DimmerChannelFunction.SolidState;
                        break;
                    case 3:
                        ch.channelFunction = DimmerChannelFunction.Dimmer;
                        break;
                    case 4:
                        ch.channelFunction = DimmerChannelFunction.ThreeButton;
                        break;
                    case 5:
                        ch.channelFunction = DimmerChannelFunction.Fluorescent;
                        break;
                }
                ch.minVal = Int32.Parse(line.Substring(begin + 3, 2));
                ch.interVal = Int32.Parse(line.Substring(begin + 5, 2));
                ch.maxVal = Int32.Parse(line.Substring(begin + 7, 2));
                ch.shortFade = (decimal)Int32.Parse(line.Substring(begin + 9, 2)) +
                    (decimal)Int32.Parse(line.Substring(begin + 11, 1)) / 10;
                ch.longFade = Int32.Parse(line.Substring(begin + 12, 2));
                ch.Name = line.Substring(begin + 14, 22).TrimEnd();
                channel++;
            } //for dimmer channels

            int PEF150Channels = 15;
            // The index continues after the dimmer channels, so channel 2 begins at 2 * 36 +
            // start.
            channel = channelsN;
            while (line.Length > (channel * step + start) && channel < PEF150Channels)
            {
                int begin = channel * step + start;
                UnitPEF150Channel pefChannel = unit.unitPEF150Channel[channel];
                pefChannel.ChannelNum = channel;
                int res;
                // A numeric address means the channel is enabled.
                if (Int32.TryParse(line.Substring(begin, 2), out res))
                {
                    pefChannel.Address = res;
                    pefChannel.enabled = true;
                }
                else
                {
                    // A letter in the address marks a disabled channel. '@', 'A', 'B' and 'C'
                    // stand for 0-3, so "A5" is address 15, disabled.
                    pefChannel.enabled = false;
                    String address = line.Substring(begin, 2);
                    address = address.Replace('@', '0');
                    address = address.Replace('A', '1');
                    address = address.Replace('B', '2');
                    address = address.Replace('C', '3');
                    pefChannel.Address = Int32.Parse(address);
                }
                // Only the name is read for these channels. Columns 2-13 are skipped.
                pefChannel.Name = line.Substring(begin + 14, 22).TrimEnd();
                channel++;
            } //for unitPEF150Channel channels

            return unit;
        }

        internal void importProject(StatusBarLine statusBar)
        {
            // Loaded as active so the user sees the load messages.
            Project importedProject = loadProject(true, statusBar, getXmlSerializer());
            if (importedProject == null) return;
            // Units are appended as they are. Ids already in this project are not checked.
            this.projectHmiUnits.AddRange(importedProject.projectHmiUnits);
            this.projectUnits.AddRange(importedProject.projectUnits);
        }

        #region unit management methods

        /// <summary>
        /// Saves as new project, prompts for a new name or directory
        /// </summary>
        /// <returns></returns>
        public Boolean saveProjectAs()
        {
            // The creation date is reset on every save-as.
            projectCreated = DateTime.Now;
            SaveFileDialog dlgFile = new SaveFileDialog();
            dlgFile.OverwritePrompt = true;
            dlgFile.ValidateNames = true;
            dlgFile.FileName = projectName;
            dlgFile.DefaultExt = "pex";
            dlgFile.AddExtension = true;
            dlgFile.Filter = Default.projectFileTypePex + " |*.pex|" + Default.projectFileTypeAll + " |*.*";
            DialogResult result = dlgFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                Path = dlgFile.FileName;
                projectName = Project.getName(Path);
                // Must be cleared before calling saveProject, which would otherwise call back into
                // saveProjectAs.
                projectNew = false; //this needed by saveProject...
                if (saveProject())
                {
                    projectNew = false;
                    return true;
                }//if
                else
                {
                    // Restored so the next save prompts for a file again.
                    projectNew = true;
                    return false;
                }//else
            }//if (result == DialogResult.OK)
            else
            {
                return false;//Cancelled
            }//else
        }

        /// <summary>
        /// Saves a project, if the project was saved before without saving unit, else prompts for name
        /// </summary>
        /// <returns></returns>
        public Boolean saveProject()
        {
            // A new project goes through saveProjectAs. That clears projectNew and comes back here
            // to write the file.
            if (projectNew)
            {
                if (!saveProjectAs())
                {
                    projectNew = true;
                    return false;
                }
                else return true;
            }
            else
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Every save stamps the running assembly version, which replaces "ZAR" or an
                    // empty value.
                    this.version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    projectModified = System.DateTime.Now;
                    // Must run before Serialize so the HMI state is in its serializable form.
                    foreach (Hmi hmi in projectHmiUnits) hmi.beforeSerialization();
                    // File.CreateText truncates an existing file before anything is written.
                    using (StreamWriter writer = File.CreateText(Path))
                    {
                        XmlSerializer xmlSerializer = Project.getXmlSerializer();
                        xmlSerializer.Serialize(writer, this);
                        writer.Flush();
                        writer.Close();
                        projectChanged = false;
                        statusBar.addStatusMessage(Default.ProjectSaved, statusMessageType.Success);
                        return true;
                    }
                }
                catch (InvalidOperationException ex)
                {
                    ExceptionHandler.handleThis(ex);
                    statusBar.addStatusMessage(Exceptions.ErrorWritingXml1, ex.Message, statusMessageType.Error);
                    return false;
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    ExceptionHandler.handleThis(ex);
                    statusBar.addStatusMessage(Exceptions.ErrorSaving, ex.Message, statusMessageType.Error);
                    return false;
                }
                finally
                {
                    // The wait cursor is reset on every exit path, including the returns above.
                    Cursor.Current = Cursors.Default;
                }
            }//else
        }


        /// <summary>
        /// Updates the project with the connectedUnits list
        /// When active, the units which are not in the connectedUnits but are in the Project will be added to the project
        /// </summary>
        /// <param name="connectedUnits">The new list of units to update the project (main list which resides in the MainForm)</param>
        public void updateConnected(List<UnitAbstract> connectedUnits)
        {
            if (connectedUnits == null) return;
            // This removes disconnected units from the caller's own list. When one list is passed
            // to several projects, each later project gets the filtered list.
            connectedUnits.RemoveAll(u => u.Connected == false);
            if (projectActive == false)
            {
                updateConnectedArchive(connectedUnits);
            }
            else
            {
                // A copy, so units claimed by HMI ports are removed only from this working list.
                List<UnitAbstract> notInHmi = new List<UnitAbstract>(connectedUnits);
                foreach (Hmi hmi in projectHmiUnits)
                    foreach (HmiPort port in hmi.Ports)
                    {
                        port.Units = updateConnectedActive(notInHmi, port.Units, false);
                        // Ports are processed in order, and a unit matched by id in one port is
                        // not offered to later ports or to the top level.
                        notInHmi.RemoveAll(u => port.Units.Exists(p => p.Id == u.Id)); //paired in the port: not added to the project
                    }

                // Only the top level receives the leftover connected units (addRest).
                projectUnits = updateConnectedActive(notInHmi, projectUnits, true);
            }
        }

        private List<UnitAbstract> updateConnectedActive(List<UnitAbstract> connectedUnits, List<UnitAbstract> projectUnits, bool addRest)
        {
            FormBusSynchronizer fbsync;
            // With synchronization on, the user resolves differences in a modal dialog. OK takes
            // the chosen set, and any other result keeps all units.
            if (settings.useSynchronization)
            {
                //sinchronizer ispituje da li ima razlike i eventualno moze da se nadje i synchronizer form
                fbsync = new FormBusSynchronizer(connectedUnits, projectUnits, true);
                fbsync.AddRest = addRest;
                fbsync.ShowDialog();
                if (fbsync.DialogResult == DialogResult.OK)
                    return fbsync.resultSet;
                else return fbsync.getAllUnits();
            }
            else
            {
                //ovo ovde je samo da bismo znali da li ih ima ili ih nema
                fbsync = new FormBusSynchronizer(connectedUnits, projectUnits, false);
                fbsync.AddRest = addRest;
                List<UnitAbstract> resProjects = fbsync.getAllUnits();
                if (!String.IsNullOrEmpty(fbsync.getStatusInfo()))
                    statusBar.addStatusMessage(fbsync.getStatusInfo(), statusMessageType.Success);
                return resProjects;
            }
        }

        /// <summary>
        /// Updates (only resets) the units in projectsArchive list using the connectedUnits lists
        /// </summary>
        /// <param name="connectedUnits"></param>
        private void updateConnectedArchive(List<UnitAbstract> connectedUnits)
        {
            //reset all the connected statuses firstly
            foreach (UnitAbstract projectUnit in projectUnits)
            {
                // All flags are cleared first, so units that left the bus end up disconnected.
                projectUnit.Connected = false;
            }

            //mark these units in bus connected
            foreach (UnitAbstract connectedUnit in connectedUnits)
            {
                foreach (UnitAbstract projectUnit in projectUnits)
                {
                    // Units are matched by id only. The first project unit with that id is marked.
                    if (connectedUnit.Id == projectUnit.Id)
                    {
                        projectUnit.Connected = true;
                        break;
                    }
                }//foreach (UnitPED projectUnit in projectsArchive)
            }//foreach (UnitPED connectedUnit in units)
        }

        public UnitAbstract unitWithSameId(Object id)
        {
            // id must not be null, since GetType would throw. Values that are not strings never
            // match.
            if (typeof(string) != id.GetType()) return null;
            String strId = id.ToString();
            // Only five-character ids can match.
            if (strId.Length != 5) return null;
            return projectUnits.Find(u => u.Id == strId);
        }

        /// <summary>
        /// Sets the project to active mode, so it will send all the connectedUnits to the dimmers and add all the new connectedUnits
        /// </summary>
        /// <param name="active"></param>
        public void setActive(bool active)
        {
            foreach (UnitAbstract unit in this.projectUnits)
            {
                unit.Active = active;
            }//foreach
            this.projectActive = active;
        }


        public void setStatusBar(StatusBarLine statusBar)
        {
            this.statusBar = statusBar;
        }

        /// <summary>
        /// Adds a new and unknown unit to the project, if it doesn't exist and updates selected tab
        /// </summary>
        /// <param name="unitCopy">The unit to be pasted</param>
        /// <param name="selectTab">The method to open the new tab with the tab list</param>
        /// <returns>true if the new unit has been added, false if the existing one is overwritten</returns>
        public Boolean pasteUnit(selectTabDlg selectTab, UnitAbstract unitCopy)
        {
            UnitAbstract unit = unitWithSameId(unitCopy.Id);
            bool res = false;
            // With no unit of that id, a unit of the copied type is created. Its identity fields
            // are set before copyFrom fills in the rest.
            if (unit == null)
            {
                unit = createUnitOfType(unitCopy.UnitType);               
                projectUnits.Add(unit);
                unit.Active = true;
                unit.Connected = false;
                unit.Id = unitCopy.Id;
                unit.Firmware = UnitAbstract.NewestFirmware;
                unit.NewUnit = true;
                res = true;
            }
            unit.copyFrom(unitCopy);

            projectChanged = true;
            // Returns true only when a new unit was created. Otherwise the existing unit is
            // overwritten.
            selectTab(unit); //SWAP TO THE unit.Id OF THIS UNIT
            return res;
        }

        /// <summary>
        /// Opens the dialog for selecting the type the user wants and opens the tab for this
        /// </summary>
        /// <param name="selectTab">The method to open the tab of the new unit</param>
        public void addNewUnit(selectTabDlg selectTab)
        {
            FormSelectUnitType formSelectUnitType = new FormSelectUnitType();
            if (formSelectUnitType.ShowDialog() != DialogResult.OK) return;
            UnitTypeEnum enumUnitType = formSelectUnitType.selectedUnit;
            addUnitOfType(selectTab, enumUnitType);
        }

        public void addUnitOfType(selectTabDlg selectTab, UnitTypeEnum type)
        {
            // HMI units go to their own list and are not marked as changed here.
            if (type == UnitTypeEnum.HmiVipexI)
            {
                Hmi hmi = Hmi.CreateNew();
                // Guards against a null list left by deserialization.
                if (projectHmiUnits == null) projectHmiUnits = new List<Hmi>();
                projectHmiUnits.Add(hmi);
                selectTab(hmi);
            }
            else
            {
                UnitAbstract unit = createUnitOfType(type);
                unit.Active = true;
                unit.Connected = false;
                // New units share the placeholder id "00000" until it is changed, and
                // unitWithSameId returns the first of them.
                unit.Id = "00000";
                unit.Firmware = UnitAbstract.NewestFirmware;
                unit.NewUnit = true;
                projectUnits.Add(unit);
                projectChanged = true;
                selectTab(unit);//SWAP TO THE unit.Id OF THIS UNIT
            }
        }

        /// <summary>
        /// Deletes selected item (with prompts etc)
        /// </summary>
        /// <param name="reloadTreeList">Reloads the tree list</param>
        public void deleteItem(UnitAbstract unit, reloadTreeListDlg reloadTreeList)
        {
            // A unit still on the bus cannot be removed.
            if (unit.Connected)
            {
                statusBar.addStatusMessage("Cannot delete connected unit", statusMessageType.Error);
                return;
            }
            if (MessageBox.Show(String.Format(Default.DeleteUnitConfirmation2, unit.UnitType.ToString(), unit.Label),
                Default.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
            projectUnits.Remove(unit);
            reloadTreeList();
        }

        internal void deleteItem(Hmi hmi, reloadTreeListDlg reloadTreeListDlg)
        {
            if (MessageBox.Show(String.Format(Default.DeleteUnitConfirmation2, hmi.ToString(), " "),
                Default.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
            
            // The HMI's ports are removed, with this project passed in, before the HMI leaves the
            // list.
            hmi.deleteAllPorts(this);
            projectHmiUnits.Remove(hmi);
            reloadTreeListDlg();
        }

        #endregion


        #region dialogs

        /// <summary>
        /// Prompts for new project if the old one was changed but not saved
        /// </summary>
        /// <returns></returns>
        internal Boolean close()
        {
            // Returns true when the caller may close. Yes returns the save result, which is false
            // if the user cancels the save dialog. Cancel returns false.
            if (projectChanged == false) return true;
            DialogResult res = MessageBox.Show(Default.ProjectModifiedSaveChanges, Default.ProjectClosing, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == DialogResult.Yes) return saveProject();
            else if (res == DialogResult.No) return true;
            else return false;
        }

        #endregion
    } //class project
} //namespace pex2.classes
