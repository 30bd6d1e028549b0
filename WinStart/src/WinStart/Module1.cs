using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace WinStart
{
    static class Module1
    {
        /*
         * The main entry point for the application.
         */
        [STAThread]
        static void Main(string[] args)
        {
            // Run blocks until the application ends; the controller enforces the single instance
            // and creates Form1.
            new SingleInstanceController().Run(args);
        }
    }
}
