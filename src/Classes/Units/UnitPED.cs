/*
 * Declares a dimmer unit whose type goes to the base class; the parameterless constructor exists
 * only for XML loading.
 */
using System;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    [Serializable]
    public class UnitPED : UnitDimmerAbstract
    {
        public UnitPED(UnitTypeEnum unitType)
            : base(unitType)
        {
        }
        [Obsolete("For xml serialization only")]
        public UnitPED()
        { }
    }
}
