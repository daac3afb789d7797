/*
 * Starts the costing monitor window on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace JalroTec
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new CostMonitor());
        }
    }
}
