/*
 * Represents a unit of unknown type that carries only a free-text description. It reports no
 * addresses or channels, and copyFrom takes the description only from another UnitUnknown.
 */
namespace PEX2.Classes.Units
{
    public class UnitUnknown : UnitAbstract
    {

        public UnitUnknown() : base(UnitTypeEnum.Unknown)
        {
            
        }

        public string description { get; set; }

        public UnitUnknown(string description) : base(UnitTypeEnum.Unknown)
        {
            this.description = description;
        }

        public override int[] getAddresses()
        {
            return new int[] { };
        }

        public override void copyFrom(UnitAbstract source)
        {
            if (source is UnitUnknown)
                this.description = (source as UnitUnknown).description;
        }

        public override string[] getChannels()
        {
            return new string[] { };
        }
    }
}
