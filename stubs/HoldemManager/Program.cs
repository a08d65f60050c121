// Stand-in for the main program, HoldemManager.exe, which is the host and not rebuilt here:
// it opens one window that says so, so that the control panel's Start button has a program to start.
using System;
using System.Windows.Forms;

namespace HoldemManager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form window = new Form();
            window.Text = "Main program (stand-in)";
            Label text = new Label();
            text.Dock = DockStyle.Fill;
            text.Text = "This window stands in for the main program.";
            window.Controls.Add(text);
            Application.Run(window);
        }
    }
}
