/*
 * Runs the message loop until the tray form, the main window, closes.
 */
using System;
using System.Windows.Forms;

namespace DEVARK
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DevarkFrm());
        }
    }
}
