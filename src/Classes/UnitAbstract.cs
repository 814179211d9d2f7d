using System;
using PEX2.Classes.Units;
using System.Xml.Serialization;
using PEX2.Classes;
using System.Globalization;
using PEX2.Resources;

namespace PEX2.Classes
{
    /// <summary>
    ///An abstract class of all units in a project.
    /// </summary>
    /// <remarks>Includes all shared information for different units.</remarks>
    [Serializable]
    [XmlType(TypeName = "Unit")]
    public abstract class UnitAbstract : IUnit
    {
        /// <summary>
        /// Newest firmware available for any Unit
        /// </summary>          
        public const string NewestFirmware = @"2.0";

        /// <summary>
        /// Intensity and fade information - Channles in a UnitAbstract class 
        /// </summary>
        [XmlIgnore]
        public IChannel[] Channels;

        #region properties

        /// <summary>
        /// Backing field for Label and LabelXml. Empty means the unit has no own label and shows
        /// its Id.
        /// </summary>
        private string label;

        /// <summary>
        /// Status of the controler after validation of values.
        /// </summary>
        /// <value><c>true</c> if is in error state; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool isInErrorState = false;

        /// <summary>
        /// Bank of a unit - Important for PEW200 units (fw below 1.11) to easy adressing. Common sense is to set all lights for example to bank 0.
        /// </summary>
        [XmlAttribute("Bank")]
        public int Bank { get; set; }

        /// <summary>
        /// Unit type.
        /// </summary>
        [XmlAttribute("UnitType")]
        public UnitTypeEnum UnitType { get; set; }


        /// <summary>
        /// <para>Serial number - will be written on unit label under DALI address usually starting with  sometehing.</para>
        /// <para>PEF150: Does not have any Id field visible on unit.</para>
        /// </summary>
        [XmlAttribute("Id")]
        public string Id { get; set; }

        /// <summary>
        /// <para>PED108: How long key must be pressed without intensity alteration before switching state to 
        /// another style of control. Time in seconds from 2 to 9.</para>
        /// <para>PED202: How long key must be pressed without intensity alteration before being able to 
        /// check next filed. Nor used.</para>
        /// <para>Adjustable as a step of 0.1 seconds</para>
        ///<para>NOT APPLICABLE FOR PEF PUSH BUTTONS OR PEW200-12 (F.W. belows 1.11)</para>
        /// </summary>
        /// <remarks>FilterTime </remarks>
        [XmlAttribute("Filter")]
        public int Filter { get; set; }

        /// <summary>
        ///<para>Defines time how long button on PED108 must be pressed before entering another operation mode. 
        /// Measured in seconds.</para>
        ///<para>NOT APPLICABLE FOR PEF PUSH BUTTONS OR PEW200-12 (F.W. belows 1.11)</para>
        /// </summary>
        /// <remarks>LongTime</remarks>
        [XmlAttribute("LongPress")]
        public int LongPress { get; set; }


        /// <summary>
        /// Device Address - if left blank, autoset to the first channel address (DALI CUES).
        /// </summary>
        [XmlAttribute("DeviceAddress")]
        public int DeviceAddress { get; set; }

        /// <summary>
        /// Firmware version. Must be complient to 
        /// PEF150:Invalid
        /// </summary>
        [XmlAttribute("Firmware")]
        public string Firmware { get; set; }

        /// <summary>
        /// <para>Describes a device 
        /// Is implicitely set to Id value if left blank on custom getter.</para>
        /// </summary>
        /// <value>Device label</value>
        [XmlIgnore]
        public string Label
        {
            get
            {
                // With no own label the Id is shown, which is null if Id is unset.
                if (string.IsNullOrEmpty(label)) return Id;
                else return label;
            }
            set
            {
                label = value;
            }
        }

        /// <summary>
        /// <para>Described a device for customer usage</para>
        /// <para>Returns null if label is empty.</para>
        /// </summary>
        /// <remarks>Used to keep XML documents smaller as possible.</remarks>
        [XmlAttribute("Label")]
        public string LabelXml
        {
            get
            {
                // Null makes XmlSerializer omit the attribute, keeping unlabeled units' XML
                // smaller.
                if (string.IsNullOrEmpty(label)) return null;
                else return label;
            }
            set
            {
                // A label equal to Id is stored as empty, so it is not saved and keeps following
                // Id if Id changes.
                if (string.IsNullOrEmpty(value) || value == Id) label = string.Empty;
                else label = value;
            }
        }

