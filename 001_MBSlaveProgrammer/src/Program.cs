/*
 * Starts the WinForms application with visual styles and runs the programmer's main window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace MBSlaveProgrammer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MBSlaveProgrammerForm());
        }
    }
}
