using System.Windows.Forms;
using PEX2.Classes;
using System.Timers;
using PEX2.Classes.Units;

namespace PEX2.Controls
{
    /// <summary>
    /// Common operations of unit editing controls
    /// </summary>
    internal interface IControlUnitAbstract
    {
        bool wasChanged();
        /// <summary>
        /// loadUnitDlg has the same signature as loadUnit and loadAndSelectUnit, so either can be
        /// bound to it.
        /// </summary>
        void loadAndSelectUnit(UnitAbstract unit);
        void loadUnit(UnitAbstract unit);
        void saveUnit();
        void reloadUnit();
        void reloadForceUnit(UnitAbstract unit);
        bool closingUnit();
        void disable(bool disable);
        void OnlineTimerTick();
    }

    /// <summary>
    /// Dialog for loading selected unit
    /// </summary>
    /// <param name="unit"></param>
    public delegate void loadUnitDlg(UnitAbstract unit);
    

}