        /// <summary>
        /// Gets or sets the protocol used and paramenters to operate it E.g. open port, com port
        /// </summary>
        /// <value>The protocol used.</value>
        [XmlIgnore]
        public ProtocolAbstract Protocol { get; set; }


        /// <summary>
        /// Is compunication with unit adjusted on Connect class GUI.
        /// </summary>
        [XmlIgnore]
        public bool Connected { get; set; }

        /// <summary>
        /// If false, unit was not detected or was deleted by the user when communicating with pex unit.
        /// </summary>
        [XmlIgnore]
        public virtual bool Active { get; set; }

        /// <summary>
        /// Unit is created manually and do not exist in PEX unit.
        /// </summary>
        [XmlIgnore]
        public bool NewUnit { get; set; }


        /// <summary>
        /// Sets a property to capable of OnlineModeActivation - must be supported by hardware to be set to active
        /// </summary>
        [XmlIgnore]
        public bool OnlineModeActivated
        {
            get
            {
                return onlineModeActivated;
            }
            set
            {
                // Only firmware 2.0 or newer can hold true. The stored value is not recomputed
                // when Firmware changes later.
                if (isCapableOfOnlineMode()) onlineModeActivated = value;
                else onlineModeActivated = false;
            }
        }

        #endregion properties


        #region constructors

        /// <summary>
        /// <b>For xml serialization only. </b>
        /// </summary>
        [Obsolete(@"For xml serialization only")]
        public UnitAbstract()
        {
            // getDeviceAddress treats -1 as blank and derives the address from the first channel.
            DeviceAddress = -1; //only to differ deserialized values from default values
        }

        /// <summary>
        /// Primal constructor used for inicialisation of any unit type.
        /// </summary>
        /// <param name="unitType">Type of unit.</param>
        public UnitAbstract(UnitTypeEnum unitType)
        {
            UnitType = unitType;
            DeviceAddress = -1; //only to differ deserialized values from default values
        }

        #endregion constructors


        #region statics

        /// <summary>
        /// Gives the 1-based cue of a 0-based channel, with each device address owning a block of
        /// numChannels cues. Device 3, channel 1 of 2 gives 3*2+1+1 = 8.
        /// </summary>
        internal static int addressCue(int deviceAddress, int channel, int numChannels)
        {
            return (channel + deviceAddress * numChannels) + 1;
        }

        /// <summary>
        /// PEX2: Get number of channels in a given Unit type
        /// </summary>
        /// <param name="unitType">Unit type</param>
        public static int numChannels(UnitTypeEnum unitType)
        {
            // Types not listed, PEW200 and PEE120 included, throw NotSupportedException.
            switch (unitType)
            {
                case (UnitTypeEnum.PED108):
                    return 1;
                case (UnitTypeEnum.PET102):
                    return 1;
                case (UnitTypeEnum.PET105):
                    return 1;
                case (UnitTypeEnum.PEA208):
                    return 2;
                case (UnitTypeEnum.PED202):
                    return 2;
                case (UnitTypeEnum.PEF200):
                    return 2;
                case (UnitTypeEnum.PER610):
                    return 6;
                case (UnitTypeEnum.PEF150):
                    return 15;
                default:
                    throw new NotSupportedException(string.Format(Exceptions.ProgramError1,
                        @"Wrong channels inicialization! \n Bad unitType (" + unitType + ")in UnitDataAbstract prepareChannels()"));
            }
        }

        /// <summary>
        /// Max address of a device in FW of a unit - eq. PEF150 has all addresses from 0 to 15, while unit like PEW200-12 has addresses from 0..95
        /// </summary>
        /// <param name="unitType">Type of PEX device.</param>
        /// <returns>Maximum adress of a device</returns>
        public static int maxAddress(UnitTypeEnum unitType)
        {
            // Every type not listed, PEF150 and PER610 included, gets 96.
            switch (unitType)
            {
                case (UnitTypeEnum.PEA208):
                    return 32;
                case (UnitTypeEnum.PED108):
                    return 32;
                case (UnitTypeEnum.PED202):
                    return 32;
                case (UnitTypeEnum.PEF200):
                    return 32;
                case (UnitTypeEnum.PET102):
                    return 32;
                case (UnitTypeEnum.PET105):
                    return 32;
                default:
                    return 96;
            }

        }

