/*
 * Names which PEF150 button is meant, with zero for none.
 */
using PEX2;
namespace PEX2.Classes.Units
{
    #region Data pro PEF150's functions...
    public enum Pef150button
    {
        none = 0, button1 = 1, button2 = 2
    }
    #endregion
}
