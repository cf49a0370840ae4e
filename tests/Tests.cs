using Microsoft.Win32;
using System;
using System.Windows.Forms;
using Xunit;

namespace PHotKeySwitch.Tests
{
    public class Tests
    {
        [Fact]
        public void SettingsAreSeededOnceAndSaved()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\PhotkeySwitch", false);
            RegistryAccess.checkKeySetExist();
            Assert.Equal("1", RegistryAccess.getMSKey("First"));
            RegistryAccess.saveAllKeys(1, 0, "/bin/one", "/bin/two");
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
            Message down = new Message { Msg = 0x0201 };
            Message up = new Message { Msg = 0x0202 };
            Assert.True(new WinMsg().PreFilterMessage(ref down));
            Assert.False(new WinMsg().PreFilterMessage(ref up));
        }
    }
}
