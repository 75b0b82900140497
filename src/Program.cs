/*
 * Starts the program: turns on visual styles, then runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace smb3mi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
