using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace PEX2.Classes.Units
{
    [Serializable]
    public sealed class Ballast : IComparable<Ballast>
    {
        /// <summary>
        /// Channel numbers this ballast is assigned to. Each one is serialized as a repeated
        /// Channel element.
        /// </summary>
        [XmlElement("Channel")]
        public List<int> assignedToChannelNum = new List<int>();

        private int _shortAddress;
        private bool _lampBroken;
        private bool _newBallast;
        private bool _connected;

        /// <summary>
        /// Ballast is used by PEF150 unit, ballasts with shortAddress 0..15
        /// </summary>
        public Ballast()
        {

        }

        /// <summary>
        /// New instance of Ballast, sets ShortAddress of a ballast to a antered valuue
        /// </summary>
        /// <param name="shortAddress">Short (DALI) address of a ballast please use (0..15) as assumed by PEF150 protocol</param>
        public Ballast(int shortAddress)
        {
            this.shortAddress = shortAddress;
        }


        /// <summary>
        /// PEF150 address of a ballast - please use (0..15) as assumed by PEF150 protocol
        /// </summary>
        [XmlAttribute("ShortAddress")]
        public int shortAddress
        {
            get { return _shortAddress; }
            set { _shortAddress = value; }
        }

        /// <summary>
        /// If PEX2 detects it as true, it will show a error to user
        /// </summary>
        [XmlIgnore]
        public bool lampBroken
        {
            get { return _lampBroken; }
            set { _lampBroken = value; }
        }

        /// <summary>
        /// If PEX2 detects it as true, it will show a warning to user
        /// </summary>
        [XmlIgnore]
        public bool newBallast
        {
            get { return _newBallast; }
            set { _newBallast = value; }
        }

        /// <summary>
        /// If true, this ballast is connected to PEX unit
        /// </summary>
        [XmlIgnore]
        public bool connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        /// <summary>
        /// Short (DALI) address of a ballast please use (0..15) as assumed by PEF150 protocol
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows only the short address, e.g. "7", matching how ballasts are compared and
            // hashed.
            return shortAddress.ToString();
        }

        #region interface IComparable

        /// <summary>
        /// Sorts by shortAddress, ascending. other must not be null, since its shortAddress is read
        /// without a check.
        /// </summary>
        int IComparable<Ballast>.CompareTo(Ballast other)
        {
            if (other.shortAddress > shortAddress) return -1;
            if (other.shortAddress < shortAddress) return 1;
            return 0;
        }

        #endregion interface IComparable


        #region operators

        /// <summary>
        /// Equality uses only shortAddress, so the status flags and channel list do not count. Two
        /// nulls are equal and one null is not. The casts to object keep the null checks from
        /// calling this operator again.
        /// </summary>
        public static bool operator ==(Ballast b1, Ballast b2)
        {
            if ((object)b1 == null && (object)b2 == null) return true;
            if ((object)b1 == null) return false;
            if ((object)b2 == null) return false;

            return b1.shortAddress == b2.shortAddress;
        }

        /// <summary>
        /// If either side is null, both &lt; and &gt; return false, so a null is neither smaller
        /// nor larger.
        /// </summary>
        public static bool operator <(Ballast b1, Ballast b2)
        {
            if ((object)b1 == null) return false;
            if ((object)b2 == null) return false;

            return b1.shortAddress < b2.shortAddress;
        }

        public static bool operator >(Ballast b1, Ballast b2)
        {
            if ((object)b1 == null) return false;
            if ((object)b2 == null) return false;

            return b1.shortAddress > b2.shortAddress;
        }

        public static bool operator !=(Ballast b1, Ballast b2)
        {
            return !(b1 == b2);
        }

        public override bool Equals(object obj)
        {
            // Delegates to ==, so null or any non-Ballast object gives false.
            return obj is Ballast && this == (Ballast)obj;
        }

        /// <summary>
        /// Hashes the same field that == compares, so equal ballasts share a hash in sets and
        /// dictionary keys.
        /// </summary>
        public override int GetHashCode()
        {
            return shortAddress.GetHashCode();
        }

        #endregion
    }
}
