/*
 * Base for dimmer units, which keep their channels as DimmerChannel objects in the base class's
 * Channels array. prepareChannels fills that array with default channels from the unit type. The
 * ChannelsDimmer property builds them when needed and exposes them typed for reading and for XML.
 * getAddresses and getChannels read the channels in array order, and copyFrom copies unit and
 * channel data from a unit of the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PEX2.Classes.Comm;
using PEX2.Resources;
using System.Xml.Serialization;
using PEX2;
using PEX2.Classes;

namespace PEX2.Classes.Units
{
    [Serializable]
    public abstract class UnitDimmerAbstract : UnitAbstract
    {
        /// <summary>
        /// Both constructors call prepareChannels. Because it is virtual, a derived override runs
        /// here before the derived constructor body.
        /// </summary>
        [Obsolete("For xml serialization only")]
        public UnitDimmerAbstract() : base() 
        {
            prepareChannels();
        }

        public UnitDimmerAbstract(UnitTypeEnum unitType) : base(unitType)
        {
            prepareChannels();
        }

        
        /// <summary>
        /// Shows addresses and channels
        /// </summary>
        [XmlElement("DimmerChannels")]
        public DimmerChannel[] ChannelsDimmer
        {
            get
            {
                // Builds default channels if none are set yet, so reading this property never
                // returns a null array when the base array is empty.
                if (Channels == null) prepareChannels();
                return (DimmerChannel[])Channels;
            }

            // Writes straight into the base Channels array. XML loading replaces the default
            // channels through this setter.
            set
            {
                Channels = value;
            }
        }

        /// <summary>
        /// Method for setting default values of addresses and selecting proper channels
        /// </summary>
        internal virtual void prepareChannels()
        {
            // Channel numbers start at 0 and addresses start at 1. For example, if numChannels
            // returns 4, the channels are numbered 0 to 3 with addresses 1 to 4.
            int numOfChannels = numChannels(UnitType);
            ChannelsDimmer = new DimmerChannel[numOfChannels];
            for (int i = 0; i < numOfChannels; i++)
            {

                ChannelsDimmer[i] = new DimmerChannel();
                ChannelsDimmer[i].ChannelNum = i;
                ChannelsDimmer[i].Address = i + 1;// -> with 1 should be proper too
            }
        }

        public override int[] getAddresses()
        {
            if (ChannelsDimmer == null)
                prepareChannels();
            // Returns one address per channel, in channel-array order.
            int[] addresses = new int[ChannelsDimmer.Length];
            for (int i = 0; i < addresses.Length; i++)
            {
                addresses[i] = ChannelsDimmer[i].Address;
            }
            return addresses;
        }


        /// <summary>
        /// Copy contends of the unit to this unit
        /// Copying other then source UnitType is warranted to fail.
        /// </summary>
        /// <param name="source"></param>
        public override void copyFrom(UnitAbstract source)
        {
            // Units of different types are refused before any field is changed.
            if (this.UnitType != source.UnitType) 
                throw new InvalidOperationException("Trying to copy to another type of unit is bad!");
            
            UnitDimmerAbstract theSource = (UnitDimmerAbstract)source;
            UnitDimmerAbstract theDestination = this;

            // While connected, the destination keeps its own Firmware. The feature checks below
            // are then made against that firmware.
            if (!Connected) theDestination.Firmware = theSource.Firmware;
            theDestination.Bank = theSource.Bank;
            theDestination.DeviceAddress = theSource.DeviceAddress;
            theDestination.Filter = theSource.Filter;
            theDestination.Label = theSource.Label;
            theDestination.LongPress = theSource.LongPress;
            // The loop runs over the source's channel count and indexes the destination with the
            // same positions.
            for (int i = 0; i < theSource.ChannelsDimmer.Length; i++)
            {
                DimmerChannel destChannel = theDestination.ChannelsDimmer[i];
                DimmerChannel sourceChannel = theSource.ChannelsDimmer[i];
                destChannel.Address = sourceChannel.Address;
                // A NotSupportedException here leaves the unit fields above, and any earlier
                // channels, already overwritten.
                if (this.Connected)
                {
                    //check whether new firmware supports given function
                    if (sourceChannel.channelFunction == DimmerChannelFunction.ThreeButton && !hasFunctionThreeButton())
                        throw new NotSupportedException(string.Format(Resources.Exceptions.CannotCopyFunctionToOlderFirmware1, Default.functionThreeButton));
                    if (sourceChannel.channelFunction == DimmerChannelFunction.Fluorescent && !hasFunctionFluorescent())
                        throw new NotSupportedException(string.Format(Resources.Exceptions.CannotCopyFunctionToOlderFirmware1, Default.functionFluorescent));
                }
                destChannel.channelFunction = sourceChannel.channelFunction;
                destChannel.ChannelNum = sourceChannel.ChannelNum;
                destChannel.interVal = sourceChannel.interVal;
                destChannel.longFade = sourceChannel.longFade;
                destChannel.maxVal = sourceChannel.maxVal;
                destChannel.minVal = sourceChannel.minVal;
                destChannel.shortFade = sourceChannel.shortFade;
                destChannel.Name = sourceChannel.Name;
            }
        }

        /// <summary>
        /// Returns channel names in array order, with one entry per channel even when a name is
        /// null or repeated.
        /// </summary>
        public override string[] getChannels()
        {
            List<string> channels = new List<string>();
            foreach (DimmerChannel dc in ChannelsDimmer)
	        {
                channels.Add(dc.Name);
	        }
            return channels.ToArray();
        }
    }
}
