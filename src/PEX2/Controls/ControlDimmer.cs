using PEX2.Classes;
namespace PEX2.Controls
{
    public class ControlDimmer : ControlUnitAbstract
    {
        public ControlDimmer(StatusBarLine statusBar) : base(statusBar) { }
    }
}
