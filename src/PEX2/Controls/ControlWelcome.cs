namespace PEX2.Controls
{
    public class ControlWelcome : ControlUnitAbstract
    {
    }
}
