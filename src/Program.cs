/*
 * Starts the application with FrmMain as its main window.
 */
using System;
using System.Windows.Forms;

namespace MilkLivePDAClient
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FrmMain());
        }
    }
}
