/*
 * Describes one HMI connection point: its interface type, protocol and address, the units attached
 * to it, and any nested sub-ports. Ports can therefore form a tree, which XML serialization writes
 * as nested elements, and which Hmi walks recursively to gather channels and to move units back to
 * the project when ports are deleted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PEX2.Resources;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class HmiPort
    {
        public enum InterfaceTypes { Serial, Tcp, Usb }

        private InterfaceTypes interfaceType;
        private protocolType port_protocol;
        private string address;
        private List<HmiPort> ports;
        private List<UnitAbstract> units;
        HmiPort parentPort;

        [XmlAttribute("InterfaceType")]
        public InterfaceTypes InterfaceType
        {
            get { return this.interfaceType; }
            set { this.interfaceType = value; }
        }

        [XmlAttribute("Protocol")]
        public protocolType protocol
        {
            get { return this.port_protocol; }
            set { this.port_protocol = value; }
        }

        [XmlAttribute("Address")]
        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        /// <summary>
        /// Written as repeated HmiPort elements directly inside the parent element, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("HmiPort")]
        public List<HmiPort> Ports
        {
            get { return this.ports; }
            set { this.ports = value; }
        }

        /// <summary>
        /// Units are written inside an HmiUnits wrapper, one Unit element each, so the serializer
        /// needs the concrete unit types listed by Hmi.serializableUnits.
        /// </summary>
        [XmlArray("HmiUnits")]
        [XmlArrayItem("Unit")]
        public List<UnitAbstract> Units
        {
            get { return this.units; }
            set { this.units = value; }
        }


        /// <summary>
        /// Starts with empty, non-null lists so callers can add units and sub-ports without checks;
        /// Serial is the default interface and the protocol keeps its enum default.
        /// </summary>
        public HmiPort()
        {
            this.Address = string.Empty;
            this.InterfaceType = InterfaceTypes.Serial;
            this.Units = new List<UnitAbstract>();
            this.Ports = new List<HmiPort>();
        }

        public override string ToString()
        {
            return this.InterfaceType + ": " + Address + " (" + protocol + ")";
        }

        /// <summary>
        /// Marked XmlIgnore, so it is neither written to nor read from the XML.
        /// </summary>
        [XmlIgnore]
        private HmiPort ParentPort
        {
            get { return this.parentPort; }
            set { this.parentPort = value; }
        }
    }
}
