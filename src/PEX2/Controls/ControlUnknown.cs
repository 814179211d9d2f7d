namespace PEX2.Controls
{
    public class ControlUnknown : ControlUnitAbstract
    {
    }
}