        /// <summary>
        /// Max allowed address for a unit (PEF150: 15, PES200: 80, etc.).
        /// </summary>
        /// <param name="unitType">Type of PEX unit.</param>
        /// <returns>Max numbe possible</returns>
        public static int maxDeviceAddress(UnitTypeEnum unitType)
        {
            // PEF150 and every other type not listed throw NotSupportedException.
            switch (unitType)
            {
                case (UnitTypeEnum.PED108):
                    return 31;
                case (UnitTypeEnum.PET102):
                    return 31;
                case (UnitTypeEnum.PET105):
                    return 31;
                case (UnitTypeEnum.PEA208):
                    return 15;
                case (UnitTypeEnum.PED202):
                    return 15;
                case (UnitTypeEnum.PEF200):
                    return 15;
                case (UnitTypeEnum.PER610):
                    return 15;
                default:
                    throw new NotSupportedException(string.Format(Exceptions.ProgramError1,
                        @"Wrong device address inicialization! \n Bad unitType (" + unitType +
                        ")in UnitDataAbstract maxDeviceAddress"));
            }
        }

        /// <summary>
        /// Returns true for PER610, PEW200 and PEE120 unit types. 
        /// </summary>
        /// <returns>True if unit type is PER610, PEW200 or PEE120.</returns>
        public static bool isDigitalType(UnitTypeEnum unitType)
        {
            if (unitType == UnitTypeEnum.PER610 ||
                unitType == UnitTypeEnum.PEW200 ||
                unitType == UnitTypeEnum.PEE120)
                return true;
            return false;
        }

        internal static bool changeSerialCondition(object value)
        {
            // A null value also fails this check and gives false.
            if (!typeof(UnitAbstract).IsInstanceOfType(value)) return false;

            if (!((UnitAbstract)value).Active) return false; //grid editing is not availible on non active(not detected by PEX) Units - not effective relates to units that are in project
            if (((UnitAbstract)value).Connected) return false; //you need to disconnect before changing (grid editing is not availible - PEX still unaware of seiral number of unit, because it was not redetected after seiral port change - graphical interface must be locked)
            return true;
        }

        internal static bool changeLabelCondition(object value)
        {
            if (!typeof(UnitAbstract).IsInstanceOfType(value)) return false; //do not allow to change imaginary units
            if (!((UnitAbstract)value).Active) return false; //changing of a label is not allowed for disconeccted unit (NOT ACTIVE)
            return true;

        }

        #endregion statics


        /// <summary>
        /// Gets the addresses.
        /// </summary>
        /// <returns>array of addresses of the unit</returns>
        public abstract int[] getAddresses();

        /// <summary>
        /// Copies all properties of another (source) unit data to this instance.
        /// </summary>
        /// <param name="source">Source of data.</param>
        public abstract void copyFrom(UnitAbstract source);

        /// <summary>
        /// Gets the channels.
        /// </summary>
        /// <returns>array of channels that contains a string discription of unit and function it's performing</returns>
        public abstract string[] getChannels();


        /// <summary>
        /// Determines what direction of synchronization is required for this unit
        /// Determined by comparison of PEX and XML unit data with AddProject method
        /// </summary>
        [XmlIgnore]
        public synchronizationDirection syncDirection = synchronizationDirection.Unknown;

        /// <summary>
        /// Error message - used to everything that need to be displayed to user.
        /// </summary>
        [XmlIgnore]
        public string errorMessage = String.Empty;

        private Boolean onlineModeActivated = false;

        /// <summary>
        /// Gets the device address (calculated if blank (-1) on main screen!)
        /// </summary>
        /// <returns>returns the calculated device address if DeviceAddress field is blank (-1),
        /// otherwise returns DeviceAddress</returns>
        public int getDeviceAddress()
        {
            // An address is derived only when it is blank (-1) and channels are present; it
            // matches addressCue for channel 0. First address 9 with 2 channels gives ceil(8/2) =
            // 4, and addressCue(4, 0, 2) is 9. An unaligned address rounds up: 10 gives 5. Without
            // channels -1 is returned.
            if (Channels != null && Channels.Length > 0 && DeviceAddress == -1)
                return (int)Math.Ceiling((double)(Channels[0].Address - 1) / Channels.Length);
            return DeviceAddress;
        }

