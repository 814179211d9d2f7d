using System;
using PEX2.Resources;

namespace PEX2.Classes
{
    /// <summary>
    /// One channel of a unit, the row of the address check grids.
    /// Two circuits made for the same unit and channel are equal.
    /// </summary>
    public class ChannelCircuit
    {
        private int channelIndex;

        /// <summary>
        /// Circuit of the channel with the index channelIndex of the unit.
        /// </summary>
        public ChannelCircuit(UnitAbstract unit, int channelIndex)
        {
            Unit = unit;
            this.channelIndex = channelIndex;
        }

        /// <summary>
        /// The unit of the channel.
        /// </summary>
        public UnitAbstract Unit { get; private set; }

        /// <summary>
        /// Unit type, serial number, label and the channel's name.
        /// </summary>
        public string Name
        {
            get
            {
                string channel = null;
                // An index past the end of the channel array, or a missing or unnamed channel,
                // falls back to the numbered caption.
                if (Unit.Channels != null && channelIndex < Unit.Channels.Length && Unit.Channels[channelIndex] != null)
                    channel = Unit.Channels[channelIndex].Name;
                if (String.IsNullOrEmpty(channel))
                    channel = String.Format(Default.lblCaptionChannel1, channelIndex + 1);
                return String.Format("{0} {1} \"{2}\": {3}", Unit.UnitType, Unit.Id, Unit.Label, channel);
            }
        }

        public override bool Equals(object obj)
        {
            ChannelCircuit other = obj as ChannelCircuit;
            // Units are compared by reference, so two circuits are equal only for the same unit
            // object and the same index.
            return other != null && other.Unit == Unit && other.channelIndex == channelIndex;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal circuits always hash alike.
            return (Unit == null ? 0 : Unit.GetHashCode()) ^ channelIndex;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
