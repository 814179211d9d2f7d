using System;
using PEX2.Resources;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    /// <summary>
    /// Holds channel properties of all the dimmers
    /// </summary>
    [Serializable]
    public class DimmerChannel : IChannel
    {
        /// <summary>
        /// Used for "real time" edits - not relevant for PEF150
        /// </summary>
        [XmlIgnore]
        public int OnlineCurrentValue;

        /// <summary>
        /// Online mode for this channel - Applicable only for selected devices with required firmware
        /// </summary>
        [XmlIgnore]
        public virtual bool OnlineModeActivated { get; set; }

        /// <summary>
        /// Returns localized string representing dimmer function name
        /// </summary>
        /// <returns></returns>
        public String Function()
        {
            // Each function maps to a localized resource string, so the displayed text follows the
            // UI language rather than the enum name.
            switch (channelFunction)
            {
                case (DimmerChannelFunction.Dimmer):
                    return Default.functionDimmer;
                case (DimmerChannelFunction.Fluorescent):
                    return Default.functionFluorescent;
                case (DimmerChannelFunction.NoAction):
                    return Default.functionNoAction;
                case (DimmerChannelFunction.OneButton):
                    return Default.functionOneButton;
                case (DimmerChannelFunction.SolidState):
                    return Default.functionSolidState;
                case (DimmerChannelFunction.ThreeButton):
                    return Default.functionThreeButton;
                case (DimmerChannelFunction.Toggle):
                    return Default.functionToggle;
                // Any value outside the named functions, such as an undefined number read from
                // XML, shows the localized error text instead of throwing.
                default:
                    return Exceptions.Error;
            }
        }

        /// <summary>
        /// Number identifing channel assigment in device firmware. 
        /// Eq. DALI PEW200-12 the first light is 36 - second 37 - third 38. When changing configuration, the assignment do NOT change
        /// </summary>
        [XmlAttribute("ChannelId")]
        public int ChannelId { get; set; }

        /// <summary>
        /// Function of channel
        /// </summary>
        [XmlAttribute("Function")]
        public DimmerChannelFunction channelFunction = DimmerChannelFunction.NoAction;

        /// <summary>
        /// Creates empty instance of dimmer channel
        /// </summary>
        public DimmerChannel()
        {
            // XmlSerializer runs this constructor before applying attributes, so any attribute
            // missing from the file keeps the default set here.
            channelFunction = DimmerChannelFunction.NoAction;
            // Short press defaults to 0.5 seconds, the lowest step of its documented 0.5 to 27.5
            // second range.
            shortFade = 0.5M;
            longFade = 3;
            minVal = 0;
            // The defaults keep the levels ordered, with the intermediate value of 50 between the
            // minimum of 0 and the maximum of 100.
            interVal = 50;
            maxVal = 100;
            // Starts as an empty string rather than null, so a new channel counts as unlabeled
            // instead of failing on string use.
            Name = string.Empty;
        }

        /// <summary>
        /// Channel Number - the same as channel at unit configuration xml file
        /// </summary>
        [XmlAttribute("Channel")]
        public int ChannelNum { get; set; }

        /// <summary>
        /// Address of channel. Serial number is calculated automatically.
        /// Must be between <0.MaxAddress> - values out of bounds are returned to default always!
        /// </summary>
        [XmlAttribute("Address")]
        public int Address { get; set; }

        /// <summary>
        ///<para> Time in seconds, for short button press (duration depends on function).</para>
        ///<para> Adjustable as a step of 0.5 seconds between 0.5 and 27.5 seconds (0.5 seconds default)</para>
        /// </summary>
        /// <remarks>ShortPress </remarks>
        [XmlAttribute("Shortfade")]
        public decimal shortFade;

        /// <summary>
        ///<para>Time intervals (in seconds) for long button press (duration depends on function).</para>
        ///<para>Adjustable as a step of 0.1 seconds between 0.5 and 9.9 seconds and 
        /// as a step of 1 second between 1 and 73 minutes (3 seconds default for long press)</para>
        /// </summary>
        /// <remarks>LongPress </remarks>
        [XmlAttribute("Longfade")]
        public int longFade;

        /// <summary>
        /// Minimum channel level when fade command is send (means not applicable for toggle, fluorescent function)
        /// </summary>
        [XmlAttribute("MinValue")]
        public int minVal;

        /// <summary>
        /// Second channel level represents the value that the channel is set to when an intermediate signal is sent to the PEW200, but only if the unit is currently set to off. 
        /// This allows for a step effect when the channel is being faded.
        /// </summary>
        [XmlAttribute("MidValue")]
        public int interVal;

        /// <summary>
        /// Highest channel level that can be reached while fading UP or DOWN, maximal intensity (means not applicable for toggle, fluorescent function)
        /// </summary>
        [XmlAttribute("MaxValue")]
        public int maxVal;

        /// <summary>
        /// Label for a dimmer. Acts like a description or caption for dimmer. Will be set to automatically if reading device configuration when is empty string. 
        /// Every PEA shoud have at least some label (avoids confusion and lack of clarity while edited in the computer UI).
        /// Max length of entry is <0, MaxLabelLength>
        /// </summary>
        [XmlAttribute("Label")]
        public string Name { get; set; }

        /// <summary>
        /// Funciton that returns value fading for PEW200 10 firmware below 1.11
        /// </summary>
        /// <param name="version">Version.</param>
        /// <param name="shortFade">The short fade.</param>
        /// <returns></returns>
        public static decimal shortFadeMax(decimal version, decimal shortFade)
        {
            // Only the upper bound is enforced. For example, 120.0 becomes 99.9, while 27.5 and
            // any negative value pass through unchanged.
            if (shortFade > 99.9M) return 99.9M;

            return shortFade;
        }

        /// <summary>
        /// Funciton that returns value fading for PEW200 10 firmware below 1.11
        /// </summary>
        /// <param name="version">Version.</param>
        /// <param name="longFade">The long fade.</param>
        /// <returns></returns>
        public static int longFadeMax(decimal version, int longFade)
        {
            // Only the upper bound is enforced. For example, 150 becomes 99, while 3 and any
            // negative value pass through unchanged.
            if (longFade > 99) return 99;

            return longFade;
        }
    }
}
