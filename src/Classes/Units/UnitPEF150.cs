using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PEX2;
using PEX2.Classes.Comm;
using PEX2.Classes.Units;
using PEX2.Resources;

namespace PEX2.Classes.Units
{
    /// <summary>
    /// So far POLONEZ2 - PEF150 - only dimmer device
    /// </summary>
    [Serializable]
    public class UnitPEF150 : UnitDimmerAbstract
    {
        /// <summary>
        /// Serialized as an attribute. It defaults to true when the attribute is missing.
        /// </summary>
        [XmlAttribute("DaliPwr")]
        public bool DaliPowerSupply = true;

        /// <summary>
        /// This is a list of all ballasts set on the DALI bus together with described options
        /// Default value is List
        /// </summary>
        [XmlArray("Ballasts"), XmlArrayItem("Ballast")]
        public List<Ballast> ballasts = new List<Ballast>();

        /// <summary>
        /// This constructor is used by xml serialization, which requires default constructor to create an instance
        /// </summary>
        public UnitPEF150()
            : base(UnitTypeEnum.PEF150)
        {
        }

        /// <summary>
        /// This class has an extended structure in contrast with the base UnitDimmerAbstract class
        /// This getter addtiionally testes if the baseclass contains the proper class type
        /// and if not, it creates/sets a new array of UnitPEF150Channel which it returns
        /// </summary>
        [XmlIgnore()]
        public UnitPEF150Channel[] unitPEF150Channel
        {
            // Swaps in a typed array that holds the same element objects, so later direct casts of
            // ChannelsDimmer succeed. Each element must already be a UnitPEF150Channel, otherwise
            // the element cast throws.
            get
            {
                if (typeof(DimmerChannel[]) == ChannelsDimmer.GetType())
                {
                    UnitPEF150Channel[] newA = new UnitPEF150Channel[ChannelsDimmer.Length ];
                    for (int i = 0; i < ChannelsDimmer.Length; i++)
                    {
                        newA[i] = (UnitPEF150Channel)ChannelsDimmer[i];
                    }
                    ChannelsDimmer = newA; 
                    return newA;
                }
                else
                    return (UnitPEF150Channel[])ChannelsDimmer;
            }
        }

        internal override void prepareChannels()
        {
            // Always 15 channels regardless of the unit type, with addresses 1..15 and channel
            // numbers 0..14.
            ChannelsDimmer = new UnitPEF150Channel[15];            
            for (int i = 0; i < 15; i++)
            {
                ChannelsDimmer[i] = new UnitPEF150Channel();
                ChannelsDimmer[i].ChannelNum = i;
                ChannelsDimmer[i].Address = i + 1;// -> with 1 should be proper too
            }
        }

        /// <summary>
        /// Disabled channels are skipped. The result can be shorter than 15, and its indices do not
        /// match channel numbers.
        /// </summary>
        public override int[] getAddresses()
        {
            List<int> retVal = new List<int>();
            foreach (UnitPEF150Channel c in unitPEF150Channel)
            {
                if(!c.enabled)
                    continue;
                retVal.Add(c.Address);
            }
            return retVal.ToArray();

        }

