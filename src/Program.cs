/*
 * Starts the Windows Forms application with visual styles and the newer text rendering, running
 * BasicForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Configurator_E8_1m
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BasicForm());
        }
    }
}
