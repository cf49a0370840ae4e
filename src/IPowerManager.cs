using System.Collections.Generic;

namespace PHotKeySwitch
{
    /// <summary>
    /// Power plan and battery operations, kept behind one interface.
    /// </summary>
    public interface IPowerManager
    {
        List<PowerPlan> GetPlans();
        bool IsCharging();
        int GetChargeValue();
        void SetActive(PowerPlan plan);
        void OpenControlPanel();
    }

}
