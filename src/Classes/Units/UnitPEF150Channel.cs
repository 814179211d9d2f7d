using System;
using PEX2.Resources;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class UnitPEF150Channel : DimmerChannel
    {
        [XmlAttribute("Button")]
        public Pef150button buttonAssigned;

        /// <summary>
        /// Online mode for this channel - Applicable only for selected devices with required firmware
        /// </summary>
        [XmlIgnore]
        public override bool OnlineModeActivated
        {
            get
            {
                // Without an assigned button the channel always reports online mode as off,
                // whatever the base value holds.
                if (buttonAssigned != Pef150button.none)
                    return base.OnlineModeActivated;
                return false;
            }
            set
            {
                // Writes are dropped while no button is assigned, so a value stored earlier
                // reappears once a button is assigned.
                if (buttonAssigned != Pef150button.none)
                    base.OnlineModeActivated = value;
            }
        }

        /// <summary>
        /// PEF150 has 15 channels that does not have to be used - actually it's more likely to happen than to use 15... 
        /// This item indicated if this channel should be disabled or not used
        /// </summary>
        [XmlAttribute("Enabled")]
        public bool enabled = true;

        /// <summary>
        /// Returns thietles of channel unit in form of [02]: Label
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ChannelNum is shown one-based and padded to two digits. For example, 0 gives "[01]:
            // " and 14 gives "[15]: ".
            string prefix = @"[" + (ChannelNum + 1).ToString(@"D2") + "]: ";

            // A null or empty label shows the localized empty placeholder.
            if (Name == null || Name == String.Empty) return prefix + Default.Empty;

            return prefix + Name;
        }
    }
}
