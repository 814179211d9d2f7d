/*
 * Holds one channel of a PER610 unit: its function, paired channel, address, label and time, each
 * written to XML as an attribute. time is not serialized directly; TimeXml carries it in
 * TimeSpan's standard text form, and timeToString gives the short display form through
 * UnitPER610.timeSpanToString. Function maps the enum to localized display text. maxTime caps a
 * time according to firmware version.
 */
using System;
using System.Xml.Serialization;
using PEX2.Resources;

namespace PEX2.Classes.Units
{
    [Serializable()]
    [XmlType("Per610Channel")]
    public class UnitPER610Channel : IChannel
    {
        /// <summary>
        /// Serialized through TimeXml rather than directly.
        /// </summary>
        [XmlIgnore()]
        public TimeSpan time;

        /// <summary>
        /// Runtime state that is not written to XML.
        /// </summary>
        [XmlIgnore()]
        public bool currentState = false;


        [XmlAttribute("Function")]
        public PERChannelFunction channelFunction = PERChannelFunction.NoAction;

        [XmlAttribute("Pair")] public int channelPair = 0;

        private int channelId;
        private int channelNum;
        private int address;
        private string label;

        /// <summary>
        /// Any enum value missing from the switch falls back to the NoAction text.
        /// </summary>
        public string Function()
        {
            switch (channelFunction)
            {
                case PERChannelFunction.Coded:
                    return Default.functionCoded;
                case PERChannelFunction.DelayedOff:
                    return Default.functionDelayedOff;
                case PERChannelFunction.DelayedOn:
                    return Default.functionDelayedOn;
                case PERChannelFunction.Direction:
                    return Default.functionDirection;
                case PERChannelFunction.Pulse:
                    return Default.functionPuls;
                case PERChannelFunction.Relay:
                    return Default.functionRelay;
                case PERChannelFunction.Run:
                    return Default.functionRun;
                case PERChannelFunction.RunDc:
                    return Default.functionRunDC;
                case PERChannelFunction.SystemOn:
                    return Default.functionSystemOn;
                case PERChannelFunction.NoAction:
                    return Default.functionNoAction;
            }

            return Default.functionNoAction;
        }

        public UnitPER610Channel()
        {

        }

        public UnitPER610Channel(int channel, int address, PERChannelFunction function, TimeSpan time, string label)
        {
            ChannelNum = channel;
            Address = address;
            this.channelFunction = function;
            this.time = time;
            this.Name = label;
        }


        [XmlAttribute("ChannelId")]
        public int ChannelId
        {
            get => this.channelId;
            set => this.channelId = value;
        }

        [XmlAttribute("Channel")]
        public int ChannelNum
        {
            get => this.channelNum;
            set => this.channelNum = value;
        }

        [XmlAttribute("Address")]
        public int Address
        {
            get => this.address;
            set => this.address = value;

        }

        [XmlIgnore()]
        public string timeToString
        {
            get { return UnitPER610.timeSpanToString(time); }
        }

        [XmlAttribute("Label")]
        public string Name
        {
            get => this.label;
            set => this.label = value;
        }

        [XmlAttribute("Time")]
        public string TimeXml
        {
            // TimeSpan.ToString gives text like "00:01:02.3000000", which TimeSpan.Parse reads
            // back; invalid text throws.
            get { return time.ToString(); }
            set { time = TimeSpan.Parse(value); }
        }

        /// <summary>
        /// Versions below 1.11 are capped at 999.9 s; every version is capped at 12:59:00. For
        /// example, version 1.10 with 20 min gives 999.9 s, and version 1.11 with 14 h gives
        /// 12:59:00.
        /// </summary>
        public static TimeSpan maxTime(decimal version, TimeSpan time)
        {
            if (decimal.Compare(new decimal(1.11), version) > 0 && TimeSpan.Compare(time, new TimeSpan(0, 0, 0, 999,900)) > 0)
                return new TimeSpan(0, 0, 0, 999,900);
            else if (TimeSpan.Compare(time, new TimeSpan(0, 12, 59, 0)) > 0)
                return new TimeSpan(0, 12, 59, 0);
            else
                return time;
        }
    }
}
