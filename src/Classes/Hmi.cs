using System;
using System.Collections.Generic;
using System.Text;
using PEX2.Resources;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class Hmi
    {
        /// <summary>
        /// The IP address that will be assigned to an HMI being brought to this project
        /// </summary>
        public const string DefaultIpAddress = "192.168.1.101";
        public const string DefaultName = "FTC0";

        // SERIALIZABLE FIELDS
        string label, ipAddress;
        int bootScreen;
        string version;
        List<HmiPort> ports;
        List<HmiScreen> screens;
        List<string> listeners;

        // Methods

        /// <summary>
        /// This method is used to generate array of serializable Unit types for xmlSerializer
        /// </summary>
        public static Type[] serializableUnits()
        {
            // XmlSerializer must be told every concrete type that can appear under a base-typed or
            // object-typed member. A new unit or channel class has to be added here, or
            // serializing a project that contains it throws.
            Type[] types = new Type[] { typeof(HmiConfigMessage), typeof(HmiConfigMessageFile), typeof(UnitAbstract), typeof(UnitPEA), typeof(UnitPED), typeof(UnitPET), typeof(UnitPER610), typeof(UnitPEF200), typeof(UnitPEF150), typeof(UnitUnknown), typeof(DimmerChannel), typeof(UnitPER610Channel), typeof(UnitPEF150Channel), typeof(Hmi), typeof(HmiPort), typeof(HmiScene), typeof(HmiCondition), typeof(HmiScreen), typeof(SceneChannel), typeof(HmiStyle) };
            return types;
        }

        // Properties

        /// <summary>
        /// User friendly name of the HMI
        /// </summary>
        [XmlAttribute("Label")]
        public string Label { get { return this.label; } set { this.label = value; } }
        
        /// <summary>
        /// IP address of the HMI
        /// </summary>
        [XmlAttribute("IpAddress")]
        public string IpAddress { get { return this.ipAddress; } set { this.ipAddress = value; } }

        /// <summary>
        /// Screen (in zero based index) that will be brought as soon as the configuration will become successfully loaded
        /// </summary>
        [XmlAttribute("BootScreen")]
        public int BootScreen { get { return this.bootScreen; } set { this.bootScreen = value; } }

        /// <summary>
        /// Version of the PEX as a software
        /// </summary>
        [XmlAttribute("Version")]
        public string Version { get { return this.version; } set { this.version = value; } }

        // Every Hmi contains at least one port. This looks a little bit confusing, but enables porting Hmi into another one as a submodule
        [XmlElement("Port")]
        public List<HmiPort> Ports { get { return this.ports; } set { this.ports = value; } }

        /// <summary>
        /// List of HmiScreen objects being bassically the scenes to be shown on the big HMI screen
        /// </summary>
        [XmlArray("HmiScreens")]
        [XmlArrayItem("HmiScreen")]
        public List<HmiScreen> Screens { get { return this.screens; } set { this.screens = value; } }

        /// <summary>
        /// List of strings holding IDs of the PEG objects that are supposed to react to the keypresses
        /// </summary>
        [XmlArray ("HmiListeners")]
        [XmlArrayItem ("HmiListener")]
        public List<string> Listeners { get { return this.listeners; } set {  this.listeners = value; } }
        #region Constructors

        /// <summary>
        ///  Xml serializable -> parameterless constructor needed.
        ///  Use this constructor to create new Hmi in the scope of the application
        /// </summary>
        public Hmi()
        {
            this.Ports = new List<HmiPort>();
            this.Screens = new List<HmiScreen>();
            this.Listeners = new List<string>();
            this.IpAddress = Hmi.DefaultIpAddress;
            this.Label = Hmi.DefaultName;
        }
        


        #endregion Constructors


        /// <summary>
        /// Rebinds each scene channel to the live IChannel with the same ChannelId anywhere in the
        /// port tree. Channels with no match are reported and dropped. A scene left with no
        /// channels is reported but kept.
        /// </summary>
        public void afterDeserialization()
        {
            // This looks quite bad, however it works...
            foreach (HmiScreen s in Screens)
                foreach (HmiScene scene in s.Scenes)
                    {
                        // Unmatched channels are collected first and removed after the loop,
                        // because removing from scene.Channels inside its own foreach throws.
                        List<SceneChannel> deleteMe = new List<SceneChannel>();
                        List<IChannel> allCh = getAllChannels(Ports);
                        foreach (SceneChannel channel in scene.Channels)
                        {
                            // Find returns the first match in port-tree order, so when two
                            // channels share an id, the first one wins.
                            IChannel linkedCh = allCh.Find(x => x.ChannelId == channel.channelId);
                            if (linkedCh != null)
                                channel.Channel = linkedCh;
                            else
                            {
                                ExceptionHandler.handleThis(String.Format(Exceptions.cannotLinkChannel, channel.channelId));
                                deleteMe.Add(channel);
                            }
                        }
                        foreach (SceneChannel channel in deleteMe)
                        {
                            scene.Channels.Remove(channel);
                        }
                        if (scene.Channels.Count == 0)
                            ExceptionHandler.handleThis(Exceptions.cannotLinkAnyChannel);
                    }
        }

        /// <summary>
        /// Depth first: a port's own unit channels come before those of its sub-ports, to any
        /// nesting depth.
        /// </summary>
        private static List<IChannel> getAllChannels(List<HmiPort> ports)
        {
            List<IChannel> allChannels = new List<IChannel>();

            foreach (HmiPort p in ports)
            {
                foreach (UnitAbstract u in p.Units)
                {
                    allChannels.AddRange(u.Channels);
                }

                if (p.Ports != null && p.Ports.Count > 0)
                    allChannels.AddRange( getAllChannels(p.Ports) );
            }
            return allChannels;
        }

        /// <summary>
        /// A ChannelId of 0 counts as unassigned. New ids start above the current maximum; for
        /// example ids 3, 0, 7, 0 become 3, 8, 7, 9. Duplicate non-zero ids are left as they are.
        /// </summary>
        public void beforeSerialization()
        {
            // scene channels are saved by ChannelId: every channel needs its own
            List<IChannel> allCh = getAllChannels(Ports);
            int lastId = 0;
            foreach (IChannel ch in allCh) lastId = Math.Max(lastId, ch.ChannelId);
            foreach (IChannel ch in allCh)
                if (ch.ChannelId == 0) ch.ChannelId = ++lastId;
        }

        /// <summary>
        /// String to show in project root node
        /// </summary>
        /// <returns>String representing the node value</returns>
        public override string ToString()
        {
            return Label + " (" + IpAddress + ") ";
        }


        /// <summary>
        /// Always creates exactly one serial port, so CreateNew(Project) can rely on Ports[0].
        /// </summary>
        internal static Hmi CreateNew()
        {
            Hmi result = new Hmi();

            HmiPort p = new HmiPort();
            p.InterfaceType = HmiPort.InterfaceTypes.Serial;
            p.Address = "COM1";
            result.Ports.Add(p);

            return result;
        }


        #region Export to ethernet & project.xml

        /// <summary>
        /// Moves every loose project unit onto the new HMI's first port and registers the HMI in
        /// the project.
        /// </summary>
        internal static Hmi CreateNew(Project project)
        {


            Hmi result=CreateNew();

            foreach (UnitAbstract u in project.projectUnits)
                result.Ports[0].Units.Add( u );

            // The units are copied before the clear; clearing first would lose them.
            project.projectUnits.Clear();
            project.projectHmiUnits.Add(result);


            return result;
        }

        /// <summary>
        /// Sends the whole project, including every HMI in it, to this HMI's address.
        /// </summary>
        public void ExportToIp(Project project)
        {
            foreach (Hmi hmi in project.projectHmiUnits) hmi.beforeSerialization();
            HmiConfigMessage configMessage = new HmiConfigMessage();

            configMessage.ConfigFile = new HmiConfigMessageFile();
            configMessage.ConfigFile.project = project;


            // Just a little code for leightweight interface:
            
            TcpClient tcp = new TcpClient();
            NetworkStream stream;
            string ip = "none";
            int port = 0;

            // Default port et /else try find the string given as an Hmi ip like 192.168.1.101:1337
            try
            {
                int position = IpAddress.LastIndexOf(':');
                if (position > 0 && position < IpAddress.Length)
                {
                    ip = IpAddress.Substring(0, position);
                    port = Int32.Parse(this.IpAddress.Substring(position + 1));
                }
                else
                {
                    ip = IpAddress;
                    port = Settings.defaultHmiPort;
                }
            }
            catch
            {
                ExceptionHandler.handleThis(
                    String.Format(Exceptions.UnableToGetIp1, IpAddress, ip),
                    statusMessageType.Error);
                // The finally below is not reached from here, so the client is closed explicitly.
                tcp.Close();
                return;
            }

            // try connect & send
            try
            {
                tcp.Connect(ip, port);

                stream = tcp.GetStream();
                XmlSerializer xmlSer =
                    new XmlSerializer(typeof(HmiConfigMessage), serializableUnits());

                // The XML is written straight onto the stream with no length prefix. The close in
                // finally ends the connection after the document.
                xmlSer.Serialize(stream, configMessage);
                
                ExceptionHandler.handleThis(String.Format(Default.SentToIp2, ip, port), statusMessageType.Success);
            }
            // Pokud se nepodaří spojit se s danou IP
            catch (SocketException)
            {
                ExceptionHandler.handleThis(String.Format(Exceptions.UnableToConnectToIp2, ip, port), statusMessageType.Error);
            }
            catch (Exception e)
            {
                // XmlSerializer wraps its errors, so the inner message is the informative one.
                ExceptionHandler.handleThis(e.Message, e.ToString() + Environment.NewLine + (e.InnerException != null ? e.InnerException.Message : String.Empty), statusMessageType.Error);
            }
            finally
            {
                tcp.Close();
            }

        }

        public void ExportToDisk(Project project)
        {
            project.saveProjectAs();
        }


        #endregion Export to ethernet & project.xml

        // methods to drag'n'drop units from HMI port and back

        /// <summary>
        /// Moves units between port and the project and remove the port
        /// </summary>
        /// <param name="project">Project where the units will be moved</param>
        internal void deleteAllPorts(Project project)
        {
            // ToArray takes a snapshot, because deletePortRecur removes entries from Ports while
            // this loop runs.
            foreach (HmiPort port in Ports.ToArray())
                deletePortRecur(port, project);
        }
        /// <summary>
        /// Sub-ports go first, while their parent is still reachable from Ports, so removePort can
        /// find them. Their units reach the project before the parent's units.
        /// </summary>
        internal void deletePortRecur(HmiPort toBeDeleted, Project project)
        {
            foreach (HmiPort p in toBeDeleted.Ports.ToArray())
                deletePortRecur(p, project);
            removePort(Ports, toBeDeleted);
            if (toBeDeleted.Units.Count > 0) project.projectUnits.AddRange(toBeDeleted.Units);
        }

        /// <summary>
        /// Removes the port from the list or from the sub-ports of its ports
        /// </summary>
        private static void removePort(List<HmiPort> ports, HmiPort port)
        {
            // If the port is not at this level, every sub-port list is searched. A port found
            // nowhere leaves everything unchanged.
            if (!ports.Remove(port)) foreach (HmiPort p in ports) removePort(p.Ports, port);
        }
    }
}
