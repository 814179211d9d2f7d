using System;
using System.Xml.Serialization;

namespace PEX2.Classes.Units
{
    /// <summary>
    /// PEF200 two channel dimmer
    /// </summary>
    [Serializable]
    public class UnitPEF200 : UnitDimmerAbstract
    {
        public UnitPEF200()
            : base(UnitTypeEnum.PEF200)
        {
        }
    }
}
