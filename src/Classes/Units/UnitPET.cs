using System;
using PEX2.Resources;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class UnitPET : UnitDimmerAbstract
    {
        /// <summary>
        /// Default constructor for loading from file and new project creation
        /// </summary>
        public UnitPET()
            : base(UnitTypeEnum.PET105)
        { }
        /// <summary>
        /// This constructor is used for choosing the right channel type (PET102 vs. PET105)
        /// </summary>
        public UnitPET(UnitTypeEnum unitType)
            : base(unitType)
        {
            // Only the two PET types are accepted; any other type throws here, after the base
            // constructor has already run.
            if (unitType != UnitTypeEnum.PET102 && unitType != UnitTypeEnum.PET105)
                throw new NotSupportedException("UnitPET accepts only PET102 or PET105 unitType.");
        }
    }
}
