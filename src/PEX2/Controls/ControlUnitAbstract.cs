using System;
using System.Drawing;
using System.Windows.Forms;
using PEX2.Classes;

namespace PEX2.Controls
{
    public class ControlUnitAbstract : UserControl, IControlUnitAbstract
    {
        public static Color COLOR_CHANGED = Color.LightYellow;
        public static Color COLOR_ERROR = Color.LightCoral;
        public static Color COLOR_STRANGE = Color.LightBlue;
        protected UnitAbstract unit;
        protected StatusBarLine statusBar;
        protected ToolTip ttVerbose = new ToolTip();
        protected Settings settings { get { return Settings.GetSettings(); } }
        public ControlUnitAbstract() { }
        public ControlUnitAbstract(StatusBarLine statusBar) { this.statusBar = statusBar; }
        public virtual bool wasChanged() { return false; }
        public void loadAndSelectUnit(UnitAbstract unit) { loadUnit(unit); }
        public virtual void loadUnit(UnitAbstract unit) { this.unit = unit; }
        public virtual void saveUnit() { }
        public virtual void reloadUnit() { }
        public void reloadForceUnit(UnitAbstract unit) { }
        public bool closingUnit() { return true; }
        public virtual void disable(bool disable) { }
        public virtual void OnlineTimerTick() { }
        protected bool uploadUnit(UnitAbstract unit) { return false; }
    }
}
