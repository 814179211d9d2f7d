/*
 * Serializable subclass of UnitDimmerAbstract whose constructor passes PEA208 to its base.
 */
using System;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class UnitPEA : UnitDimmerAbstract
    {
        public UnitPEA()
            : base(UnitTypeEnum.PEA208)
        {
        }
    }
}
