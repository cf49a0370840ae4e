/*
 * Lists plans by running powercfg /list and parsing its output, and switches plans with powercfg
 * /setactive. It reads the battery through GetSystemPowerStatus; nothing is cached between calls.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace PHotKeySwitch
{
    /// <summary>
    /// The power plans through powercfg, the battery through GetSystemPowerStatus.
    /// </summary>
    public class PowerManager : IPowerManager
    {
        [DllImport("kernel32")]
        private static extern bool GetSystemPowerStatus(out SYSTEM_POWER_STATUS status);

        public List<PowerPlan> GetPlans()
        {
            // The greedy name group reaches the last ")" on the line, so "(Quiet (fans off)) *"
            // yields the name Quiet (fans off). IsActive is set only when the trailing " *"
            // matched.
            return Regex.Matches(powercfg("/list"), @"Power Scheme GUID: (\S+)\s+\((.*)\)( \*)?").Cast<Match>()
                .Select(m => new PowerPlan { Guid = m.Groups[1].Value, Name = m.Groups[2].Value, IsActive = m.Groups[3].Success }).ToList();
        }

        public bool IsCharging()
        {
            // The value 8 in BatteryFlag marks the battery as charging.
            return (readStatus().BatteryFlag & 8) != 0;
        }

        public int GetChargeValue()
        {
            return readStatus().BatteryLifePercent;
        }

        public void SetActive(PowerPlan plan)
        {
            powercfg("/setactive " + plan.Guid);
        }

        public void OpenControlPanel()
        {
            // WaitForExit keeps the caller, here the window's click handler, blocked until control
            // exits.
            Process.Start(new ProcessStartInfo("control", "powercfg.cpl") { UseShellExecute = false }).WaitForExit();
        }

        private static string powercfg(string arguments)
        {
            return Process.Start(new ProcessStartInfo("powercfg", arguments) { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
        }

        private static SYSTEM_POWER_STATUS readStatus()
        {
            SYSTEM_POWER_STATUS status;
            GetSystemPowerStatus(out status);
            return status;
        }
    }
}
