using System;
using System.Windows.Forms;

namespace SystemTrayApp
{
    static class Program
    {
        /// <summary>
        /// The tray icon is the whole user interface: there is no main form, so the message loop
        /// runs until Exit ends the process.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (ProcessIcon pi = new ProcessIcon())
            {
                pi.Display();
                Application.Run();
            }
        }
    }
}
