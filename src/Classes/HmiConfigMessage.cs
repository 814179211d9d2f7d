/*
 * Wraps a Project in an XML envelope with an HmiMessage root and a ConfigFile element, which Hmi
 * serializes onto its TCP connection.
 */
using System;
using System.Xml.Serialization;

using PEX2.Resources;

namespace PEX2.Classes.Units
{
    [Serializable]
    [XmlRootAttribute("HmiMessage")]
    public class HmiConfigMessage
    {
        [XmlElement("ConfigFile")]
        public HmiConfigMessageFile ConfigFile;
        public HmiConfigMessage() { 
        }
    }

    [Serializable]
    public class HmiConfigMessageFile
    {
        [XmlElement("Project")]
        public Project project; // jméno nemá význam
    }
}
