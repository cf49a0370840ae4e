/*
 * Exercises the settings store, the click filter and PowerManager against the current-user
 * registry, process environment variables and files in the working directory.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PHotKeySwitch.Tests
{
    public class Tests
    {
        [Fact]
        public void SettingsAreSeededOnceAndSaved()
        {
            // Removes any earlier settings; the false argument avoids an exception when the key is
            // absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\PhotkeySwitch", false);
            RegistryAccess.checkKeySetExist();
            Assert.Equal("1", RegistryAccess.getMSKey("First"));
            RegistryAccess.saveAllKeys(1, 0, "/bin/one", "/bin/two");
            // A second seeding must leave the saved values in place. The test expects U2Path to
            // read empty when F12 mode was saved as 0, and an unknown name to read as an empty
            // string.
            RegistryAccess.checkKeySetExist();
            Assert.Equal("1", RegistryAccess.getMSKey("F11Mode"));
            Assert.Equal("/bin/one", RegistryAccess.getMSKey("U1Path"));
            Assert.Equal("", RegistryAccess.getMSKey("U2Path"));
            Assert.Equal("", RegistryAccess.getMSKey("Missing"));
            RegistryAccess.setMSKeyD("Count", 5);
            Assert.Equal("5", RegistryAccess.getMSKey("Count"));
        }

        [Fact]
        public void LeftButtonDownIsDropped()
        {
            // 0x0201 and 0x0202 are the Windows left-button down and up messages; returning true
            // from PreFilterMessage drops a message.
            Message down = new Message { Msg = 0x0201 };
            Message up = new Message { Msg = 0x0202 };
            Assert.True(new WinMsg().PreFilterMessage(ref down));
            Assert.False(new WinMsg().PreFilterMessage(ref up));
        }

        [Fact]
        public void PlansAreListedAndSwitched()
        {
            string plans = Path.GetTempFileName();
            // The active line carries a plan name with nested parentheses and the trailing
            // asterisk.
            File.WriteAllText(plans, "1  (Quiet (fans off)) *\n2  (Fast)\n");
            Environment.SetEnvironmentVariable("POWERCFG_PLANS", plans);
            PowerManager power = new PowerManager();
            Assert.Equal("Quiet (fans off)", power.GetPlans().Find(plan => plan.IsActive).Name);
            power.SetActive(power.GetPlans()[1]);
            Assert.Equal("Fast", power.GetPlans().Find(plan => plan.IsActive).Name);
        }

        [Fact]
        public void BatteryIsRead()
        {
            Environment.SetEnvironmentVariable("BATTERY", "42 1");
            Assert.True(new PowerManager().IsCharging());
            Assert.Equal(42, new PowerManager().GetChargeValue());
        }

        [Fact]
        public void PowerOptionsAreOpened()
        {
            File.Delete("control.args");
            // A shell script named control, put first on PATH, writes the arguments it receives to
            // control.args beside itself.
            File.WriteAllText("control", "#!/bin/sh\necho $@ > $0.args\n");
            Process.Start("chmod", "+x control").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", Environment.CurrentDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
            new PowerManager().OpenControlPanel();
            Assert.Equal("powercfg.cpl\n", File.ReadAllText("control.args"));
        }
    }
}
