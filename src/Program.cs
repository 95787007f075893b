/*
 * Starts the Windows Forms application: turns on visual styles, sets the text rendering default,
 * then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SiWaWa
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new siwawa_form());
        }
    }
}
