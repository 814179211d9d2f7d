/*
 * Models a six-channel unit whose channel array is written to XML under "Per610Channels" and is
 * stored in the base Channels field. The constructor and the ChannelsPer610 getter both fill that
 * field with numbered empty channels when it is null. stringToTimespan turns user text such as
 * "1:2,3" into a TimeSpan capped by UnitPER610Channel.maxTime for the unit's firmware, and
 * timeSpanToString formats a TimeSpan back at tenth-of-second resolution. copyFrom copies unit and
 * channel settings from another unit; when this unit is Connected, it refuses channel functions or
 * times that the firmware checks reject. getAddresses and getChannels return channel addresses and
 * names in array order.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using PEX2.Resources;

namespace PEX2.Classes.Units
{
    [Serializable()]
    public class UnitPER610 : UnitAbstract
    {
        /// <summary>
        /// Number of channels that prepareChannels creates, which sets the array length.
        /// </summary>
        [XmlIgnore()]
        private int numChannels = 6;
        public UnitPER610()
            : base(UnitTypeEnum.PER610)
        {
            prepareChannels();
        }

        /// <summary>
        /// The setter stores the array in the base Channels, so both views share one array; the
        /// getter's cast needs Channels to hold a UnitPER610Channel array.
        /// </summary>
        [XmlElement("Per610Channels")]
        public UnitPER610Channel[] ChannelsPer610
        {
            get { if (Channels == null) prepareChannels(); return (UnitPER610Channel[]) Channels; }
            set { this.Channels = value; }
        }

        /// <summary>
        /// Example: "1:2.35" becomes "1:2,35", splits to ["1","2","35"] and gives 1 min 2.3 s,
        /// which maxTime then caps. Blank input returns zero without capping.
        /// </summary>
        public TimeSpan stringToTimespan(String timeVal)
        {
            try
            {
                timeVal = timeVal.Trim();
                if (String.IsNullOrEmpty(timeVal))
                {
                    return new TimeSpan(0, 0, 0);
                }

                // Both '.' and ',' are accepted as the decimal separator.
                if (timeVal.Contains('.'))
                {
                    timeVal = timeVal.Replace('.', ',');
                }

                // Ensures the last split part is always the fraction, so "90" becomes "90,0" and
                // gives 90 seconds, which TimeSpan normalizes to 1:30.
                if (!timeVal.Contains(','))
                {
                    timeVal = timeVal + ",0";
                }

                String[] value = timeVal.Split(':', ',');

                // Only the first digit after the separator counts, as tenths: ",35" gives 300 ms.
                // An empty fraction such as "5," makes Substring throw.
                int miliSeconds = 100 * Int32.Parse(value[value.Length - 1].Substring(0,1));
                int seconds = (value.Length > 1) ? int.Parse(value[value.Length - 2]) : 0;
                int minutes = (value.Length > 2) ? int.Parse(value[value.Length - 3]) : 0;
                // Parts before the fourth from the end are ignored.
                int hours = (value.Length > 3) ? int.Parse(value[value.Length - 4]) : 0;

                TimeSpan ret = new TimeSpan(0, hours, minutes, seconds, miliSeconds);
                ret = UnitPER610Channel.maxTime(getFirmwareDec(), ret);
                return ret;

            }
            catch (FormatException ex)
            {
                // The empty-fraction Substring error and the TimeSpan range error are reported
                // with the same message as a parse failure.
                throw new FormatException(Default.errorMustBeANumber, ex);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new FormatException(Default.errorMustBeANumber, ex);
            }
        }

        /// <summary>
        /// Replaces the whole array through the property setter and numbers the channels 0 to 5.
        /// </summary>
        private void prepareChannels()
        {
            this.ChannelsPer610 = new UnitPER610Channel[numChannels];
            for (int i = 0; i < numChannels; i++)
            {
                this.ChannelsPer610[i] = new UnitPER610Channel();
                this.ChannelsPer610[i].ChannelNum = i;
            }
        }

        /// <summary>
        /// Returns one address per channel, in channel index order.
        /// </summary>
        public override int[] getAddresses()
        {
            int[] ret = new int [this.ChannelsPer610.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = this.ChannelsPer610[i].Address;
            }

            return ret;
        }

        public override void copyFrom(UnitAbstract source)
        {
            // A source that is not a UnitPER610 makes this cast throw.
            UnitPER610 s = (UnitPER610)source;
            UnitPER610 p = this;
            if (!Connected) p.Firmware = s.Firmware;
            p.Bank = s.Bank;
            p.DeviceAddress = s.DeviceAddress;
            p.Filter = s.Filter;
            // The label is copied only when it differs from the source Id.
            if (s.Label != s.Id) p.Label = s.Label;
            p.LongPress = s.LongPress;
            // Iterates over the source's length and indexes this unit's array with the same index.
            for (int i = 0; i < s.ChannelsPer610.Length; i++)
            {
                UnitPER610Channel pchannel = p.ChannelsPer610[i];
                UnitPER610Channel schannel = s.ChannelsPer610[i];
                pchannel.Address = schannel.Address;
                // The checks run before each channel is written, so a throw leaves the unit fields
                // and any earlier channels already copied.
                if (this.Connected)
                {
                    if (schannel.channelFunction == PERChannelFunction.Pulse && !this.hasFunctionPulse())
                        throw new NotSupportedException(string.Format(PEX2.Resources.Exceptions.CannotCopyFunctionToOlderFirmware1, Resources.Default.functionPuls));
                    if (schannel.channelFunction == PERChannelFunction.RunDc && !this.hasFunctionRunDC())
                        throw new NotSupportedException(string.Format(PEX2.Resources.Exceptions.CannotCopyFunctionToOlderFirmware1, Resources.Default.functionRunDC));
                    if (!this.isCapableOfTime(schannel.time.TotalSeconds))
                        throw new NotSupportedException(PEX2.Resources.Exceptions.CannotCopyTooLongTimeToOlderFirmware);
                }
                pchannel.channelFunction = schannel.channelFunction;
                pchannel.ChannelNum = schannel.ChannelNum;
                pchannel.channelPair = schannel.channelPair;
                pchannel.Name = schannel.Name;
                pchannel.time = schannel.time;
            }
        }

        /// <summary>
        /// Names are returned in channel order and can be null for unnamed channels.
        /// </summary>
        public override string[] getChannels()
        {
            var ret = new System.Collections.Generic.List<string>();

            foreach (var ch in ChannelsPer610)
            {
                ret.Add(ch.Name);
            }

            return ret.ToArray();
        }



        /// <summary>
        /// Convert timespan to string in format 1,1  or 1:1,1 based on the value
        /// </summary>
        /// <param name="ts">timespan to convert</param>
        /// <returns>string in format 1,1  or 1:1,1 based on the value</returns>
        public static string timeSpanToString(TimeSpan ts)
        {
            // Uses the Hours component, so days are dropped. Parts are not zero-padded and
            // milliseconds are truncated to tenths: 1 min 2.35 s gives "1:2,3", which
            // stringToTimespan reads back.
            if (ts.Hours > 0)
            {
                return ts.Hours + ":" + ts.Minutes + ":" + ts.Seconds + "," + ts.Milliseconds / 100;
            } else if (ts.Minutes > 0)
            {
                return ts.Minutes + ":" + ts.Seconds + "," + ts.Milliseconds / 100;
            }
            else if (ts.Seconds > 0)
            {
                return ts.Seconds + "," + ts.Milliseconds / 100;
            }
            else if (ts.Milliseconds > 0)
            {
                return "0," + ts.Milliseconds / 100;
            }
            else
            {
                return "0,0";
            }
        }
    }
}
