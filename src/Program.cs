/*
 * Entry point: turns on visual styles, then runs frmMain until it closes.
 */
using System;

namespace DBControlPanel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new frmMain());
        }
    }
}
