using System;

namespace PEX2.Classes
{
    public class ChannelCircuit
    {
        public ChannelCircuit(UnitAbstract unit, int channelIndex) { Unit = unit; }
        public UnitAbstract Unit { get; private set; }
        public string Name { get { return String.Empty; } }
    }
}
