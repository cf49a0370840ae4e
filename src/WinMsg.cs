using System;
using System.Windows.Forms;

namespace PHotKeySwitch
{
    public class WinMsg : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {
            // Returning true drops the left-button-down message, so no control in this application
            // receives it.
            if (m.Msg == 0x0201/*WM_LBUTTONDOWN*/)
            {
                Console.WriteLine("WM_LBUTTONDOWN is: " + m.Msg.ToString());
                return true;
            }
            // Every other message is logged and passed on.
            Console.WriteLine("WM_LBUTTONDOWN is: " + m.Msg.ToString());
            //Capture the message and return false to keep
            //the message going to its original destination
            return false;
        }
    }
}
