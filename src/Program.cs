using System;
using System.Windows.Forms;

namespace PHotKeySwitch
{
    static class Program
    {
        /// <summary>
        /// Seeds the settings and drops left clicks for the whole application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            RegistryAccess.checkKeySetExist();
            Application.AddMessageFilter(new WinMsg());
            Application.Run(new MainForm(new PowerManager()));
        }
    }
}
