using System;
using System.Windows.Forms;

namespace RPGQuest
{
    internal static class Program
    {
        /// <summary>
        /// Main entry point of the program.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both calls must run before the first window is created, since
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Run the first form (Menu form).
            Application.Run(new Menu());
        }

    }
}
