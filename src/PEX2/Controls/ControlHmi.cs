using System;
using PEX2.Classes;
using PEX2.Classes.Units;
namespace PEX2.Controls
{
    public class ControlHmi : ControlUnitAbstract
    {
        public Project project { get; set; }
        public event EventHandler TreeListUpdated;
        public void loadUnit(Hmi hmi) { }
    }
}