        public override void copyFrom(UnitAbstract source)
        {
            // There is no UnitType check here. A source of another class fails this cast with
            // InvalidCastException, and the firmware function checks of the base class are not
            // applied.
            UnitPEF150 theSource = (UnitPEF150)source;
            UnitPEF150 theDestination = this;

            if (!Connected) theDestination.Firmware = theSource.Firmware;
            theDestination.DaliPowerSupply = theSource.DaliPowerSupply;
            theDestination.Bank = theSource.Bank;
            theDestination.DeviceAddress = theSource.DeviceAddress;
            theDestination.Filter = theSource.Filter;
            // A label equal to the source Id is treated as unset and leaves the destination label
            // untouched.
            if (theSource.Label != theSource.Id)
                theDestination.Label = theSource.Label;
            theDestination.LongPress = theSource.LongPress;
            for (int i = 0; i < theSource.ChannelsDimmer.Length; i++)
            {
                UnitPEF150Channel destChannel = theDestination.unitPEF150Channel[i];
                UnitPEF150Channel sourceChannel = theSource.unitPEF150Channel[i];
                destChannel.enabled = sourceChannel.enabled;
                destChannel.Address = sourceChannel.Address;
                destChannel.channelFunction = sourceChannel.channelFunction;
                destChannel.ChannelNum = sourceChannel.ChannelNum;
                destChannel.interVal = sourceChannel.interVal;
                destChannel.longFade = sourceChannel.longFade;
                destChannel.maxVal = sourceChannel.maxVal;
                destChannel.minVal = sourceChannel.minVal;
                destChannel.shortFade = sourceChannel.shortFade;
                destChannel.Name = sourceChannel.Name;
            }
            // Ballasts are rebuilt as new objects, so later edits to the source list do not reach
            // the destination. Only the short address and channel assignments carry over.
            List<Ballast> sourceBallasts = theSource.ballasts;
            theDestination.ballasts = new List<Ballast>();
            foreach (Ballast b in sourceBallasts)
            {
                Ballast b2 = new Ballast(b.shortAddress);
                foreach (int chNum in b.assignedToChannelNum)
                    b2.assignedToChannelNum.Add(chNum);
                theDestination.ballasts.Add(b2);
            }

        }

        public UnitPEF150Channel buttonAssignedTo(Pef150button button)
        {
            // The first channel with an explicit assignment wins. Without one, button1 falls back
            // to channel 0 and button2 to channel 1; any other button returns null.
            foreach (UnitPEF150Channel chan in this.unitPEF150Channel)
            {
                if (chan.buttonAssigned == button)
                    return chan;
            }
            switch (button)
            {
                case Pef150button.button1:
                    //default implicit button1 is assigned to channel1
                    return unitPEF150Channel[0];
                case Pef150button.button2:
                    //default implicit button2 is assigned to channel2
                    return unitPEF150Channel[1];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns button the the given channel is set to.
        /// </summary>
        /// <param name="chan"></param>
        /// <returns></returns>
        public Pef150button channelAssingedTo(UnitPEF150Channel chan)
        {
            return chan.buttonAssigned;
        }

        /// <summary>
        /// Get free DALI Address from the ballast list. If no free address can be
        /// found an OverflowException is thrown
        /// </summary>
        /// <param name="ballasts">DALI list</param>
        /// <returns>A valid DALI address - short number 0..63</returns>
        internal static int getFreeDaliAddress(List<Ballast> ballasts)
        {
            //find any free short number
            for (int i = 0; i < 64 ; i++)
            {
                // Returns the lowest free address. For example, ballasts at 0, 1 and 3 yield 2,
                // and 64 used addresses throw OverflowException.
                if (isValidDaliAddress(ballasts, i))
                {
                    return i;
                }
            }
            throw new OverflowException(Exceptions.DaliUnableToFindShortAddress);
        }

        /// <summary>
        /// Returns valid DALI address, which means address that is not used on DALI bus
        /// It also controls for proper range 0..63
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static bool isValidDaliAddress(List<Ballast> ballasts, int address)
        {
            // Addresses outside 0..63 are never valid, whatever the list holds.
            if (address < 0 || address > 63)
                return false;
            foreach (Ballast b in ballasts)
            {
                if (b.shortAddress == address)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Find all ballast assigned to given channel
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static Ballast[] getChannelsBallast(List<Ballast> ballasts, UnitPEF150Channel channel)
        {

            List<Ballast> retVal = new List<Ballast>();
            foreach (Ballast b in ballasts)
            {
                // A ballast can be assigned to several channels, so it can appear in the results
                // for more than one channel.
                if (b.assignedToChannelNum.Contains(channel.ChannelNum))
                    retVal.Add(b);
            }
            return retVal.ToArray();
        }

        public bool AllowsChangeButtonsChannel()
        {
            // Decimal comparison against 1.09. For example, firmware 1.10 gives true and 1.08
            // gives false.
            if (1.09M.CompareTo(getFirmwareDec()) <= 0)
                return true;
            return false;
        }
    }
}