        /// <summary>
        /// Gets the firmware version
        /// </summary>
        /// <returns>version number of firmware with two decimal places</returns>
        public decimal getFirmwareDec()
        {
            // Null firmware reads as 0, so every version-gated check below fails and the 999.9 s
            // limit applies.
            if (Firmware == null) return new decimal(0);

            // Cloned because the current culture's format may be read-only and must not be
            // changed. The dot separator makes "1.10" parse as 1.10 in cultures that use a comma.
            NumberFormatInfo numberFormatInfo = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            numberFormatInfo.NumberDecimalSeparator = ".";

            try
            {
                return decimal.Parse(Firmware, numberFormatInfo);
            }
            catch (FormatException ex)
            {
                // Unparseable firmware is only reported as a warning and is then treated like no
                // firmware.
                ExceptionHandler.handleThis(ex, statusMessageType.Warning);
                return new decimal(0);
            }
        }



        /// <summary>
        /// Returns true if is PES200 or PEF200 and is capable handling the time using unit control panel. 
        /// PES200 Firmware with version below 1.11 cannot handle more than 999,9seconds
        /// </summary>
        /// <param name="value">The time in seconds.</param>
        /// <returns>True if is time value is correct.</returns>
        public bool isCapableOfTime(double value)
        {
            //anything over 999.9 sec is not capable
            if (value > 999.9 && getFirmwareDec() < new decimal(1.11)) return false;

            //anything over 46740 is not capable
            if (value > 46740) return false;

            // Anything above 999.9 s needs firmware 1.11 or newer, and anything above 46740 s is
            // never accepted. Values equal to either limit pass.
            return true;
        }

        /// <summary>
        /// Returns true if Unit supports online mode (real time update of channels fade and dimm)
        /// </summary>
        /// <returns>True if unit support online mode</returns>
        public bool isCapableOfOnlineMode()
        {
            // Online mode needs firmware 2.0 or newer: "2.0" passes, "1.99" does not.
            if (new decimal(2.0) <= getFirmwareDec()) return true;
            return false;
        }
        /// <summary>
        /// Returns true if selected unit (until 2.0 it's only PER610) has portocol needed to send fading to channel when when receiving RUN and RUN_DC unit messages
        /// </summary>
        /// <returns>True if PER610 and Firmware 1.09 or higher</returns>
        public bool hasFunctionRunDC()
        {
            // new decimal(double) rounds to 15 significant digits, so 1.09 here is exact and
            // firmware "1.09" passes.
            if (UnitType == UnitTypeEnum.PER610 && new decimal(1.09) <= getFirmwareDec()) return true;
            return false;
        }

        /// <summary>
        /// Returns true if selected unit (until 2.0 it's only PER610) supports pulse intensity function
        /// </summary>
        /// <returns>True if PER610 and Firmware is 1.10 or higher</returns>
        public bool hasFunctionPulse()
        {
            // Trailing zeros do not affect decimal comparison, so "1.10" and "1.1" both pass.
            if (UnitType == UnitTypeEnum.PER610 && new decimal(1.10) <= getFirmwareDec()) return true;
            return false;
        }

        /// <summary>
        /// Returns true if PEX unit has capability of handling three buttons
        /// </summary>
        /// <returns></returns>
        public bool hasFunctionThreeButton()
        {
            // Thresholds differ by type. Types not listed never have the function.
            if (UnitType == UnitTypeEnum.PED108 && new decimal(1.06) <= getFirmwareDec()) return true;
            if (UnitType == UnitTypeEnum.PET102 && new decimal(1.03) <= getFirmwareDec()) return true;
            if (UnitType == UnitTypeEnum.PET105 && new decimal(1.03) <= getFirmwareDec()) return true;
            return false;
        }

