using System;
using System.Windows.Forms;

namespace Holders
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A file path given as the first argument is
        /// opened when the main window loads.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm2 form = new MainForm2();
            if (args.Length > 0)
            {
                form.startupFilePath = args[0];
            }
            // Under Mono the Application.DoEvents that the Exit command runs after Close takes the
            // loop's quit message, so the program ends here once the window has closed.
            form.FormClosed += (s, e) => Environment.Exit(0);
            Application.Run(form);
        }
    }
}
