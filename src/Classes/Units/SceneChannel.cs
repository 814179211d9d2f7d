/*
 * Pairs a channel with the value a scene sets it to, serialized as ChannelId and Value attributes.
 */
using System;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class SceneChannel
    {
        private IChannel channel;
        [XmlIgnore]
        public int channelId = -1;
        private int value;

        [XmlIgnore]
        public IChannel Channel { get => channel; set => channel = value; }
        [XmlAttribute("ChannelId")]
        public int ChannelId
        {
            // Reports the linked channel's id, or -1 without one, so the written id follows
            // Channel, not the field.
            get
            {
                if (Channel != null) return Channel.ChannelId;
                return -1;
            }
            // Loading stores the attribute in channelId, which the getter does not read.
            set
            {
                channelId = value;
            }

        }
        [XmlAttribute("Value")]
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