        /// <summary>
        /// Returns true if PEX has function of toggling channel with only one button
        /// </summary>
        /// <returns></returns>
        public bool hasFunctionOneButton()
        {
            if (UnitType == UnitTypeEnum.PED202 && new decimal(1.06) <= getFirmwareDec()) return true;
            if (UnitType == UnitTypeEnum.PET102 && new decimal(1.03) <= getFirmwareDec()) return true;
            if (UnitType == UnitTypeEnum.PET105 && new decimal(1.03) <= getFirmwareDec()) return true;
            // PED108 needs 1.08 here, later than the 1.06 it needs for three-button control.
            if (UnitType == UnitTypeEnum.PED108 && new decimal(1.08) <= getFirmwareDec()) return true;
            return false;
        }

        /// <summary>
        /// Returns true if selected unitsupports function Fluorescent 
        /// </summary>
        /// <returns>True if PED202 and Firmware 1.03 or higher</returns>
        public bool hasFunctionFluorescent()
        {
            if (UnitType == UnitTypeEnum.PED202 && new decimal(1.03) <= getFirmwareDec()) return true;
            return false;
        }

        /// <summary>
        /// Checks channel addresses range of a specific unit model (bottom ranges are set at the time of creating the instance of unit).
        /// </summary>
        /// <returns>True if all channel addresses are in allowed range.</returns>
        public virtual bool checkUnit()
        {
            // State is reset first so it reflects only this check, and messages then collect one
            // line per bad channel. Channels must be set, or the loop throws.
            errorMessage = string.Empty;
            isInErrorState = false;

            foreach (IChannel ch in Channels)
            {
                // The valid range is 1 to maxAddress inclusive. Channel numbers in the message are
                // shown 1-based.
                if (ch.Address > UnitAbstract.maxAddress(UnitType) || ch.Address <= 0)
                {
                    errorMessage += string.Format(Exceptions.AddressOutOfRangeDimmer2, ch.ChannelNum + 1, ch.Address) + System.Environment.NewLine;
                    isInErrorState = true;
                }
            }
            return !isInErrorState;
        }

        internal virtual string getCaption()
        {
            // The caption is the type caption, a comma, then Label in double quotes, which shows
            // Id when no label is set.
            string labelString = ", \"" + Label + "\"";

            switch (UnitType)
            {
                case UnitTypeEnum.PED202:
                    return Default.lblCaptionPED202 + labelString;
                case UnitTypeEnum.PED108:
                    return Default.lblCaptionPED108 + labelString;
                case UnitTypeEnum.PEF200:
                    return Default.lblCaptionPEF200 + labelString;
                case UnitTypeEnum.PET102:
                    return Default.lblCaptionPET102 + labelString;
                case UnitTypeEnum.PET105:
                    return Default.lblCaptionPET105 + labelString;
                case UnitTypeEnum.PEA208:
                    return Default.lblCaptionPEA208 + labelString;
                case UnitTypeEnum.PEF150:
                    return Default.lblCaptionPEF150 + labelString;
                case UnitTypeEnum.PER610:
                    return Default.lblCaptionPER610 + labelString;
                default:
                    // Types without a caption get fixed text rather than an exception.
                    return @"VALUE MISSING";
            }
        }

        internal virtual string getSerialNumText()
        {
            switch (UnitType)
            {
                case UnitTypeEnum.PED202:
                    // Each type puts its own fixed prefix before Id. PET102, PET105, PEA208 and
                    // PEF150 share the same prefix.
                    return Default.lblSerialNum + @" CS0165." + Id;
                case UnitTypeEnum.PED108:
                    return Default.lblSerialNum + @" CS0164." + Id;
                case UnitTypeEnum.PEF200:
                    return Default.lblSerialNum + @" CS0166." + Id;
                case UnitTypeEnum.PET102:
                    return Default.lblSerialNum + @" CS0xxxx." + Id;
                case UnitTypeEnum.PET105:
                    return Default.lblSerialNum + @" CS0xxxx." + Id;
                case UnitTypeEnum.PEA208:
                    return Default.lblSerialNum + @" CS0xxxx." + Id;
                case UnitTypeEnum.PEF150:
                    return Default.lblSerialNum + @" CS0xxxx." + Id;
                case UnitTypeEnum.PER610:
                    return Default.lblSerialNum + @" CS0167." + Id;
                default:
                    return @"Missing value";
            }
        }
    }
}
