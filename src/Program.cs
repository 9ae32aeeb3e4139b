/*
 * Runs the message loop on an STA thread until the sign-on form, its main window, closes.
 */
using System;
using System.Windows.Forms;

namespace asoc
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmSignon());
        }
    }
}
